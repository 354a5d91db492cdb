/*
 * Shows the given elements in one property grid, which edits them all together when there are
 * several. It adds the choice editor only when a single select box is being edited. Elements must
 * be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    /// <summary>
    /// 入力フォーム(要素)の設定ダイアログ。
    /// 1つの要素か、入力フォームアイテムのすべての要素(共通の設定)を編集する。
    /// セレクトボックスは選択肢も編集する。
    /// </summary>
    public partial class EditFormElementForm : Form
    {
        /// <summary>
        /// 編集する要素。その場で書き換えるので、呼び出し側は複製を渡しOKのときだけ使う
        /// </summary>
        public List<object> Elements { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditFormElementForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示時に要素の設定と、セレクトボックスの選択肢を表示する
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ElementGrid.SelectedObjects = this.Elements.ToArray();

            // With two or more elements, select stays null even if all of them are select boxes,
            // so the choice group is hidden.
            SelectElement select = this.Elements.Count == 1 ? this.Elements[0] as SelectElement : null;
            this.ChoiceGroupBox.Visible = select != null;
            if (select != null)
            {
                // The list editor receives this form and the element's own Choices collection, so
                // its edits act on that collection.
                this.ChoiceListEdit.GrandParentForm = this;
                this.ChoiceListEdit.Choices = select.Choices;
            }
            // One element gives its display name plus the settings suffix; otherwise the title
            // names the whole form.
            this.Text = this.Elements.Count == 1 ? FormElementListBox.GetElementDisplayName(this.Elements[0]) + "の設定" : "入力フォーム全体の設定";
        }
    }
}
