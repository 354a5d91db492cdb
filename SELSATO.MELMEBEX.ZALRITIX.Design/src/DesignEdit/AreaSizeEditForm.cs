/*
 * A modal dialog for editing four display-area margin widths and one bleed size, each held in a
 * NumericUpDown box. The property setters write into the boxes through SetValue, which clamps each
 * value to that box's current range. The EnsureDisplayArea getter reads the boxes back into a new
 * object. FormSize sets the box maxima, so set it before EnsureDisplayArea, or the margins are
 * clamped against the earlier maxima. The buttons only set DialogResult.
 */
using System;
using System.Windows.Forms;
using SELSATO.Drawing;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// 表示保証領域・塗足しサイズの変更ダイアログ
    /// </summary>
    public partial class AreaSizeEditForm : Form
    {
        /// <summary>
        /// 表示保証領域（用紙の各辺からの幅、mm）。取得するたびに新しいインスタンスを返す
        /// </summary>
        public EnsureDisplayArea EnsureDisplayArea
        {
            get
            {
                // A new object is built on every read, so changing the returned instance does not
                // change the boxes.
                return new EnsureDisplayArea()
                {
                    Top = this.EnsureTop.Value,
                    Bottom = this.EnsureBottom.Value,
                    Left = this.EnsureLeft.Value,
                    Right = this.EnsureRight.Value,
                };
            }
            set
            {
                // Each side is clamped on its own: a Top of 500 with a maximum of 297 is stored as
                // 297.
                SetValue(this.EnsureTop, value.Top);
                SetValue(this.EnsureBottom, value.Bottom);
                SetValue(this.EnsureLeft, value.Left);
                SetValue(this.EnsureRight, value.Right);
            }
        }

        /// <summary>
        /// 用紙サイズ。表示保証領域の幅は用紙の幅・高さまで
        /// </summary>
        public SizeM FormSize
        {
            set
            {
                // Left and right margins are limited by the paper width, and top and bottom by its
                // height.
                this.EnsureLeft.Maximum = value.Width;
                this.EnsureRight.Maximum = value.Width;
                this.EnsureTop.Maximum = value.Height;
                this.EnsureBottom.Maximum = value.Height;
            }
        }

        /// <summary>
        /// 塗足しサイズ（mm）
        /// </summary>
        public decimal PaintAddtionSize
        {
            get { return this.PaintAddition.Value; }
            set { SetValue(this.PaintAddition, value); }
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        public AreaSizeEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 値を入力範囲内に収めて設定する
        /// </summary>
        private static void SetValue(NumericUpDown box, decimal value)
        {
            // Assigning an out-of-range Value to a NumericUpDown throws, so the value is clamped
            // first: with a range of 0 to 210, an input of -3 becomes 0 and 250 becomes 210.
            box.Value = Math.Min(Math.Max(value, box.Minimum), box.Maximum);
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void OKClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it, and ShowDialog returns this
            // value.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        private void CancelClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
