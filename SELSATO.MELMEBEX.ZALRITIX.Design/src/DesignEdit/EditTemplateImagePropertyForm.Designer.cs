namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    partial class EditTemplateImagePropertyForm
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
            this.PlateNumber = new System.Windows.Forms.NumericUpDown();
            this.PhotoFrame = new System.Windows.Forms.CheckBox();
            this.ItemCheck = new System.Windows.Forms.CheckBox();
            this.ItemMove = new System.Windows.Forms.CheckBox();
            this.OKClose = new System.Windows.Forms.Button();
            this.CancelClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PlateNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "版番号";
            // 
            // PlateNumber
            // 
            this.PlateNumber.Location = new System.Drawing.Point(80, 12);
            this.PlateNumber.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.PlateNumber.Name = "PlateNumber";
            this.PlateNumber.Size = new System.Drawing.Size(80, 19);
            this.PlateNumber.TabIndex = 1;
            // 
            // PhotoFrame
            // 
            this.PhotoFrame.AutoSize = true;
            this.PhotoFrame.Location = new System.Drawing.Point(14, 42);
            this.PhotoFrame.Name = "PhotoFrame";
            this.PhotoFrame.Size = new System.Drawing.Size(148, 16);
            this.PhotoFrame.TabIndex = 2;
            this.PhotoFrame.Text = "写真フレーム用の画像にする";
            this.PhotoFrame.UseVisualStyleBackColor = true;
            // 
            // ItemCheck
            // 
            this.ItemCheck.AutoSize = true;
            this.ItemCheck.Location = new System.Drawing.Point(14, 66);
            this.ItemCheck.Name = "ItemCheck";
            this.ItemCheck.Size = new System.Drawing.Size(166, 16);
            this.ItemCheck.TabIndex = 3;
            this.ItemCheck.Text = "はみ出しエラーチェックを行う";
            this.ItemCheck.UseVisualStyleBackColor = true;
            // 
            // ItemMove
            // 
            this.ItemMove.AutoSize = true;
            this.ItemMove.Location = new System.Drawing.Point(14, 90);
            this.ItemMove.Name = "ItemMove";
            this.ItemMove.Size = new System.Drawing.Size(124, 16);
            this.ItemMove.TabIndex = 4;
            this.ItemMove.Text = "画像の移動を許可する";
            this.ItemMove.UseVisualStyleBackColor = true;
            // 
            // OKClose
            // 
            this.OKClose.Location = new System.Drawing.Point(116, 118);
            this.OKClose.Name = "OKClose";
            this.OKClose.Size = new System.Drawing.Size(75, 23);
            this.OKClose.TabIndex = 5;
            this.OKClose.Text = "OK";
            this.OKClose.UseVisualStyleBackColor = true;
            this.OKClose.Click += new System.EventHandler(this.OKClose_Click);
            // 
            // CancelClose
            // 
            this.CancelClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelClose.Location = new System.Drawing.Point(197, 118);
            this.CancelClose.Name = "CancelClose";
            this.CancelClose.Size = new System.Drawing.Size(75, 23);
            this.CancelClose.TabIndex = 6;
            this.CancelClose.Text = "キャンセル";
            this.CancelClose.UseVisualStyleBackColor = true;
            this.CancelClose.Click += new System.EventHandler(this.CancelClose_Click);
            // 
            // EditTemplateImagePropertyForm
            // 
            this.AcceptButton = this.OKClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelClose;
            this.ClientSize = new System.Drawing.Size(284, 153);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PlateNumber);
            this.Controls.Add(this.PhotoFrame);
            this.Controls.Add(this.ItemCheck);
            this.Controls.Add(this.ItemMove);
            this.Controls.Add(this.OKClose);
            this.Controls.Add(this.CancelClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTemplateImagePropertyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "テンプレート画像のプロパティ";
            ((System.ComponentModel.ISupportInitialize)(this.PlateNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// 版番号
        /// </summary>
        public System.Windows.Forms.NumericUpDown PlateNumber;
        /// <summary>
        /// 写真フレーム用の画像か
        /// </summary>
        public System.Windows.Forms.CheckBox PhotoFrame;
        /// <summary>
        /// はみ出しエラーチェックを行うか
        /// </summary>
        public System.Windows.Forms.CheckBox ItemCheck;
        /// <summary>
        /// 移動を許可するか
        /// </summary>
        public System.Windows.Forms.CheckBox ItemMove;
        private System.Windows.Forms.Button OKClose;
        private System.Windows.Forms.Button CancelClose;
    }
}
