/*
 * XML-serializable description of a multi-line text area in a form definition. It carries column
 * and row counts, caption, length, default and style attributes, and a validation list. The
 * example text is kept in one field in the form that BRConverter.EncodeBreak produces.
 * SerializeExample exposes that stored form to the XML. Example passes values through EncodeBreak
 * on set and DecodeBreak on get. DeepClone copies the element by an XmlSerializer round trip
 * through memory.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using System.IO;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
    /// <summary>
    /// テキスト入力コントロールの要素
    /// </summary>
    [Serializable()]
    public class TextAreaElement
    {
        /// <summary>
        /// Returned by GetDisplayName when UICaption is null or empty.
        /// </summary>
        public const string ElementName = "テキストボックス";

        /// <summary>
        /// 入力チェックのコレクション
        /// </summary>
        private List<InputValidation> validations;

        [XmlAttribute("name")]
        public string Name { get; set; }
        /// <summary>
        /// 入力エリア列数
        /// </summary>
        [XmlAttribute("cols")]
        public int ColumCount { get; set; }
        /// <summary>
        /// 入力エリア行数
        /// </summary>
        [XmlAttribute("rows")]
        public int RowCount { get; set; }

        [XmlAttribute("caption")]
        public string BeforeDisplayLabel { get; set; }
        [XmlAttribute("caption_style")]
        public string BeforeDisplayLabelStyle { get; set; }
        [XmlAttribute("caption2")]
        public string AfterDisplayLabel { get; set; }
        [XmlAttribute("caption2_style")]
        public string AfterDisplayLabelStyle { get; set; }
        [XmlAttribute("maxLength")]
        public int MaxLength { get; set; }

        /// <summary>
        /// Starts as an empty string, so SerializeExample returns "" rather than null until
        /// something is assigned.
        /// </summary>
        string example = string.Empty;
        [XmlAttribute("example")]
        public string SerializeExample
        {
            get { return this.example; }
            set { this.example = value; }
        }

        [XmlIgnore()]
        public string Example
        {
            // Every read goes through BRConverter.DecodeBreak, and every write goes through
            // EncodeBreak.
            get { return BRConverter.DecodeBreak(this.example); }
            set { this.example = BRConverter.EncodeBreak(value); }
        }
        
        [XmlAttribute("example_style")]
        public string ExampleStyle { get; set; }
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
        /// Shared by NewLine (XML, 0/1) and DoNewLine (bool).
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
                // Only 1 gives true. Any other number gives false, which is written back as 0.
                this.newLine = (value == 1 ? true : false);
            }
        }

        [XmlAttribute("UICaption")]
        public string UICaption { get; set; }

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
            // Created on first read, so callers always get a list, even after null was assigned.
            get { return this.validations ?? (this.validations = new List<InputValidation>()); }
            set { if (this.validations != value) { this.validations = value; } }
        }

        public string GetDisplayName()
        {
            // Both null and "" fall back to ElementName.
            if (!string.IsNullOrEmpty(this.UICaption))
            {
                return this.UICaption;
            }
            return TextAreaElement.ElementName;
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
        public static TextAreaElement DeepClone(TextAreaElement source)
        {
            TextAreaElement result = null;

            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TextAreaElement));

                serializer.Serialize(ms, source);
                ms.Position = 0;

                // The example comes back in its stored form through SerializeExample, so the
                // clone's Example reads the same as the source's.
                result = (TextAreaElement)serializer.Deserialize(ms);
            }

            return result;
        }


    }
}
