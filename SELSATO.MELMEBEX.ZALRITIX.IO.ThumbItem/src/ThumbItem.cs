using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.ThumbItem
{
    /// <summary>
    /// サムネイル表示する要素
    /// </summary>
    public class ThumbItem
    {
        /// <summary>
        /// アプリケーションキー
        /// </summary>
        [XmlAttribute("form-link")]
        public string FromLink { get; set; }

        /// <summary>
        /// キャプション
        /// </summary>
        [XmlAttribute("caption")]
        public string Caption { get; set; }
    }
}
