/*
 * Describes one composition item definition that maps to and from XML: its id, name, rule,
 * thumbnail path, variables and form elements. The form list mixes several element classes, and
 * the serializer tells them apart by element name. DefaultSize reads the default values of the
 * Width and Height variables through a chain of private lookups, and falls back to a fixed size
 * when a value is missing. FindDefinition maps a placed item back to the definition it came from.
 * DeepClone copies an item by writing it to XML in memory and reading it back.
 */
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Drawing = SELSATO.Drawing;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem
{
    [Serializable()]
    public class CompItem
    {
        private string id = String.Empty;
        private string caption = String.Empty;
        private string rule = String.Empty;
        private string thumbRelativePath = String.Empty;
        private List<CompItemVariable> variables = new List<CompItemVariable>();
        /// <summary>
        /// Typed as Object because the list holds instances of the different element classes named
        /// on FormElements.
        /// </summary>
        private List<Object> formElements = new List<Object>();

        [XmlAttribute("id")]
        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                if (id != value)
                {
                    id = value;
                }
            }
        }

        [XmlAttribute("name")]
        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                if (caption != value)
                {
                    caption = value;
                }
            }
        }

        [XmlAttribute("rule")]
        public string Rule
        {
            get
            {
                return rule;
            }
            set
            {
                if (rule != value)
                {
                    rule = value;
                }
            }
        }

        [XmlElement("thumb")]
        public string ThumbRelativePath
        {
            get
            {
                return thumbRelativePath;
            }
            set
            {
                if (thumbRelativePath != value)
                {
                    thumbRelativePath = value;
                }
            }
        }

        [XmlArray("varlist"), XmlArrayItem("var")]
        public List<CompItemVariable> Variables
        {
            get
            {
                return variables;
            }
            set
            {
                if (variables != value)
                {
                    variables = value;
                }
            }
        }

        /// <summary>
        /// Each XmlArrayItem maps one child element name under form to its class, so the list keeps
        /// the mixed elements in document order.
        /// </summary>
        [XmlArray("form")]
        [XmlArrayItem(typeof(TextElement), ElementName = "text")]
        [XmlArrayItem(typeof(TextAreaElement), ElementName = "textarea")]
        [XmlArrayItem(typeof(SelectElement), ElementName = "select")]
        [XmlArrayItem(typeof(RadioButtonElement), ElementName = "radio")]
        [XmlArrayItem(typeof(CheckBoxElement), ElementName = "checkbox")]
        [XmlArrayItem(typeof(ZipButtonElement), ElementName = "zipbutton")]
        [XmlArrayItem(typeof(HideButtonElement), ElementName = "hidebutton")]
        [XmlArrayItem(typeof(ButtonElement), ElementName = "button")]
        [XmlArrayItem(typeof(HTMLElement), ElementName = "pre")]
        public List<Object> FormElements
        {
            get
            {
                return formElements;
            }
            set
            {
                if (formElements != value)
                {
                    formElements = value;
                }
            }
        }

        /// <summary>
        /// Returns every variable whose ID equals id, using a case-sensitive, culture-aware
        /// comparison. The query is lazy and runs each time it is enumerated.
        /// </summary>
        private IEnumerable<CompItemVariable> GetVariable(string id)
        {
            return Variables.Where(v => String.Compare(v.ID, id) == 0);
        }

        /// <summary>
        /// Returns the first match in list order, or null when none match. Any later variables with
        /// the same id are ignored.
        /// </summary>
        private CompItemVariable GetFirstVariable(string id)
        {
            var c = GetVariable(id);

            if (c.Count() == 0)
            {
                return null;
            }

            return c.First();
        }

        /// <summary>
        /// Returns an empty string when no variable has this id. A found variable's DefaultValue is
        /// returned as it is and may be null.
        /// </summary>
        private string GetFirstVariableDefaultValue(string id)
        {
            var c = GetFirstVariable(id);

            if (c != null)
            {
                return c.DefaultValue;
            }

            return String.Empty;
        }

        /// <summary>
        /// Each side is parsed on its own with the current culture. A null, empty or non-numeric
        /// default falls back to 10. Example: Height default "25.5" and no Width variable give
        /// width 10 and height 25.5.
        /// </summary>
        public Drawing::SizeM DefaultSize
        {
            get
            {
                var s = GetFirstVariableDefaultValue(CompositionItemData.IDHeight);

                decimal height = 0;

                if (!Decimal.TryParse(s, out height))
                {
                    height = CompositionItemData.DefaultSize;
                }

                s = GetFirstVariableDefaultValue(CompositionItemData.IDWidth);

                decimal width = 0;

                if (!Decimal.TryParse(s, out width))
                {
                    width = CompositionItemData.DefaultSize;
                }

                return new Drawing::SizeM(width, height);
            }
        }

        /// <summary>
        /// 配置したアイテムの元の定義を取得します。配置したアイテムのIDは定義のIDに番号を付けたものなので、
        /// 同じルールで、配置したIDが始まる最も長いIDの定義です。なければnull。
        /// </summary>
        public static CompItem FindDefinition(IEnumerable<CompItem> definitions, string rule, string placedID)
        {
            // Example: definitions "btn" and "btn1" share the rule and the placed ID is "btn12".
            // Both are prefixes, so the longer "btn1" wins. Because OrderByDescending is stable,
            // the definition that comes first in the input wins between equal lengths.
            return definitions
                .Where(c => String.Compare(c.Rule, rule) == 0 && placedID.StartsWith(c.ID, StringComparison.Ordinal))
                .OrderByDescending(c => c.ID.Length)
                .FirstOrDefault();
        }

        public static CompItem DeepClone(CompItem source)
        {
            CompItem deepClone = null;

            using (var ms = new MemoryStream())
            {
                var serializer = new XmlSerializer(typeof(CompItem));
                // The whole object graph is written out, so the copy gets its own lists and
                // elements rather than sharing them with source.
                serializer.Serialize(ms, source);
                // The position is rewound because Serialize leaves the stream at its end, and
                // Deserialize must read from the start.
                ms.Position = 0;
                deepClone = (CompItem)serializer.Deserialize(ms);
            }

            return deepClone;
        }
    }
}
