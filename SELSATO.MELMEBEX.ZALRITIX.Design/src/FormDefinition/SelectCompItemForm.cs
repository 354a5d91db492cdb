/*
 * Dialog that lists template items so the user can pick the ones to add to the input form. The
 * caller fills the list through CompItems, chooses single or multiple selection with
 * IsMultiSelect, and reads SelectedItems after OK. Each entry is drawn as caption and ID, and OK
 * is enabled only while something is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    /// <summary>
    /// 入力フォームに追加する組版アイテムの選択ダイアログ
    /// </summary>
    public partial class SelectCompItemForm : Form
    {
        /// <summary>
        /// 選択肢にする組版アイテム(入力フォームに未登録のもの)を設定する
        /// </summary>
        public DesignFormDataItemCollection CompItems
        {
            set
            {
                // Clears first, so setting the property again replaces the choices instead of
                // adding to them.
                this.CompItemList.Items.Clear();
                foreach (DesignFormDataItem item in value)
                {
                    // The Data of each entry is stored, not the wrapper, because the Format
                    // handler and SelectedItems cast entries to TemplateItem; Data of any other
                    // type would make those casts throw.
                    this.CompItemList.Items.Add(item.Data);
                }
            }
        }

        /// <summary>
        /// 複数選択できるかどうかを設定する
        /// </summary>
        public bool IsMultiSelect
        {
            // MultiExtended allows Shift and Ctrl selection; false limits the list to one item.
            set { this.CompItemList.SelectionMode = value ? SelectionMode.MultiExtended : SelectionMode.One; }
        }

        /// <summary>
        /// 選択された組版アイテムを取得する
        /// </summary>
        public List<TemplateItem> SelectedItems
        {
            // Builds a new list on each call, in the ListBox's selection order; with nothing
            // selected it is empty.
            get { return this.CompItemList.SelectedItems.Cast<TemplateItem>().ToList(); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectCompItemForm()
        {
            InitializeComponent();
            this.OKButton.Enabled = false;
        }

        /// <summary>
        /// 組版アイテムは名前とIDで表示する
        /// </summary>
        private void CompItemList_Format(object sender, ListControlConvertEventArgs e)
        {
            TemplateItem item = (TemplateItem)e.ListItem;
            // An item with Caption "A" and ID 5 is shown as "A (5)".
            e.Value = string.Format("{0} ({1})", item.Caption, item.ID);
        }

        /// <summary>
        /// 選択があるときだけOKできる
        /// </summary>
        private void CompItemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs for every selection change, so clearing the last selection disables OK again.
            this.OKButton.Enabled = this.CompItemList.SelectedItems.Count > 0;
        }
    }
}
