namespace SELSATO.MELMEBEX.ZALRITIX
{
    partial class SettingForm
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
            this.UserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SaveDirectoryPath = new System.Windows.Forms.TextBox();
            this.BrowseSaveDirectory = new System.Windows.Forms.Button();
            this.ShowNoFontAlert = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.GridSpan = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.GridColor = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.GridLineType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DisplayAreaColor = new System.Windows.Forms.Button();
            this.OKClose = new System.Windows.Forms.Button();
            this.CancelClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GridSpan)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ユーザー名";
            // 
            // UserName
            // 
            this.UserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.UserName.Location = new System.Drawing.Point(150, 12);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(302, 19);
            this.UserName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "デザインの保存フォルダ";
            // 
            // SaveDirectoryPath
            // 
            this.SaveDirectoryPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveDirectoryPath.Location = new System.Drawing.Point(150, 40);
            this.SaveDirectoryPath.Name = "SaveDirectoryPath";
            this.SaveDirectoryPath.Size = new System.Drawing.Size(240, 19);
            this.SaveDirectoryPath.TabIndex = 3;
            this.SaveDirectoryPath.TextChanged += new System.EventHandler(this.SaveDirectoryPath_TextChanged);
            // 
            // BrowseSaveDirectory
            // 
            this.BrowseSaveDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseSaveDirectory.Location = new System.Drawing.Point(396, 38);
            this.BrowseSaveDirectory.Name = "BrowseSaveDirectory";
            this.BrowseSaveDirectory.Size = new System.Drawing.Size(56, 23);
            this.BrowseSaveDirectory.TabIndex = 4;
            this.BrowseSaveDirectory.Text = "参照...";
            this.BrowseSaveDirectory.UseVisualStyleBackColor = true;
            this.BrowseSaveDirectory.Click += new System.EventHandler(this.BrowseSaveDirectory_Click);
            // 
            // ShowNoFontAlert
            // 
            this.ShowNoFontAlert.AutoSize = true;
            this.ShowNoFontAlert.Location = new System.Drawing.Point(14, 70);
            this.ShowNoFontAlert.Name = "ShowNoFontAlert";
            this.ShowNoFontAlert.Size = new System.Drawing.Size(300, 16);
            this.ShowNoFontAlert.TabIndex = 5;
            this.ShowNoFontAlert.Text = "フォントがインストールされていないときに警告する";
            this.ShowNoFontAlert.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(132, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "グリッドの間隔(mm)";
            // 
            // GridSpan
            // 
            this.GridSpan.DecimalPlaces = 1;
            this.GridSpan.Location = new System.Drawing.Point(150, 98);
            this.GridSpan.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.GridSpan.Name = "GridSpan";
            this.GridSpan.Size = new System.Drawing.Size(80, 19);
            this.GridSpan.TabIndex = 7;
            this.GridSpan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GridSpan.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "グリッドの色";
            // 
            // GridColor
            // 
            this.GridColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GridColor.Location = new System.Drawing.Point(150, 125);
            this.GridColor.Name = "GridColor";
            this.GridColor.Size = new System.Drawing.Size(60, 21);
            this.GridColor.TabIndex = 9;
            this.GridColor.UseVisualStyleBackColor = false;
            this.GridColor.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 157);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "グリッドの線の種類";
            // 
            // GridLineType
            // 
            this.GridLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GridLineType.Location = new System.Drawing.Point(150, 154);
            this.GridLineType.Name = "GridLineType";
            this.GridLineType.Size = new System.Drawing.Size(120, 20);
            this.GridLineType.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 185);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "表示保証領域の色";
            // 
            // DisplayAreaColor
            // 
            this.DisplayAreaColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DisplayAreaColor.Location = new System.Drawing.Point(150, 181);
            this.DisplayAreaColor.Name = "DisplayAreaColor";
            this.DisplayAreaColor.Size = new System.Drawing.Size(60, 21);
            this.DisplayAreaColor.TabIndex = 13;
            this.DisplayAreaColor.UseVisualStyleBackColor = false;
            this.DisplayAreaColor.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // OKClose
            // 
            this.OKClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKClose.Location = new System.Drawing.Point(296, 220);
            this.OKClose.Name = "OKClose";
            this.OKClose.Size = new System.Drawing.Size(75, 23);
            this.OKClose.TabIndex = 14;
            this.OKClose.Text = "OK";
            this.OKClose.UseVisualStyleBackColor = true;
            // 
            // CancelClose
            // 
            this.CancelClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelClose.Location = new System.Drawing.Point(377, 220);
            this.CancelClose.Name = "CancelClose";
            this.CancelClose.Size = new System.Drawing.Size(75, 23);
            this.CancelClose.TabIndex = 15;
            this.CancelClose.Text = "キャンセル";
            this.CancelClose.UseVisualStyleBackColor = true;
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.OKClose;
            this.CancelButton = this.CancelClose;
            this.ClientSize = new System.Drawing.Size(464, 255);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "オプション";
            this.Controls.Add(this.CancelClose);
            this.Controls.Add(this.OKClose);
            this.Controls.Add(this.DisplayAreaColor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.GridLineType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.GridColor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.GridSpan);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ShowNoFontAlert);
            this.Controls.Add(this.BrowseSaveDirectory);
            this.Controls.Add(this.SaveDirectoryPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.UserName);
            this.Controls.Add(this.label1);
            this.Name = "SettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.GridSpan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox UserName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox SaveDirectoryPath;
        private System.Windows.Forms.Button BrowseSaveDirectory;
        private System.Windows.Forms.CheckBox ShowNoFontAlert;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown GridSpan;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button GridColor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox GridLineType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button DisplayAreaColor;
        private System.Windows.Forms.Button OKClose;
        private System.Windows.Forms.Button CancelClose;
    }
}
