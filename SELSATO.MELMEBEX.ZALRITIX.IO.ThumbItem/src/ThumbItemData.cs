using System.Collections.Generic;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.ThumbItem
{
    /// <summary>
    /// thumb_item.xmlの定義
    /// </summary>
    [XmlRoot("thumb-item")]
    public class ThumbItemData
    {
        /// <summary>
        /// 要素の配列
        /// </summary>
        [XmlElement("app")]
        public List<ThumbItemApp> Apps { get; set; }
    }
}
