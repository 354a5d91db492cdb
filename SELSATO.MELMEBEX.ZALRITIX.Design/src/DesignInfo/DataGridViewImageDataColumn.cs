/*
 * Provides a DataGridView text column whose cells hold file paths chosen in an open-file dialog.
 * Filter, Title and InitialDirectory are stored on the column and applied to the dialog each time
 * EditCellValue runs. EditCellValue writes the selected path into the current cell on OK, cancels
 * the edit otherwise, and then ends the edit. The static CreateNewValue takes the same settings as
 * arguments instead of reading a column, and returns the chosen path or null on cancel.
 */
namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo
{
    using System.IO;
    using System.Windows.Forms;
    /// <summary>
    /// 色--imageを扱うDataGridView用データ列
    /// </summary>
    internal class DataGridViewImageDataColumn : System.Windows.Forms.DataGridViewTextBoxColumn
    {
        /// <summary>
        /// These default to empty strings, so the dialog gets non-null values when the properties
        /// are never set.
        /// </summary>
        private string filter = string.Empty;
        private string title = string.Empty;
        private string initialDirectory = string.Empty;
        /// <summary>ファイル</summary>
        public string Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }
        /// <summary>ダイアログタイトル</summary>
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }
        /// <summary>初期フォルダパス</summary>
        public string InitialDirectory
        {
            get { return this.initialDirectory; }
            set { this.initialDirectory = value; }
        }
        /// <summary>編集画面表示</summary>
        public void EditCellValue(DataGridView view, object value)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = value.ToString();
            // The dialog starts in the folder of the current path, so "C:\img\a.png" opens in
            // "C:\img". An empty path, or one with no folder part such as "a.png", falls back to
            // the configured InitialDirectory.
            string dir = string.IsNullOrEmpty(ofd.FileName) ? null : System.IO.Path.GetDirectoryName(ofd.FileName);
            ofd.InitialDirectory = string.IsNullOrEmpty(dir) ? this.initialDirectory : dir;
            ofd.Title = this.title;
            ofd.Filter = this.filter;

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Stores the full path exactly as the dialog returns it.
                view.CurrentCell.Value = ofd.FileName;
            }
            else
            {
                SELSATO.MELMEBEX.ZALRITIX.Log.JLogger.Logging(MELMEBEX.ZALRITIX.Log.JLogger.LogLevel.DEBUG, "画像ファイルデータセルの編集キャンセル");
                view.CancelEdit();
            }
            // Ends the edit after both OK and cancel.
            view.EndEdit();
        }
        /// <summary>新規値作成</summary>
        /// <param name="filter">フィルター</param>
        /// <param name="title">ダイアログタイトル</param>
        /// <param name="initialDirectory">画像フォルダパス</param>
        public static string CreateNewValue(string filter, string title, string initialDirectory)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = initialDirectory;
            ofd.Title = title;
            ofd.Filter = filter;
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A null return further down means the user cancelled the dialog.
                return ofd.FileName;
            }
            return null;
        }


    }
}
