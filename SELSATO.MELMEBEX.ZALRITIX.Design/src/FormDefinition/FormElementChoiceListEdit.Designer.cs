namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    partial class FormElementChoiceListEdit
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ChoiceList = new FormElementChoiceListBox();
            this.ChoiceListContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MoveUpOrderChoiceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveDownOrderChoiceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EditChoiceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.AddChoiceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteChoiceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteChoiceButton = new System.Windows.Forms.Button();
            this.AddChoiceButton = new System.Windows.Forms.Button();
            this.EditChoiceButton = new System.Windows.Forms.Button();
            this.MoveDownOrderChoiceButton = new System.Windows.Forms.Button();
            this.MoveUpOrderChoiceButton = new System.Windows.Forms.Button();
            this.ChoiceListContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChoiceList
            // 
            this.ChoiceList.AllowDrop = true;
            this.ChoiceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChoiceList.Choices = null;
            this.ChoiceList.ContextMenuStrip = this.ChoiceListContextMenuStrip;
            this.ChoiceList.FormattingEnabled = true;
            this.ChoiceList.IsRadioChoice = false;
            this.ChoiceList.ItemHeight = 12;
            this.ChoiceList.Location = new System.Drawing.Point(3, 3);
            this.ChoiceList.Name = "ChoiceList";
            this.ChoiceList.Size = new System.Drawing.Size(228, 292);
            this.ChoiceList.TabIndex = 0;
            // 
            // ChoiceListContextMenuStrip
            // 
            this.ChoiceListContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MoveUpOrderChoiceMenu,
            this.MoveDownOrderChoiceMenu,
            this.toolStripSeparator1,
            this.EditChoiceMenu,
            this.toolStripSeparator2,
            this.AddChoiceMenu,
            this.DeleteChoiceMenu});
            this.ChoiceListContextMenuStrip.Name = "ChoiceListContextMenuStrip";
            this.ChoiceListContextMenuStrip.ShowImageMargin = false;
            this.ChoiceListContextMenuStrip.Size = new System.Drawing.Size(100, 126);
            this.ChoiceListContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ChoiceListContextMenuStrip_Opening);
            // 
            // MoveUpOrderChoiceMenu
            // 
            this.MoveUpOrderChoiceMenu.Name = "MoveUpOrderChoiceMenu";
            this.MoveUpOrderChoiceMenu.Size = new System.Drawing.Size(99, 22);
            this.MoveUpOrderChoiceMenu.Text = "上に移動";
            this.MoveUpOrderChoiceMenu.Click += new System.EventHandler(this.MoveUpOrderChoiceMenu_Click);
            // 
            // MoveDownOrderChoiceMenu
            // 
            this.MoveDownOrderChoiceMenu.Name = "MoveDownOrderChoiceMenu";
            this.MoveDownOrderChoiceMenu.Size = new System.Drawing.Size(99, 22);
            this.MoveDownOrderChoiceMenu.Text = "下に移動";
            this.MoveDownOrderChoiceMenu.Click += new System.EventHandler(this.MoveDownOrderChoiceMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(96, 6);
            // 
            // EditChoiceMenu
            // 
            this.EditChoiceMenu.Name = "EditChoiceMenu";
            this.EditChoiceMenu.Size = new System.Drawing.Size(99, 22);
            this.EditChoiceMenu.Text = "編集";
            this.EditChoiceMenu.Click += new System.EventHandler(this.EditChoiceMenu_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(96, 6);
            // 
            // AddChoiceMenu
            // 
            this.AddChoiceMenu.Name = "AddChoiceMenu";
            this.AddChoiceMenu.Size = new System.Drawing.Size(99, 22);
            this.AddChoiceMenu.Text = "追加";
            this.AddChoiceMenu.Click += new System.EventHandler(this.AddChoiceMenu_Click);
            // 
            // DeleteChoiceMenu
            // 
            this.DeleteChoiceMenu.Name = "DeleteChoiceMenu";
            this.DeleteChoiceMenu.Size = new System.Drawing.Size(99, 22);
            this.DeleteChoiceMenu.Text = "削除";
            this.DeleteChoiceMenu.Click += new System.EventHandler(this.DeleteChoiceMenu_Click);
            // 
            // DeleteChoiceButton
            // 
            this.DeleteChoiceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteChoiceButton.Location = new System.Drawing.Point(237, 135);
            this.DeleteChoiceButton.Name = "DeleteChoiceButton";
            this.DeleteChoiceButton.Size = new System.Drawing.Size(60, 23);
            this.DeleteChoiceButton.TabIndex = 5;
            this.DeleteChoiceButton.Text = "削除";
            this.DeleteChoiceButton.UseVisualStyleBackColor = true;
            this.DeleteChoiceButton.Click += new System.EventHandler(this.DeleteChoiceButton_Click);
            // 
            // AddChoiceButton
            // 
            this.AddChoiceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddChoiceButton.Location = new System.Drawing.Point(237, 98);
            this.AddChoiceButton.Name = "AddChoiceButton";
            this.AddChoiceButton.Size = new System.Drawing.Size(60, 23);
            this.AddChoiceButton.TabIndex = 4;
            this.AddChoiceButton.Text = "追加";
            this.AddChoiceButton.UseVisualStyleBackColor = true;
            this.AddChoiceButton.Click += new System.EventHandler(this.AddChoiceButton_Click);
            // 
            // EditChoiceButton
            // 
            this.EditChoiceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditChoiceButton.Location = new System.Drawing.Point(237, 69);
            this.EditChoiceButton.Name = "EditChoiceButton";
            this.EditChoiceButton.Size = new System.Drawing.Size(60, 23);
            this.EditChoiceButton.TabIndex = 3;
            this.EditChoiceButton.Text = "編集";
            this.EditChoiceButton.UseVisualStyleBackColor = true;
            this.EditChoiceButton.Click += new System.EventHandler(this.EditChoiceButton_Click);
            // 
            // MoveDownOrderChoiceButton
            // 
            this.MoveDownOrderChoiceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveDownOrderChoiceButton.Location = new System.Drawing.Point(237, 32);
            this.MoveDownOrderChoiceButton.Name = "MoveDownOrderChoiceButton";
            this.MoveDownOrderChoiceButton.Size = new System.Drawing.Size(60, 23);
            this.MoveDownOrderChoiceButton.TabIndex = 2;
            this.MoveDownOrderChoiceButton.Text = "↓";
            this.MoveDownOrderChoiceButton.UseVisualStyleBackColor = true;
            this.MoveDownOrderChoiceButton.Click += new System.EventHandler(this.MoveDownOrderChoiceButton_Click);
            // 
            // MoveUpOrderChoiceButton
            // 
            this.MoveUpOrderChoiceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveUpOrderChoiceButton.Location = new System.Drawing.Point(237, 3);
            this.MoveUpOrderChoiceButton.Name = "MoveUpOrderChoiceButton";
            this.MoveUpOrderChoiceButton.Size = new System.Drawing.Size(60, 23);
            this.MoveUpOrderChoiceButton.TabIndex = 1;
            this.MoveUpOrderChoiceButton.Text = "↑";
            this.MoveUpOrderChoiceButton.UseVisualStyleBackColor = true;
            this.MoveUpOrderChoiceButton.Click += new System.EventHandler(this.MoveUpOrderChoiceButton_Click);
            // 
            // FormElementChoiceListEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DeleteChoiceButton);
            this.Controls.Add(this.AddChoiceButton);
            this.Controls.Add(this.EditChoiceButton);
            this.Controls.Add(this.MoveDownOrderChoiceButton);
            this.Controls.Add(this.MoveUpOrderChoiceButton);
            this.Controls.Add(this.ChoiceList);
            this.Name = "FormElementChoiceListEdit";
            this.Size = new System.Drawing.Size(300, 300);
            this.ChoiceListContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FormElementChoiceListBox ChoiceList;
        private System.Windows.Forms.Button DeleteChoiceButton;
        private System.Windows.Forms.Button AddChoiceButton;
        private System.Windows.Forms.Button EditChoiceButton;
        private System.Windows.Forms.Button MoveDownOrderChoiceButton;
        private System.Windows.Forms.Button MoveUpOrderChoiceButton;
        private System.Windows.Forms.ContextMenuStrip ChoiceListContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MoveUpOrderChoiceMenu;
        private System.Windows.Forms.ToolStripMenuItem MoveDownOrderChoiceMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem EditChoiceMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem AddChoiceMenu;
        private System.Windows.Forms.ToolStripMenuItem DeleteChoiceMenu;
    }
}
