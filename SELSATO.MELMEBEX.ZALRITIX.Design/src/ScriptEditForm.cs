/*
 * Modal dialog for editing script text. The caller sets ScriptCode, shows the dialog, and reads
 * ScriptCode back after OK. The property reads and writes the multiline text box directly. Each
 * button sets DialogResult, which closes the modal form with that result.
 */
using System;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    /// <summary>
    /// スクリプトの編集ダイアログ
    /// </summary>
    public partial class ScriptEditForm : Form
    {
        /// <summary>
        /// 編集するスクリプト
        /// </summary>
        public string ScriptCode
        {
            // Returns the text box contents as they are, so after Cancel it still holds the user's
            // changes; callers go by the DialogResult.
            get { return this.ScriptText.Text; }
            set { this.ScriptText.Text = value; }
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        public ScriptEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void OKClose_Click(object sender, EventArgs e)
        {
            // The OK button has no DialogResult and the form has no AcceptButton, so this handler
            // is the only path to OK; Enter stays a newline in the text box.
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
