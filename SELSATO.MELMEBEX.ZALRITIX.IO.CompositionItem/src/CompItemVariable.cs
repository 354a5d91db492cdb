/*
 * One variable of a composition item. Most values are attributes of a var element, choices are
 * option children, and Value is the element's text. CompItem.DefaultSize parses the default
 * attribute of the Width and Height variables.
 */
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem
{
    [Serializable()]
    public class CompItemVariable
    {
        [XmlAttribute("id")]
        public string ID { get; set; }

        [XmlAttribute("caption")]
        public string Caption { get; set; }

        [XmlAttribute("type")]
        public VariableTypes Type { get; set; }

        [XmlAttribute("controlType")]
        public ControlTypes ControlType { get; set; }

        [XmlAttribute("default")]
        public string DefaultValue { get; set; }

        [XmlAttribute("selectType")]
        public SelectTypes SelectType { get; set; }

        [XmlElement("option")]
        public List<Choice> Choices { get; set; }

        [XmlAttribute("required")]
        public string Required { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
