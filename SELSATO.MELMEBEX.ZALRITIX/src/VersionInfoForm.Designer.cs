namespace SELSATO.MELMEBEX.ZALRITIX
{
    partial class VersionInfoForm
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
            this.VersionBinding = new System.Windows.Forms.BindingSource();
            this.ProductTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DisplayVersionText = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ProductVersionText = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ProductCodeText = new System.Windows.Forms.Label();
            this.OKClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.VersionBinding)).BeginInit();
            this.SuspendLayout();
            // 
            // VersionBinding
            // 
            this.VersionBinding.DataSource = typeof(SELSATO.MELMEBEX.ZALRITIX.IO.ProductInfo.ProductInfo);
            // 
            // ProductTitle
            // 
            this.ProductTitle.AutoSize = true;
            this.ProductTitle.Location = new System.Drawing.Point(12, 15);
            this.ProductTitle.Name = "ProductTitle";
            this.ProductTitle.Size = new System.Drawing.Size(0, 12);
            this.ProductTitle.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "バージョン";
            // 
            // DisplayVersionText
            // 
            this.DisplayVersionText.AutoSize = true;
            this.DisplayVersionText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.VersionBinding, "DisplayVersion", true));
            this.DisplayVersionText.Location = new System.Drawing.Point(110, 43);
            this.DisplayVersionText.Name = "DisplayVersionText";
            this.DisplayVersionText.Size = new System.Drawing.Size(0, 12);
            this.DisplayVersionText.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "製品バージョン";
            // 
            // ProductVersionText
            // 
            this.ProductVersionText.AutoSize = true;
            this.ProductVersionText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.VersionBinding, "ProductVersion", true));
            this.ProductVersionText.Location = new System.Drawing.Point(110, 67);
            this.ProductVersionText.Name = "ProductVersionText";
            this.ProductVersionText.Size = new System.Drawing.Size(0, 12);
            this.ProductVersionText.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "製品コード";
            // 
            // ProductCodeText
            // 
            this.ProductCodeText.AutoSize = true;
            this.ProductCodeText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.VersionBinding, "ProductCode", true));
            this.ProductCodeText.Location = new System.Drawing.Point(110, 91);
            this.ProductCodeText.Name = "ProductCodeText";
            this.ProductCodeText.Size = new System.Drawing.Size(0, 12);
            this.ProductCodeText.TabIndex = 6;
            // 
            // OKClose
            // 
            this.OKClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKClose.Location = new System.Drawing.Point(197, 122);
            this.OKClose.Name = "OKClose";
            this.OKClose.Size = new System.Drawing.Size(75, 23);
            this.OKClose.TabIndex = 7;
            this.OKClose.Text = "OK";
            this.OKClose.UseVisualStyleBackColor = true;
            // 
            // VersionInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.OKClose;
            this.CancelButton = this.OKClose;
            this.ClientSize = new System.Drawing.Size(284, 157);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.Controls.Add(this.OKClose);
            this.Controls.Add(this.ProductCodeText);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ProductVersionText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DisplayVersionText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ProductTitle);
            this.Name = "VersionInfoForm";
            ((System.ComponentModel.ISupportInitialize)(this.VersionBinding)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.BindingSource VersionBinding;
        private System.Windows.Forms.Label ProductTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label DisplayVersionText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label ProductVersionText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label ProductCodeText;
        private System.Windows.Forms.Button OKClose;
    }
}
