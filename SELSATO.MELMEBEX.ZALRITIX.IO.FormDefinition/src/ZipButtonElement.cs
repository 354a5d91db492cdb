/*
 * XML-serializable description of a button in a form definition. It has a label and the names of a
 * source element and a target element. Like the other element types, it maps the newline attribute
 * (0/1) to the bool DoNewLine through one field, and it can be deep-copied by an XmlSerializer
 * round trip.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
    /// <summary>
    /// 郵便番号から住所を取得するコントロールの要素。
    /// </summary>
    [Serializable()]
    public class ZipButtonElement
    {
        public const string ElementName = "郵便番号ボタン";

        [XmlAttribute("label")]
        public string Label { get; set; }
        /// <summary>
        /// src and target hold element names as plain strings. Nothing here checks that such
        /// elements exist.
        /// </summary>
        [XmlAttribute("src")]
        public string SrcElementName { get; set; }
        [XmlAttribute("target")]
        public string DestElementName { get; set; }

        /// <summary>
        /// Read and written by both NewLine and DoNewLine.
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
                // Values other than exactly 1 become false.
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

        public string GetDisplayName()
        {
            // A null or empty UICaption falls back to the fixed label.
            if (!string.IsNullOrEmpty(this.UICaption))
            {
                return this.UICaption;
            }
            return ZipButtonElement.ElementName;
        }
        public bool CanDeleteByAutoComp()
        {
            // Unlike SelectElement, TextElement and TextAreaElement, this type returns true.
            return true;
        }
        /// <summary>
        /// インスタンス側をディープコピー(実態を別にする)したクローンにする
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static ZipButtonElement DeepClone(ZipButtonElement source)
        {
            ZipButtonElement result = null;

            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ZipButtonElement));

                serializer.Serialize(ms, source);
                // Rewinding is needed before Deserialize can read what Serialize just wrote.
                ms.Position = 0;

                result = (ZipButtonElement)serializer.Deserialize(ms);
            }

            return result;
        }
    }
}
