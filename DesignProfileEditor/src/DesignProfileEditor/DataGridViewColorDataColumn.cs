/*
 * Edits and creates color values kept as "#RRGGBB" text in a grid column. EditCellValue parses the
 * cell text and opens a color dialog preset to that color. It writes the chosen color into the
 * grid's current cell, or cancels the edit. CreateNewValue returns a new color string, or null
 * when the dialog is cancelled.
 */
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System.Drawing;
using System.Windows.Forms;

namespace DesignProfileEditor {
    public class DataGridViewColorDataColumn : DataGridViewTextBoxColumn {
        /// <summary>
        /// 色ファイルセルを編集する
        /// </summary>
        /// <param name="view">対象のビュー</param>
        /// <param name="value">編集対象となる色値</param>
        public void EditCellValue(DataGridView view, object value) {
            Color color = ColorTranslator.FromHtml(value.ToString());

            ColorDialog dialog = new ColorDialog();
            // Puts the current color into the dialog's custom palette, converted to the Win32
            // color format that CustomColors takes.
            dialog.CustomColors = new[] { ColorTranslator.ToWin32(color) };
            dialog.Color = color;
            if (dialog.ShowDialog() == DialogResult.OK) {
                // The mask drops the alpha byte. For example, pure red is ARGB 0xFFFF0000, which
                // masks to 0xFF0000 and is written as "#FF0000".
                view.CurrentCell.Value = $"#{dialog.Color.ToArgb() & 0xFFFFFF:X6}";
            }
            else {
                JLogger.Logging(JLogger.LogLevel.INFORMATION, "色データセルの編集キャンセル");
                view.CancelEdit();
            }
            // Runs after both branches, so the grid leaves edit mode once the dialog closes.
            view.EndEdit();
        }

        /// <summary>
        /// 色IDを新規作成
        /// </summary>
        /// <returns>新しい色ID</returns>
        public static string CreateNewValue() {
            ColorDialog dialog = new ColorDialog();

            if (dialog.ShowDialog() == DialogResult.OK) {
                return $"#{dialog.Color.ToArgb() & 0xFFFFFF:X6}";
            }

            return null;
        }
    }
}
