/*
 * Asks for a name for the copy of a design. The caller sets the source design and its name through
 * the write-only properties, and the new name is read back from NewDesignName. OK stays disabled
 * until the name is non-empty and differs from the source name. Clicking OK closes the dialog only
 * if the name has no character that is invalid in a file name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.Design;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// コピーとして開くデザインに、新しいデザイン名を付けるダイアログです。
    /// </summary>
    public partial class DesignCloneForm : Form
    {
        public DesignCloneForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コピー元のデザイン。種別を表示します。
        /// </summary>
        public DesignFormData DesignFormData
        {
            set { AppCaption.Text = value.App.Caption; }
        }

        /// <summary>
        /// コピー元のデザイン名
        /// </summary>
        public string OriginDesignName
        {
            set { OriginName.Text = value; }
        }

        /// <summary>
        /// 新しいデザイン名
        /// </summary>
        public string NewDesignName
        {
            get { return NewName.Text; }
        }

        /// <summary>
        /// string.Compare is case-sensitive here, so a name that differs from the source only in
        /// letter case counts as a new name.
        /// </summary>
        private void NewName_TextChanged(object sender, EventArgs e)
        {
            // コピー元と同じ名前、空の名前では作成しない
            OKClose.Enabled = NewName.Text.Length > 0 && string.Compare(NewName.Text, OriginName.Text) != 0;
        }

        private void OKClose_Click(object sender, EventArgs e)
        {
            // On Windows, path separators are among these characters, so a name such as a/b is
            // refused and the dialog stays open with focus on the name box.
            if (NewName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show("デザイン名に、使用できない文字が含まれています。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                NewName.Focus();
                return;
            }
            // The designer gives OKClose no DialogResult, so this assignment is what closes the
            // modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
