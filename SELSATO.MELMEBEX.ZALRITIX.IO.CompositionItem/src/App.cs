/*
 * Holds one app entry from the XML, its id attribute and the composition item definitions listed
 * as item children.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem
{
    public class App
    {
        [XmlAttribute("id")]
        public string ID { get; set; }

        [XmlElement("item")]
        public List<CompItem> Items { get; set; }
    }
}
