/*
 * Lets a grid cell holding an HTML colour string be edited through a ColorDialog. The cell's text
 * seeds the dialog. On OK the chosen colour is written back as "#RRGGBB" with the alpha byte
 * masked off, so opaque red 0xFFFF0000 from ToArgb becomes "#FF0000".
 */
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System.Drawing;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
	/// <summary>
	/// 色のフォーマットを行うDataGridViewCell
	/// </summary>
	public class DataGridViewColorDataCell : DataGridViewTextBoxCell
	{
		/// <summary>
		/// セルが編集状態になった場合のイベント
		/// </summary>
		/// <param name="view">DataGridView情報</param>
		/// <param name="value">初期値</param>
		public void EditCellValue(DataGridView view, object value)
		{
			// 初期色の取得
			Color base_color = ColorTranslator.FromHtml(value.ToString());
			// The starting colour is given to the dialog twice: as its only custom colour,
			// converted with ToWin32 because CustomColors takes Win32 colour values, and as the
			// current selection.
			ColorDialog color_dialog = new ColorDialog();
			// ユーザー設定色をセット
			color_dialog.CustomColors = new int[] { ColorTranslator.ToWin32(base_color) };
			// 初期値の色をセット
			color_dialog.Color = base_color;
			// ボタンを押したらカラーダイアログを表示
			if (color_dialog.ShowDialog() == DialogResult.OK)
			{
				// &FFFFFFの部分は表示しない
				view.CurrentCell.Value = string.Format("#{0:X6}", color_dialog.Color.ToArgb() & 0x00FFFFFF);
			}
			else
			{
				// ユーザーのキャンセル時はここに来る
				JLogger.Logging(JLogger.LogLevel.Information, "色データセルの編集キャンセル");
				// Cancelling restores the value the cell held before editing began.
				view.CancelEdit();
			}

			// Runs after either branch, so edit mode is closed whether a colour was chosen or not.
			view.EndEdit();
		}
	}
}
