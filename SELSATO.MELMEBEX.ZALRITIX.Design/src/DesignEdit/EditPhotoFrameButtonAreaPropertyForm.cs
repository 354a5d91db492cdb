/*
 * A dialog for one button caption: after ShowDialog returns OK, the caller reads the public
 * ButtonCaption text box. Both buttons only set DialogResult, which closes the modal form.
 */
using System;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// 写真フレーム用ボタン領域のプロパティダイアログ
    /// </summary>
    public partial class EditPhotoFrameButtonAreaPropertyForm : Form
    {
        /// <summary>
        /// フォームの初期化
        /// </summary>
        public EditPhotoFrameButtonAreaPropertyForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void OKClose_Click(object sender, EventArgs e)
        {
            // No validation happens here, so an empty caption is also accepted.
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
