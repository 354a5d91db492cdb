/*
 * Provides a DataGridView text column whose cells hold "#RRGGBB" color strings, edited through the
 * standard color dialog. EditCellValue parses the current cell text and opens the dialog preset to
 * that color. It writes the chosen color back on OK or cancels otherwise, then ends the edit. The
 * static CreateNewValue returns a picked color string, or null if the dialog is cancelled.
 */
namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo
{
    /// <summary>
    /// 色を扱うDataGridView用データ列
    /// </summary>
    public class DataGridViewColorDataColumn : System.Windows.Forms.DataGridViewTextBoxColumn
    {
        // グリッドを編集中、値のDialog開閉表示
        /// <summary>編集画面表示</summary>
        public void EditCellValue(System.Windows.Forms.DataGridView view, object value)
        {           
            System.Drawing.Color c = System.Drawing.ColorTranslator.FromHtml(value.ToString());
            System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
            // Puts the current color into the dialog's custom palette in Win32 color form.
            cd.CustomColors = new int[] { System.Drawing.ColorTranslator.ToWin32(c) };
            cd.Color = c;
            if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Alpha is masked off so the text is always "#" plus six hex digits.
                view.CurrentCell.Value = string.Format("#{0:X6}", cd.Color.ToArgb() & 0x00FFFFFF);
            }
            else
            {
                SELSATO.MELMEBEX.ZALRITIX.Log.JLogger.Logging(MELMEBEX.ZALRITIX.Log.JLogger.LogLevel.DEBUG, "色データセルの編集キャンセル");
                view.CancelEdit();
            }
            view.EndEdit();
        }
        /// <summary>新規値作成</summary>
        public static string CreateNewValue()
        {
            System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
            if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return string.Format("#{0:X6}", cd.Color.ToArgb() & 0x00FFFFFF);
            }
            return null;
        }
    }
}
