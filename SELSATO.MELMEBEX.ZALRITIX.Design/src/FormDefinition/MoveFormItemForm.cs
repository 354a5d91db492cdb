/*
 * Dialog for choosing the class to which an input form item is moved. The caller sets
 * TemplateForm, FormClass and FormItem before showing it. OnLoad builds a three-level tree from
 * the form definition, keeps each class object in its node's Tag, and selects the node of the
 * current class. Each selection updates SelectedFormClass. OK is enabled only for a second- or
 * third-level class that differs from the current one.
 */
using System;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    /// <summary>
    /// 入力フォームアイテムの移動先(中分類か小分類)の選択ダイアログ
    /// </summary>
    public partial class MoveFormItemForm : Form
    {
        /// <summary>
        /// 分類を選ぶ入力フォーム定義
        /// </summary>
        public FormDefinitionData TemplateForm { get; set; }

        /// <summary>
        /// 移動するアイテムが今ある分類
        /// </summary>
        public object FormClass { get; set; }

        /// <summary>
        /// 移動するアイテム
        /// </summary>
        public FormItem FormItem { get; set; }

        /// <summary>
        /// 選択された移動先の分類(SecondClassかThirdClass)を取得する
        /// </summary>
        public object SelectedFormClass { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MoveFormItemForm()
        {
            InitializeComponent();
            // OK stays off until ClassTree_AfterSelect finds a valid target.
            this.OKButton.Enabled = false;
        }

        /// <summary>
        /// 表示時に分類ツリーを作る。今の分類を選択しておく
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ItemLabel.Text = "アイテム：" + FormItemListBox.GetFormItemCaption(this.FormItem);
            foreach (FirstClass first in this.TemplateForm.FirstClasses)
            {
                TreeNode firstNode = this.AddNode(this.ClassTree.Nodes, first);
                foreach (SecondClass second in first.Classes)
                {
                    TreeNode secondNode = this.AddNode(firstNode.Nodes, second);
                    foreach (ThirdClass third in second.Classes)
                    {
                        this.AddNode(secondNode.Nodes, third);
                    }
                }
            }
            // Expands every level so third-level classes are visible without clicking.
            this.ClassTree.ExpandAll();
        }

        /// <summary>
        /// 分類のノードを追加する
        /// </summary>
        private TreeNode AddNode(TreeNodeCollection nodes, FormClassBase cls)
        {
            // A class with a null or empty caption is shown with ClassTreeManager.DefaultNodeText,
            // so the node is never blank.
            TreeNode node = nodes.Add(string.IsNullOrEmpty(cls.Caption) ? ClassTreeManager.DefaultNodeText : cls.Caption);
            node.Tag = cls;
            // This is a reference comparison. Selecting the current class's node raises
            // AfterSelect, which leaves OK disabled because the class matches FormClass.
            if (cls == this.FormClass)
            {
                this.ClassTree.SelectedNode = node;
            }
            return node;
        }

        /// <summary>
        /// アイテムを持てる別の分類(中分類・小分類)を選んだときだけOKできる
        /// </summary>
        private void ClassTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            object cls = e.Node.Tag;
            // This is set for every selection, including first-level nodes, so its value is a
            // valid target only when OK was enabled.
            this.SelectedFormClass = cls;
            this.OKButton.Enabled = (cls is SecondClass || cls is ThirdClass) && cls != this.FormClass;
        }
    }
}
