/*
 * Holds product settings read from an XML file that sits next to the running assembly. Load opens
 * that file and fills the plain string properties through XmlSerializer. The path and Color
 * properties are marked XmlIgnore, so they are never written to or read from the XML; each read
 * rebuilds them from the stored strings. InstalledFormCreator uses the resolved tool path to check
 * whether that tool file exists.
 */
using SELSATO.MELMEBEX.ZALRITIX.Util;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.ProductInfo
{
    public class ProductInfo
    {
        /// <summary>
        /// Only a file name; GetFilePath joins it to the assembly folder, so the current working
        /// directory plays no part.
        /// </summary>
        private const string FileName = "ProductInfo.xml";

        /// <summary>
        /// 製品コードを取得または設定します。
        /// </summary>
        public string ProductCode { get; set; }
        /// <summary>
        /// 製品版数を取得または設定します。
        /// </summary>
        public string ProductVersion { get; set; }
        /// <summary>
        /// 表示版数を取得または設定します。
        /// </summary>
        public string DisplayVersion { get; set; }
        /// <summary>
        /// 製品ヘルプファイルの相対パスを取得または設定します。
        /// </summary>
        public string HelpFileRelativePath { get; set; }
        [XmlIgnore]
        public string HelpFilePath
        {
            get
            {
                // Path.Combine returns the second part unchanged when it is rooted, so an absolute
                // path in the XML is used as is; a null value throws ArgumentNullException.
                return Path.Combine(FileUtility.GetAssemblyFolderPath(), HelpFileRelativePath);
            }
        }
        /// <summary>
        /// 様式作成ツールの相対パスを取得または設定します。
        /// </summary>
        public string FormCreatorRelativePath { get; set; }
        /// <summary>
        /// 封筒様式作成ツールの絶対パスを取得します。
        /// </summary>
        [XmlIgnore()]
        public string FormCreatorToolPath
        {
            get
            {
                return Path.Combine(FileUtility.GetAssemblyFolderPath(), FormCreatorRelativePath);
            }
        }

        #region "HTMLカラー"
        /// <summary>
        /// HTMLカラーのトンボ色を取得または設定します。
        /// </summary>
        [XmlElement("TrimMarkLineColor")]
        public string TrimMarkLineHtmlColor { get; set; }
        /// <summary>
        /// 色のトンボ色を取得します。
        /// </summary>
        [XmlIgnore]
        public Color TrimMarkLineColor
        {
            get
            {
                // Converted again on every read, for example "#FF0000" gives red; a string
                // FromHtml cannot parse makes this getter throw.
                return ColorTranslator.FromHtml(TrimMarkLineHtmlColor);
            }
        }
        /// <summary>
        /// HTMLカラーの印刷可能領域色を取得または設定します。
        /// </summary>
        [XmlElement("PrintableAreaLineColor")]
        public string PrintableAreaLineHtmlColor { get; set; }
        /// <summary>
        /// 色の印刷可能領域色を取得します。
        /// </summary>
        [XmlIgnore]
        public Color PrintableAreaLineColor
        {
            get
            {
                return ColorTranslator.FromHtml(PrintableAreaLineHtmlColor);
            }
        }
        /// <summary>
        /// HTMLカラーの印刷不可領域色を取得または設定します。
        /// </summary>
        [XmlElement("UnprintableAreaLineColor")]
        public string UnprintableAreaLineHtmlColor { get; set; }
        /// <summary>
        /// 色の印刷不可領域色を取得します。
        /// </summary>
        [XmlIgnore]
        public Color UnprintableAreaLineColor
        {
            get
            {
                return ColorTranslator.FromHtml(UnprintableAreaLineHtmlColor);
            }
        }
        /// <summary>
        /// HTMLカラーの本紙色を取得または設定します。
        /// </summary>
        [XmlElement("FormColor")]
        public string FormHtmlColor { get; set; }
        /// <summary>
        /// 色の本紙色を取得します。
        /// </summary>
        [XmlIgnore]
        public Color FormColor
        {
            get
            {
                return ColorTranslator.FromHtml(FormHtmlColor);
            }
        }
        #endregion

        #region Function

        // ファイルパスの取得
        private static string GetFilePath()
        {
            return Path.Combine(FileUtility.GetAssemblyFolderPath(), FileName);
        }

        // ロード
        public static ProductInfo Load()
        {
            ProductInfo info = null;
            // FileMode.Open throws when the file is absent, so Load passes that error to the
            // caller instead of returning defaults.
            using (var fs = new FileStream(GetFilePath(), FileMode.Open, FileAccess.Read))
            {

                // Elements missing from the XML leave their properties null, which the derived
                // getters then receive.
                var serializer = new XmlSerializer(typeof(ProductInfo));
                info = (ProductInfo)serializer.Deserialize(fs);
            }
            return info;
        }

        public bool InstalledFormCreator()
        {
            // Returns false rather than throwing when the file is missing, but the path getter
            // runs first and can still throw.
            return File.Exists(FormCreatorToolPath);
        }
        #endregion
    }
}
