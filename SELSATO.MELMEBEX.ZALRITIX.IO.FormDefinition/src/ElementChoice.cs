using System;
using System.Xml.Serialization;
using System.IO;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
    /// <summary>
    /// 選択肢(option)の要素。id 属性が値、テキストが表示。
    /// </summary>
    [Serializable()]
    public class ElementChoice
    {
        [XmlAttribute("id")]
        public string ID { get; set; }

        /// <summary>
        /// Caption is the element text, not an attribute. An ID of "a" with the text "Yes" is
        /// written as id="a" with Yes as the content.
        /// </summary>
        [XmlText]
        public string Caption { get; set; }

        /// <summary>
        /// インスタンス側をディープコピー(実態を別にする)したクローンにする
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static ElementChoice DeepClone(ElementChoice source)
        {
            ElementChoice result = null;

            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ElementChoice));

                serializer.Serialize(ms, source);
                // The stream is rewound so that Deserialize reads from the start of what was just
                // written.
                ms.Position = 0;

                result = (ElementChoice)serializer.Deserialize(ms);
            }

            return result;
        }
    }
}
