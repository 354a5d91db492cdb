namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    partial class DesignAddForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AppIDs = new System.Windows.Forms.ComboBox();
            this.ProfileIDs = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PrintColor = new System.Windows.Forms.Label();
            this.FormSize = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CancelClose = new System.Windows.Forms.Button();
            this.OKClose = new System.Windows.Forms.Button();
            this.DesignName = new ControlIMETextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AppIDs
            // 
            this.AppIDs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.AppIDs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AppIDs.FormattingEnabled = true;
            this.AppIDs.Location = new System.Drawing.Point(129, 12);
            this.AppIDs.Name = "AppIDs";
            this.AppIDs.Size = new System.Drawing.Size(315, 20);
            this.AppIDs.TabIndex = 1;
            this.AppIDs.SelectedIndexChanged += new System.EventHandler(this.AppIDs_SelectedIndexChanged);
            // 
            // ProfileIDs
            // 
            this.ProfileIDs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ProfileIDs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProfileIDs.FormattingEnabled = true;
            this.ProfileIDs.Location = new System.Drawing.Point(129, 38);
            this.ProfileIDs.Name = "ProfileIDs";
            this.ProfileIDs.Size = new System.Drawing.Size(315, 20);
            this.ProfileIDs.TabIndex = 3;
            this.ProfileIDs.SelectedIndexChanged += new System.EventHandler(this.ProfileIDs_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(78, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "サービス";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "デザインプロファイル";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "デザインテンプレートID";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.PrintColor);
            this.groupBox1.Controls.Add(this.FormSize);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(12, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 95);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "プロファイル概要";
            // 
            // PrintColor
            // 
            this.PrintColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PrintColor.Location = new System.Drawing.Point(70, 57);
            this.PrintColor.Name = "PrintColor";
            this.PrintColor.Size = new System.Drawing.Size(356, 12);
            this.PrintColor.TabIndex = 3;
            this.PrintColor.Text = "印刷色の値";
            // 
            // FormSize
            // 
            this.FormSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FormSize.Location = new System.Drawing.Point(70, 29);
            this.FormSize.Name = "FormSize";
            this.FormSize.Size = new System.Drawing.Size(356, 12);
            this.FormSize.TabIndex = 1;
            this.FormSize.Text = "用紙サイズの値";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "印刷色";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "用紙サイズ";
            // 
            // CancelClose
            // 
            this.CancelClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelClose.Location = new System.Drawing.Point(369, 203);
            this.CancelClose.Name = "CancelClose";
            this.CancelClose.Size = new System.Drawing.Size(75, 23);
            this.CancelClose.TabIndex = 8;
            this.CancelClose.Text = "キャンセル";
            this.CancelClose.UseVisualStyleBackColor = true;
            this.CancelClose.Click += new System.EventHandler(this.CancelClose_Click);
            // 
            // OKClose
            // 
            this.OKClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKClose.Enabled = false;
            this.OKClose.Location = new System.Drawing.Point(281, 203);
            this.OKClose.Name = "OKClose";
            this.OKClose.Size = new System.Drawing.Size(75, 23);
            this.OKClose.TabIndex = 7;
            this.OKClose.Text = "OK";
            this.OKClose.UseVisualStyleBackColor = true;
            this.OKClose.Click += new System.EventHandler(this.OKClose_Click);
            // 
            // DesignName
            // 
            this.DesignName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DesignName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.DesignName.Location = new System.Drawing.Point(129, 64);
            this.DesignName.MaxLength = 32;
            this.DesignName.Name = "DesignName";
            this.DesignName.Size = new System.Drawing.Size(315, 19);
            this.DesignName.TabIndex = 5;
            this.DesignName.TextChanged += new System.EventHandler(this.DesignName_TextChanged);
            // 
            // DesignAddForm
            // 
            this.AcceptButton = this.OKClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelClose;
            this.ClientSize = new System.Drawing.Size(456, 238);
            this.Controls.Add(this.OKClose);
            this.Controls.Add(this.CancelClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DesignName);
            this.Controls.Add(this.ProfileIDs);
            this.Controls.Add(this.AppIDs);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(196, 260);
            this.Name = "DesignAddForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新規デザイン作成";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox AppIDs;
        private System.Windows.Forms.ComboBox ProfileIDs;
        private ControlIMETextBox DesignName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label PrintColor;
        private System.Windows.Forms.Label FormSize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button CancelClose;
        private System.Windows.Forms.Button OKClose;
    }
}
