/*
 * Lets a grid column hold an image file path that is picked through a file dialog. EditCellValue
 * opens the dialog at the cell's current path and that path's folder, using the column's Title and
 * Filter. It writes the chosen path into the grid's current cell, cancels the edit when the dialog
 * is cancelled, and ends editing either way. CreateNewValue opens a dialog with the filter, title
 * and folder it is given, and returns the chosen path, or null when cancelled.
 */
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System.IO;
using System.Windows.Forms;

namespace DesignProfileEditor {
    class DataGridViewImageDataColumn : DataGridViewTextBoxColumn {
        string filter = string.Empty;
        string title = string.Empty;
        string initialDirectory = string.Empty;

        /// <summary>
        /// 検索フィルタ
        /// </summary>
        public string Filter { get { return filter; } set { filter = value; } }

        /// <summary>
        /// 検索画面のタイトル
        /// </summary>
        public string Title { get { return title; } set { title = value; } }

        /// <summary>
        /// 初期参照フォルダ
        /// </summary>
        public string InitialDirectory { get { return initialDirectory; } set { initialDirectory = value; } }

        /// <summary>
        /// 画像ファイルセルを編集する
        /// </summary>
        /// <param name="view">対象のビュー</param>
        /// <param name="value">編集対象となる画像ファイル情報</param>
        public void EditCellValue(DataGridView view, object value) {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = value.ToString();
            // An empty cell gives a null start folder. Otherwise the folder of the path is used,
            // so "C:\img\a.png" starts in "C:\img".
            dialog.InitialDirectory = string.IsNullOrEmpty(dialog.FileName) ? null : Path.GetDirectoryName(dialog.FileName);
            dialog.Title = title;
            dialog.Filter = filter;
            if (dialog.ShowDialog() == DialogResult.OK) {
                view.CurrentCell.Value = dialog.FileName;
            }
            else {
                JLogger.Logging(JLogger.LogLevel.INFORMATION, "画像ファイルデータセルの編集キャンセル");
                view.CancelEdit();
            }
            view.EndEdit();
        }

        /// <summary>
        /// 新規の画像データを実施
        /// </summary>
        /// <param name="filter">ファイル検索時のフィルター</param>
        /// <param name="title">ファイル検索時のタイトル</param>
        /// <param name="initialDirectory">ファイル検索時の初期ディレクトリ</param>
        /// <returns>画像ファイルのパス</returns>
        public static string CreateNewValue(string filter, string title, string initialDirectory) {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = initialDirectory;
            dialog.Title = title;
            dialog.Filter = filter;
            if (dialog.ShowDialog() == DialogResult.OK) {
                // The caller treats the null returned on cancel as "add nothing".
                return dialog.FileName;
            }
            return null;
        }
    }
}
