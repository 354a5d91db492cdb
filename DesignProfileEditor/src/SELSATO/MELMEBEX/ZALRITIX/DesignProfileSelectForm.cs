using System;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// 保存するデザインプロファイルの種類（システム共通／ユーザー）を選択するダイアログ
    /// </summary>
    public partial class DesignProfileSelectForm : Form
    {
        /// <summary>
        /// システム共通プロファイルが選択されたか
        /// </summary>
        public bool IsSystem
        {
            get { return this.SystemRadioButton.Checked; }
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        public DesignProfileSelectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKbutton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelbutton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
