/*
 * One XML choice: the id attribute carries the value, the element text the shown caption.
 */
using System;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.Common
{
    [Serializable]
    public class Choice
    {
        [XmlAttribute("id")]
        public string ValueMember { get; set; }

        [XmlText]
        public string DisplayMember { get; set; }
    }
}
