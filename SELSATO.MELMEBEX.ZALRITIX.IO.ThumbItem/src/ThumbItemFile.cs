/*
 * Reads thumb_item.xml from the folder returned by FileUtility.GetAutoCompFolderPath and
 * deserializes it into a ThumbItemData with XmlSerializer. Nothing is cached, so each Load call
 * reopens and reparses the file.
 */
using System.IO;
using System.Xml.Serialization;
using SELSATO.MELMEBEX.ZALRITIX.Util;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.ThumbItem
{
    /// <summary>
    /// thumb_item.xmlを扱うクラス
    /// </summary>
    public static class ThumbItemFile
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        private const string FileName = "thumb_item.xml";

        /// <summary>
        /// ファイルパスを取得する
        /// </summary>
        private static string GetFilePath()
        {
            return Path.Combine(
                FileUtility.GetAutoCompFolderPath(),
                FileName);
        }

        /// <summary>
        /// ファイルの読み込み
        /// </summary>
        /// <returns>定義ファイルの値</returns>
        public static ThumbItemData Load()
        {
            ThumbItemData value = null;
            // FileMode.Open throws if the file does not exist, and the using block closes the
            // stream even when deserialization throws.
            using (var stream = new FileStream(GetFilePath(), FileMode.Open, FileAccess.Read))
            {
                var serializer = new XmlSerializer(typeof(ThumbItemData));
                // XmlSerializer reports malformed XML by throwing InvalidOperationException.
                value = (ThumbItemData)serializer.Deserialize(stream);
            }

            return value;
        }
    }
}
