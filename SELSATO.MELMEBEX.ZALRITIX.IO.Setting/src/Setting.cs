/*
 * Root settings object that joins common and design-edit settings and is saved as Setting.xml in
 * the folder FileUtility.GetLocalAppDataFolderPath returns. Load reads that file with
 * XmlSerializer. Save writes the whole object tree back and creates the folder first if needed.
 * DeepClone copies an instance by serializing it to memory and reading it back, and LoadDefault
 * builds a new instance in code without touching the file.
 */
using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Serialization;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using SELSATO.MELMEBEX.ZALRITIX.Util;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.Setting
{
    /// <summary>
    /// 設定
    /// </summary>
    [Serializable()]
    public class Setting
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        private const string FileName = "Setting.xml";

        /// <summary>
        /// 共通設定
        /// </summary>
        public Common Common { get; set; }

        /// <summary>
        /// 設計情報編集設定
        /// </summary>
        public DesignEdit DesignEdit { get; set; }

        /// <summary>
        /// ファイルパス取得
        /// </summary>
        /// <returns>ファイルパス</returns>
        private static string GetFilePath()
        {
            // Load and Save both get the path here, so they read and write the same file.
            return Path.Combine(FileUtility.GetLocalAppDataFolderPath(), FileName);
        }

        /// <summary>
        /// ファイルの読み込み
        /// </summary>
        public static Setting Load()
        {
            Setting setting = null;
            // FileMode.Open throws if the file does not exist, and Deserialize throws on malformed
            // XML, so both cases reach the caller as exceptions rather than as default settings.
            using (FileStream file = new FileStream(GetFilePath(), FileMode.Open, FileAccess.Read))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Setting));
                setting = (Setting)serializer.Deserialize(file);
            }
            return setting;
        }

        /// <summary>
        /// ファイルに保存
        /// </summary>
        public void Save()
        {
            // ファイルパス取得
            var filePath = GetFilePath();

            // ファイルのディレクトリパス取得
            var directoryPath = Path.GetDirectoryName(filePath);

            // The folder is created here because FileMode.Create makes the file but not its
            // missing parent folders.
            if (!Directory.Exists(directoryPath))
            {
                // ディレクトリが存在しないなら作成
                Directory.CreateDirectory(directoryPath);
            }

            // ファイルオープン
            using (FileStream file = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                // シリアライズ
                XmlSerializer serializer = new XmlSerializer(typeof(Setting));
                // The stream was opened with FileMode.Create, which empties an existing file, so
                // the new XML replaces the old content completely.
                serializer.Serialize(file, this);
            }
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <param name="source">元データ</param>
        /// <returns>コピー後</returns>
        public static Setting DeepClone(Setting source)
        {
            Setting clone = null;
            using (MemoryStream stream = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Setting));
                // The copy holds only what XmlSerializer writes, which is public read/write
                // properties; the font flag is carried in its string form.
                serializer.Serialize(stream, source);   // シリアライズ
                // Rewinding is needed because Serialize leaves the position at the end, and
                // Deserialize would otherwise find nothing to read.
                stream.Position = 0;
                clone = (Setting)serializer.Deserialize(stream);    // デシリアライズ
            }
            return clone;
        }

        /// <summary>
        /// デフォルト値読み込み
        /// </summary>
        /// <returns>設定</returns>
        public static Setting LoadDefault()
        {
            // The save folder is a "ZALRITIX" subfolder of the user's Personal folder; the user name
            // is the current Windows account.
            var setting = new Setting
            {
                Common = new Common()
                {
                    LogLevel = JLogger.LogLevel.ERROR,
                    SaveDirectoryPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "ZALRITIX"),
                    UserName = System.Environment.UserName,
                    ShowNoFontAlertFlag = true
                },
                DesignEdit = new DesignEdit()
                {
                    Grid = new Grid()
                    {
                        Color = Convert.ToInt32("0xFFD8D8D8", 16),
                        LineType = DashStyle.Solid,
                        Span = 5,
                    },
                    GuaranteedDisplayArea = new GuaranteedDisplayArea()
                    {
                        Color = Convert.ToInt32("0xFFFF0000", 16),
                    },
                },
            };

            // Colors are parsed as base-16 text. Convert.ToInt32 accepts the 0x prefix and reads a
            // set top bit as negative, so "0xFFD8D8D8" becomes -2565928. Other defaults are the
            // ERROR log level, a grid span of 5 with solid lines, and the font warning shown.
            return setting;
        }

    }
}
