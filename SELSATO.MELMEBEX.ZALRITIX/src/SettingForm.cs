/*
 * Edits a Setting object in place. Assigning EditData copies its values into the controls and
 * keeps the reference. Reading EditData writes the control values back into that same object and
 * returns it, so callers assign before showing the dialog and read only after OK.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.Setting;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// アプリケーションの設定(オプション)を編集するダイアログです。
    /// 渡された設定をそのまま書き換えるので、呼び出し側は写しを渡します。
    /// </summary>
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Must be set through EditData before the getter runs, or the getter dereferences null.
        /// </summary>
        private Setting editData;

        public SettingForm()
        {
            InitializeComponent();

            // Items are DashStyle values, so the setter selects by value and the getter casts the
            // item straight back.
            GridLineType.Items.AddRange(new object[] { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot });
        }

        /// <summary>
        /// 編集する設定。取得すると画面の値を書き込んで返します。
        /// </summary>
        public Setting EditData
        {
            get
            {
                editData.Common.UserName = UserName.Text;
                editData.Common.SaveDirectoryPath = SaveDirectoryPath.Text;
                editData.Common.ShowNoFontAlertFlag = ShowNoFontAlert.Checked;
                editData.DesignEdit.Grid.Span = GridSpan.Value;
                // Colours are kept as ARGB integers, and the setter turns them back with
                // Color.FromArgb.
                editData.DesignEdit.Grid.Color = GridColor.BackColor.ToArgb();
                editData.DesignEdit.Grid.LineType = (DashStyle)GridLineType.SelectedItem;
                editData.DesignEdit.GuaranteedDisplayArea.Color = DisplayAreaColor.BackColor.ToArgb();
                return editData;
            }
            set
            {
                editData = value;
                UserName.Text = value.Common.UserName;
                SaveDirectoryPath.Text = value.Common.SaveDirectoryPath;
                ShowNoFontAlert.Checked = value.Common.ShowNoFontAlertFlag;
                // NumericUpDown rejects values outside Minimum..Maximum with an exception, so the
                // stored span is clamped first: 0 becomes Minimum, and a value above Maximum
                // becomes Maximum.
                GridSpan.Value = Math.Max(GridSpan.Minimum, Math.Min(GridSpan.Maximum, value.DesignEdit.Grid.Span));
                GridColor.BackColor = Color.FromArgb(value.DesignEdit.Grid.Color);
                GridLineType.SelectedItem = value.DesignEdit.Grid.LineType;
                // A line type outside the five items leaves SelectedIndex at -1, and falling back
                // to Solid keeps the getter's cast from meeting a null item.
                if (GridLineType.SelectedIndex < 0)
                {
                    GridLineType.SelectedIndex = 0;
                }
                DisplayAreaColor.BackColor = Color.FromArgb(value.DesignEdit.GuaranteedDisplayArea.Color);
            }
        }

        private void BrowseSaveDirectory_Click(object sender, EventArgs e)
        {
            var dialog = new FolderBrowserDialog();
            dialog.Description = "デザインを保存するフォルダを選択してください。";
            dialog.SelectedPath = SaveDirectoryPath.Text;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveDirectoryPath.Text = dialog.SelectedPath;
            }
        }

        private void ColorButton_Click(object sender, EventArgs e)
        {
            // Shared by both colour buttons, and each button's BackColor is the colour value
            // itself.
            var button = (Button)sender;
            var dialog = new ColorDialog();
            dialog.Color = button.BackColor;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                button.BackColor = dialog.Color;
            }
        }

        private void SaveDirectoryPath_TextChanged(object sender, EventArgs e)
        {
            OKClose.Enabled = SaveDirectoryPath.Text.Length > 0;
        }
    }
}
