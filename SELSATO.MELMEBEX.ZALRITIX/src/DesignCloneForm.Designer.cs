namespace SELSATO.MELMEBEX.ZALRITIX
{
    partial class DesignCloneForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.AppCaption = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.OriginName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.NewName = new System.Windows.Forms.TextBox();
            this.OKClose = new System.Windows.Forms.Button();
            this.CancelClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "種別";
            // 
            // AppCaption
            // 
            this.AppCaption.AutoSize = true;
            this.AppCaption.Location = new System.Drawing.Point(120, 15);
            this.AppCaption.Name = "AppCaption";
            this.AppCaption.Size = new System.Drawing.Size(0, 12);
            this.AppCaption.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "コピー元のデザイン名";
            // 
            // OriginName
            // 
            this.OriginName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.OriginName.Location = new System.Drawing.Point(120, 40);
            this.OriginName.Name = "OriginName";
            this.OriginName.ReadOnly = true;
            this.OriginName.Size = new System.Drawing.Size(252, 19);
            this.OriginName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "新しいデザイン名";
            // 
            // NewName
            // 
            this.NewName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.NewName.Location = new System.Drawing.Point(120, 68);
            this.NewName.MaxLength = 32;
            this.NewName.Name = "NewName";
            this.NewName.Size = new System.Drawing.Size(252, 19);
            this.NewName.TabIndex = 5;
            this.NewName.TextChanged += new System.EventHandler(this.NewName_TextChanged);
            // 
            // OKClose
            // 
            this.OKClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKClose.Enabled = false;
            this.OKClose.Location = new System.Drawing.Point(216, 105);
            this.OKClose.Name = "OKClose";
            this.OKClose.Size = new System.Drawing.Size(75, 23);
            this.OKClose.TabIndex = 6;
            this.OKClose.Text = "OK";
            this.OKClose.UseVisualStyleBackColor = true;
            this.OKClose.Click += new System.EventHandler(this.OKClose_Click);
            // 
            // CancelClose
            // 
            this.CancelClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelClose.Location = new System.Drawing.Point(297, 105);
            this.CancelClose.Name = "CancelClose";
            this.CancelClose.Size = new System.Drawing.Size(75, 23);
            this.CancelClose.TabIndex = 7;
            this.CancelClose.Text = "キャンセル";
            this.CancelClose.UseVisualStyleBackColor = true;
            // 
            // DesignCloneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.OKClose;
            this.CancelButton = this.CancelClose;
            this.ClientSize = new System.Drawing.Size(384, 140);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "コピーとして開く";
            this.Controls.Add(this.CancelClose);
            this.Controls.Add(this.OKClose);
            this.Controls.Add(this.NewName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OriginName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.AppCaption);
            this.Controls.Add(this.label1);
            this.Name = "DesignCloneForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label AppCaption;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox OriginName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox NewName;
        private System.Windows.Forms.Button OKClose;
        private System.Windows.Forms.Button CancelClose;
    }
}
