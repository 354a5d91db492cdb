/*
 * A WinForms TreeView that shows a template form's three-level classification (FirstClass,
 * SecondClass, ThirdClass) under one fixed root node, and lets the user add, edit, delete and
 * drag-move those classes. Setting DesignFormData sets TemplateForm, which builds the nodes and
 * registers each node with its class object in ctManager. Every change updates three things
 * together: the node tree, the ctManager mapping and the template's class lists. It then sets
 * designFormData.IsEdited, so DesignFormData must be set before any edit runs. Selection changes
 * and left clicks raise NodeWithItemClick with the clicked node's class object, or with the root
 * node itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.Log;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    /// <summary>
    /// 分類の情報ツリービュークラス
    /// </summary>
    public class ClassTreeView : TreeView
    {
        #region Privateフィールド

        /// <summary>
        /// 親フォーム
        /// </summary>
        private System.Windows.Forms.Form parentForm;
        /// <summary>
        /// デザインフォームデータ
        /// </summary>
        private DesignFormData designFormData;
        /// <summary>
        /// テンプレートフォーム
        /// </summary>
        private FormDefinitionData templateForm;
        /// <summary>
        /// 分類管理情報
        /// </summary>
        private ClassTreeManager ctManager = new ClassTreeManager();

        /// <summary>
        /// ルートノード
        /// </summary>
        private TreeNode rootNode = new TreeNode("入力フォーム");
        #endregion

        #region コンポーネントデザイナ可視プロパティ

        /// <summary>
        /// 親フォームを取得・設定する
        /// </summary>
        public System.Windows.Forms.Form ParentForm
        {
            get { return parentForm; }
            set { parentForm = value; }
        }
        /// <summary>
        /// デザインフォームデータを設定する
        /// </summary>
        /// <remarks>テンプレートフォームが連動して設定される</remarks>
        public DesignFormData DesignFormData
        {
            // Setter only. It reads value.DesignTemplate, so a null value throws
            // NullReferenceException. The template assignment rebuilds the tree only when it
            // differs from the current template.
            set
            {
                designFormData = value;
                TemplateForm = value.DesignTemplate.TemplateForm;
            }
        }
        /// <summary>
        /// テンプレート入力フォームを取得・設定する
        /// </summary>
        public FormDefinitionData TemplateForm
        {
            get { return templateForm; }
            set
            {
                // The tree is rebuilt only when the new value differs by !=, so setting the same
                // template again adds no nodes.
                if (this.templateForm != value)
                {
                    this.templateForm = value;
                    CreateClassTree();
                }
            }
        }
        /// <summary>
        /// ドロップ対象マーキング用のGraphicsを設定する
        /// </summary>
        public Graphics Graphics
        {
            // When set, OnDragOver draws the dragged node's text at the cursor with this Graphics.
            // While it stays null, no marking is drawn.
            set
            {
                if (this.graphics != value)
                {
                    this.graphics = value;
                }
            }
        }
        #endregion

        #region Privateフィールド(描画)

        /// <summary>
        /// Graphics
        /// </summary>
        private Graphics graphics;
        /// <summary>
        /// ドロップ時マーキング文字色
        /// </summary>
        private SolidBrush foreColor;

        #endregion

        #region Publicメソッド

        /// <summary>
        /// ルートノードかどうか
        /// </summary>
        /// <param name="node">判定ノード</param>
        /// <returns>ルートノードの場合はtrue</returns>
        public bool IsRootNode(TreeNode node)
        {
            // TreeNode does not override Equals, so this is a reference check: it is true only for
            // this control's own root instance.
            return rootNode.Equals(node);
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 分類ツリービュークラス
        /// </summary>
        public ClassTreeView()
        {
            this.InitializeComponent();

            // Double buffering smooths the repeated Refresh calls made while a drag passes over
            // the control.
            this.DoubleBuffered = true;

            // The brush takes ForeColor once, at construction. A later ForeColor change does not
            // alter the colour of the drag marking.
            foreColor = new SolidBrush(this.ForeColor);
        }
        #endregion

        #region Privateメソッド

        /// <summary>
        /// ルートノードを作る
        /// </summary>
        private void CreateRootNode()
        {
            this.Nodes.Add(rootNode);
        }
        /// <summary>
        /// 分類ツリーを作る
        /// </summary>
        private void CreateClassTree()
        {
            // Walks all three levels of the template. Each node is registered in ctManager before
            // it is attached, and children are attached to their parent before the parent goes
            // under the root. ExpandAll then shows every level.
            CreateRootNode();

            foreach (FirstClass fc in templateForm.FirstClasses)
            {
                TreeNode fnode = new TreeNode(fc.Caption);
                ctManager.Add(fnode, fc);

                foreach (SecondClass sc in fc.Classes)
                {
                    TreeNode snode = new TreeNode(sc.Caption);
                    ctManager.Add(snode, sc);

                    foreach (ThirdClass tc in sc.Classes)
                    {
                        TreeNode tnode = new TreeNode(tc.Caption);
                        ctManager.Add(tnode, tc);

                        snode.Nodes.Add(tnode);
                    }
                    fnode.Nodes.Add(snode);
                }
                rootNode.Nodes.Add(fnode);
            }
            ExpandAll();
        }

        /// <summary>
        /// ノードに兄弟ノードを追加する
        /// </summary>
        /// <param name="node">追加ノード</param>
        private void AddBrotherNode(TreeNode node)
        {
            // The new node becomes a sibling of the selection. With nothing selected, or with the
            // root selected, it goes under the root. Any other selected node has a parent in this
            // tree, so Parent is not null.
            if (this.SelectedNode == null)
            {
                // ツリー空である
                rootNode.Nodes.Add(node);
            }
            else if (this.SelectedNode.Equals(rootNode))
            {
                rootNode.Nodes.Add(node);
            }
            else
            {
                this.SelectedNode.Parent.Nodes.Add(node);
            }
        }
        /// <summary>
        /// ノードから削除する
        /// </summary>
        /// <param name="node">削除ノード</param>
        private void DeleteNode(TreeNode node)
        {
            // The node must have a parent; passing the root node, whose Parent is null, would
            // throw.
            node.Parent.Nodes.Remove(node);
        }
        /// <summary>
        /// ノードの分類オブジェクトをフォームテンプレートに分類情報を追加する
        /// </summary>
        /// <param name="obj">ノードの分類オブジェクト</param>
        private void AddTemplateClass(ClassTreeNodeObject obj)
        {
            // Mirrors a new tree node into the template. A first class goes into the template's
            // list; a second or third class goes into the parent class that ctManager resolves for
            // obj. If none of the three flags is set, nothing is added.
            if (obj.IsFirstClass)
            {
                templateForm.FirstClasses.Add(obj.Class as FirstClass);
            }
            else if (obj.IsSecondClass)
            {
                FirstClass fc = ctManager.GetFirstClass(obj);
                fc.Classes.Add(obj.Class as SecondClass);
            }
            else if (obj.IsThirdClass)
            {
                SecondClass sc = ctManager.GetSecondClass(obj);
                sc.Classes.Add(obj.Class as ThirdClass);
            }
        }
        /// <summary>
        /// ノードの分類オブジェクトをフォームテンプレートから分類情報を削除する
        /// </summary>
        /// <param name="obj">ノードの分類オブジェクト</param>
        private void DeleteTemplateClass(ClassTreeNodeObject obj)
        {
            // The removal counterpart of AddTemplateClass, with the same parent lookup through
            // ctManager and the same no-op when no flag is set.
            if (obj.IsFirstClass)
            {
                templateForm.FirstClasses.Remove(obj.Class as FirstClass);
            }
            else if (obj.IsSecondClass)
            {
                FirstClass fc = ctManager.GetFirstClass(obj);
                fc.Classes.Remove(obj.Class as SecondClass);
            }
            else if (obj.IsThirdClass)
            {
                SecondClass sc = ctManager.GetSecondClass(obj);
                sc.Classes.Remove(obj.Class as ThirdClass);
            }
        }
        #endregion

        #region 分類操作
        /// <summary>
        /// 分類情報追加できるか
        /// </summary>
        /// <returns>できる場合はtrue</returns>
        public bool CanExecuteAddClass()
        {
            // Returns false only when the selection maps to a second or third class. With no
            // selection, the root, a first-class node or a node unknown to ctManager, adding is
            // allowed.
            if (this.SelectedNode != null)
            {
                ClassTreeNodeObject nodeObject = ctManager.GetObject(this.SelectedNode);
                if (nodeObject != null)
                {
                    if (nodeObject.IsSecondClass || nodeObject.IsThirdClass)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 分類情報を追加する
        /// </summary>
        public void ExecutedAddClass()
        {
            // The dialog gets a new target object that ctManager.Create builds from the parent
            // node: the root when nothing or the root is selected, otherwise the selected node. If
            // the dialog is not confirmed with OK, none of the steps after ShowDialog run.
            AddEditClassForm addForm = new AddEditClassForm();
            addForm.Owner = ParentForm;
            addForm.Mode = FormMode.Add;

            if (this.SelectedNode == null)
            {
                // ツリー空
                addForm.TargetObject = ctManager.Create(rootNode);
                JLogger.Logging(JLogger.LogLevel.Info, "大分類追加");
            }
            else if (this.SelectedNode.Equals(rootNode))
            {
                addForm.TargetObject = ctManager.Create(rootNode);
                JLogger.Logging(JLogger.LogLevel.Info, "大分類追加(ルート選択)");
            }
            else
            {
                addForm.TargetObject = ctManager.Create(this.SelectedNode);
                if (addForm.TargetObject.IsFirstClass == true)
                {
                    JLogger.Logging(JLogger.LogLevel.Info, "大分類追加(大分類選択)");
                }
                else if (addForm.TargetObject.IsSecondClass == true)
                {
                    JLogger.Logging(JLogger.LogLevel.Info, "中分類追加");
                }
                else if (addForm.TargetObject.IsThirdClass == true)
                {
                    JLogger.Logging(JLogger.LogLevel.Info, "小分類追加");
                }
            }

            DialogResult ret = addForm.ShowDialog();
            if (ret == DialogResult.OK)
            {
                // The object is registered and its node attached to the tree before
                // AddTemplateClass runs, which asks ctManager for the parent class of the new
                // object.
                ctManager.Add(addForm.TargetObject);

                // The placement matches the parent chosen for Create above: the root for no
                // selection or a root selection, otherwise the selected node.
                if (this.SelectedNode == null || this.SelectedNode.Equals(rootNode))                {
                    rootNode.Nodes.Add(addForm.TargetObject.Node);
                }
                else
                {
                    this.SelectedNode.Nodes.Add(addForm.TargetObject.Node);
                }
                AddTemplateClass(addForm.TargetObject);
                // 追加した項目を選択ノードにする
                SelectedNode = addForm.TargetObject.Node;

                // 編集フラグon
                designFormData.IsEdited = true;
            }
        }

        /// <summary>
        /// 分類情報編集できるか
        /// </summary>
        public bool CanExecuteEditClass()
        {
            // Edit needs a selected node that is not the root, because the root has no class
            // object to edit.
            if (this.SelectedNode != null && (!rootNode.IsSelected))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 分類情報を編集する
        /// </summary>
        public void ExecutedEditClass()
        {
            AddEditClassForm editForm = new AddEditClassForm();
            editForm.Owner = ParentForm;
            editForm.Mode = FormMode.Edit;
            // Assumes SelectedNode is mapped in ctManager; CanExecuteEditClass checks only that it
            // is non-null and not the root.
            ClassTreeNodeObject nodeObject = ctManager.GetObject(SelectedNode);

            // The dialog edits a clone, so a cancelled dialog leaves the real class untouched. On
            // OK, only the values that CopyFormClassBase copies are written back from the clone.
            object obj = ctManager.GetClassClone(nodeObject);
            // The new wrapper reuses the real node, so the dialog sees the same node while the
            // class it holds is the clone.
            editForm.TargetObject = new ClassTreeNodeObject(nodeObject.Node, obj);

            JLogger.Logging(JLogger.LogLevel.Info, "分類編集 > {0}", nodeObject.Node.Text);
            DialogResult ret = editForm.ShowDialog();
            if (ret == DialogResult.OK)
            {
                // The copy-back target type follows the node's level. Any node that is neither
                // first nor second class is treated as ThirdClass.
                if (nodeObject.IsFirstClass)
                {
                    (nodeObject.Class as FirstClass).CopyFormClassBase(obj as FirstClass);
                }
                else if (nodeObject.IsSecondClass)
                {
                    (nodeObject.Class as SecondClass).CopyFormClassBase(obj as SecondClass);
                }
                else
                {
                    (nodeObject.Class as ThirdClass).CopyFormClassBase(obj as ThirdClass);
                }

                string text = (obj as FormClassBase).Caption;
                // The node text follows the edited caption. A null or empty caption shows the
                // placeholder "[分類名未設定]" instead of a blank node.
                nodeObject.Node.Text = string.IsNullOrEmpty(text) ? "[分類名未設定]" : text;

                // 編集フラグon
                designFormData.IsEdited = true;
            }
        }

        /// <summary>
        /// 分類情報削除できるか
        /// </summary>
        public bool CanExecuteDeleteClass()
        {
            // Same rule as edit: a selected node that is not the root.
            if (this.SelectedNode != null && (!rootNode.IsSelected))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 分類データを削除する
        /// </summary>
        public void ExecutedDeleteClass()
        {
            String msg = string.Empty;
            MessageBoxIcon icon = MessageBoxIcon.None;
            ClassTreeNodeObject nodeObject = ctManager.GetObject(SelectedNode);
            // The confirmation text and icon depend on whether form items are assigned to the
            // class. Either way the user must answer Yes before anything is removed.
            if (ctManager.HasFormItem(nodeObject) == true)
            {
                msg = string.Format("<{0}>にはアイテムが設定されています。削除しますか？", SelectedNode.Text);
                icon = MessageBoxIcon.Exclamation;
                JLogger.Logging(JLogger.LogLevel.Info, "分類削除(アイテムあり)");
            }
            else
            {
                msg = string.Format("<{0}>を削除しますか？", SelectedNode.Text);
                icon = MessageBoxIcon.Question;
            }
            DialogResult res = MessageBox.Show(msg, "分類削除", MessageBoxButtons.YesNo, icon);
            if (res == DialogResult.Yes)
            {
                JLogger.Logging(JLogger.LogLevel.Warn, "分類削除 >{0}", nodeObject.Node.Text);
                // Removal runs in this order: the ctManager entry, then the template list entry,
                // then the tree node. DeleteNode runs last, so the node still has its parent while
                // the first two steps run.
                ctManager.Delete(nodeObject);
                DeleteTemplateClass(nodeObject);
                DeleteNode(nodeObject.Node);

                // 編集フラグon
                designFormData.IsEdited = true;
            }
            else
            {
                JLogger.Logging(JLogger.LogLevel.Warn, "分類削除のキャンセル");
            }
        }
        #endregion

        #region ドラッグ＆ドロップ

        /// <summary>
        /// ドラッグアンドドロップ
        /// </summary>
        /// <param name="sourceNode">ドラッグノード</param>
        /// <param name="onMouseNode">マウスノード</param>
        /// <returns>ドロップできる場合はtrue</returns>
        private bool CanDrop(TreeNode sourceNode, TreeNode onMouseNode)
        {
            // Drop rules by source level. A first class may only be dropped on the root, which
            // reorders it. A second class may be dropped on the root only if it has no form items
            // (it becomes a first class), or on any first class. A third class may be dropped on
            // the root only if it has no form items, or on any node that is not a third class. For
            // example, a third class dropped on another third class returns false.
            if (onMouseNode == null)
            {
                return false;
            }
            if (ctManager.IsFirstClass(sourceNode) == true)
            {
                if (onMouseNode.Equals(rootNode) == true)
                {
                    return true;
                }
            }
            else if (ctManager.IsSecondClass(sourceNode) == true)
            {
                if (onMouseNode.Equals(rootNode) == true)
                {
                    ClassTreeNodeObject sourceNodeObject = ctManager.GetObject(sourceNode);
                    if (ctManager.HasFormItem(sourceNodeObject) == false)
                    {
                        return true;
                    }
                }
                else if (ctManager.IsFirstClass(onMouseNode) == true)
                {
                    return true;
                }
            }
            else if (ctManager.IsThirdClass(sourceNode) == true)
            {
                if (onMouseNode.Equals(rootNode) == true)
                {
                    ClassTreeNodeObject sourceNodeObject = ctManager.GetObject(sourceNode);
                    if (ctManager.HasFormItem(sourceNodeObject) == false)
                    {
                        return true;
                    }
                }
                else if (ctManager.IsThirdClass(onMouseNode) == false)
                {
                    return true;
                }
            }
            // Also reached when the source node is unknown to ctManager or when no branch above
            // allowed the drop.
            return false;
        }
        /// <summary>
        /// ドラッグアンドドロップイベントハンドラの統合ハンドラ(OnItemDrag)
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);

            // Only left-button drags start a drag, and the root node can never be dragged. The
            // control takes focus before the drag begins.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }
            this.Focus();

            if (((TreeNode)e.Item).Equals(rootNode))
            {
                return;
            }
            JLogger.Logging(JLogger.LogLevel.Warn, "ドラッグ > {0}", ((TreeNode)e.Item).Text);

            // All effects are offered here; OnDragOver narrows the effect to Move or None.
            this.DoDragDrop(e.Item, DragDropEffects.All);
        }
        /// <summary>
        /// ドラッグアンドドロップイベントハンドラの統合ハンドラ(OnDragOver)
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);

            // 一度再描画を行い、このコントロールをクリアしておく
            this.Refresh();

            // Only TreeNode payloads are accepted; any other data gets no effect.
            if (drgevent.Data.GetDataPresent(typeof(TreeNode)))
            {
                // drgevent.X and Y are screen coordinates, so they are converted to client
                // coordinates before the node lookup.
                TreeNode onMouseNode = GetNodeAt(this.PointToClient(new Point(drgevent.X, drgevent.Y)));
                TreeNode sourceNode = (TreeNode)drgevent.Data.GetData(typeof(TreeNode));
                if (CanDrop(sourceNode, onMouseNode) == true)
                {
                    if (!onMouseNode.IsSelected)
                    {
                        // Selecting the hover target raises AfterSelect, so NodeWithItemClick also
                        // fires while dragging.
                        SelectedNode = onMouseNode;
                    }
                    drgevent.Effect = DragDropEffects.Move;
                }
                else
                {
                    JLogger.Logging(JLogger.LogLevel.Info, "非ドロップ対象 > {0}", onMouseNode?.Text);
                    drgevent.Effect = DragDropEffects.None;
                }
                // The earlier Refresh has cleared the last marking, so only one copy of the
                // dragged text shows at the current cursor position.
                if (graphics != null)
                {
                    graphics.DrawString(
                        sourceNode.Text,
                        this.Font,
                        foreColor,
                        this.PointToClient(new Point(drgevent.X, drgevent.Y))
                        );
                }
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// ドラッグアンドドロップイベントハンドラの統合ハンドラ(OnDragDrop)
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);

            // 一度再描画を行い、このコントロールをクリアしておく
            this.Refresh();

            if (drgevent.Data.GetDataPresent(typeof(TreeNode)))
            {
                TreeNode onMouseNode = GetNodeAt(this.PointToClient(new Point(drgevent.X, drgevent.Y)));
                TreeNode sourceNode = (TreeNode)drgevent.Data.GetData(typeof(TreeNode));

                JLogger.Logging(JLogger.LogLevel.Warn, "ドロップ > {0}", onMouseNode?.Text);

                // The drop rules are checked again at drop time; a rejected drop changes neither
                // the tree nor the template.
                if (CanDrop(sourceNode, onMouseNode) == true)
                {
                    ExchangeData(sourceNode, onMouseNode);
                }
                else
                {
                    drgevent.Effect = DragDropEffects.None;
                }
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// ドラッグアンドドロップイベントハンドラの統合ハンドラ(OnDragLeave)
        /// </summary>
        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            // Refresh clears the drag text drawn by OnDragOver when the cursor leaves the control.
            this.Refresh();
        }
        /// <summary>
        /// ドラッグマップ分類情報を入れ替える
        /// </summary>
        /// <param name="sourceNode">ソースノード</param>
        /// <param name="targetNode">ターゲットノード</param>
        private void ExchangeData(TreeNode sourceNode, TreeNode targetNode)
        {
            // The root has no class object, so targetObject stays null when dropping on the root.
            // Each branch reads the old parent's class through sourceNode.Parent before
            // sourceNode.Remove at the end clears that link.
            object sourceObject = ctManager.GetClass(sourceNode);
            object targetObject = null;
            if (targetNode.Equals(rootNode) == false)
            {
                targetObject = ctManager.GetClass(targetNode);
            }

            // ノード要素の分類オブジェクトを入れ替え
            if (ctManager.IsThirdClass(sourceNode) == true)
            {
                if (rootNode.Equals(targetNode) == true)
                {
                    JLogger.Logging(JLogger.LogLevel.Info, "小({0})→大({1})", sourceNode.Text, targetNode.Text);
                    // 小分類→大分類に変換
                    FirstClass fc = FirstClass.ConvertClass(sourceObject as ThirdClass);
                    ctManager.SetClass(sourceNode, fc);
                    templateForm.FirstClasses.Add(fc);
                    // 元の中分類から削除
                    (ctManager.GetClass(sourceNode.Parent) as SecondClass).Classes.Remove(sourceObject as ThirdClass);
                }
                else if (ctManager.IsFirstClass(targetNode) == true)
                {
                    JLogger.Logging(JLogger.LogLevel.Info, "小({0})→中({1})", sourceNode.Text, targetNode.Text);
                    // 小分類→中分類に変換
                    SecondClass sc = SecondClass.ConvertClass(sourceObject as ThirdClass);
                    // 大分類にTarget指定の中分類を挿入
                    (targetObject as FirstClass).Classes.Add(sc);
                    // Third to second: the converted class joins the target first class, and the
                    // node is remapped to it.
                    ctManager.SetClass(sourceNode, sc);
                    // 元の中分類から削除
                    (ctManager.GetClass(sourceNode.Parent) as SecondClass).Classes.Remove(sourceObject as ThirdClass);
                }
                else if (ctManager.IsSecondClass(targetNode) == true)
                {
                    // Third onto a second class: a plain move. The ThirdClass object keeps its
                    // type, so the ctManager mapping stays as it is.
                    JLogger.Logging(JLogger.LogLevel.Info, "小({0})→小({1})", sourceNode.Text, targetNode.Text);
                    // 中分類にTarget指定の小分類を挿入
                    (targetObject as SecondClass).Classes.Add(sourceObject as ThirdClass);
                    // 元の中分類から削除
                    (ctManager.GetClass(sourceNode.Parent) as SecondClass).Classes.Remove(sourceObject as ThirdClass);
                }
            }
            else if (ctManager.IsSecondClass(sourceNode) == true)
            {
                if (rootNode.Equals(targetNode) == true)
                {
                    JLogger.Logging(JLogger.LogLevel.Info, "中({0})→大({1})", sourceNode.Text, targetNode.Text);
                    // 中分類→大分類に変換
                    FirstClass fc = FirstClass.ConvertClass(sourceObject as SecondClass);
                    ctManager.SetClass(sourceNode, fc);
                    // 小分類は中分類に変換されたので、子ノードも変換後の中分類に対応させる
                    for (int i = 0; i < sourceNode.Nodes.Count; i++)
                    {
                        ctManager.SetClass(sourceNode.Nodes[i], fc.Classes[i]);
                    }
                    templateForm.FirstClasses.Add(fc);
                    // 元の大分類から削除
                    (ctManager.GetClass(sourceNode.Parent) as FirstClass).Classes.Remove(sourceObject as SecondClass);
                }
                else if (ctManager.IsFirstClass(targetNode) == true)
                {
                    // Second onto a first class: a plain move between first classes with no
                    // conversion.
                    JLogger.Logging(JLogger.LogLevel.Info, "中({0})→中({1})", sourceNode.Text, targetNode.Text);
                    // 大分類にTarget指定の中分類を挿入
                    (targetObject as FirstClass).Classes.Add(sourceObject as SecondClass);
                    // 元の大分類から削除
                    (ctManager.GetClass(sourceNode.Parent) as FirstClass).Classes.Remove(sourceObject as SecondClass);
                }
            }
            else if ((ctManager.IsFirstClass(sourceNode) == true))
            {
                if (rootNode.Equals(targetNode) == true)
                {
                    // First onto root: the class moves to the end of the template list and the
                    // node to the end of the root. For example, A, B, C with A dropped gives B, C,
                    // A. The general remove and add below also leave A last.
                    JLogger.Logging(JLogger.LogLevel.Info, "大分類の順番変更");
                    templateForm.FirstClasses.Remove(sourceObject as FirstClass);
                    templateForm.FirstClasses.Add(sourceObject as FirstClass);

                    rootNode.Nodes.Remove(sourceNode);
                    rootNode.Nodes.Add(sourceNode);
                }
            }

            // 入れ替え元のツリー削除
            sourceNode.Remove();
            // Target指定のツリー内に挿入
            targetNode.Nodes.Add(sourceNode);

            // 編集フラグon
            designFormData.IsEdited = true;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>ノードクリック時に呼ばれるハンドラのデリゲート型宣言</summary>
        public delegate void NodeWithItemClickHandler(object sender, object cls);
        /// <summary>
        /// ノードが選択されたときのイベント
        /// </summary>
        public event NodeWithItemClickHandler NodeWithItemClick;
        /// <summary>
        /// ノードクリック時に呼ばれる(左ボタンのみ)
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            // Left clicks raise the selection event even on an already selected node; AfterSelect
            // fires only when the selection changes.
            JLogger.Logging(JLogger.LogLevel.Warn, "{0}", e.Node);

            base.OnNodeMouseClick(e);

            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }
            NodeSelectionChanged(e.Node);
        }
        /// <summary>
        /// ノードダブルクリック時に呼ばれる(左ボタンのみ)  
        /// １クリック目でノードが選択された場合は呼ばれない。  
        /// そのため、１クリック目にNodeSelectionChanged(e.Node)を呼ばず、２クリック目も呼ばないこと。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Warn, "{0}", e.Node);

            base.OnNodeMouseDoubleClick(e);

            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }
            // Opens the edit dialog for SelectedNode when editing is allowed, so double-clicking
            // the root does nothing.
            if (CanExecuteEditClass() == true)
            {
                ExecutedEditClass();
            }
        }
        /// <summary>
        /// ノードの選択状態変更時に呼ばれる
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Warn, "{0}", e.Node);

            base.OnAfterSelect(e);
            NodeSelectionChanged(e.Node);
        }
        /// <summary>
        /// ノード選択状態変更イベント発行  
        /// ノードクリック時  
        /// ノード選択状態変更時
        /// </summary>
        /// <param name="node">選択ノード</param>
        private void NodeSelectionChanged(TreeNode node)
        {
            // cls is the class object for a mapped non-root node, the root node itself for the
            // root, and null for a null or unmapped node. Subscribers are notified even when cls
            // is null.
            object cls = null;
            if (node != null)
            {
                if (node.Equals(rootNode) == false)
                {
                    ClassTreeNodeObject nodeObject = ctManager.GetObject(node);
                    if (nodeObject != null)
                    {
                        cls = nodeObject.Class;
                    }
                }
                else
                {
                    cls = rootNode;
                }
            }			
            if (NodeWithItemClick != null)
            {				
                JLogger.Logging(JLogger.LogLevel.Info, "{0}", cls);
                NodeWithItemClick(this, cls);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// クラスの廃棄処理
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネントデザイナ生成コード
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// デザイナ準備
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
