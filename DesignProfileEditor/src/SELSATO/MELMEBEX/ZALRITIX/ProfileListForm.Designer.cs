using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    partial class ProfileListForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns contextMenuStrip1, which was created with this.components, so
            // disposing it also disposes the context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileListForm));
            this.AppName = new System.Windows.Forms.Label();
            this.AppList = new System.Windows.Forms.ComboBox();
            this.ProfileList = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MoveUpOneOrderMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveDownOneOrderMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.EditInfoDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.AddInfoDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteInfoDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteInfoDataButton = new System.Windows.Forms.Button();
            this.AddInfoDataButton = new System.Windows.Forms.Button();
            this.EditInfoDataButton = new System.Windows.Forms.Button();
            this.MoveDownOneOrderButton = new System.Windows.Forms.Button();
            this.MoveUpOneOrderButton = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.OpentoolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.SuperscriptiontoolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NameSaveToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AppName
            // 
            this.AppName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AppName.AutoSize = true;
            this.AppName.Location = new System.Drawing.Point(27, 35);
            this.AppName.Name = "AppName";
            this.AppName.Size = new System.Drawing.Size(29, 12);
            this.AppName.TabIndex = 0;
            this.AppName.Text = "種別";
            this.AppName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AppList
            // 
            this.AppList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AppList.FormattingEnabled = true;
            this.AppList.Location = new System.Drawing.Point(62, 32);
            this.AppList.Name = "AppList";
            this.AppList.Size = new System.Drawing.Size(148, 20);
            this.AppList.TabIndex = 1;
            this.AppList.SelectedIndexChanged += new System.EventHandler(this.AppList_SelectedIndexChanged);
            // 
            // ProfileList
            // 
            this.ProfileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProfileList.ContextMenuStrip = this.contextMenuStrip1;
            this.ProfileList.FormattingEnabled = true;
            this.ProfileList.ItemHeight = 12;
            this.ProfileList.Location = new System.Drawing.Point(28, 82);
            this.ProfileList.Name = "ProfileList";
            this.ProfileList.Size = new System.Drawing.Size(209, 196);
            this.ProfileList.TabIndex = 2;
            this.ProfileList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ProfileList_MouseDoubleClick);
            this.ProfileList.SelectedIndexChanged += new System.EventHandler(this.ProfileList_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MoveUpOneOrderMenu,
            this.MoveDownOneOrderMenu,
            this.toolStripSeparator2,
            this.EditInfoDataMenu,
            this.toolStripSeparator3,
            this.AddInfoDataMenu,
            this.DeleteInfoDataMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(144, 126);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip1_Opening);
            // 
            // MoveUpOneOrderMenu
            // 
            this.MoveUpOneOrderMenu.Name = "MoveUpOneOrderMenu";
            this.MoveUpOneOrderMenu.Size = new System.Drawing.Size(143, 22);
            this.MoveUpOneOrderMenu.Text = "上に移動(&U)";
            this.MoveUpOneOrderMenu.Click += new System.EventHandler(this.MoveUpOneOrderMenu_Click);
            // 
            // MoveDownOneOrderMenu
            // 
            this.MoveDownOneOrderMenu.Name = "MoveDownOneOrderMenu";
            this.MoveDownOneOrderMenu.Size = new System.Drawing.Size(143, 22);
            this.MoveDownOneOrderMenu.Text = "下に移動(&D)";
            this.MoveDownOneOrderMenu.Click += new System.EventHandler(this.MoveDownOneOrderMenu_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(140, 6);
            // 
            // EditInfoDataMenu
            // 
            this.EditInfoDataMenu.Name = "EditInfoDataMenu";
            this.EditInfoDataMenu.Size = new System.Drawing.Size(143, 22);
            this.EditInfoDataMenu.Text = "編集(&E)";
            this.EditInfoDataMenu.Click += new System.EventHandler(this.EditInfoDataMenu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(140, 6);
            // 
            // AddInfoDataMenu
            // 
            this.AddInfoDataMenu.Name = "AddInfoDataMenu";
            this.AddInfoDataMenu.Size = new System.Drawing.Size(143, 22);
            this.AddInfoDataMenu.Text = "追加(&A)";
            this.AddInfoDataMenu.Click += new System.EventHandler(this.AddInfoDataMenu_Click);
            // 
            // DeleteInfoDataMenu
            // 
            this.DeleteInfoDataMenu.Name = "DeleteInfoDataMenu";
            this.DeleteInfoDataMenu.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.DeleteInfoDataMenu.Size = new System.Drawing.Size(143, 22);
            this.DeleteInfoDataMenu.Text = "削除";
            this.DeleteInfoDataMenu.Click += new System.EventHandler(this.DeleteInfoDataMenu_Click);
            // 
            // DeleteInfoDataButton
            // 
            this.DeleteInfoDataButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DeleteInfoDataButton.Location = new System.Drawing.Point(254, 235);
            this.DeleteInfoDataButton.Name = "DeleteInfoDataButton";
            this.DeleteInfoDataButton.Size = new System.Drawing.Size(58, 27);
            this.DeleteInfoDataButton.TabIndex = 7;
            this.DeleteInfoDataButton.Text = "削除";
            this.DeleteInfoDataButton.UseVisualStyleBackColor = true;
            this.DeleteInfoDataButton.Click += new System.EventHandler(this.DeleteInfoDataButton_Click);
            // 
            // AddInfoDataButton
            // 
            this.AddInfoDataButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.AddInfoDataButton.Location = new System.Drawing.Point(254, 206);
            this.AddInfoDataButton.Name = "AddInfoDataButton";
            this.AddInfoDataButton.Size = new System.Drawing.Size(58, 23);
            this.AddInfoDataButton.TabIndex = 6;
            this.AddInfoDataButton.Text = "追加";
            this.AddInfoDataButton.UseVisualStyleBackColor = true;
            this.AddInfoDataButton.Click += new System.EventHandler(this.AddInfoDataButton_Click);
            // 
            // EditInfoDataButton
            // 
            this.EditInfoDataButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.EditInfoDataButton.Location = new System.Drawing.Point(254, 176);
            this.EditInfoDataButton.Name = "EditInfoDataButton";
            this.EditInfoDataButton.Size = new System.Drawing.Size(58, 24);
            this.EditInfoDataButton.TabIndex = 5;
            this.EditInfoDataButton.Text = "編集";
            this.EditInfoDataButton.UseVisualStyleBackColor = true;
            this.EditInfoDataButton.Click += new System.EventHandler(this.EditInfoDataButton_Click);
            // 
            // MoveDownOneOrderButton
            // 
            this.MoveDownOneOrderButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MoveDownOneOrderButton.Location = new System.Drawing.Point(254, 136);
            this.MoveDownOneOrderButton.Name = "MoveDownOneOrderButton";
            this.MoveDownOneOrderButton.Size = new System.Drawing.Size(58, 23);
            this.MoveDownOneOrderButton.TabIndex = 4;
            this.MoveDownOneOrderButton.Text = "↓";
            this.MoveDownOneOrderButton.UseVisualStyleBackColor = true;
            this.MoveDownOneOrderButton.Click += new System.EventHandler(this.MoveDownOneOrderButton_Click);
            // 
            // MoveUpOneOrderButton
            // 
            this.MoveUpOneOrderButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MoveUpOneOrderButton.Location = new System.Drawing.Point(254, 104);
            this.MoveUpOneOrderButton.Name = "MoveUpOneOrderButton";
            this.MoveUpOneOrderButton.Size = new System.Drawing.Size(58, 26);
            this.MoveUpOneOrderButton.TabIndex = 3;
            this.MoveUpOneOrderButton.Text = "↑";
            this.MoveUpOneOrderButton.UseVisualStyleBackColor = true;
            this.MoveUpOneOrderButton.Click += new System.EventHandler(this.MoveUpOneOrderButton_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(325, 26);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpentoolMenuItem,
            this.NewToolMenuItem,
            this.toolStripSeparator4,
            this.SuperscriptiontoolMenuItem,
            this.NameSaveToolMenuItem,
            this.toolStripSeparator1,
            this.ExitToolMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(85, 22);
            this.toolStripMenuItem1.Text = "ファイル(&F)";
            // 
            // OpentoolMenuItem
            // 
            this.OpentoolMenuItem.Name = "OpentoolMenuItem";
            this.OpentoolMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.OpentoolMenuItem.Size = new System.Drawing.Size(201, 22);
            this.OpentoolMenuItem.Text = "開く(&O)";
            this.OpentoolMenuItem.Click += new System.EventHandler(this.OpentoolMenuItem_Click);
            // 
            // NewToolMenuItem
            // 
            this.NewToolMenuItem.Name = "NewToolMenuItem";
            this.NewToolMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.NewToolMenuItem.Size = new System.Drawing.Size(201, 22);
            this.NewToolMenuItem.Text = "新規作成(&N)";
            this.NewToolMenuItem.Click += new System.EventHandler(this.NewToolMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(198, 6);
            // 
            // SuperscriptiontoolMenuItem
            // 
            this.SuperscriptiontoolMenuItem.Enabled = false;
            this.SuperscriptiontoolMenuItem.Name = "SuperscriptiontoolMenuItem";
            this.SuperscriptiontoolMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.SuperscriptiontoolMenuItem.Size = new System.Drawing.Size(201, 22);
            this.SuperscriptiontoolMenuItem.Text = "上書き保存(&S)";
            this.SuperscriptiontoolMenuItem.Click += new System.EventHandler(this.SuperscriptiontoolMenuItem_Click);
            // 
            // NameSaveToolMenuItem
            // 
            this.NameSaveToolMenuItem.Name = "NameSaveToolMenuItem";
            this.NameSaveToolMenuItem.Size = new System.Drawing.Size(201, 22);
            this.NameSaveToolMenuItem.Text = "名前を付けて保存";
            this.NameSaveToolMenuItem.Click += new System.EventHandler(this.NameSaveToolMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(198, 6);
            // 
            // ExitToolMenuItem
            // 
            this.ExitToolMenuItem.Name = "ExitToolMenuItem";
            this.ExitToolMenuItem.Size = new System.Drawing.Size(201, 22);
            this.ExitToolMenuItem.Text = "終了(&X)";
            this.ExitToolMenuItem.Click += new System.EventHandler(this.ExitToolMenuItem_Click);
            // 
            // ProfileListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 313);
            this.Controls.Add(this.DeleteInfoDataButton);
            this.Controls.Add(this.AddInfoDataButton);
            this.Controls.Add(this.EditInfoDataButton);
            this.Controls.Add(this.MoveDownOneOrderButton);
            this.Controls.Add(this.MoveUpOneOrderButton);
            this.Controls.Add(this.ProfileList);
            this.Controls.Add(this.AppName);
            this.Controls.Add(this.AppList);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(216, 254);
            this.Name = "ProfileListForm";
            this.Text = "デザインプロファイル作成ツール";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProfileListForm_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label AppName;
        private System.Windows.Forms.ComboBox AppList;
        /// <summary>
        /// Its context menu is contextMenuStrip1. SelectedIndexChanged drives the button limiter,
        /// and a double-click opens the editor.
        /// </summary>
        private System.Windows.Forms.ListBox ProfileList;
        private System.Windows.Forms.Button DeleteInfoDataButton;
        private System.Windows.Forms.Button AddInfoDataButton;
        private System.Windows.Forms.Button EditInfoDataButton;
        private System.Windows.Forms.Button MoveDownOneOrderButton;
        private System.Windows.Forms.Button MoveUpOneOrderButton;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem NewToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NameSaveToolMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ExitToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpentoolMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MoveUpOneOrderMenu;
        private System.Windows.Forms.ToolStripMenuItem MoveDownOneOrderMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem EditInfoDataMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem AddInfoDataMenu;
        /// <summary>
        /// Its Delete shortcut runs the same handler as the delete button.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem DeleteInfoDataMenu;
        /// <summary>
        /// Starts disabled in the designer; only SuperscriptionMenu enables it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem SuperscriptiontoolMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
