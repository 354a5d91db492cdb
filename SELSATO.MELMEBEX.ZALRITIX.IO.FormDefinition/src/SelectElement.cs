/*
 * XML-serializable data classes that describe a select box in a form definition, together with the
 * input checks attached to it. InputValidation has a type, a name and a list of InputValidatingArg
 * name/value pairs. SelectElement holds option entries, validation entries, caption and style
 * attributes, and a line-break flag. XML stores that flag as an int and code reads it as a bool.
 * Each DeepClone writes the object to an in-memory stream with XmlSerializer and reads it back.
 * The copy therefore carries only what the XML mapping writes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
    /// <summary>
    /// inputValidationの要クラス
    /// </summary>
    [Serializable()]
    public class InputValidatingArg
    {
        /// <summary>
        /// Name and Value are child elements rather than attributes, so each argument is written as
        /// a var element that contains var-name and var-value.
        /// </summary>
        [XmlElement("var-name")] public string Name { get; set; }
        [XmlElement ("var-value")] public string Value { get; set; }
    }

    /// <summary>
    /// inputValidationの要クラス
    /// </summary>
    [Serializable()]
    public class InputValidation
    {
        /// <summary>
        /// Created with the instance, so entries can be added through Args right away.
        /// </summary>
        private List<InputValidatingArg> args = new List<InputValidatingArg>();
        [XmlAttribute("type")] public string Type { get; set; }
        [XmlAttribute("name")] public string Name { get; set; }
        /// <summary>
        /// With XmlElement on a list, every entry becomes a repeated var element directly inside
        /// the validation element, with no wrapping element.
        /// </summary>
        [XmlElement("var")]
        public List<InputValidatingArg> Args { get { return this.args; } set { this.args = value; } }

        /// <summary>
        /// インスタンス側をディープコピー(実態を別にする)したクローンにする
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static InputValidation DeepClone(InputValidation source)
        {
            InputValidation result = null;

            using (MemoryStream ms = new MemoryStream())
            {
                // A new serializer for the type is built on every call.
                XmlSerializer serializer = new XmlSerializer(typeof(InputValidation));

                serializer.Serialize(ms, source);
                // Rewinding is needed: after Serialize the position is at the end of the stream,
                // and Deserialize would find no data to read.
                ms.Position = 0;

                result = (InputValidation)serializer.Deserialize(ms);
            }

            return result;
        }
    }

    /// <summary>
    /// セレクトボックスの要素クラス
    /// </summary>
    [Serializable()]
    public class SelectElement
    {
        public const string ElementName = "セレクトボックス";

        private List<ElementChoice> choices;
        [XmlElement("option")]
        public List<ElementChoice> Choices
        {
            // The first read creates an empty list, so callers can add options without a null
            // check.
            get { return this.choices ?? (this.choices = new List<ElementChoice>()); }
            set
            {
                // The field changes only when a different list reference is given. Assigning null
                // empties the field, and the next read creates a new list.
                if (this.choices != value)
                {
                    this.choices = value;
                }
            }
        }

        /// <summary>
        /// Unlike Choices, these entries sit under a validates wrapper element, with one validate
        /// element per entry.
        /// </summary>
        private List<InputValidation> validations;
        /// <summary>
        /// 入力チェックのコレクション
        /// </summary>
        [XmlArray("validates"), XmlArrayItem("validate")]
        public List<InputValidation> Validations
        {
            get { return this.validations ?? (this.validations = new List<InputValidation>()); }
            set
            {
                if (this.validations != value)
                {
                    this.validations = value;
                }
            }
        }

        [XmlAttribute("caption")]
        public string BeforeDisplayLabel { get; set; }
        [XmlAttribute("caption_style")]
        public string BeforeDisplayLabelStyle { get; set; }
        [XmlAttribute("caption2")]
        public string AfterDisplayLabel { get; set; }
        [XmlAttribute("caption2_style")]
        public string AfterDisplayLabelStyle { get; set; }
        /// <summary>
        /// An int attribute is always written by XmlSerializer, so an unset size appears as 0.
        /// </summary>
        [XmlAttribute("size")]
        public int ElementSize { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("style")]
        public string Style { get; set; }
        /// <summary>
        /// The same flag is exposed twice: NewLine for XML as 0/1, and DoNewLine as a bool for
        /// code.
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
                // Only exactly 1 becomes true. A value such as 2 or -1 becomes false and is
                // written back as 0, so other values do not survive a round trip.
                this.newLine = (value == 1 ? true : false);
            }
        }

        [XmlAttribute("UICaption")]
        public string UICaption { get; set; }
        [XmlAttribute("form-link")]
        public string FormLink { get; set; }

        /// <summary>
        /// Ignored so that the flag reaches the XML only once, through the newline attribute.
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

        public string GetDisplayName()
        {
            // A null or empty UICaption falls back to the fixed ElementName label.
            if (!string.IsNullOrEmpty(this.UICaption))
            {
                return this.UICaption;
            }
            return SelectElement.ElementName;
        }
        public bool CanDeleteByAutoComp()
        {
            // Fixed at false for this element type. ZipButtonElement returns true.
            return false;
        }
        /// <summary>
        /// インスタンス側をディープコピー(実態を別にする)したクローンにする
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static SelectElement DeepClone(SelectElement source)
        {
            SelectElement result = null;

            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SelectElement));

                // The source goes through the same mapping as file output, so both lists are
                // rebuilt as new objects in the copy.
                serializer.Serialize(ms, source);
                ms.Position = 0;

                result = (SelectElement)serializer.Deserialize(ms);
            }

            return result;
        }
    }
}
