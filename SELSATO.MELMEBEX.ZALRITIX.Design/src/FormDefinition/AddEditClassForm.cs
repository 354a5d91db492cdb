/*
 * Edits the caption of a class node. OnLoad builds the title from Mode and copies TargetObject's
 * caption into the text box, and OnFormClosing writes the text back only when the dialog closes
 * with OK. Mode and TargetObject must be set before the form is shown, and TargetObject.Class must
 * be a FormClassBase, since both overrides cast it.
 */
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    /// <summary>
    /// 入力フォームの分類(大・中・小)の追加・編集ダイアログ
    /// </summary>
    public partial class AddEditClassForm : Form
    {
        /// <summary>
        /// 追加か編集か
        /// </summary>
        public FormMode Mode { get; set; }

        /// <summary>
        /// 編集する分類のノードと分類。OKで閉じたとき分類名が書き込まれる
        /// </summary>
        public ClassTreeNodeObject TargetObject { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddEditClassForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示時に分類名を表示する
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.Text = "分類" + this.Mode.GetFormTitle();
            this.CaptionTextBox.Text = ((FormClassBase)this.TargetObject.Class).Caption;
        }

        /// <summary>
        /// OKで閉じるとき分類名を書き込む
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Cancel or the close box leaves the caption unchanged.
            if (this.DialogResult == DialogResult.OK)
            {
                ((FormClassBase)this.TargetObject.Class).Caption = this.CaptionTextBox.Text;
            }
        }
    }
}
