using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Util
{
	public static class FileUtility
	{
		#region 各種パス取得メソッド

		/// <summary>
		/// アプリケーション名
		/// </summary>
		public const string ApplicationName = "ZALRITIX";

		/// <summary>
		/// 自動補完フォルダー名
		/// </summary>
		public const string AutoCompFolderName = "autocomp";

		/// <summary>
		/// デザインプロファイルフォルダー名
		/// </summary>
		public const string DesignProfileFolderName = "design_profiles";

		/// <summary>
		/// アセンブリが配置されたフォルダーのパスを取得する
		/// </summary>
		/// <returns>アセンブリが配置されたフォルダーのパス</returns>
		public static string GetAssemblyFolderPath()
		{
			return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		}

		/// <summary>
		/// AppDataフォルダーのパスを取得する
		/// </summary>
		/// <returns>AppDataフォルダーのパス</returns>
		public static string GetLocalAppDataFolderPath()
		{
			return Path.Combine(
				Path.Combine(
					Path.Combine(
						Path.Combine(
							string.Empty,
							Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)),
						Application.CompanyName),
					Application.ProductName),
				ApplicationName);
		}

		/// <summary>
		/// 自動補完フォルダーのパスを取得する
		/// </summary>
		/// <returns>自動補完フォルダーのパス</returns>
		public static string GetAutoCompFolderPath()
		{
			return Path.Combine(
				GetAssemblyFolderPath(),
				AutoCompFolderName);
		}

		/// <summary>
		/// チェック用デザインプロファイルのパスを取得する
		/// </summary>
		/// <returns>Assemblyからの相対パスの、チェック用デザインプロファイルフォルダーのパス</returns>
		public static string GetDesignProfilePath()
		{
			return Path.Combine(
				GetAssemblyFolderPath(),
				DesignProfileFolderName);
		}
		#endregion

		#region AppDataフォルダー準備

		/// <summary>
		/// AppDataフォルダーを準備する
		/// </summary>
		public static void PrepareAppData()
		{
			// Seeds only once: if the per-user folder already exists, nothing is copied.
			if (!Directory.Exists(GetLocalAppDataFolderPath()))
			{
				string sourceDirName = Path.Combine(GetAssemblyFolderPath(), "appdata");
				// The bundled "appdata" tree is copied into the LocalApplicationData root, so it
				// must already nest the company, product and ZALRITIX folders for the check above to
				// find them next time.
				string destDirName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				CopyDirectory(sourceDirName, destDirName);
			}
		}

		/// <summary>
		/// ファイルとサブディレクトリを含めディレクトリをコピーする
		/// </summary>
		/// <param name="sourceDirName">コピーされるファイルのディレクトリ</param>
		/// <param name="destDirName">ファイルおよびディレクトリのコピー先ディレクトリ</param>
		public static void CopyDirectory(string sourceDirName, string destDirName)
		{
			// Attributes are copied only for folders created here; existing targets keep their
			// own.
			if (!Directory.Exists(destDirName))
			{
				Directory.CreateDirectory(destDirName);
				File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
			}

			// A trailing separator lets names be joined by plain concatenation, e.g. "C:\x"
			// becomes "C:\x\" and then "C:\x\a.txt".
			if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
				destDirName = destDirName + Path.DirectorySeparatorChar;

			foreach (string file in Directory.GetFiles(sourceDirName))
			{
				// Existing files are overwritten.
				File.Copy(file, destDirName + Path.GetFileName(file), true);
			}
			foreach (string dir in Directory.GetDirectories(sourceDirName))
			{
				CopyDirectory(dir, destDirName + Path.GetFileName(dir));
			}
		}
		#endregion
	}
}
