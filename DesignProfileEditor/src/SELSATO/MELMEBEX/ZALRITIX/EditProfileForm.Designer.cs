namespace SELSATO.MELMEBEX.ZALRITIX
{
    partial class EditProfileForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.InputType = new System.Windows.Forms.ComboBox();
            this.ProfileName = new System.Windows.Forms.TextBox();
            this.ProfileID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DeleteInfoDataButton = new System.Windows.Forms.Button();
            this.AddInfoDataButton = new System.Windows.Forms.Button();
            this.ClassList = new System.Windows.Forms.ComboBox();
            this.ClassName = new System.Windows.Forms.Label();
            this.EditInfoDataButton = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ItemList = new System.Windows.Forms.ListBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PropertyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MoveUpOneOrderMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveDownOneOrderMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EditInfoDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.AddInfoDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteInfoDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveDownOneOrderButton = new System.Windows.Forms.Button();
            this.MoveUpOneOrderButton = new System.Windows.Forms.Button();
            this.OKbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.ValueList = new global::DesignProfileEditor.DesignInfoGridView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValueList)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(250, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "入力タイプ";
            // 
            // InputType
            // 
            this.InputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InputType.Enabled = false;
            this.InputType.FormattingEnabled = true;
            this.InputType.Location = new System.Drawing.Point(311, 104);
            this.InputType.Name = "InputType";
            this.InputType.Size = new System.Drawing.Size(108, 20);
            this.InputType.TabIndex = 7;
            this.InputType.SelectedIndexChanged += new System.EventHandler(this.InputType_SelectedIndexChanged);
            // 
            // ProfileName
            // 
            this.ProfileName.Location = new System.Drawing.Point(125, 54);
            this.ProfileName.Name = "ProfileName";
            this.ProfileName.Size = new System.Drawing.Size(109, 19);
            this.ProfileName.TabIndex = 3;
            this.ProfileName.TextChanged += new System.EventHandler(this.ProfileName_TextChanged);
            // 
            // ProfileID
            // 
            this.ProfileID.Location = new System.Drawing.Point(125, 25);
            this.ProfileID.Name = "ProfileID";
            this.ProfileID.Size = new System.Drawing.Size(109, 19);
            this.ProfileID.TabIndex = 1;
            this.ProfileID.TextChanged += new System.EventHandler(this.ProfileID_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "プロファイル名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "プロファイルID";
            // 
            // DeleteInfoDataButton
            // 
            this.DeleteInfoDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteInfoDataButton.Location = new System.Drawing.Point(426, 290);
            this.DeleteInfoDataButton.Name = "DeleteInfoDataButton";
            this.DeleteInfoDataButton.Size = new System.Drawing.Size(58, 27);
            this.DeleteInfoDataButton.TabIndex = 12;
            this.DeleteInfoDataButton.Text = "削除";
            this.DeleteInfoDataButton.UseVisualStyleBackColor = true;
            this.DeleteInfoDataButton.Click += new System.EventHandler(this.DeleteInfoDataButton_Click);
            // 
            // AddInfoDataButton
            // 
            this.AddInfoDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddInfoDataButton.Location = new System.Drawing.Point(426, 261);
            this.AddInfoDataButton.Name = "AddInfoDataButton";
            this.AddInfoDataButton.Size = new System.Drawing.Size(58, 23);
            this.AddInfoDataButton.TabIndex = 11;
            this.AddInfoDataButton.Text = "追加";
            this.AddInfoDataButton.UseVisualStyleBackColor = true;
            this.AddInfoDataButton.Click += new System.EventHandler(this.AddInfoDataButton_Click);
            // 
            // ClassList
            // 
            this.ClassList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClassList.FormattingEnabled = true;
            this.ClassList.Location = new System.Drawing.Point(97, 104);
            this.ClassList.Name = "ClassList";
            this.ClassList.Size = new System.Drawing.Size(137, 20);
            this.ClassList.TabIndex = 5;
            this.ClassList.SelectedIndexChanged += new System.EventHandler(this.ClassList_SelectedIndexChanged);
            // 
            // ClassName
            // 
            this.ClassName.AutoSize = true;
            this.ClassName.Location = new System.Drawing.Point(38, 107);
            this.ClassName.Name = "ClassName";
            this.ClassName.Size = new System.Drawing.Size(53, 12);
            this.ClassName.TabIndex = 4;
            this.ClassName.Text = "情報区分";
            // 
            // EditInfoDataButton
            // 
            this.EditInfoDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditInfoDataButton.Location = new System.Drawing.Point(426, 231);
            this.EditInfoDataButton.Name = "EditInfoDataButton";
            this.EditInfoDataButton.Size = new System.Drawing.Size(58, 24);
            this.EditInfoDataButton.TabIndex = 10;
            this.EditInfoDataButton.Text = "編集";
            this.EditInfoDataButton.UseVisualStyleBackColor = true;
            this.EditInfoDataButton.Click += new System.EventHandler(this.EditInfoDataButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(40, 160);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ItemList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ValueList);
            this.splitContainer1.Size = new System.Drawing.Size(380, 256);
            this.splitContainer1.SplitterDistance = 175;
            this.splitContainer1.TabIndex = 20;
            // 
            // ItemList
            // 
            this.ItemList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemList.ContextMenuStrip = this.contextMenuStrip2;
            this.ItemList.FormattingEnabled = true;
            this.ItemList.ItemHeight = 12;
            this.ItemList.Location = new System.Drawing.Point(0, 0);
            this.ItemList.Name = "ItemList";
            this.ItemList.Size = new System.Drawing.Size(169, 232);
            this.ItemList.TabIndex = 0;
            this.ItemList.SelectedIndexChanged += new System.EventHandler(this.ItemList_SelectedIndexChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PropertyMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(137, 26);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // PropertyMenuItem
            // 
            this.PropertyMenuItem.Name = "PropertyMenuItem";
            this.PropertyMenuItem.Size = new System.Drawing.Size(136, 22);
            this.PropertyMenuItem.Text = "プロパティ";
            this.PropertyMenuItem.Click += new System.EventHandler(this.PropertyMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MoveUpOneOrderMenu,
            this.MoveDownOneOrderMenu,
            this.toolStripSeparator1,
            this.EditInfoDataMenu,
            this.toolStripSeparator2,
            this.AddInfoDataMenu,
            this.DeleteInfoDataMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 148);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // MoveUpOneOrderMenu
            // 
            this.MoveUpOneOrderMenu.Name = "MoveUpOneOrderMenu";
            this.MoveUpOneOrderMenu.Size = new System.Drawing.Size(152, 22);
            this.MoveUpOneOrderMenu.Text = "上に移動(&U)";
            this.MoveUpOneOrderMenu.Click += new System.EventHandler(this.MoveUpOneOrderMenu_Click);
            // 
            // MoveDownOneOrderMenu
            // 
            this.MoveDownOneOrderMenu.Name = "MoveDownOneOrderMenu";
            this.MoveDownOneOrderMenu.Size = new System.Drawing.Size(152, 22);
            this.MoveDownOneOrderMenu.Text = "下に移動(&D)";
            this.MoveDownOneOrderMenu.Click += new System.EventHandler(this.MoveDownOneOrderMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // EditInfoDataMenu
            // 
            this.EditInfoDataMenu.Name = "EditInfoDataMenu";
            this.EditInfoDataMenu.Size = new System.Drawing.Size(152, 22);
            this.EditInfoDataMenu.Text = "編集(&E)";
            this.EditInfoDataMenu.Click += new System.EventHandler(this.EditInfoDataMenu_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // AddInfoDataMenu
            // 
            this.AddInfoDataMenu.Name = "AddInfoDataMenu";
            this.AddInfoDataMenu.Size = new System.Drawing.Size(152, 22);
            this.AddInfoDataMenu.Text = "追加(&A)";
            this.AddInfoDataMenu.Click += new System.EventHandler(this.AddInfoDataMenu_Click);
            // 
            // DeleteInfoDataMenu
            // 
            this.DeleteInfoDataMenu.Name = "DeleteInfoDataMenu";
            this.DeleteInfoDataMenu.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.DeleteInfoDataMenu.Size = new System.Drawing.Size(152, 22);
            this.DeleteInfoDataMenu.Text = "削除";
            this.DeleteInfoDataMenu.Click += new System.EventHandler(this.DeleteInfoDataMenu_Click);
            // 
            // MoveDownOneOrderButton
            // 
            this.MoveDownOneOrderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveDownOneOrderButton.Location = new System.Drawing.Point(426, 193);
            this.MoveDownOneOrderButton.Name = "MoveDownOneOrderButton";
            this.MoveDownOneOrderButton.Size = new System.Drawing.Size(58, 23);
            this.MoveDownOneOrderButton.TabIndex = 9;
            this.MoveDownOneOrderButton.Text = "↓";
            this.MoveDownOneOrderButton.UseVisualStyleBackColor = true;
            this.MoveDownOneOrderButton.Click += new System.EventHandler(this.MoveDownOneOrderButton_Click);
            // 
            // MoveUpOneOrderButton
            // 
            this.MoveUpOneOrderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveUpOneOrderButton.Location = new System.Drawing.Point(426, 161);
            this.MoveUpOneOrderButton.Name = "MoveUpOneOrderButton";
            this.MoveUpOneOrderButton.Size = new System.Drawing.Size(58, 26);
            this.MoveUpOneOrderButton.TabIndex = 8;
            this.MoveUpOneOrderButton.Text = "↑";
            this.MoveUpOneOrderButton.UseVisualStyleBackColor = true;
            this.MoveUpOneOrderButton.Click += new System.EventHandler(this.MoveUpOneOrderButton_Click);
            // 
            // OKbutton
            // 
            this.OKbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKbutton.Location = new System.Drawing.Point(328, 419);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 13;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // cancelbutton
            // 
            this.cancelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelbutton.Location = new System.Drawing.Point(409, 419);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.cancelbutton.TabIndex = 14;
            this.cancelbutton.Text = "キャンセル";
            this.cancelbutton.UseVisualStyleBackColor = true;
            this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
            // 
            // ValueList
            // 
            this.ValueList.AllowDrop = true;
            this.ValueList.AllowUserToAddRows = false;
            this.ValueList.AllowUserToDeleteRows = false;
            this.ValueList.AllowUserToResizeColumns = false;
            this.ValueList.AllowUserToResizeRows = false;
            this.ValueList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ValueList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ValueList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ValueList.ColumnHeadersVisible = false;
            this.ValueList.ContextMenuStrip = this.contextMenuStrip1;
            this.ValueList.Location = new System.Drawing.Point(0, 0);
            this.ValueList.MultiSelect = false;
            this.ValueList.Name = "ValueList";
            this.ValueList.RowHeadersVisible = false;
            this.ValueList.RowTemplate.Height = 21;
            this.ValueList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ValueList.Size = new System.Drawing.Size(198, 247);
            this.ValueList.TabIndex = 0;
            this.ValueList.SelectionChanged += new System.EventHandler(this.ValueList_SelectionChanged);
            // 
            // EditProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 453);
            this.Controls.Add(this.cancelbutton);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.InputType);
            this.Controls.Add(this.ProfileName);
            this.Controls.Add(this.ProfileID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DeleteInfoDataButton);
            this.Controls.Add(this.AddInfoDataButton);
            this.Controls.Add(this.ClassList);
            this.Controls.Add(this.ClassName);
            this.Controls.Add(this.EditInfoDataButton);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.MoveDownOneOrderButton);
            this.Controls.Add(this.MoveUpOneOrderButton);
            this.MinimumSize = new System.Drawing.Size(436, 388);
            this.Name = "EditProfileForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "デザインプロファイル編集";
            this.Load += new System.EventHandler(this.EditProfileForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ValueList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox InputType;
        private System.Windows.Forms.TextBox ProfileName;
        private System.Windows.Forms.TextBox ProfileID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button DeleteInfoDataButton;
        private System.Windows.Forms.Button AddInfoDataButton;
        private System.Windows.Forms.ComboBox ClassList;
        private System.Windows.Forms.Label ClassName;
        private System.Windows.Forms.Button EditInfoDataButton;
        private global::DesignProfileEditor.DesignInfoGridView ValueList;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox ItemList;
        private System.Windows.Forms.Button MoveDownOneOrderButton;
        private System.Windows.Forms.Button MoveUpOneOrderButton;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Button cancelbutton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MoveUpOneOrderMenu;
        private System.Windows.Forms.ToolStripMenuItem MoveDownOneOrderMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem EditInfoDataMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem AddInfoDataMenu;
        private System.Windows.Forms.ToolStripMenuItem DeleteInfoDataMenu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem PropertyMenuItem;
    }
}
