/*
 * Caution reads and writes the multiline text box directly, so text set before showing is
 * displayed and the edited text can be read back afterward, whatever button closed the dialog.
 */
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    /// <summary>
    /// 入力フォーム全体の注意書きの設定ダイアログ
    /// </summary>
    public partial class AddEditCautionForm : Form
    {
        /// <summary>
        /// 注意書きを取得・設定する
        /// </summary>
        public string Caution
        {
            get { return this.CautionTextBox.Text; }
            set { this.CautionTextBox.Text = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddEditCautionForm()
        {
            InitializeComponent();
        }
    }
}
