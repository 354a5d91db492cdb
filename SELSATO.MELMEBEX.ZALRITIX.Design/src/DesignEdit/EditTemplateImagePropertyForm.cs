/*
 * An image property dialog whose public number and check boxes the caller fills before showing and
 * reads after OK. The caller also sets jpegType and photoFrameCheckedError beforehand, and OK
 * refuses to close while the photo frame box is checked and either flag is true.
 */
using System;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// テンプレート画像のプロパティダイアログ
    /// </summary>
    public partial class EditTemplateImagePropertyForm : Form
    {
        /// <summary>
        /// 画像が JPEG か（JPEG は透過できないので写真フレームにできない）
        /// </summary>
        public bool jpegType;

        /// <summary>
        /// 他の画像がすでに写真フレームに指定されているか（写真フレームは 1 つだけ）
        /// </summary>
        public bool photoFrameCheckedError;

        /// <summary>
        /// フォームの初期化
        /// </summary>
        public EditTemplateImagePropertyForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void OKClose_Click(object sender, EventArgs e)
        {
            // The JPEG check runs first, so when both flags are set only the JPEG message is
            // shown.
            if (this.PhotoFrame.Checked && this.jpegType)
            {
                MessageBox.Show("JPEG 画像は写真フレームに指定できません。", "テンプレート画像のプロパティ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Returning without setting DialogResult keeps the dialog open, so the user can
                // uncheck the box or cancel.
                return;
            }
            // This flag describes other images only, so the caller has to set it for each showing.
            if (this.PhotoFrame.Checked && this.photoFrameCheckedError)
            {
                MessageBox.Show("写真フレームに指定できる画像は 1 つだけです。", "テンプレート画像のプロパティ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Every check is passed, so the dialog closes with OK.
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
