namespace SELSATO.MELMEBEX.ZALRITIX
{
    partial class SelectDesignForm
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
            this.DesignList = new System.Windows.Forms.ListBox();
            this.OKClose = new System.Windows.Forms.Button();
            this.CancelClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "デザイン";
            // 
            // DesignList
            // 
            this.DesignList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DesignList.IntegralHeight = false;
            this.DesignList.ItemHeight = 12;
            this.DesignList.Location = new System.Drawing.Point(12, 27);
            this.DesignList.Name = "DesignList";
            this.DesignList.Size = new System.Drawing.Size(360, 244);
            this.DesignList.Sorted = true;
            this.DesignList.TabIndex = 1;
            this.DesignList.SelectedIndexChanged += new System.EventHandler(this.DesignList_SelectedIndexChanged);
            this.DesignList.DoubleClick += new System.EventHandler(this.DesignList_DoubleClick);
            // 
            // OKClose
            // 
            this.OKClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKClose.Enabled = false;
            this.OKClose.Location = new System.Drawing.Point(216, 281);
            this.OKClose.Name = "OKClose";
            this.OKClose.Size = new System.Drawing.Size(75, 23);
            this.OKClose.TabIndex = 2;
            this.OKClose.Text = "開く";
            this.OKClose.UseVisualStyleBackColor = true;
            // 
            // CancelClose
            // 
            this.CancelClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelClose.Location = new System.Drawing.Point(297, 281);
            this.CancelClose.Name = "CancelClose";
            this.CancelClose.Size = new System.Drawing.Size(75, 23);
            this.CancelClose.TabIndex = 3;
            this.CancelClose.Text = "キャンセル";
            this.CancelClose.UseVisualStyleBackColor = true;
            // 
            // SelectDesignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.OKClose;
            this.CancelButton = this.CancelClose;
            this.ClientSize = new System.Drawing.Size(384, 316);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "デザインの選択";
            this.Controls.Add(this.CancelClose);
            this.Controls.Add(this.OKClose);
            this.Controls.Add(this.DesignList);
            this.Controls.Add(this.label1);
            this.Name = "SelectDesignForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox DesignList;
        private System.Windows.Forms.Button OKClose;
        private System.Windows.Forms.Button CancelClose;
    }
}
