namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    partial class EditFormElementForm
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
            this.ElementGrid = new System.Windows.Forms.PropertyGrid();
            this.ChoiceGroupBox = new System.Windows.Forms.GroupBox();
            this.ChoiceListEdit = new FormElementChoiceListEdit();
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton1 = new System.Windows.Forms.Button();
            this.ChoiceGroupBox.SuspendLayout();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ElementGrid
            // 
            this.ElementGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ElementGrid.HelpVisible = false;
            this.ElementGrid.Location = new System.Drawing.Point(0, 0);
            this.ElementGrid.Name = "ElementGrid";
            this.ElementGrid.Size = new System.Drawing.Size(314, 320);
            this.ElementGrid.TabIndex = 0;
            this.ElementGrid.ToolbarVisible = false;
            // 
            // ChoiceGroupBox
            // 
            this.ChoiceGroupBox.Controls.Add(this.ChoiceListEdit);
            this.ChoiceGroupBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.ChoiceGroupBox.Location = new System.Drawing.Point(314, 0);
            this.ChoiceGroupBox.Name = "ChoiceGroupBox";
            this.ChoiceGroupBox.Size = new System.Drawing.Size(310, 320);
            this.ChoiceGroupBox.TabIndex = 1;
            this.ChoiceGroupBox.TabStop = false;
            this.ChoiceGroupBox.Text = "選択肢";
            // 
            // ChoiceListEdit
            // 
            this.ChoiceListEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChoiceListEdit.Location = new System.Drawing.Point(3, 15);
            this.ChoiceListEdit.Name = "ChoiceListEdit";
            this.ChoiceListEdit.Size = new System.Drawing.Size(304, 302);
            this.ChoiceListEdit.TabIndex = 0;
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.OKButton);
            this.ButtonPanel.Controls.Add(this.CancelButton1);
            this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonPanel.Location = new System.Drawing.Point(0, 320);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(624, 41);
            this.ButtonPanel.TabIndex = 2;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(456, 9);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // CancelButton1
            // 
            this.CancelButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton1.Location = new System.Drawing.Point(537, 9);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(75, 23);
            this.CancelButton1.TabIndex = 1;
            this.CancelButton1.Text = "キャンセル";
            this.CancelButton1.UseVisualStyleBackColor = true;
            // 
            // EditFormElementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelButton1;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.ElementGrid);
            this.Controls.Add(this.ChoiceGroupBox);
            this.Controls.Add(this.ButtonPanel);
            this.MinimizeBox = false;
            this.Name = "EditFormElementForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "入力フォームの設定";
            this.ChoiceGroupBox.ResumeLayout(false);
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PropertyGrid ElementGrid;
        private System.Windows.Forms.GroupBox ChoiceGroupBox;
        private FormElementChoiceListEdit ChoiceListEdit;
        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton1;
    }
}
