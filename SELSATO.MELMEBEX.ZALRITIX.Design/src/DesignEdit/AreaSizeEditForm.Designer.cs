namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    partial class AreaSizeEditForm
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
            this.EnsureGroup = new System.Windows.Forms.GroupBox();
            this.EnsureTop = new System.Windows.Forms.NumericUpDown();
            this.EnsureTopLabel = new System.Windows.Forms.Label();
            this.EnsureBottom = new System.Windows.Forms.NumericUpDown();
            this.EnsureBottomLabel = new System.Windows.Forms.Label();
            this.EnsureLeft = new System.Windows.Forms.NumericUpDown();
            this.EnsureLeftLabel = new System.Windows.Forms.Label();
            this.EnsureRight = new System.Windows.Forms.NumericUpDown();
            this.EnsureRightLabel = new System.Windows.Forms.Label();
            this.PaintAdditionLabel = new System.Windows.Forms.Label();
            this.PaintAddition = new System.Windows.Forms.NumericUpDown();
            this.OKClose = new System.Windows.Forms.Button();
            this.CancelClose = new System.Windows.Forms.Button();
            this.EnsureGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EnsureTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnsureBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnsureLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnsureRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaintAddition)).BeginInit();
            this.SuspendLayout();
            // 
            // EnsureGroup
            // 
            this.EnsureGroup.Controls.Add(this.EnsureTopLabel);
            this.EnsureGroup.Controls.Add(this.EnsureTop);
            this.EnsureGroup.Controls.Add(this.EnsureBottomLabel);
            this.EnsureGroup.Controls.Add(this.EnsureBottom);
            this.EnsureGroup.Controls.Add(this.EnsureLeftLabel);
            this.EnsureGroup.Controls.Add(this.EnsureLeft);
            this.EnsureGroup.Controls.Add(this.EnsureRightLabel);
            this.EnsureGroup.Controls.Add(this.EnsureRight);
            this.EnsureGroup.Location = new System.Drawing.Point(12, 12);
            this.EnsureGroup.Name = "EnsureGroup";
            this.EnsureGroup.Size = new System.Drawing.Size(290, 104);
            this.EnsureGroup.TabIndex = 0;
            this.EnsureGroup.TabStop = false;
            this.EnsureGroup.Text = "表示保証領域（用紙の各辺からの幅 mm）";
            // 
            // EnsureTopLabel
            // 
            this.EnsureTopLabel.AutoSize = true;
            this.EnsureTopLabel.Location = new System.Drawing.Point(80, 24);
            this.EnsureTopLabel.Name = "EnsureTopLabel";
            this.EnsureTopLabel.TabIndex = 0;
            this.EnsureTopLabel.Text = "上";
            // 
            // EnsureTop
            // 
            this.EnsureTop.DecimalPlaces = 2;
            this.EnsureTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.EnsureTop.Location = new System.Drawing.Point(110, 22);
            this.EnsureTop.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.EnsureTop.Name = "EnsureTop";
            this.EnsureTop.Size = new System.Drawing.Size(70, 19);
            this.EnsureTop.TabIndex = 1;
            this.EnsureTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // EnsureBottomLabel
            // 
            this.EnsureBottomLabel.AutoSize = true;
            this.EnsureBottomLabel.Location = new System.Drawing.Point(80, 74);
            this.EnsureBottomLabel.Name = "EnsureBottomLabel";
            this.EnsureBottomLabel.TabIndex = 2;
            this.EnsureBottomLabel.Text = "下";
            // 
            // EnsureBottom
            // 
            this.EnsureBottom.DecimalPlaces = 2;
            this.EnsureBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.EnsureBottom.Location = new System.Drawing.Point(110, 72);
            this.EnsureBottom.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.EnsureBottom.Name = "EnsureBottom";
            this.EnsureBottom.Size = new System.Drawing.Size(70, 19);
            this.EnsureBottom.TabIndex = 3;
            this.EnsureBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // EnsureLeftLabel
            // 
            this.EnsureLeftLabel.AutoSize = true;
            this.EnsureLeftLabel.Location = new System.Drawing.Point(10, 49);
            this.EnsureLeftLabel.Name = "EnsureLeftLabel";
            this.EnsureLeftLabel.TabIndex = 4;
            this.EnsureLeftLabel.Text = "左";
            // 
            // EnsureLeft
            // 
            this.EnsureLeft.DecimalPlaces = 2;
            this.EnsureLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.EnsureLeft.Location = new System.Drawing.Point(28, 47);
            this.EnsureLeft.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.EnsureLeft.Name = "EnsureLeft";
            this.EnsureLeft.Size = new System.Drawing.Size(70, 19);
            this.EnsureLeft.TabIndex = 5;
            this.EnsureLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // EnsureRightLabel
            // 
            this.EnsureRightLabel.AutoSize = true;
            this.EnsureRightLabel.Location = new System.Drawing.Point(270, 49);
            this.EnsureRightLabel.Name = "EnsureRightLabel";
            this.EnsureRightLabel.TabIndex = 6;
            this.EnsureRightLabel.Text = "右";
            // 
            // EnsureRight
            // 
            this.EnsureRight.DecimalPlaces = 2;
            this.EnsureRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.EnsureRight.Location = new System.Drawing.Point(190, 47);
            this.EnsureRight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.EnsureRight.Name = "EnsureRight";
            this.EnsureRight.Size = new System.Drawing.Size(70, 19);
            this.EnsureRight.TabIndex = 7;
            this.EnsureRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // PaintAdditionLabel
            // 
            this.PaintAdditionLabel.AutoSize = true;
            this.PaintAdditionLabel.Location = new System.Drawing.Point(12, 130);
            this.PaintAdditionLabel.Name = "PaintAdditionLabel";
            this.PaintAdditionLabel.TabIndex = 1;
            this.PaintAdditionLabel.Text = "塗足しサイズ (mm)";
            // 
            // PaintAddition
            // 
            this.PaintAddition.DecimalPlaces = 2;
            this.PaintAddition.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.PaintAddition.Location = new System.Drawing.Point(122, 128);
            this.PaintAddition.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.PaintAddition.Name = "PaintAddition";
            this.PaintAddition.Size = new System.Drawing.Size(70, 19);
            this.PaintAddition.TabIndex = 2;
            this.PaintAddition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // OKClose
            // 
            this.OKClose.Location = new System.Drawing.Point(146, 162);
            this.OKClose.Name = "OKClose";
            this.OKClose.Size = new System.Drawing.Size(75, 23);
            this.OKClose.TabIndex = 3;
            this.OKClose.Text = "OK";
            this.OKClose.UseVisualStyleBackColor = true;
            this.OKClose.Click += new System.EventHandler(this.OKClose_Click);
            // 
            // CancelClose
            // 
            this.CancelClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelClose.Location = new System.Drawing.Point(227, 162);
            this.CancelClose.Name = "CancelClose";
            this.CancelClose.Size = new System.Drawing.Size(75, 23);
            this.CancelClose.TabIndex = 4;
            this.CancelClose.Text = "キャンセル";
            this.CancelClose.UseVisualStyleBackColor = true;
            this.CancelClose.Click += new System.EventHandler(this.CancelClose_Click);
            // 
            // AreaSizeEditForm
            // 
            this.AcceptButton = this.OKClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelClose;
            this.ClientSize = new System.Drawing.Size(314, 197);
            this.Controls.Add(this.EnsureGroup);
            this.Controls.Add(this.PaintAdditionLabel);
            this.Controls.Add(this.PaintAddition);
            this.Controls.Add(this.OKClose);
            this.Controls.Add(this.CancelClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AreaSizeEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "表示保証領域・塗足しサイズの変更";
            this.EnsureGroup.ResumeLayout(false);
            this.EnsureGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EnsureTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnsureBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnsureLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnsureRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaintAddition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox EnsureGroup;
        private System.Windows.Forms.Label EnsureTopLabel;
        private System.Windows.Forms.NumericUpDown EnsureTop;
        private System.Windows.Forms.Label EnsureBottomLabel;
        private System.Windows.Forms.NumericUpDown EnsureBottom;
        private System.Windows.Forms.Label EnsureLeftLabel;
        private System.Windows.Forms.NumericUpDown EnsureLeft;
        private System.Windows.Forms.Label EnsureRightLabel;
        private System.Windows.Forms.NumericUpDown EnsureRight;
        private System.Windows.Forms.Label PaintAdditionLabel;
        private System.Windows.Forms.NumericUpDown PaintAddition;
        private System.Windows.Forms.Button OKClose;
        private System.Windows.Forms.Button CancelClose;
    }
}
