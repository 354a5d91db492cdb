/*
 * Edits a form item's heading. OnLoad sets the title from Mode and shows Item.Caption.Value, and
 * OnFormClosing writes the text box back into Item.Caption.Value only when DialogResult is OK.
 * Mode and Item must be assigned before the dialog is shown.
 */
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    /// <summary>
    /// 入力フォームアイテムの追加・編集ダイアログ
    /// </summary>
    public partial class AddEditFormItemForm : Form
    {
        /// <summary>
        /// 追加か編集か
        /// </summary>
        public FormMode Mode { get; set; }

        /// <summary>
        /// 編集するアイテム。OKで閉じたとき見出しが書き込まれる
        /// </summary>
        public FormItem Item { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddEditFormItemForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示時に見出しを表示する
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.Text = "アイテム" + this.Mode.GetFormTitle();
            this.CaptionTextBox.Text = this.Item.Caption.Value;
        }

        /// <summary>
        /// OKで閉じるとき見出しを書き込む
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (this.DialogResult == DialogResult.OK)
            {
                // Writes through Item.Caption, so the change goes straight into the item the
                // caller passed in.
                this.Item.Caption.Value = this.CaptionTextBox.Text;
            }
        }
    }
}
