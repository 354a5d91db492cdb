/*
 * XML-serializable description of a text input control in a form definition. It has caption, size,
 * length, example and default attributes, a control type string, and a validation list. The
 * newline attribute (0/1) and DoNewLine (bool) share one private field. DeepClone copies the
 * element by an XmlSerializer round trip through memory.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
    /// <summary>
    /// テキスト入力コントロールの要素
    /// </summary>
    [Serializable()]
    public class TextElement
    {
        /// <summary>
        /// Used by GetDisplayName when no UICaption is set.
        /// </summary>
        public const string ElementName = "テキスト";

        /// <summary>
        /// 入力チェックのコレクション
        /// </summary>
        private List<InputValidation> validations;

        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("caption")]
        public string BeforeDisplayLabel { get; set; }
        [XmlAttribute("caption_style")]
        public string BeforeDisplayLabelStyle { get; set; }
        [XmlAttribute("caption2")]
        public string AfterDisplayLabel { get; set; }
        [XmlAttribute("caption2_style")]
        public string AfterDisplayLabelStyle { get; set; }
        [XmlAttribute("size")]
        public int ElementSize { get; set; }
        /// <summary>
        /// Written as an int attribute even when unset, so an element with no limit given
        /// serializes maxLength as 0.
        /// </summary>
        [XmlAttribute("maxLength")]
        public int MaxLength { get; set; }
        [XmlAttribute("example")]
        public string Example { get; set; }
        [XmlAttribute("example_style")]
        public string ExampleStyle { get; set; }
        /// <summary>
        /// default and default2 are separate attributes. Both are plain strings stored as given.
        /// </summary>
        [XmlAttribute("default")]
        public string DefaultValue { get; set; }
        [XmlAttribute("default2")]
        public string SytemDefaultValue { get; set; }

        [XmlAttribute("style")]
        public string Style { get; set; }
        /// <summary>
        /// テキスト入力コントロールのタイプ
        /// hidden,password,textなど
        /// </summary>
        [XmlAttribute("type")]
        public string ControlType { get; set; }
        [XmlAttribute("form-link")]
        public string FormLink { get; set; }

        /// <summary>
        /// DoNewLine and NewLine both read and write this field, so changing one is seen through
        /// the other.
        /// </summary>
        private bool newLine;
        [XmlAttribute("newline")]
        public int NewLine
        {
            get
            {
                return (this.newLine ? 1 : 0);
            }
            set
            {
                // Any value other than 1, for example 2, is stored as false and is later written
                // as 0.
                this.newLine = (value == 1 ? true : false);
            }
        }

        [XmlAttribute("UICaption")]
        public string UICaption { get; set; }

        /// <summary>
        /// Kept out of the XML so the flag is not written twice.
        /// </summary>
        [XmlIgnore]
        public bool DoNewLine
        {
            get
            {
                return this.newLine;
            }
            set
            {
                if (this.newLine != value)
                {
                    this.newLine = value;
                }
            }
        }

        [XmlArray("validates"), XmlArrayItem("validate")]
        public List<InputValidation> Validations
        {
            // Created on first read, so an element that was never given checks returns an empty
            // list, not null.
            get { return this.validations ?? (this.validations = new List<InputValidation>()); }
            // A null assignment is stored, and the getter then replaces it with a new empty list.
            set { if (this.validations != value) { this.validations = value; } }
        }

        public string GetDisplayName()
        {
            // A null or empty UICaption returns the fixed "テキスト" label.
            if (!string.IsNullOrEmpty(this.UICaption))
            {
                return this.UICaption;
            }
            return TextElement.ElementName;
        }
        public bool CanDeleteByAutoComp()
        {
            // Fixed at false for this type.
            return false;
        }
        /// <summary>
        /// インスタンス側をディープコピー(実態を別にする)したクローンにする
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static TextElement DeepClone(TextElement source)
        {
            TextElement result = null;

            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TextElement));

                serializer.Serialize(ms, source);
                // The stream must be rewound before reading back, otherwise Deserialize starts at
                // the end and finds nothing.
                ms.Position = 0;

                result = (TextElement)serializer.Deserialize(ms);
            }

            return result;
        }


    }
}
