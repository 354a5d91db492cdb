namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    partial class DesignForm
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Pages = new System.Windows.Forms.TabControl();
            this.DesignEditTab = new System.Windows.Forms.TabPage();
            this.DesignEditPage = new SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit.DesignEdit();
            this.FormDefinitionTab = new System.Windows.Forms.TabPage();
            this.FormDefinitionPage = new SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition.FormDefinision();
            this.DesignInfoTab = new System.Windows.Forms.TabPage();
            this.DesignInfoPage = new SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo.DesignInfo();
            this.CatalogManageInfoTab = new System.Windows.Forms.TabPage();
            this.CatalogManageInfoPage = new SELSATO.MELMEBEX.ZALRITIX.Design.CatalogManageInfo.CatalogManageInfo();
            this.Pages.SuspendLayout();
            this.DesignEditTab.SuspendLayout();
            this.FormDefinitionTab.SuspendLayout();
            this.DesignInfoTab.SuspendLayout();
            this.CatalogManageInfoTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Controls.Add(this.DesignEditTab);
            this.Pages.Controls.Add(this.FormDefinitionTab);
            this.Pages.Controls.Add(this.DesignInfoTab);
            this.Pages.Controls.Add(this.CatalogManageInfoTab);
            this.Pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pages.Location = new System.Drawing.Point(0, 0);
            this.Pages.Name = "Pages";
            this.Pages.SelectedIndex = 0;
            this.Pages.Size = new System.Drawing.Size(760, 520);
            this.Pages.TabIndex = 0;
            this.Pages.SelectedIndexChanged += new System.EventHandler(this.Pages_SelectedIndexChanged);
            // 
            // DesignEditTab
            // 
            this.DesignEditTab.Controls.Add(this.DesignEditPage);
            this.DesignEditTab.Location = new System.Drawing.Point(4, 22);
            this.DesignEditTab.Name = "DesignEditTab";
            this.DesignEditTab.Size = new System.Drawing.Size(752, 494);
            this.DesignEditTab.TabIndex = 0;
            this.DesignEditTab.Text = "デザイン編集";
            this.DesignEditTab.UseVisualStyleBackColor = true;
            // 
            // DesignEditPage
            // 
            this.DesignEditPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DesignEditPage.Location = new System.Drawing.Point(0, 0);
            this.DesignEditPage.Name = "DesignEditPage";
            this.DesignEditPage.Size = new System.Drawing.Size(752, 494);
            this.DesignEditPage.TabIndex = 0;
            // 
            // FormDefinitionTab
            // 
            this.FormDefinitionTab.Controls.Add(this.FormDefinitionPage);
            this.FormDefinitionTab.Location = new System.Drawing.Point(4, 22);
            this.FormDefinitionTab.Name = "FormDefinitionTab";
            this.FormDefinitionTab.Size = new System.Drawing.Size(752, 494);
            this.FormDefinitionTab.TabIndex = 1;
            this.FormDefinitionTab.Text = "入力フォーム定義";
            this.FormDefinitionTab.UseVisualStyleBackColor = true;
            // 
            // FormDefinitionPage
            // 
            this.FormDefinitionPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormDefinitionPage.Location = new System.Drawing.Point(0, 0);
            this.FormDefinitionPage.Name = "FormDefinitionPage";
            this.FormDefinitionPage.Size = new System.Drawing.Size(752, 494);
            this.FormDefinitionPage.TabIndex = 0;
            // 
            // DesignInfoTab
            // 
            this.DesignInfoTab.Controls.Add(this.DesignInfoPage);
            this.DesignInfoTab.Location = new System.Drawing.Point(4, 22);
            this.DesignInfoTab.Name = "DesignInfoTab";
            this.DesignInfoTab.Size = new System.Drawing.Size(752, 494);
            this.DesignInfoTab.TabIndex = 2;
            this.DesignInfoTab.Text = "デザイン情報";
            this.DesignInfoTab.UseVisualStyleBackColor = true;
            // 
            // DesignInfoPage
            // 
            this.DesignInfoPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DesignInfoPage.Location = new System.Drawing.Point(0, 0);
            this.DesignInfoPage.Name = "DesignInfoPage";
            this.DesignInfoPage.Size = new System.Drawing.Size(752, 494);
            this.DesignInfoPage.TabIndex = 0;
            // 
            // CatalogManageInfoTab
            // 
            this.CatalogManageInfoTab.Controls.Add(this.CatalogManageInfoPage);
            this.CatalogManageInfoTab.Location = new System.Drawing.Point(4, 22);
            this.CatalogManageInfoTab.Name = "CatalogManageInfoTab";
            this.CatalogManageInfoTab.Size = new System.Drawing.Size(752, 494);
            this.CatalogManageInfoTab.TabIndex = 3;
            this.CatalogManageInfoTab.Text = "カタログ管理情報";
            this.CatalogManageInfoTab.UseVisualStyleBackColor = true;
            // 
            // CatalogManageInfoPage
            // 
            this.CatalogManageInfoPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CatalogManageInfoPage.Location = new System.Drawing.Point(0, 0);
            this.CatalogManageInfoPage.Name = "CatalogManageInfoPage";
            this.CatalogManageInfoPage.Size = new System.Drawing.Size(752, 494);
            this.CatalogManageInfoPage.TabIndex = 0;
            // 
            // DesignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.Pages);
            this.Name = "DesignForm";
            this.ShowIcon = false;
            this.Text = "DesignForm";
            this.Pages.ResumeLayout(false);
            this.DesignEditTab.ResumeLayout(false);
            this.FormDefinitionTab.ResumeLayout(false);
            this.DesignInfoTab.ResumeLayout(false);
            this.CatalogManageInfoTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl Pages;
        private System.Windows.Forms.TabPage DesignEditTab;
        private SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit.DesignEdit DesignEditPage;
        private System.Windows.Forms.TabPage FormDefinitionTab;
        private SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition.FormDefinision FormDefinitionPage;
        private System.Windows.Forms.TabPage DesignInfoTab;
        private SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo.DesignInfo DesignInfoPage;
        private System.Windows.Forms.TabPage CatalogManageInfoTab;
        private SELSATO.MELMEBEX.ZALRITIX.Design.CatalogManageInfo.CatalogManageInfo CatalogManageInfoPage;
    }
}
