/*
 * Reads and writes a design template as an XML file named Design.xml inside a given directory, and
 * finds such files under a directory tree. Load deserializes the file and then calls
 * SetTemplateItems so the typed block properties point at the blocks just read. Save creates the
 * directory when needed, overwrites the file and clears the data's edited flag. Callers are
 * expected to check Exists before Load, because opening a missing file throws.
 * EnumerateDesignTemplateFilePath walks directories breadth first using a queue.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate
{
	/// <summary>
	/// デザインテンプレートファイルに関するクラスです
	/// </summary>
	public static class DesignTemplateFile
	{
		/// <summary>
		/// ファイル名を表します
		/// </summary>
		public const string FileName = "Design.xml";

		/// <summary>
		/// ファイルが存在するかどうかを取得します
		/// </summary>
		/// <param name="dirPath">デザインテンプレートが保存されているディレクトリのパス</param>
		/// <returns>存在すればtrue</returns>
		public static bool Exists(string dirPath)
		{
			return File.Exists(Path.Combine(dirPath, FileName));
		}

		/// <summary>
		/// デザインテンプレートの設定を取得します
		/// </summary>
		/// <param name="dirPath">デザインテンプレートが保存されているディレクトリのパス</param>
		/// <returns>デザインテンプレートの設定</returns>
		public static DesignTemplateData Load(string dirPath)
		{
			DesignTemplateData data = null;
			var path = Path.Combine(dirPath, FileName);
			// FileMode.Open throws when the file is absent, and nothing here catches that
			// exception, so it reaches the caller.
			using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				var serializer = new XmlSerializer(typeof(DesignTemplateData));
				data = (DesignTemplateData)serializer.Deserialize(stream);
			}

			// A null result skips the block-linking step and is returned as it is.
			if (data != null)
			{
				// 不具合対応。。
				data.SetTemplateItems();
			}

			return data;
		}

		/// <summary>
		/// デザインテンプレートの設定を保存します
		/// </summary>
		/// <param name="data">デザインテンプレートの設定</param>
		/// <param name="saveDirPath">保存先のディレクトリのパス</param>
		public static void Save(DesignTemplateData data, string saveDirPath)
		{
			if (!Directory.Exists(saveDirPath))
			{
				Directory.CreateDirectory(saveDirPath);
			}

			var path = Path.Combine(saveDirPath, FileName);
			// FileMode.Create truncates any existing Design.xml, so the new content fully replaces
			// the old content.
			using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				var ns = new XmlSerializerNamespaces();
				// Mapping the empty prefix to the empty namespace keeps the serializer from
				// writing its default xsi and xsd namespace declarations on the root element.
				ns.Add(string.Empty, string.Empty);

				var serializer = new XmlSerializer(typeof(DesignTemplateData));
				serializer.Serialize(stream, data, ns);
			}

			// This line runs only after serialization succeeds; if Serialize throws, the flag
			// keeps its value.
			data.IsEdited = false;
		}

		/// <summary>
		/// デザインテンプレートが存在するファイルのパスのリストを取得する
		/// </summary>
		/// <param name="baseDirPath">検索を開始するディレクトリのパス</param>
		/// <returns>デザインテンプレートファイルのパスのリスト</returns>
		public static StringCollection EnumerateDesignTemplateFilePath(string baseDirPath)
		{
			var result = new StringCollection();

			Queue<string> queue = new Queue<string>();
			queue.Enqueue(baseDirPath);
			while (queue.Count > 0)
			{
				string dirPath = queue.Dequeue();
				// Any exception while listing a directory, such as denied access, abandons only
				// that directory, and the loop goes on with the rest of the queue.
				try
				{
					foreach (string filePath in Directory.GetFiles(dirPath))
					{
						// string.Compare here is case-sensitive, so only a file named exactly
						// "Design.xml" matches.
						if (string.Compare(Path.GetFileName(filePath), FileName) == 0)
						{
							result.Add(filePath);
						}
					}
					foreach (string dir in Directory.GetDirectories(dirPath))
					{
						// A subdirectory whose name begins with a dot is never queued, so a folder
						// like .cache and everything beneath it is skipped.
						if (Path.GetFileName(dir).IndexOf('.') != 0)
						{
							queue.Enqueue(dir);
						}
					}
				}
				catch (Exception)
				{
				}
			}

			return result;
		}
	}
}
