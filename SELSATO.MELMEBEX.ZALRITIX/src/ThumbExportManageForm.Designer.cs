namespace SELSATO.MELMEBEX.ZALRITIX
{
    partial class ThumbExportManageForm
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
            this.ServiceList = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PatternList = new System.Windows.Forms.ListBox();
            this.AddPattern = new System.Windows.Forms.Button();
            this.EditPattern = new System.Windows.Forms.Button();
            this.DeletePattern = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.TextGrid = new System.Windows.Forms.DataGridView();
            this.ItemColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OKClose = new System.Windows.Forms.Button();
            this.CancelClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.TextGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "サービス";
            // 
            // ServiceList
            // 
            this.ServiceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ServiceList.Location = new System.Drawing.Point(72, 12);
            this.ServiceList.Name = "ServiceList";
            this.ServiceList.Size = new System.Drawing.Size(180, 20);
            this.ServiceList.TabIndex = 1;
            this.ServiceList.SelectedIndexChanged += new System.EventHandler(this.ServiceList_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "パターン";
            // 
            // PatternList
            // 
            this.PatternList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.PatternList.DisplayMember = "Caption";
            this.PatternList.IntegralHeight = false;
            this.PatternList.ItemHeight = 12;
            this.PatternList.Location = new System.Drawing.Point(12, 62);
            this.PatternList.Name = "PatternList";
            this.PatternList.Size = new System.Drawing.Size(240, 250);
            this.PatternList.TabIndex = 3;
            this.PatternList.SelectedIndexChanged += new System.EventHandler(this.PatternList_SelectedIndexChanged);
            // 
            // AddPattern
            // 
            this.AddPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AddPattern.Location = new System.Drawing.Point(12, 318);
            this.AddPattern.Name = "AddPattern";
            this.AddPattern.Size = new System.Drawing.Size(75, 23);
            this.AddPattern.TabIndex = 4;
            this.AddPattern.Text = "追加";
            this.AddPattern.UseVisualStyleBackColor = true;
            this.AddPattern.Click += new System.EventHandler(this.AddPattern_Click);
            // 
            // EditPattern
            // 
            this.EditPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EditPattern.Enabled = false;
            this.EditPattern.Location = new System.Drawing.Point(93, 318);
            this.EditPattern.Name = "EditPattern";
            this.EditPattern.Size = new System.Drawing.Size(75, 23);
            this.EditPattern.TabIndex = 5;
            this.EditPattern.Text = "編集";
            this.EditPattern.UseVisualStyleBackColor = true;
            this.EditPattern.Click += new System.EventHandler(this.EditPattern_Click);
            // 
            // DeletePattern
            // 
            this.DeletePattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DeletePattern.Enabled = false;
            this.DeletePattern.Location = new System.Drawing.Point(174, 318);
            this.DeletePattern.Name = "DeletePattern";
            this.DeletePattern.Size = new System.Drawing.Size(75, 23);
            this.DeletePattern.TabIndex = 6;
            this.DeletePattern.Text = "削除";
            this.DeletePattern.UseVisualStyleBackColor = true;
            this.DeletePattern.Click += new System.EventHandler(this.DeletePattern_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(264, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "見本の文字列";
            // 
            // TextGrid
            // 
            this.TextGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextGrid.AllowUserToAddRows = false;
            this.TextGrid.AllowUserToDeleteRows = false;
            this.TextGrid.AllowUserToResizeRows = false;
            this.TextGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.TextGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TextGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ItemColumn, this.TextColumn });
            this.TextGrid.Location = new System.Drawing.Point(264, 62);
            this.TextGrid.Name = "TextGrid";
            this.TextGrid.RowHeadersVisible = false;
            this.TextGrid.RowTemplate.Height = 21;
            this.TextGrid.Size = new System.Drawing.Size(408, 279);
            this.TextGrid.TabIndex = 8;
            this.TextGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.TextGrid_CellEndEdit);
            // 
            // ItemColumn
            // 
            this.ItemColumn.HeaderText = "項目";
            this.ItemColumn.Name = "ItemColumn";
            this.ItemColumn.ReadOnly = true;
            this.ItemColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TextColumn
            // 
            this.TextColumn.FillWeight = 200F;
            this.TextColumn.HeaderText = "見本の文字列";
            this.TextColumn.Name = "TextColumn";
            this.TextColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OKClose
            // 
            this.OKClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKClose.Location = new System.Drawing.Point(516, 353);
            this.OKClose.Name = "OKClose";
            this.OKClose.Size = new System.Drawing.Size(75, 23);
            this.OKClose.TabIndex = 9;
            this.OKClose.Text = "OK";
            this.OKClose.UseVisualStyleBackColor = true;
            this.OKClose.Click += new System.EventHandler(this.OKClose_Click);
            // 
            // CancelClose
            // 
            this.CancelClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelClose.Location = new System.Drawing.Point(597, 353);
            this.CancelClose.Name = "CancelClose";
            this.CancelClose.Size = new System.Drawing.Size(75, 23);
            this.CancelClose.TabIndex = 10;
            this.CancelClose.Text = "キャンセル";
            this.CancelClose.UseVisualStyleBackColor = true;
            // 
            // ThumbExportManageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.OKClose;
            this.CancelButton = this.CancelClose;
            this.ClientSize = new System.Drawing.Size(684, 388);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "サムネイル出力情報管理";
            this.MinimumSize = new System.Drawing.Size(560, 320);
            this.Controls.Add(this.CancelClose);
            this.Controls.Add(this.OKClose);
            this.Controls.Add(this.TextGrid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DeletePattern);
            this.Controls.Add(this.EditPattern);
            this.Controls.Add(this.AddPattern);
            this.Controls.Add(this.PatternList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ServiceList);
            this.Controls.Add(this.label1);
            this.Name = "ThumbExportManageForm";
            ((System.ComponentModel.ISupportInitialize)(this.TextGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ServiceList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox PatternList;
        private System.Windows.Forms.Button AddPattern;
        private System.Windows.Forms.Button EditPattern;
        private System.Windows.Forms.Button DeletePattern;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView TextGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TextColumn;
        private System.Windows.Forms.Button OKClose;
        private System.Windows.Forms.Button CancelClose;
    }
}
