/*
 * Defines the XML shape of a set of text patterns and stores it in a fixed-name file under the
 * local application data folder. A thumb-text root holds pattern elements, each carrying id,
 * caption and app attributes and a list of item elements whose element text is the body and whose
 * form-link attribute holds a link. ThumbTextFile reads and writes this whole tree with
 * XmlSerializer. DeepClone copies a tree by writing it to memory and reading it back, and
 * GetPattern finds a pattern by its ID.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using SELSATO.MELMEBEX.ZALRITIX.Util;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.ThumbText
{
    /// <summary>
    /// 拟似コメント１件分（本文）
    /// </summary>
    [Serializable]
    public class ThumbText
    {
        /// <summary>
        /// リンク先ＵＲＬ
        /// </summary>
        [XmlAttribute("form-link")]
        public String FromLink { get; set; }

        /// <summary>
        /// コメント本文
        /// </summary>
        [XmlText]
        public String Value { get; set; }
    }

    /// <summary>
    /// 拟似コメント１件分
    /// </summary>
    [Serializable]
    public class ThumbTextPattern
    {
        /// <summary>
        /// ＩＤ
        /// </summary>
        [XmlAttribute("id")]
        public String ID { get; set; }

        /// <summary>
        /// キャプション
        /// </summary>
        [XmlAttribute("caption")]
        public String Caption { get; set; }

        /// <summary>
        /// コメント本文
        /// </summary>
        [XmlElement("item")]
        public List<ThumbText> Texts { get; set; }

        /// <summary>
        /// 使用アプリケーション
        /// </summary>
        [XmlAttribute("app")]
        public String App { get; set; }
    }

    /// <summary>
    /// 拟似コメント情報
    /// </summary>
    [Serializable]
    [XmlRoot("thumb-text")]
    public class ThumbTextData
    {
        /// <summary>
        /// 拟似コメント一覧
        /// </summary>
        [XmlElement("pattern")]
        public List<ThumbTextPattern> Patterns { get; set; }

        /// <summary>
        /// 参照渡しでない完全な複製クラスを作成する
        /// </summary>
        /// <param name="source">複製する拟似コメントデータ</param>
        /// <returns>複製した拟似コメントデータ</returns>
        public static ThumbTextData DeepClone(ThumbTextData source)
        {
            ThumbTextData clone = null;
            // Only members that XmlSerializer maps are carried into the copy, and the result is a
            // new object graph built by deserialization.
            using (MemoryStream memory = new MemoryStream()) {
                XmlSerializer serializer = new XmlSerializer(typeof(ThumbTextData));
                serializer.Serialize(memory, source);
                // Rewinds the stream after writing so that Deserialize starts reading from the
                // first byte instead of the end.
                memory.Position = 0;
                clone = (ThumbTextData)serializer.Deserialize(memory);
            }
            return clone;
        }

        /// <summary>
        /// 拟似コメントパターンを取り出す
        /// </summary>
        /// <param name="id">ＩＤ</param>
        /// <returns>拟似コメントパターン</returns>
        public ThumbTextPattern GetPattern(String id)
        {
            // A null pattern list returns null rather than throwing.
            if (this.Patterns == null) return null;

            foreach (ThumbTextPattern pattern in this.Patterns) {
                // A case-sensitive comparison where two nulls compare equal, so a null id matches
                // a pattern that has no id attribute. With duplicate IDs, the first pattern in the
                // list wins.
                if (String.Compare(pattern.ID, id) == 0) return pattern;
            }
            return null;
        }
    }

    /// <summary>
    /// 拟似コメント情報ファイル
    /// </summary>
    public static class ThumbTextFile
    {
        /// <summary>
        /// The file name is fixed, so one file per local application data folder is shared by Load
        /// and Save.
        /// </summary>
        private const String FileName = "thumb_text.xml";
        /// <summary>
        /// 拟似コメント情報ファイル名を取得する
        /// </summary>
        /// <returns>拟似コメント情報ファイル名</returns>
        private static String GetFilePath()
        {
            return Path.Combine(FileUtility.GetLocalAppDataFolderPath(), FileName);
        }

        /// <summary>
        /// 拟似コメント情報ファイルを解析する
        /// </summary>
        /// <returns>拟似コメント情報</returns>
        public static ThumbTextData Load()
        {
            ThumbTextData data = null;

            // FileMode.Open throws if the file is missing. That exception, and any parse error
            // from Deserialize, reaches the caller, while the using block still closes the stream.
            using (FileStream stream = new FileStream(ThumbTextFile.GetFilePath(), FileMode.Open, FileAccess.Read)) {
                XmlSerializer serializer = new XmlSerializer(typeof(ThumbTextData));
                data = (ThumbTextData)serializer.Deserialize(stream);
            }
            return data;
        }

        /// <summary>
        /// 拟似コメント情報ファイルを更新する
        /// </summary>
        /// <param name="data">拟似コメント情報</param>
        public static void Save(ThumbTextData data)
        {
            // FileMode.Create overwrites an existing file or creates a new one, so each save
            // replaces the whole file.
            using (FileStream stream = new FileStream(ThumbTextFile.GetFilePath(), FileMode.Create, FileAccess.Write)) {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace keeps the serializer from
                // writing its default xsi and xsd declarations on the root.
                namespaces.Add("", "");
                XmlSerializer serializer = new XmlSerializer(typeof(ThumbTextData));
                serializer.Serialize(stream, data, namespaces);
            }
        }
    }
}
