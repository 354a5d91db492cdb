/*
 * Shows one information item as a read-only list of name and value rows. Assigning SelectItem
 * clears the list and refills it through AddProperty. The close button only closes the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// 種別設定ファイルの情報項目のプロパティを表示するダイアログ
    /// </summary>
    public partial class DesignInfoPropertyForm : Form
    {
        /// <summary>
        /// 表示する情報項目
        /// </summary>
        public IO.MELMEBEXApp.DesignInfo SelectItem
        {
            set
            {
                // Clearing first means each assignment replaces the previous item's rows instead
                // of adding to them.
                this.PropertyList.Items.Clear();
                AddProperty("ID", value.ID);
                AddProperty("名称", value.Caption);
                AddProperty("値の型", value.Type.GetCaption());
                AddProperty("コントロール", value.ControlType.GetCaption());
                AddProperty("編集", value.IsEditable ? "可" : "不可");
                AddProperty("複数の値", value.IsMultiple ? "可" : "不可");
                // The choices row appears only when Choices is non-null; an empty collection still
                // adds a row, with an empty value.
                if (value.Choices != null)
                {
                    // Each choice is written as display(value) and the choices are joined by 、, so
                    // choices A/1 and B/2 give A(1)、B(2).
                    AddProperty("選択肢", string.Join("、", value.Choices.Select(c => string.Format("{0}({1})", c.DisplayMember, c.ValueMember))));
                }
            }
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        public DesignInfoPropertyForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プロパティを１行追加する
        /// </summary>
        /// <param name="name">プロパティ名</param>
        /// <param name="value">値</param>
        private void AddProperty(string name, string value)
        {
            // The name fills the first column and the value becomes the subitem shown in the
            // second column.
            this.PropertyList.Items.Add(new ListViewItem(new[] { name, value }));
        }

        /// <summary>
        /// 閉じるボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
