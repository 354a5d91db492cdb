/*
 * A dialog that edits one search keyword. OK is enabled only while the text is non-empty and does
 * not contain the separator character.
 */
using System;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.CatalogManageInfo
{
    /// <summary>
    /// 検索キーワードの追加・編集ダイアログ
    /// </summary>
    public partial class AddEditKeywordForm : Form
    {
        /// <summary>
        /// キーワードの区切り文字(カタログ管理情報はキーワードをこの文字でつないで保存する)
        /// </summary>
        private const char KeywordSeparator = '$';

        /// <summary>
        /// 検索キーワードを取得・設定する
        /// </summary>
        public string Keyword
        {
            get { return this.KeywordTextBox.Text; }
            // Setting a value different from the current text raises TextChanged, which
            // re-evaluates the OK button.
            set { this.KeywordTextBox.Text = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddEditKeywordForm()
        {
            InitializeComponent();
            // OK starts disabled because the text box starts empty and TextChanged has not fired
            // yet.
            this.OKButton.Enabled = false;
        }

        /// <summary>
        /// 空のキーワードと区切り文字を含むキーワードは登録できない(読み込み時に消える・分かれる)
        /// </summary>
        private void KeywordTextBox_TextChanged(object sender, EventArgs e)
        {
            this.OKButton.Enabled = this.Keyword.Length > 0 && this.Keyword.IndexOf(KeywordSeparator) < 0;
        }
    }
}
