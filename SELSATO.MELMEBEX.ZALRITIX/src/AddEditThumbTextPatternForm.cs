/*
 * Collects an ID, a caption and, when adding, a service for a thumb text pattern, and reports the
 * outcome through DialogResult. The caller sets Patterns and, as needed, EditPattern and Apps
 * before showing the dialog. The Shown handler then chooses the title and hides the service box in
 * edit mode. Every text change re-evaluates whether OK is enabled, and OK closes the dialog only
 * after the ID passes a case-sensitive duplicate scan over Patterns. The caller reads PatternID,
 * PatternCaption and SelectedApp once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using TP = SELSATO.MELMEBEX.ZALRITIX.IO.ThumbText.ThumbTextPattern;
using App = SELSATO.MELMEBEX.ZALRITIX.IO.ThumbItem.ThumbItemApp;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// Dialog to add or edit a thumb text pattern. A non-null EditPattern switches it to edit mode.
    /// Patterns must be set before OK is clicked, because the duplicate check iterates it.
    /// </summary>
    public class AddEditThumbTextPatternForm : Form
    {
        /// <summary>
        /// Supplied through Patterns and read only by CheckDuplicateID when OK is clicked.
        /// </summary>
        List<TP> patterns;
        /// <summary>
        /// Null means add mode. It is read by the Shown handler to pick the title, and compared by
        /// Equals during the duplicate scan.
        /// </summary>
        TP editPattern;
        List<App> apps = null;


        /// <summary>
        /// Applied in the Shown handler, which replaces the designer title before the dialog is
        /// visible.
        /// </summary>
        private const String AddFormText = "パターンの追加";
        private const String EditFormText = "パターンの編集";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Caption;
        private System.Windows.Forms.TextBox ID;
        private System.Windows.Forms.Button CancelClose;
        private System.Windows.Forms.Button OKClose;
        private System.Windows.Forms.ComboBox Service;
        private System.Windows.Forms.Label label3;


        public String PatternID
        {
            get { return ID.Text; }
            // Assigning the text raises TextChanged, which reruns CheckRequiredInput, so the OK
            // button follows values set from code too.
            set { ID.Text = value; }
        }

        public String PatternCaption
        {
            get { return Caption.Text; }
            set { Caption.Text = value; }
        }

        public List<TP> Patterns
        {
            set { patterns = value; }
        }

        /// <summary>
        /// A non-null value fills the ID and caption boxes. Null leaves the boxes as they are and
        /// keeps add mode.
        /// </summary>
        public TP EditPattern
        {
            set
            {
                editPattern = value;
                if (value != null)
                {
                    // Each assignment fires its TextChanged handler, so after both lines OK is
                    // enabled only if the loaded ID and caption are non-empty.
                    PatternID = value.ID;
                    PatternCaption = value.Caption;
                }
            }
        }

        /// <summary>
        /// Lists the items by their Name. Null leaves the box unbound.
        /// </summary>
        public List<App> Apps
        {
            set
            {
                apps = value;
                if (value != null)
                {
                    Service.DataSource = apps;
                    // DisplayMember names a property that is looked up by string, so it has to
                    // match the Name property of the item type.
                    Service.DisplayMember = "Name";
                }
            }
        }

        public App SelectedApp
        {
            // Null when nothing is selected or no list was bound.
            get { return (App) Service.SelectedItem; }
        }

        public AddEditThumbTextPatternForm()
        {
            InitializeComponent();
        }

        private void ID_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredInput();
        }

        private void Caption_TextChanged(object sender, EventArgs e)
        {
            CheckRequiredInput();
        }

        private void CheckRequiredInput()
        {
            // OK stays disabled until both ID and caption are non-empty. Whitespace counts as
            // input.
            if (String.IsNullOrEmpty(ID.Text) || String.IsNullOrEmpty(Caption.Text))
            {
                OKClose.Enabled = false;
            } else
            {
                OKClose.Enabled = true;
            }
        }

        private void AddEditThumbTextPatternForm_Shown(object sender, EventArgs e)
        {
            // If both boxes are still empty, no TextChanged has fired, and the designer leaves OK
            // enabled.
            CheckRequiredInput();
            if (editPattern != null)
            {
                Text = EditFormText;
                // The service choice applies only when adding, so it is hidden in edit mode.
                Service.Visible = false;
                label3.Visible = false;
            }
            else
            {
                Text = AddFormText;
                Service.Visible = true;
                label3.Visible = true;
            }
        }


        /// <summary>
        /// Returns true when a pattern other than the one being edited already uses the typed ID.
        /// </summary>
        private Boolean CheckDuplicateID()
        {
            foreach(var pattern in patterns)
            {
                // String.Compare is case-sensitive here, so IDs differing only in case are
                // distinct.
                if (String.Compare(pattern.ID, ID.Text) == 0)
                {
                    // In edit mode the edited pattern itself (by Equals) may keep its ID. Any
                    // other match is a duplicate.
                    if (editPattern != null)
                    {
                        // Continue keeps scanning, so a second pattern that shares the same ID
                        // still counts as a duplicate.
                        if (pattern.Equals(editPattern)) { continue; }
                        return true;
                    }

                    return true;
                }
            }

            // An empty list always passes, so the first pattern is accepted with any non-empty ID.
            return false;
        }


        private void OKClose_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.INFO, String.Empty);

            // OKClose has no DialogResult of its own, so on a duplicate the dialog stays open with
            // the ID selected for correction.
            if (!CheckDuplicateID())
            {
                // Setting DialogResult on a modal form closes it, and ShowDialog returns OK to the
                // caller.
                DialogResult = DialogResult.OK;

            }
            else
            {
                JLogger.Logging(JLogger.LogLevel.DEBUG, "パターンID重複 > {0}", ID.Text);
                MessageBox.Show("パターンIDが重複しています", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ID.Focus();
                ID.SelectAll();
            }
        }

        private void CancelClose_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.INFO, String.Empty);
            // The designer also gives CancelClose DialogResult.Cancel, so the result is the same
            // either way. The Escape key reaches this handler through CancelButton.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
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

        /// <summary>
        /// 必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Caption = new System.Windows.Forms.TextBox();
            this.ID = new System.Windows.Forms.TextBox();
            this.CancelClose = new System.Windows.Forms.Button();
            this.OKClose = new System.Windows.Forms.Button();
            this.Service = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "名称";
            // 
            // Caption
            // 
            this.Caption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Caption.Location = new System.Drawing.Point(57, 39);
            this.Caption.Name = "Caption";
            this.Caption.Size = new System.Drawing.Size(298, 19);
            this.Caption.TabIndex = 3;
            this.Caption.TextChanged += new System.EventHandler(this.Caption_TextChanged);
            // 
            // ID
            // 
            this.ID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ID.Location = new System.Drawing.Point(57, 14);
            this.ID.Name = "ID";
            this.ID.Size = new System.Drawing.Size(298, 19);
            this.ID.TabIndex = 1;
            this.ID.TextChanged += new System.EventHandler(this.ID_TextChanged);
            // 
            // CancelClose
            // 
            this.CancelClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelClose.Location = new System.Drawing.Point(290, 97);
            this.CancelClose.Name = "CancelClose";
            this.CancelClose.Size = new System.Drawing.Size(75, 23);
            this.CancelClose.TabIndex = 7;
            this.CancelClose.Text = "キャンセル";
            this.CancelClose.UseVisualStyleBackColor = true;
            this.CancelClose.Click += new System.EventHandler(this.CancelClose_Click);
            // 
            // OKClose
            // 
            this.OKClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKClose.Location = new System.Drawing.Point(209, 97);
            this.OKClose.Name = "OKClose";
            this.OKClose.Size = new System.Drawing.Size(75, 23);
            this.OKClose.TabIndex = 6;
            this.OKClose.Text = "OK";
            this.OKClose.UseVisualStyleBackColor = true;
            this.OKClose.Click += new System.EventHandler(this.OKClose_Click);
            // 
            // Service
            // 
            this.Service.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Service.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Service.FormattingEnabled = true;
            this.Service.Location = new System.Drawing.Point(59, 64);
            this.Service.Name = "Service";
            this.Service.Size = new System.Drawing.Size(296, 20);
            this.Service.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "サービス";
            // 
            // AddEditThumbTextPatternForm
            // 
            this.AcceptButton = this.OKClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelClose;
            this.ClientSize = new System.Drawing.Size(377, 132);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Service);
            this.Controls.Add(this.OKClose);
            this.Controls.Add(this.CancelClose);
            this.Controls.Add(this.ID);
            this.Controls.Add(this.Caption);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(187, 138);
            this.Name = "AddEditThumbTextPatternForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddEditThumbTextPattern";
            this.Shown += new System.EventHandler(this.AddEditThumbTextPatternForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
