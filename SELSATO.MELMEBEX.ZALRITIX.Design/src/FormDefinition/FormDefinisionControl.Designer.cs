namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    partial class FormDefinision
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDefinision));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ClassTree = new ClassTreeView();
            this.ClassTreeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddClassMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditClassMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteClassMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EditCautionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditScriptMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditValidatorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.Preview = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DeleteElementButton = new System.Windows.Forms.Button();
            this.ElementList = new FormElementListBox();
            this.ElementListContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MoveUpOrderElementMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveDownOrderElementMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.EditElementMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.AddElementMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteElementMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.EditElementsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.EditCautionMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.EditScriptMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.EditValidatorMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.AddElementButton = new System.Windows.Forms.Button();
            this.MoveUpOrderElementButton = new System.Windows.Forms.Button();
            this.EditElementButton = new System.Windows.Forms.Button();
            this.MoveDownOrderElementButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DeleteItemButton = new System.Windows.Forms.Button();
            this.AddItemButton = new System.Windows.Forms.Button();
            this.MoveItemButton = new System.Windows.Forms.Button();
            this.EditItemButton = new System.Windows.Forms.Button();
            this.MoveDownOrderItemButton = new System.Windows.Forms.Button();
            this.MoveUpOrderItemButton = new System.Windows.Forms.Button();
            this.ItemList = new FormItemListBox();
            this.ItemListContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MoveUpOrderItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveDownOrderItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.EditItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.AddItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.EditCautionMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.EditScriptMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.EditValidatorMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ClassTreeContextMenuStrip.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ElementListContextMenuStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ItemListContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ClassTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.Preview);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(710, 590);
            this.splitContainer1.SplitterDistance = 220;
            this.splitContainer1.TabIndex = 0;
            // 
            // ClassTree
            // 
            this.ClassTree.AllowDrop = true;
            this.ClassTree.ContextMenuStrip = this.ClassTreeContextMenuStrip;
            this.ClassTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClassTree.HideSelection = false;
            this.ClassTree.Location = new System.Drawing.Point(0, 0);
            this.ClassTree.Name = "ClassTree";
            this.ClassTree.ParentForm = null;
            this.ClassTree.Size = new System.Drawing.Size(220, 590);
            this.ClassTree.TabIndex = 0;
            this.ClassTree.TemplateForm = null;
            // 
            // ClassTreeContextMenuStrip
            // 
            this.ClassTreeContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddClassMenu,
            this.EditClassMenu,
            this.DeleteClassMenu,
            this.toolStripSeparator1,
            this.EditCautionMenu,
            this.EditScriptMenu,
            this.EditValidatorMenu});
            this.ClassTreeContextMenuStrip.Name = "ClassTreeContextMenuStrip";
            this.ClassTreeContextMenuStrip.ShowImageMargin = false;
            this.ClassTreeContextMenuStrip.Size = new System.Drawing.Size(189, 142);
            this.ClassTreeContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ClassTreeContextMenuStrip_Opening);
            // 
            // AddClassMenu
            // 
            this.AddClassMenu.Name = "AddClassMenu";
            this.AddClassMenu.Size = new System.Drawing.Size(188, 22);
            this.AddClassMenu.Text = "分類の追加";
            this.AddClassMenu.Click += new System.EventHandler(this.AddClassMenu_Click);
            // 
            // EditClassMenu
            // 
            this.EditClassMenu.Name = "EditClassMenu";
            this.EditClassMenu.Size = new System.Drawing.Size(188, 22);
            this.EditClassMenu.Text = "分類の編集";
            this.EditClassMenu.Click += new System.EventHandler(this.EditClassMenu_Click);
            // 
            // DeleteClassMenu
            // 
            this.DeleteClassMenu.Name = "DeleteClassMenu";
            this.DeleteClassMenu.Size = new System.Drawing.Size(188, 22);
            this.DeleteClassMenu.Text = "分類の削除";
            this.DeleteClassMenu.Click += new System.EventHandler(this.DeleteClassMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(185, 6);
            // 
            // EditCautionMenu
            // 
            this.EditCautionMenu.Name = "EditCautionMenu";
            this.EditCautionMenu.Size = new System.Drawing.Size(188, 22);
            this.EditCautionMenu.Text = "フォーム全体の注意書き設定";
            this.EditCautionMenu.Click += new System.EventHandler(this.EditCautionMenu_Click);
            // 
            // EditScriptMenu
            // 
            this.EditScriptMenu.Name = "EditScriptMenu";
            this.EditScriptMenu.Size = new System.Drawing.Size(188, 22);
            this.EditScriptMenu.Text = "フォーム全体のスクリプト設定";
            this.EditScriptMenu.Click += new System.EventHandler(this.EditScriptMenu_Click);
            // 
            // EditValidatorMenu
            // 
            this.EditValidatorMenu.Name = "EditValidatorMenu";
            this.EditValidatorMenu.Size = new System.Drawing.Size(188, 22);
            this.EditValidatorMenu.Text = "バリデーションのスクリプト設定";
            this.EditValidatorMenu.Click += new System.EventHandler(this.EditValidatorMenu_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(125, 533);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(315, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "※インターネットへ接続されていない場合、正常に表示されません。";
            this.label1.Visible = false;
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(9, 527);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(100, 23);
            this.Preview.TabIndex = 2;
            this.Preview.Text = "ブラウザで表示";
            this.Preview.UseVisualStyleBackColor = true;
            this.Preview.Visible = false;
            this.Preview.Click += new System.EventHandler(this.Preview_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.DeleteElementButton);
            this.groupBox2.Controls.Add(this.ElementList);
            this.groupBox2.Controls.Add(this.AddElementButton);
            this.groupBox2.Controls.Add(this.MoveUpOrderElementButton);
            this.groupBox2.Controls.Add(this.EditElementButton);
            this.groupBox2.Controls.Add(this.MoveDownOrderElementButton);
            this.groupBox2.Location = new System.Drawing.Point(3, 265);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(480, 256);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "入力フォーム一覧";
            // 
            // DeleteElementButton
            // 
            this.DeleteElementButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteElementButton.Location = new System.Drawing.Point(424, 166);
            this.DeleteElementButton.Name = "DeleteElementButton";
            this.DeleteElementButton.Size = new System.Drawing.Size(50, 23);
            this.DeleteElementButton.TabIndex = 5;
            this.DeleteElementButton.Text = "削除";
            this.DeleteElementButton.UseVisualStyleBackColor = true;
            this.DeleteElementButton.Click += new System.EventHandler(this.DeleteElementButton_Click);
            // 
            // ElementList
            // 
            this.ElementList.AllowDrop = true;
            this.ElementList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ElementList.ContextMenuStrip = this.ElementListContextMenuStrip;
            this.ElementList.FormattingEnabled = true;
            this.ElementList.FormItem = null;
            this.ElementList.IsAutoComp = false;
            this.ElementList.IsFormLink = false;
            this.ElementList.ItemHeight = 12;
            this.ElementList.Location = new System.Drawing.Point(6, 18);
            this.ElementList.Name = "ElementList";
            this.ElementList.ParentForm = null;
            this.ElementList.Size = new System.Drawing.Size(412, 232);
            this.ElementList.TabIndex = 0;
            this.ElementList.TemplateForm = null;
            this.ElementList.SelectedIndexChanged += new System.EventHandler(this.ElementList_SelectedIndexChanged);
            // 
            // ElementListContextMenuStrip
            // 
            this.ElementListContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MoveUpOrderElementMenu,
            this.MoveDownOrderElementMenu,
            this.toolStripSeparator5,
            this.EditElementMenu,
            this.toolStripSeparator6,
            this.AddElementMenu,
            this.DeleteElementMenu,
            this.toolStripSeparator7,
            this.EditElementsMenu,
            this.toolStripSeparator8,
            this.EditCautionMenu3,
            this.EditScriptMenu3,
            this.EditValidatorMenu3});
            this.ElementListContextMenuStrip.Name = "ElementListContextMenuStrip";
            this.ElementListContextMenuStrip.ShowImageMargin = false;
            this.ElementListContextMenuStrip.Size = new System.Drawing.Size(189, 226);
            this.ElementListContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ElementListContextMenuStrip_Opening);
            // 
            // MoveUpOrderElementMenu
            // 
            this.MoveUpOrderElementMenu.Name = "MoveUpOrderElementMenu";
            this.MoveUpOrderElementMenu.Size = new System.Drawing.Size(188, 22);
            this.MoveUpOrderElementMenu.Text = "上に移動";
            this.MoveUpOrderElementMenu.Click += new System.EventHandler(this.MoveUpOrderElementMenu_Click);
            // 
            // MoveDownOrderElementMenu
            // 
            this.MoveDownOrderElementMenu.Name = "MoveDownOrderElementMenu";
            this.MoveDownOrderElementMenu.Size = new System.Drawing.Size(188, 22);
            this.MoveDownOrderElementMenu.Text = "下に移動";
            this.MoveDownOrderElementMenu.Click += new System.EventHandler(this.MoveDownOrderElementMenu_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(185, 6);
            // 
            // EditElementMenu
            // 
            this.EditElementMenu.Name = "EditElementMenu";
            this.EditElementMenu.Size = new System.Drawing.Size(188, 22);
            this.EditElementMenu.Text = "編集";
            this.EditElementMenu.Click += new System.EventHandler(this.EditElementMenu_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(185, 6);
            // 
            // AddElementMenu
            // 
            this.AddElementMenu.Name = "AddElementMenu";
            this.AddElementMenu.Size = new System.Drawing.Size(188, 22);
            this.AddElementMenu.Text = "追加";
            this.AddElementMenu.Visible = false;
            this.AddElementMenu.Click += new System.EventHandler(this.AddElementMenu_Click);
            // 
            // DeleteElementMenu
            // 
            this.DeleteElementMenu.Name = "DeleteElementMenu";
            this.DeleteElementMenu.Size = new System.Drawing.Size(188, 22);
            this.DeleteElementMenu.Text = "削除";
            this.DeleteElementMenu.Click += new System.EventHandler(this.DeleteElementMenu_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(185, 6);
            // 
            // EditElementsMenu
            // 
            this.EditElementsMenu.Name = "EditElementsMenu";
            this.EditElementsMenu.Size = new System.Drawing.Size(188, 22);
            this.EditElementsMenu.Text = "入力フォーム全体の設定";
            this.EditElementsMenu.Click += new System.EventHandler(this.EditElementsMenu_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(185, 6);
            // 
            // EditCautionMenu3
            // 
            this.EditCautionMenu3.Name = "EditCautionMenu3";
            this.EditCautionMenu3.Size = new System.Drawing.Size(188, 22);
            this.EditCautionMenu3.Text = "フォーム全体の注意書き設定";
            this.EditCautionMenu3.Click += new System.EventHandler(this.EditCautionMenu_Click);
            // 
            // EditScriptMenu3
            // 
            this.EditScriptMenu3.Name = "EditScriptMenu3";
            this.EditScriptMenu3.Size = new System.Drawing.Size(188, 22);
            this.EditScriptMenu3.Text = "フォーム全体のスクリプト設定";
            this.EditScriptMenu3.Click += new System.EventHandler(this.EditScriptMenu_Click);
            // 
            // EditValidatorMenu3
            // 
            this.EditValidatorMenu3.Name = "EditValidatorMenu3";
            this.EditValidatorMenu3.Size = new System.Drawing.Size(188, 22);
            this.EditValidatorMenu3.Text = "バリデーションのスクリプト設定";
            this.EditValidatorMenu3.Click += new System.EventHandler(this.EditValidatorMenu_Click);
            // 
            // AddElementButton
            // 
            this.AddElementButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddElementButton.Location = new System.Drawing.Point(424, 137);
            this.AddElementButton.Name = "AddElementButton";
            this.AddElementButton.Size = new System.Drawing.Size(50, 23);
            this.AddElementButton.TabIndex = 4;
            this.AddElementButton.Text = "追加";
            this.AddElementButton.UseVisualStyleBackColor = true;
            this.AddElementButton.Visible = false;
            this.AddElementButton.Click += new System.EventHandler(this.AddElementButton_Click);
            // 
            // MoveUpOrderElementButton
            // 
            this.MoveUpOrderElementButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveUpOrderElementButton.Location = new System.Drawing.Point(424, 18);
            this.MoveUpOrderElementButton.Name = "MoveUpOrderElementButton";
            this.MoveUpOrderElementButton.Size = new System.Drawing.Size(50, 23);
            this.MoveUpOrderElementButton.TabIndex = 1;
            this.MoveUpOrderElementButton.Text = "↑";
            this.MoveUpOrderElementButton.UseVisualStyleBackColor = true;
            this.MoveUpOrderElementButton.Click += new System.EventHandler(this.MoveUpOrderElementButton_Click);
            // 
            // EditElementButton
            // 
            this.EditElementButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditElementButton.Location = new System.Drawing.Point(424, 92);
            this.EditElementButton.Name = "EditElementButton";
            this.EditElementButton.Size = new System.Drawing.Size(50, 23);
            this.EditElementButton.TabIndex = 3;
            this.EditElementButton.Text = "編集";
            this.EditElementButton.UseVisualStyleBackColor = true;
            this.EditElementButton.Click += new System.EventHandler(this.EditElementButton_Click);
            // 
            // MoveDownOrderElementButton
            // 
            this.MoveDownOrderElementButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveDownOrderElementButton.Location = new System.Drawing.Point(424, 47);
            this.MoveDownOrderElementButton.Name = "MoveDownOrderElementButton";
            this.MoveDownOrderElementButton.Size = new System.Drawing.Size(50, 23);
            this.MoveDownOrderElementButton.TabIndex = 2;
            this.MoveDownOrderElementButton.Text = "↓";
            this.MoveDownOrderElementButton.UseVisualStyleBackColor = true;
            this.MoveDownOrderElementButton.Click += new System.EventHandler(this.MoveDownOrderElementButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.DeleteItemButton);
            this.groupBox1.Controls.Add(this.AddItemButton);
            this.groupBox1.Controls.Add(this.MoveItemButton);
            this.groupBox1.Controls.Add(this.EditItemButton);
            this.groupBox1.Controls.Add(this.MoveDownOrderItemButton);
            this.groupBox1.Controls.Add(this.MoveUpOrderItemButton);
            this.groupBox1.Controls.Add(this.ItemList);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 256);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "アイテム一覧";
            // 
            // DeleteItemButton
            // 
            this.DeleteItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteItemButton.Location = new System.Drawing.Point(424, 199);
            this.DeleteItemButton.Name = "DeleteItemButton";
            this.DeleteItemButton.Size = new System.Drawing.Size(50, 25);
            this.DeleteItemButton.TabIndex = 6;
            this.DeleteItemButton.Text = "削除";
            this.DeleteItemButton.UseVisualStyleBackColor = true;
            this.DeleteItemButton.Click += new System.EventHandler(this.DeleteItemButton_Click);
            // 
            // AddItemButton
            // 
            this.AddItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddItemButton.Location = new System.Drawing.Point(424, 168);
            this.AddItemButton.Name = "AddItemButton";
            this.AddItemButton.Size = new System.Drawing.Size(50, 25);
            this.AddItemButton.TabIndex = 5;
            this.AddItemButton.Text = "追加";
            this.AddItemButton.UseVisualStyleBackColor = true;
            this.AddItemButton.Visible = false;
            this.AddItemButton.Click += new System.EventHandler(this.AddItemButton_Click);
            // 
            // MoveItemButton
            // 
            this.MoveItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveItemButton.Location = new System.Drawing.Point(424, 123);
            this.MoveItemButton.Name = "MoveItemButton";
            this.MoveItemButton.Size = new System.Drawing.Size(50, 25);
            this.MoveItemButton.TabIndex = 4;
            this.MoveItemButton.Text = "移動";
            this.MoveItemButton.UseVisualStyleBackColor = true;
            this.MoveItemButton.Click += new System.EventHandler(this.MoveItemButton_Click);
            // 
            // EditItemButton
            // 
            this.EditItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditItemButton.Location = new System.Drawing.Point(424, 92);
            this.EditItemButton.Name = "EditItemButton";
            this.EditItemButton.Size = new System.Drawing.Size(50, 25);
            this.EditItemButton.TabIndex = 3;
            this.EditItemButton.Text = "編集";
            this.EditItemButton.UseVisualStyleBackColor = true;
            this.EditItemButton.Click += new System.EventHandler(this.EditItemButton_Click);
            // 
            // MoveDownOrderItemButton
            // 
            this.MoveDownOrderItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveDownOrderItemButton.Location = new System.Drawing.Point(424, 47);
            this.MoveDownOrderItemButton.Name = "MoveDownOrderItemButton";
            this.MoveDownOrderItemButton.Size = new System.Drawing.Size(50, 23);
            this.MoveDownOrderItemButton.TabIndex = 2;
            this.MoveDownOrderItemButton.Text = "↓";
            this.MoveDownOrderItemButton.UseVisualStyleBackColor = true;
            this.MoveDownOrderItemButton.Click += new System.EventHandler(this.MoveDownOrderItemButton_Click);
            // 
            // MoveUpOrderItemButton
            // 
            this.MoveUpOrderItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveUpOrderItemButton.Location = new System.Drawing.Point(424, 18);
            this.MoveUpOrderItemButton.Name = "MoveUpOrderItemButton";
            this.MoveUpOrderItemButton.Size = new System.Drawing.Size(50, 23);
            this.MoveUpOrderItemButton.TabIndex = 1;
            this.MoveUpOrderItemButton.Text = "↑";
            this.MoveUpOrderItemButton.UseVisualStyleBackColor = true;
            this.MoveUpOrderItemButton.Click += new System.EventHandler(this.MoveUpOrderItemButton_Click);
            // 
            // ItemList
            // 
            this.ItemList.AllowDrop = true;
            this.ItemList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemList.ContainsClass = null;
            this.ItemList.ContextMenuStrip = this.ItemListContextMenuStrip;
            this.ItemList.FormattingEnabled = true;
            this.ItemList.FormItems = ((System.Collections.Generic.List<SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition.FormItem>)(resources.GetObject("ItemList.FormItems")));
            this.ItemList.IsAutoComp = false;
            this.ItemList.IsFormLink = false;
            this.ItemList.ItemHeight = 12;
            this.ItemList.Location = new System.Drawing.Point(6, 18);
            this.ItemList.Name = "ItemList";
            this.ItemList.ParentForm = null;
            this.ItemList.Size = new System.Drawing.Size(412, 232);
            this.ItemList.TabIndex = 0;
            this.ItemList.TemplateForm = null;
            this.ItemList.SelectedValueChanged += new System.EventHandler(this.ItemList_SelectedValueChanged);
            // 
            // ItemListContextMenuStrip
            // 
            this.ItemListContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MoveUpOrderItemMenu,
            this.MoveDownOrderItemMenu,
            this.toolStripSeparator4,
            this.EditItemMenu,
            this.MoveItemMenu,
            this.toolStripSeparator2,
            this.AddItemMenu,
            this.DeleteItemMenu,
            this.toolStripSeparator3,
            this.EditCautionMenu2,
            this.EditScriptMenu2,
            this.EditValidatorMenu2});
            this.ItemListContextMenuStrip.Name = "ItemListContextMenuStrip";
            this.ItemListContextMenuStrip.ShowImageMargin = false;
            this.ItemListContextMenuStrip.Size = new System.Drawing.Size(189, 220);
            this.ItemListContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ItemListContextMenuStrip_Opening);
            // 
            // MoveUpOrderItemMenu
            // 
            this.MoveUpOrderItemMenu.Name = "MoveUpOrderItemMenu";
            this.MoveUpOrderItemMenu.Size = new System.Drawing.Size(188, 22);
            this.MoveUpOrderItemMenu.Text = "上に移動";
            this.MoveUpOrderItemMenu.Click += new System.EventHandler(this.MoveUpOrderItemMenu_Click);
            // 
            // MoveDownOrderItemMenu
            // 
            this.MoveDownOrderItemMenu.Name = "MoveDownOrderItemMenu";
            this.MoveDownOrderItemMenu.Size = new System.Drawing.Size(188, 22);
            this.MoveDownOrderItemMenu.Text = "下に移動";
            this.MoveDownOrderItemMenu.Click += new System.EventHandler(this.MoveDownOrderItemMenu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(185, 6);
            // 
            // EditItemMenu
            // 
            this.EditItemMenu.Name = "EditItemMenu";
            this.EditItemMenu.Size = new System.Drawing.Size(188, 22);
            this.EditItemMenu.Text = "編集";
            this.EditItemMenu.Click += new System.EventHandler(this.EditItemMenu_Click);
            // 
            // MoveItemMenu
            // 
            this.MoveItemMenu.Name = "MoveItemMenu";
            this.MoveItemMenu.Size = new System.Drawing.Size(188, 22);
            this.MoveItemMenu.Text = "移動";
            this.MoveItemMenu.Click += new System.EventHandler(this.MoveItemMenu_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(185, 6);
            // 
            // AddItemMenu
            // 
            this.AddItemMenu.Name = "AddItemMenu";
            this.AddItemMenu.Size = new System.Drawing.Size(188, 22);
            this.AddItemMenu.Text = "追加";
            this.AddItemMenu.Visible = false;
            this.AddItemMenu.Click += new System.EventHandler(this.AddItemMenu_Click);
            // 
            // DeleteItemMenu
            // 
            this.DeleteItemMenu.Name = "DeleteItemMenu";
            this.DeleteItemMenu.Size = new System.Drawing.Size(188, 22);
            this.DeleteItemMenu.Text = "削除";
            this.DeleteItemMenu.Click += new System.EventHandler(this.DeleteItemMenu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(185, 6);
            // 
            // EditCautionMenu2
            // 
            this.EditCautionMenu2.Name = "EditCautionMenu2";
            this.EditCautionMenu2.Size = new System.Drawing.Size(188, 22);
            this.EditCautionMenu2.Text = "フォーム全体の注意書き設定";
            this.EditCautionMenu2.Click += new System.EventHandler(this.EditCautionMenu_Click);
            // 
            // EditScriptMenu2
            // 
            this.EditScriptMenu2.Name = "EditScriptMenu2";
            this.EditScriptMenu2.Size = new System.Drawing.Size(188, 22);
            this.EditScriptMenu2.Text = "フォーム全体のスクリプト設定";
            this.EditScriptMenu2.Click += new System.EventHandler(this.EditScriptMenu_Click);
            // 
            // EditValidatorMenu2
            // 
            this.EditValidatorMenu2.Name = "EditValidatorMenu2";
            this.EditValidatorMenu2.Size = new System.Drawing.Size(188, 22);
            this.EditValidatorMenu2.Text = "バリデーションのスクリプト設定";
            this.EditValidatorMenu2.Click += new System.EventHandler(this.EditValidatorMenu_Click);
            // 
            // FormDefinision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormDefinision";
            this.Size = new System.Drawing.Size(710, 590);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ClassTreeContextMenuStrip.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ElementListContextMenuStrip.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ItemListContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private ClassTreeView ClassTree;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button DeleteElementButton;
        private FormElementListBox ElementList;
        private System.Windows.Forms.Button AddElementButton;
        private System.Windows.Forms.Button MoveUpOrderElementButton;
        private System.Windows.Forms.Button EditElementButton;
        private System.Windows.Forms.Button MoveDownOrderElementButton;
        private System.Windows.Forms.Button AddItemButton;
        private System.Windows.Forms.Button MoveItemButton;
        private System.Windows.Forms.Button EditItemButton;
        private System.Windows.Forms.Button MoveDownOrderItemButton;
        private System.Windows.Forms.Button MoveUpOrderItemButton;
        private FormItemListBox ItemList;
        private System.Windows.Forms.Button DeleteItemButton;
        private System.Windows.Forms.ContextMenuStrip ClassTreeContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem AddClassMenu;
        private System.Windows.Forms.ToolStripMenuItem EditClassMenu;
        private System.Windows.Forms.ToolStripMenuItem DeleteClassMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem EditScriptMenu;
        private System.Windows.Forms.ToolStripMenuItem EditValidatorMenu;
        private System.Windows.Forms.ContextMenuStrip ItemListContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MoveUpOrderItemMenu;
        private System.Windows.Forms.ToolStripMenuItem MoveDownOrderItemMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem EditItemMenu;
        private System.Windows.Forms.ToolStripMenuItem MoveItemMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem AddItemMenu;
        private System.Windows.Forms.ToolStripMenuItem DeleteItemMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem EditScriptMenu2;
        private System.Windows.Forms.ToolStripMenuItem EditValidatorMenu2;
        private System.Windows.Forms.ContextMenuStrip ElementListContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MoveUpOrderElementMenu;
        private System.Windows.Forms.ToolStripMenuItem MoveDownOrderElementMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem EditElementMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem AddElementMenu;
        private System.Windows.Forms.ToolStripMenuItem DeleteElementMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem EditScriptMenu3;
        private System.Windows.Forms.ToolStripMenuItem EditValidatorMenu3;
        private System.Windows.Forms.ToolStripMenuItem EditElementsMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem EditCautionMenu;
        private System.Windows.Forms.ToolStripMenuItem EditCautionMenu3;
        private System.Windows.Forms.ToolStripMenuItem EditCautionMenu2;
        private System.Windows.Forms.Button Preview;
        private System.Windows.Forms.Label label1;
    }
}
