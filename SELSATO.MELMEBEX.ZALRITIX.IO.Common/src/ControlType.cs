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
        /// <summary>数値入力</summary>
        [XmlEnum("numeric")]
        NUMERIC,
        /// <summary>選択肢から選ぶコンボボックス</summary>
        [XmlEnum("combobox")]
        COMBO_BOX,
        /// <summary>隠し面色専用の色</summary>
        [XmlEnum("three-dimensional-color")]
        THREE_DIMENSIONAL_COLOR,

        // Other spellings used by the editors; each shares its member's value and is kept out of
        // XML, so files only ever hold the names above.
        [XmlIgnore] TEXT_BOX = Text,
        [XmlIgnore] TEXTBOX = Text,
        [XmlIgnore] Texts = Text,
        [XmlIgnore] NUMERIC_UD = NUMERIC,
        [XmlIgnore] Value = NUMERIC,
        [XmlIgnore] COLOR = Color,
        [XmlIgnore] IMAGE = Image,
        [XmlIgnore] PREVIEW = Image,
        [XmlIgnore] FONT = Font,
        [XmlIgnore] COMBOX = COMBO_BOX,
        [XmlIgnore] Comboboxes = COMBO_BOX,
        // The design-information grids of the profile editor and the design editor both read the
        // app-type file: the design editor fills the font list for Select, so the profile
        // editor's font combo is the same value.
        [XmlIgnore] FONT_COMBOX = Select,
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
