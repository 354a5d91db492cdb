using System;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// 組版アイテムのプロパティ編集ダイアログ
    /// </summary>
    public partial class CompItemPropEditForm : Form
    {
        /// <summary>
        /// デザインファイルデータ
        /// </summary>
        public DesignFormData DesignFormData
        {
            set { this.PropertyGrid.DesignFormData = value; }
        }

        /// <summary>
        /// 編集する組版アイテム。OK で閉じたときは編集後の値を持つ
        /// </summary>
        public TemplateItem TargetCompItem
        {
            get { return this.PropertyGrid.TargetCompItem; }
            set { this.PropertyGrid.TargetCompItem = value; }
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        public CompItemPropEditForm()
        {
            InitializeComponent();
            // Mono makes a window's binding context on the first edit of a list cell and ends that
            // edit with the list item's type name as the value, so the context is made here.
            BindingContext = new BindingContext();
        }

        /// <summary>
        /// 表示時にプロパティの一覧を作成する。作成できないときは閉じる
        /// </summary>
        private void CompItemPropEditForm_Shown(object sender, EventArgs e)
        {
            if (!this.PropertyGrid.CreateGridView())
            {
                MessageBox.Show("この組版アイテムには編集できるプロパティがありません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void OKClose_Click(object sender, EventArgs e)
        {
            // 編集中のセルを確定する。入力が正しくなければダイアログを閉じない
            if (!this.PropertyGrid.EndEdit())
            {
                return;
            }
            this.PropertyGrid.UpdateProperty();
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
