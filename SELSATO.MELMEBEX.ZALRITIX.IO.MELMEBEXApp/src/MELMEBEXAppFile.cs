using System.IO;
using System.Xml.Serialization;
using SELSATO.MELMEBEX.ZALRITIX.Util;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp
{
    /// <summary>
    /// 種別設定ファイルとユーザー種別設定ファイルです。
    /// </summary>
    public static class MELMEBEXAppFile
    {
        /// <summary>
        /// 種別設定ファイル名（自動補完フォルダーに置かれる）
        /// </summary>
        private const string FileName = "melmebex_app.xml";

        /// <summary>
        /// ユーザー種別設定ファイル名（AppDataフォルダーに置かれる）
        /// </summary>
        private const string UserFileName = "melmebex_app_user.xml";

        /// <summary>
        /// 種別設定ファイルの絶対パスを取得します。
        /// </summary>
        /// <returns>種別設定ファイルの絶対パス。</returns>
        private static string GetFilePath()
        {
            return Path.Combine(FileUtility.GetAutoCompFolderPath(), FileName);
        }

        /// <summary>
        /// ユーザー種別設定ファイルの絶対パスを取得します。
        /// </summary>
        /// <returns>ユーザー種別設定ファイルの絶対パス。</returns>
        public static string GetUserFilePath()
        {
            return Path.Combine(FileUtility.GetLocalAppDataFolderPath(), UserFileName);
        }

        /// <summary>
        /// 種別設定ファイルを読み込み、ユーザーが登録したフォントを各種別のフォント一覧に加えます。
        /// </summary>
        /// <returns>種別設定データ。</returns>
        /// <exception cref="System.IO.FileNotFoundException">種別設定ファイルが無い場合。</exception>
        public static MELMEBEXAppData Load()
        {
            MELMEBEXAppData data = null;
            using (FileStream fs = new FileStream(GetFilePath(), FileMode.Open, FileAccess.Read))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MELMEBEXAppData));
                data = (MELMEBEXAppData)serializer.Deserialize(fs);
            }

            MELMEBEXAppUserData userData = UserFileLoad();
            if (userData != null && userData.Fonts != null)
            {
                foreach (MELMEBEXApp app in data.Apps)
                {
                    foreach (Font font in userData.Fonts)
                    {
                        // 種別設定ファイルに同じIDのフォントがあれば追加しない
                        if (!app.DesignInfo.Fonts.Exists(f => f.ID == font.ID))
                        {
                            app.DesignInfo.Fonts.Add(font);
                        }
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// ユーザー種別設定ファイルを読み込みます。
        /// </summary>
        /// <returns>ユーザー種別設定データ。ファイルが無い場合は null。</returns>
        public static MELMEBEXAppUserData UserFileLoad()
        {
            if (!File.Exists(GetUserFilePath()))
            {
                return null;
            }

            using (FileStream fs = new FileStream(GetUserFilePath(), FileMode.Open, FileAccess.Read))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MELMEBEXAppUserData));
                return (MELMEBEXAppUserData)serializer.Deserialize(fs);
            }
        }
    }
}
