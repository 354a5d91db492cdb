/*
 * Edits one choice's value and display name. OnLoad titles the dialog by IsRadioChoice and fills
 * both text boxes from Choice, and OnFormClosing copies them back to the same Choice object only
 * on OK. Choice must be set before the dialog is shown.
 */
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    /// <summary>
    /// 選択肢の追加・編集ダイアログ
    /// </summary>
    public partial class AddEditElementChoiceForm : Form
    {
        /// <summary>
        /// 編集する選択肢。OKで閉じたとき値と表示名が書き込まれる
        /// </summary>
        public ElementChoice Choice { get; set; }

        /// <summary>
        /// ラジオボタンの選択肢かどうか(タイトルに使う)
        /// </summary>
        public bool IsRadioChoice { private get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddEditElementChoiceForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示時に選択肢を表示する
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // True gives the radio button element name and false the select box element name, each
            // followed by the choices suffix.
            this.Text = (this.IsRadioChoice ? RadioButtonElement.ElementName : SelectElement.ElementName) + "の選択肢";
            this.IDTextBox.Text = this.Choice.ID;
            this.CaptionTextBox.Text = this.Choice.Caption;
        }

        /// <summary>
        /// OKで閉じるとき値と表示名を書き込む
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (this.DialogResult == DialogResult.OK)
            {
                // Both fields are written together, so a cancelled dialog leaves the choice
                // untouched.
                this.Choice.ID = this.IDTextBox.Text;
                this.Choice.Caption = this.CaptionTextBox.Text;
            }
        }
    }
}
