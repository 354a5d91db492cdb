using System.Collections.Generic;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.ThumbItem
{
    /// <summary>
    /// サービスごとのサムネイル表示する要素
    /// </summary>
    public class ThumbItemApp
    {
        /// <summary>
        /// サービス名
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// 要素の配列
        /// </summary>
        [XmlElement("item")]
        public List<ThumbItem> Items { get; set; }
    }
}
