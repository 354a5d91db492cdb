using System;
using System.Xml.Serialization;
using System.IO;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
    /// <summary>
    /// チェックボックスの要素
    /// </summary>
    [Serializable()]
    public class CheckBoxElement
    {
        /// <summary>
        /// This is the display fallback for GetDisplayName, not the XML element name, which is
        /// "checkbox" in FormElements.
        /// </summary>
        public const string ElementName = "チェックボックス";

        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("form-link")]
        public string FormLink { get; set; }
        [XmlAttribute("UICaption")]
        public string UICaption { get; set; }

        /// <summary>
        /// UICaption wins when set; null or empty falls back to the fixed type name.
        /// </summary>
        public string GetDisplayName()
        {
            if (!string.IsNullOrEmpty(this.UICaption))
            {
                return this.UICaption;
            }
            return CheckBoxElement.ElementName;
        }
        /// <summary>
        /// インスタンス側をディープコピー(実態を別にする)したクローンにする
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static CheckBoxElement DeepClone(CheckBoxElement source)
        {
            CheckBoxElement result = null;

            using (MemoryStream ms = new MemoryStream())
            {
                // XmlSerializer copies only public read/write members: Name, FormLink and
                // UICaption. A new member without a public setter is lost in the clone.
                XmlSerializer serializer = new XmlSerializer(typeof(CheckBoxElement));

                serializer.Serialize(ms, source);
                // The stream is rewound before reading, because Deserialize would otherwise start
                // at the end of what was just written.
                ms.Position = 0;

                result = (CheckBoxElement)serializer.Deserialize(ms);
            }

            return result;
        }
    }
}
