/*
 * Maps an autocomp XML document: a template element, then a data element holding item elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.EnterNameFile
{
    public class EnterNameItem
    {
        [XmlAttribute("key")]
        public string Key { get; set; }

        /// <summary>
        /// Serialized as the element's inner text, alongside the key attribute.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    [XmlRoot("autocomp")]
    public class EnterNameData
    {
        [XmlElement("template")]
        public string TemplateFileName { get; set; }

        [XmlArray("data")]
        [XmlArrayItem("item")]
        public List<EnterNameItem> Items { get; set; }
    }
}
