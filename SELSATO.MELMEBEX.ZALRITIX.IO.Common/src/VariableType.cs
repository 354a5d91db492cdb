/*
 * Lists the variable types with the token each takes in XML, and gives each one a Japanese caption
 * for display. The aliases below the main members share their values, so GetCaption's switch on a
 * main member also covers its aliases.
 */
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.Common
{
    public enum VariableTypes
    {
        [XmlEnum("string")] String,
        [XmlEnum("number")] Number,
        [XmlEnum("coordinate")] Coordinate,
        [XmlEnum("length")] Length,
        [XmlEnum("font")] FontName,
        [XmlEnum("fontsize")] Fontsize,
        [XmlEnum("color")] PrintColor,
        [XmlEnum("reference")] Reference,
        /// <summary>型が見つからない</summary>
        [XmlEnum("unknown")] UNKNOWN,

        // Other spellings used by the editors; each shares its member's value and is kept out of
        // XML, so files only ever hold the names above.
        [XmlIgnore] Str = String,
        [XmlIgnore] NUMBER = Number,
        [XmlIgnore] COORDINATE = Coordinate,
        [XmlIgnore] LENGTH = Length,
        [XmlIgnore] FONT_SIZE = Fontsize,
        /// <summary>
        /// VARIABLE, VarList, ReferSampleText and Select all equal Reference, so each gets the
        /// Reference caption.
        /// </summary>
        [XmlIgnore] VARIABLE = Reference,
        [XmlIgnore] VarList = Reference,
        [XmlIgnore] ReferSampleText = Reference,
        [XmlIgnore] Select = Reference,
    }

    public static class VariableTypesExtension
    {
        public static string GetCaption(this VariableTypes e)
        {
            switch (e)
            {
                case VariableTypes.String:
                    return "文字列";
                case VariableTypes.Number:
                    return "数値";
                case VariableTypes.Coordinate:
                    return "座標値";
                case VariableTypes.Length:
                    return "長さ";
                case VariableTypes.FontName:
                    return "フォント名";
                case VariableTypes.Fontsize:
                    return "フォントサイズ";
                case VariableTypes.PrintColor:
                    return "印刷色";
                case VariableTypes.Reference:
                    return "変数を参照";
                // UNKNOWN and any number outside the enum fall through to ToString, so UNKNOWN
                // shows its member name rather than a Japanese caption, and a stray number shows
                // as digits.
                default:
                    return e.ToString();
            }
        }
    }
}
