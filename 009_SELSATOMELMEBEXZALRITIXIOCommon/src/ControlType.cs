using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.Common
{
    /// <summary>
    /// Each XmlEnum string is the value written to and read from XML, so changing one breaks
    /// existing files.
    /// </summary>
    public enum ControlTypes
    {
        [XmlEnum("label")]
        Label,
        [XmlEnum("text")]
        Text,
        [XmlEnum("select")]
        Select,
        [XmlEnum("color")]
        Color,
        [XmlEnum("image")]
        Image,
        [XmlEnum("font")]
        Font,
        /// <summary>
        /// Serialized as "color-all", which is not the member name.
        /// </summary>
        [XmlEnum("color-all")]
        ColorAll,
    }

    public static class ControlTypeExtension
    {
        /// <summary>
        /// Returns a Japanese display caption; an unlisted value falls back to its member name.
        /// </summary>
        public static string GetCaption(this ControlTypes e)
        {
            switch (e)
            {
                case ControlTypes.Label:
                    return "ラベル";
                case ControlTypes.Text:
                    return "テキスト";
                case ControlTypes.Select:
                    return "セレクト";
                case ControlTypes.Color:
                    return "色";
                case ControlTypes.Image:
                    return "イメージ";
                case ControlTypes.Font:
                    return "フォント";
                case ControlTypes.ColorAll:
                    return "フォント(allを含む)";
                default:
                    return e.ToString();
            }
        }
    }
}
