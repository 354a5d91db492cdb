using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.IO.ProductInfo;
using SELSATO.MELMEBEX.ZALRITIX.IO.Setting;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    /// <summary>
    /// The form definision.
    /// </summary>
    public partial class FormDefinision : UserControl
    {
        /// <summary>
        /// The design form data.
        /// </summary>
        private DesignFormData designFormData;

        /// <summary>
        /// Gets or sets the design form data.
        /// </summary>
        /// <value>The design form data.</value>
        public DesignFormData DesignFormData
        {
            get { return designFormData; }
            set
            {
                // Only a different reference triggers the refresh below. Assigning the same object
                // again does not re-read IsAutoComp or IsFormLink and does not reset the three
                // lists. The value must not be null, because every following line reads from it.
                if (designFormData != value)
                {
                    this.designFormData = value;
                    // The script, validator and caution editors read and write this cached
                    // TemplateForm. It has to be replaced whenever the data is replaced, or those
                    // edits would land on the previous template.
                    this.templateForm = this.designFormData.DesignTemplate.TemplateForm;
                    this.ClassTree.DesignFormData = this.designFormData;
                    this.ItemList.DesignFormData = this.designFormData;
                    this.ElementList.DesignFormData = this.designFormData;
                    // The flags are plain copies taken at assignment time. Later changes to the
                    // template's IsAutoComp or IsFormLink are not seen by the lists until a
                    // different DesignFormData is assigned.
                    this.ItemList.IsAutoComp = this.designFormData.DesignTemplate.IsAutoComp;
                    this.ItemList.IsFormLink = this.designFormData.DesignTemplate.IsFormLink;
                    this.ElementList.IsAutoComp = this.designFormData.DesignTemplate.IsAutoComp;
                    this.ElementList.IsFormLink = this.designFormData.DesignTemplate.IsFormLink;
                    this.ItemList.FormDefinision = this;
                    this.ElementList.FormDefinision = this;
                    // Command buttons are enabled only after all three lists hold the new data,
                    // since their CanExecute checks read that data.
                    this.CheckCanExecuteItemListCommand();
                    this.CheckCanExecuteElementListCommand();
                }
            }
        }

        /// <summary>
        /// The template form.
        /// </summary>
        private SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition.FormDefinitionData templateForm;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormDefinision"/> class.
        /// </summary>
        public FormDefinision()
        {
            InitializeComponent();
            this.ClassTree.ParentForm = this.ParentForm;
            this.ClassTree.NodeWithItemClick += new ClassTreeView.NodeWithItemClickHandler(ClassTree_NodeWithItemClick);
        }

        #region イベント

        #region 分類リスト

        /// <summary>
        /// Classes the tree context menu strip opening.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void ClassTreeContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Enabled states are computed each time the menu opens, so they reflect the node
            // selected at that moment.
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.AddClassMenu.Enabled = this.ClassTree.CanExecuteAddClass();
            this.EditClassMenu.Enabled = this.ClassTree.CanExecuteEditClass();
            this.DeleteClassMenu.Enabled = this.ClassTree.CanExecuteDeleteClass();
        }

        /// <summary>
        /// Addclasses the menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void AddClassMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ClassTree.ExecutedAddClass();
        }

        /// <summary>
        /// Editclasses the menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void EditClassMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ClassTree.ExecutedEditClass();
        }

        /// <summary>
        /// Deleteclasses the menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void DeleteClassMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ClassTree.ExecutedDeleteClass();
        }

        /// <summary>
        /// Editscripts the menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void EditScriptMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.EditScript();
        }

        /// <summary>
        /// Editvalidators the menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void EditValidatorMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.EditValidator();
        }

        /// <summary>
        /// Edits the caution menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void EditCautionMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.EditCaution();
        }

        /// <summary>
        /// 編集スクリプト設定フォームを表示する。
        /// </summary>
        private void EditScript()
        {
            ScriptEditForm form = new ScriptEditForm();
            form.ScriptCode = this.templateForm.ScriptCode;
            // The template and the edited flag change only on OK. Cancelling leaves the script
            // untouched.
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.templateForm.ScriptCode = form.ScriptCode;
                this.designFormData.IsEdited = true;
            }
        }

        /// <summary>
        /// Edits the validator.
        /// </summary>
        private void EditValidator()
        {
            ScriptEditForm form = new ScriptEditForm();
            // The validator is edited in the same ScriptEditForm as the form script, through its
            // ScriptCode property.
            form.ScriptCode = this.templateForm.Validator;
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.templateForm.Validator = form.ScriptCode;
                this.designFormData.IsEdited = true;
            }
        }

        /// <summary>
        /// Edits the caution.
        /// </summary>
        private void EditCaution()
        {
            // 注意書きフォームを表示する。
            AddEditCautionForm form = new AddEditCautionForm();
            form.Caution = this.templateForm.Caution;
            // As with the scripts, only OK writes the caution back and marks the data as edited.
            if (form.ShowDialog() == DialogResult.OK)
            {
                templateForm.Caution = form.Caution;
                this.designFormData.IsEdited = true;
            }
        }

        #endregion

        #region 項目リスト

        /// <summary>
        /// Checks the can execute item list command.
        /// </summary>
        private void CheckCanExecuteItemListCommand()
        {
            this.MoveUpOrderItemButton.Enabled = this.ItemList.CanExecuteMoveUpOneOrder();
            this.MoveDownOrderItemButton.Enabled = this.ItemList.CanExecuteMoveDownOneOrder();
            this.EditItemButton.Enabled = this.ItemList.CanExecuteEdit();
            this.MoveItemButton.Enabled = this.ItemList.CanExecuteMove();
            // The add button and add menu entry are hidden in the designer, but their Enabled
            // state is still kept current here.
            this.AddItemButton.Enabled = this.ItemList.CanExecuteAdd();
            this.DeleteItemButton.Enabled = this.ItemList.CanExecuteDelete();
        }

        /// <summary>
        /// Moves up order item_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void MoveUpOrderItemButton_Click(object sender, System.EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedMoveUpOneOrder();
        }

        /// <summary>
        /// Moves down order item_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void MoveDownOrderItemButton_Click(object sender, System.EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedMoveDownOneOrder();
        }

        /// <summary>
        /// Edits the item_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void EditItemButton_Click(object sender, System.EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedEdit();
        }

        /// <summary>
        /// Moves the item_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void MoveItemButton_Click(object sender, System.EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedMove();
        }

        /// <summary>
        /// Adds the item_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void AddItemButton_Click(object sender, System.EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedAdd();
        }

        /// <summary>
        /// Deletes the item_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void DeleteItemButton_Click(object sender, System.EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedDelete();
        }

        /// <summary>
        /// Itemlists the context menu strip_ opening.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ItemListContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            // These are the same checks as in CheckCanExecuteItemListCommand. Keep the two in step
            // when adding or changing a command.
            this.MoveUpOrderItemMenu.Enabled = this.ItemList.CanExecuteMoveUpOneOrder();
            this.MoveDownOrderItemMenu.Enabled = this.ItemList.CanExecuteMoveDownOneOrder();
            this.EditItemMenu.Enabled = this.ItemList.CanExecuteEdit();
            this.MoveItemMenu.Enabled = this.ItemList.CanExecuteMove();
            this.AddItemMenu.Enabled = this.ItemList.CanExecuteAdd();
            this.DeleteItemMenu.Enabled = this.ItemList.CanExecuteDelete();
        }

        /// <summary>
        /// Moves the up order item menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MoveUpOrderItemMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedMoveUpOneOrder();
        }

        /// <summary>
        /// Moves the down order item menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MoveDownOrderItemMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedMoveDownOneOrder();
        }

        /// <summary>
        /// Edits the item menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void EditItemMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedEdit();
        }

        /// <summary>
        /// Moves the item menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MoveItemMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedMove();
        }

        /// <summary>
        /// Adds the item menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void AddItemMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedAdd();
        }

        /// <summary>
        /// Deletes the item menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DeleteItemMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ItemList.ExecutedDelete();
        }

        #endregion

        #region 要素リスト

        /// <summary>
        /// Checks the can execute element list command.
        /// </summary>
        private void CheckCanExecuteElementListCommand()
        {
            this.MoveUpOrderElementButton.Enabled = this.ElementList.CanExecuteMoveUpOneOrder();
            this.MoveDownOrderElementButton.Enabled = this.ElementList.CanExecuteMoveDownOneOrder();
            this.EditElementButton.Enabled = this.ElementList.CanExecuteEdit();
            this.AddElementButton.Enabled = this.ElementList.CanExecuteAdd();
            this.DeleteElementButton.Enabled = this.ElementList.CanExecuteDelete();
        }

        /// <summary>
        /// Moves up order element_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void MoveUpOrderElementButton_Click(object sender, System.EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ElementList.ExecutedMoveUpOneOrder();
        }

        /// <summary>
        /// Moves down order element_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void MoveDownOrderElementButton_Click(object sender, System.EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ElementList.ExecutedMoveDownOneOrder();
        }

        /// <summary>
        /// Edits the element_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void EditElementButton_Click(object sender, System.EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ElementList.ExecutedEdit();
        }

        /// <summary>
        /// Adds the element_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void AddElementButton_Click(object sender, System.EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ElementList.ExecutedAdd();
        }

        /// <summary>
        /// Deletes the element_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void DeleteElementButton_Click(object sender, System.EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ElementList.ExecutedDelete();
        }

        /// <summary>
        /// Elements the list context menu strip_ opening.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ElementListContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            // These are the same checks as in CheckCanExecuteElementListCommand, plus the
            // whole-element-set entry below.
            this.MoveUpOrderElementMenu.Enabled = this.ElementList.CanExecuteMoveUpOneOrder();
            this.MoveDownOrderElementMenu.Enabled = this.ElementList.CanExecuteMoveDownOneOrder();
            this.EditElementMenu.Enabled = this.ElementList.CanExecuteEdit();
            this.AddElementMenu.Enabled = this.ElementList.CanExecuteAdd();
            this.DeleteElementMenu.Enabled = this.ElementList.CanExecuteDelete();
            // This entry depends on the item list, not the element list. It applies to the
            // elements of the selected item as a whole, so it is enabled whenever an item is
            // selected, even with no element selected. SelectedIndex is -1 when nothing is
            // selected.
            this.EditElementsMenu.Enabled = (this.ItemList.SelectedIndex >= 0);
        }

        /// <summary>
        /// Moves the up order element menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MoveUpOrderElementMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ElementList.ExecutedMoveUpOneOrder();
        }

        /// <summary>
        /// Moves the down order element menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MoveDownOrderElementMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ElementList.ExecutedMoveDownOneOrder();
        }

        /// <summary>
        /// Edits the element menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void EditElementMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ElementList.ExecutedEdit();
        }

        /// <summary>
        /// Adds the element menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void AddElementMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ElementList.ExecutedAdd();
        }

        /// <summary>
        /// Deletes the element menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DeleteElementMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            this.ElementList.ExecutedDelete();
        }

        /// <summary>
        /// Edits the elements menu_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void EditElementsMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            // No CanExecute check guards this call. The menu entry is enabled only while an item
            // is selected.
            this.ElementList.ExecutedElementsSetting();
        }

        #endregion

        #region その他

        /// <summary>
        /// Classes the tree_ node with item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="cls">The cls.</param>
        private void ClassTree_NodeWithItemClick(object sender, Object cls)
        {
            // The type test is an exact match, so a type derived from SecondClass or ThirdClass
            // falls through to the root-node and unknown branches. The value must not be null,
            // because GetType is called on it.
            if (cls.GetType() == typeof(SecondClass))
            {
                // After the exact type check, the as-casts here and below never yield null.
                this.ItemList.FormItems = (cls as SecondClass).Items;
                this.ItemList.ContainsClass = (cls as SecondClass);
            }
            else if (cls.GetType() == typeof(ThirdClass))
            {
                this.ItemList.FormItems = (cls as ThirdClass).Items;
                this.ItemList.ContainsClass = (cls as ThirdClass);
            }
            else if (this.ClassTree.IsRootNode(cls as TreeNode))
            {
                // The root node lists every item in tree order. For each second class, its own
                // items come first, then the items of each of its third classes. Example: second A
                // holds a1 and a2, its third B holds b1, and a later second C holds c1, giving a1,
                // a2, b1, c1. Items are collected only from second and third classes.
                List<FormItem> formItems = new List<FormItem>();
                foreach (FirstClass first in this.templateForm.FirstClasses)
                {
                    foreach (SecondClass second in first.Classes)
                    {
                        foreach (FormItem item in second.Items)
                        {
                            formItems.Add(item);
                        }
                        foreach (ThirdClass third in second.Classes)
                        {
                            foreach (FormItem item in third.Items)
                            {
                                formItems.Add(item);
                            }
                        }
                    }
                }
                // The list is new, so adding or removing entries in it leaves each class's Items
                // collection unchanged. The FormItem objects themselves are shared with the
                // classes.
                this.ItemList.FormItems = formItems;
                // A null ContainsClass marks that the shown items do not belong to a single class.
                this.ItemList.ContainsClass = null;
            }
            else
            {
                // An unrecognised node empties the item list instead of leaving the previous
                // class's items on screen.
                JLogger.Logging(JLogger.LogLevel.Warning, "不明なノード > {0}", cls);
                this.ItemList.FormItems = null;
                this.ItemList.ContainsClass = null;
            }
            // This runs after every branch, including the unknown one, so the buttons always match
            // the list that is now shown.
            this.CheckCanExecuteItemListCommand();
            this.CheckCanExecuteElementListCommand();
        }

        /// <summary>
        /// Itemlists the selection changed_ handler.
        /// </summary>
        private void ItemListSelectionChangedProc()
        {
            // The as-cast yields null when nothing is selected or the selection is not a FormItem,
            // and the element list then receives null. Both command sets are refreshed because
            // element commands depend on the selected item.
            this.ElementList.FormItem = this.ItemList.SelectedItem as FormItem;
            this.CheckCanExecuteItemListCommand();
            this.CheckCanExecuteElementListCommand();
        }

        /// <summary>
        /// Handles the SelectedValueChanged event of the ItemList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ItemList_SelectedValueChanged(object sender, EventArgs e)
        {
            // The item list is wired to SelectedValueChanged, while the element list is wired to
            // SelectedIndexChanged.
            JLogger.Logging(JLogger.LogLevel.Debug, this.ItemList.SelectedIndex.ToString());
            this.ItemListSelectionChangedProc();
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the ElementList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ElementList_SelectedIndexChanged(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, this.ElementList.SelectedIndex.ToString());
            this.CheckCanExecuteElementListCommand();
        }

        /// <summary>
        /// Raises the <see cref="E:Paint" /> event.
        /// </summary>
        /// <param name="e">A <see cref="PaintEventArgs" /> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // A Graphics for the tree control is assigned before base.OnPaint, so the tree holds
            // one before this panel's Paint handlers run.
            this.ClassTree.Graphics = this.ClassTree.CreateGraphics();
            base.OnPaint(e);
        }
        #endregion
        #endregion

        /// <summary>
        /// プロパティ：組版メタデータから組版アイテムリストを取得する。
        /// </summary>
        internal List<TemplateItem> GetCompItems(bool isMultiSelect)
        {
            // This returns null in two cases: when no unregistered items remain (after the
            // warning), and when the dialog is not closed with OK. Callers must treat null as
            // nothing selected.
            DesignFormDataItemCollection unregistedItems = designFormData.GetUnregistedItems();
            if (unregistedItems.Count > 0)
            {
                SelectCompItemForm form = new SelectCompItemForm();
                // Setting Owner keeps the selection dialog above the hosting form.
                form.Owner = this.ParentForm;
                form.CompItems = unregistedItems;
                // The caller decides whether the dialog allows one item or several.
                form.IsMultiSelect = isMultiSelect;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    return form.SelectedItems;
                }
            }
            else
            {
                MessageBox.Show("追加できる組版アイテムがありません。", "アイテム追加", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return null;
        }

        #region ブラウザプレビュー

        /// <summary>
        /// Handles the Click event of the Preview control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Preview_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Debug, string.Empty);
            // The Preview button is hidden in the designer, so this handler runs only after the
            // button is made visible.
            designFormData.FormPreview();
        }
        #endregion
    }
}
