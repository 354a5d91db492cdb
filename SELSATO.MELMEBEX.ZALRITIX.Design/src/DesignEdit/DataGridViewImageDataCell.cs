/*
 * Lets a grid cell holding a file path be edited through an OpenFileDialog whose title and filter
 * come from the Title and Filter properties. The current path preselects the file and, when that
 * file exists, its folder. On OK the chosen path replaces the cell value; otherwise the edit is
 * cancelled and logged.
 */
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System.IO;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
	public class DataGridViewImageDataCell : DataGridViewTextBoxCell
	{
		/// <summary>
		/// 画像選択フィルター
		/// </summary>
		private string filter = string.Empty;

		/// <summary>
		/// ダイアログのタイトル
		/// </summary>
		private string title = string.Empty;

		/// <summary>
		/// ダイアログでの初期選択ディレクトリ
		/// </summary>
		private string initialDirectory = string.Empty;

		/// <summary>
		/// 拡張子のフィルター
		/// </summary>
		public string Filter
		{
			get { return filter; }
			set { filter = value; }
		}

		/// <summary>
		/// ダイアログのタイトル
		/// </summary>
		public string Title
		{
			get { return title; }
			set { title = value; }
		}

		/// <summary>
		/// ダイアログでの初期選択ディレクトリ
		/// </summary>
		public string InitialDirectory
		{
			get { return initialDirectory; }
			set { initialDirectory = value; }
		}

		public void EditCellValue(DataGridView view, object value)
		{
			OpenFileDialog file_dialog = new OpenFileDialog();
			// リソースを初期位置としてセット
			file_dialog.FileName = value.ToString();
			// Only an existing file sets the start folder; for a missing or relative-only path,
			// the dialog's InitialDirectory is left unset.
			if (File.Exists(file_dialog.FileName))
			{
				// ファイルが存在すればファイルのあるディレクトリを初期位置にしてあげる
				file_dialog.InitialDirectory = Path.GetDirectoryName(file_dialog.FileName);
			}

			// ファイルダイアログのフィルタ設定
			file_dialog.Title = title;
			// Filter uses the dialog's "Description|*.ext" pair format, and the empty default
			// leaves the dialog without a file-type list.
			file_dialog.Filter = filter;
			// ファイルダイアログを表示
			if (file_dialog.ShowDialog() == DialogResult.OK)
			{
				view.CurrentCell.Value = file_dialog.FileName;
			}
			else
			{
				//ユーザーのキャンセル時はここに来る
				JLogger.Logging(JLogger.LogLevel.Information, "画像ファイルデータセルの編集キャンセル");
				view.CancelEdit();
			}

			// Runs after either branch, so edit mode is closed whichever way the dialog ended.
			view.EndEdit();
		}
	}
}
