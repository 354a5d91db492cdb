/*
 * Holds general user settings that are saved as XML. The font-warning flag is stored in a string
 * property, and the bool ShowNoFontAlertFlag property, which XmlSerializer skips, converts to and
 * from that string.
 */
using System;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.Setting
{
    /// <summary>
    /// 共通設定
    /// </summary>
    [Serializable()]
    public class Common
    {
        /// <summary>
        /// ログ出力設定
        /// </summary>
        public ZALRITIX.Log.JLogger.LogLevel LogLevel { get; set; }
       
        /// <summary>
        /// ユーザー名（登録・更新ユーザー名、生成物に記載するユーザー名）
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// エディタファイル保存先
        /// </summary>
        public string SaveDirectoryPath { get; set; }

        /// <summary>
        /// フォントエラー警告表示文字列表現設定
        /// </summary>
        public string showNoFontAlertFlagString { get; set; } = "hide";

        /// <summary>
        /// フォントエラー警告表示設定(XMLには文字列表現で保存するためXmlIgnoreで指定)
        /// </summary>
        [XmlIgnore]
        public bool ShowNoFontAlertFlag
        {
            get
            {
                // A null or empty string counts as "show", so an empty element read back from XML
                // turns the warning on.
                if (showNoFontAlertFlagString == null || showNoFontAlertFlagString.Length == 0)
                    return true;
                // The match is exact, so only lowercase "show" gives true; "hide" or any other
                // text, such as "Show", gives false.
                if (showNoFontAlertFlagString == "show")
                    return true;
                return false;
            }

            set
            {
                // The setter writes only "show" or "hide", so any value it stores reads back
                // unchanged through the getter.
                if (value == true)
                    showNoFontAlertFlagString = "show";
                else
                    showNoFontAlertFlagString = "hide";
            }
        }
    }
}
