namespace SELSATO.MELMEBEX.ZALRITIX.Design.CatalogManageInfo
{
    partial class CatalogManageInfo
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ユーザー認証ソースコントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// ユーザーコードコントロール
        /// </summary>
        private ControlIMETextBox UserCode;
        /// <summary>
        /// ユーザーコードコントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// 企業コードコントロール
        /// </summary>
        private ControlIMETextBox CompanyCode;
        /// <summary>
        /// 企業コードコントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// 有効期限終了時間コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// 有効期限ステータスコントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// 無効ステータスコントロールラジオボタン
        /// </summary>
        private System.Windows.Forms.RadioButton StatusInvalid;
        /// <summary>
        /// 有効ステータスコントロールラジオボタン
        /// </summary>
        private System.Windows.Forms.RadioButton StatusValid;
        /// <summary>
        /// 有効期限終了時間コントロール
        /// </summary>
        private System.Windows.Forms.DateTimePicker ValidEndTime;
        /// <summary>
        /// 有効期限開始時間コントロール
        /// </summary>
        private System.Windows.Forms.DateTimePicker ValidStartTime;
        /// <summary>
        /// 有効期限コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// デザイン名コントロールテキストボックス
        /// </summary>
        private System.Windows.Forms.TextBox DesignName;
        /// <summary>
        /// 概要コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// 検索キーワード削除ボタン
        /// </summary>
        private System.Windows.Forms.Button DeleteKeywordButton;
        /// <summary>
        /// 検索キーワード編集ボタン
        /// </summary>
        private System.Windows.Forms.Button EditKeywordButton;
        /// <summary>
        /// 検索キーワード追加ボタン
        /// </summary>
        private System.Windows.Forms.Button AddKeywordButton;
        /// <summary>
        /// 検索キーワードコントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// デザイン名コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// アイコンコントロール
        /// </summary>
        private System.Windows.Forms.TabControl Icons;
        /// <summary>
        /// アイコン1タブページ
        /// </summary>
        private System.Windows.Forms.TabPage Icon1TabPage;
        /// <summary>
        /// アイコン2タブページ
        /// </summary>
        private System.Windows.Forms.TabPage Icon2TabPage;
        /// <summary>
        /// アイコン3タブページ
        /// </summary>
        private System.Windows.Forms.TabPage Icon3TabPage;
        /// <summary>
        /// アイコン4タブページ
        /// </summary>
        private System.Windows.Forms.TabPage Icon4TabPage;
        /// <summary>
        /// 概要コントロール
        /// </summary>
        private System.Windows.Forms.TabControl Summaries;
        /// <summary>
        /// 概要1タブページ
        /// </summary>
        private System.Windows.Forms.TabPage Summary1TabPage;
        /// <summary>
        /// 概要2タブページ
        /// </summary>
        private System.Windows.Forms.TabPage Summary2TabPage;
        /// <summary>
        /// 概要3タブページ
        /// </summary>
        private System.Windows.Forms.TabPage Summary3TabPage;
        /// <summary>
        /// 概要4タブページ
        /// </summary>
        private System.Windows.Forms.TabPage Summary4TabPage;
        /// <summary>
        /// 概要5タブページ
        /// </summary>
        private System.Windows.Forms.TabPage Summary5TabPage;
        /// <summary>
        /// 概要1コントロールテキストボックス
        /// </summary>
        private SELSATO.MELMEBEX.ZALRITIX.Design.CatalogInfo.BRTextBox Summary1;
        /// <summary>
        /// 概要2コントロールテキストボックス
        /// </summary>
        private SELSATO.MELMEBEX.ZALRITIX.Design.CatalogInfo.BRTextBox Summary2;
        /// <summary>
        /// 概要3コントロールテキストボックス
        /// </summary>
        private SELSATO.MELMEBEX.ZALRITIX.Design.CatalogInfo.BRTextBox Summary3;
        /// <summary>
        /// 概要4コントロールテキストボックス
        /// </summary>
        private SELSATO.MELMEBEX.ZALRITIX.Design.CatalogInfo.BRTextBox Summary4;
        /// <summary>
        /// 概要5コントロールテキストボックス
        /// </summary>
        private SELSATO.MELMEBEX.ZALRITIX.Design.CatalogInfo.BRTextBox Summary5;
        /// <summary>
        /// 検索キーワードコントロール
        /// </summary>
        private System.Windows.Forms.TabControl Keywords;
        /// <summary>
        /// 検索キーワード1タブページ
        /// </summary>
        private System.Windows.Forms.TabPage Keywords1TabPage;
        /// <summary>
        /// 検索キーワード2タブページ
        /// </summary>
        private System.Windows.Forms.TabPage Keywords2TabPage;
        /// <summary>
        /// アイコンコントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// ユーザー認証ソースコントロール
        /// </summary>
        private ControlIMETextBox UserAuthSource;
        /// <summary>
        /// アイコン1表示期間区切りラベル
        /// </summary>
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// アイコン1表示終了時間コントロール
        /// </summary>
        private System.Windows.Forms.DateTimePicker Icon1DisplayEndTime;
        /// <summary>
        /// アイコン1表示開始時間コントロール
        /// </summary>
        private System.Windows.Forms.DateTimePicker Icon1DisplayStartTime;
        /// <summary>
        /// アイコン1表示期間コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// 検索キーワード1コントロール
        /// </summary>
        private System.Windows.Forms.ListBox Keywords1;
        /// <summary>
        /// 検索キーワード2コントロール
        /// </summary>
        private System.Windows.Forms.ListBox Keywords2;
        /// <summary>
        /// アイコン１コントロール
        /// </summary>
        private ControlIMETextBox Icon1;
        /// <summary>
        /// アイコン１コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// アイコン２コントロール
        /// </summary>
        private ControlIMETextBox Icon2;
        /// <summary>
        /// アイコン2表示期間区切りラベル
        /// </summary>
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// アイコン2表示終了時間コントロール
        /// </summary>
        private System.Windows.Forms.DateTimePicker Icon2DisplayEndTime;
        /// <summary>
        /// アイコン2表示開始時間コントロール
        /// </summary>
        private System.Windows.Forms.DateTimePicker Icon2DisplayStartTime;
        /// <summary>
        /// アイコン２コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// アイコン2表示期間コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// アイコン3コントロール
        /// </summary>
        private ControlIMETextBox Icon3;
        /// <summary>
        /// アイコン3表示期間区切りラベル
        /// </summary>
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// アイコン3表示終了時間コントロール
        /// </summary>
        private System.Windows.Forms.DateTimePicker Icon3DisplayEndTime;
        /// <summary>
        /// アイコン3表示開始時間コントロール
        /// </summary>
        private System.Windows.Forms.DateTimePicker Icon3DisplayStartTime;
        /// <summary>
        /// アイコン3コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// アイコン3表示期間コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// アイコン4コントロール
        /// </summary>
        private ControlIMETextBox Icon4;
        /// <summary>
        /// アイコン4表示期間区切りラベル
        /// </summary>
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// アイコン4表示終了時間コントロール
        /// </summary>
        private System.Windows.Forms.DateTimePicker Icon4DisplayEndTime;
        /// <summary>
        /// アイコン4表示開始時間コントロール
        /// </summary>
        private System.Windows.Forms.DateTimePicker Icon4DisplayStartTime;
        /// <summary>
        /// アイコン4コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// アイコン4表示期間コントロールラベル
        /// </summary>
        private System.Windows.Forms.Label label22;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region CatalogManageのWindowsデザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.StatusInvalid = new System.Windows.Forms.RadioButton();
            this.StatusValid = new System.Windows.Forms.RadioButton();
            this.ValidEndTime = new System.Windows.Forms.DateTimePicker();
            this.ValidStartTime = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.DesignName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DeleteKeywordButton = new System.Windows.Forms.Button();
            this.EditKeywordButton = new System.Windows.Forms.Button();
            this.AddKeywordButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Icons = new System.Windows.Forms.TabControl();
            this.Icon1TabPage = new System.Windows.Forms.TabPage();
            this.Icon1 = new ControlIMETextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Icon1DisplayEndTime = new System.Windows.Forms.DateTimePicker();
            this.Icon1DisplayStartTime = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Icon2TabPage = new System.Windows.Forms.TabPage();
            this.Icon2 = new ControlIMETextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.Icon2DisplayEndTime = new System.Windows.Forms.DateTimePicker();
            this.Icon2DisplayStartTime = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.Icon3TabPage = new System.Windows.Forms.TabPage();
            this.Icon3 = new ControlIMETextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.Icon3DisplayEndTime = new System.Windows.Forms.DateTimePicker();
            this.Icon3DisplayStartTime = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.Icon4TabPage = new System.Windows.Forms.TabPage();
            this.Icon4 = new ControlIMETextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.Icon4DisplayEndTime = new System.Windows.Forms.DateTimePicker();
            this.Icon4DisplayStartTime = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.Summaries = new System.Windows.Forms.TabControl();
            this.Summary1TabPage = new System.Windows.Forms.TabPage();
            this.Summary1 = new SELSATO.MELMEBEX.ZALRITIX.Design.CatalogInfo.BRTextBox();
            this.Summary2TabPage = new System.Windows.Forms.TabPage();
            this.Summary2 = new SELSATO.MELMEBEX.ZALRITIX.Design.CatalogInfo.BRTextBox();
            this.Summary3TabPage = new System.Windows.Forms.TabPage();
            this.Summary3 = new SELSATO.MELMEBEX.ZALRITIX.Design.CatalogInfo.BRTextBox();
            this.Summary4TabPage = new System.Windows.Forms.TabPage();
            this.Summary4 = new SELSATO.MELMEBEX.ZALRITIX.Design.CatalogInfo.BRTextBox();
            this.Summary5TabPage = new System.Windows.Forms.TabPage();
            this.Summary5 = new SELSATO.MELMEBEX.ZALRITIX.Design.CatalogInfo.BRTextBox();
            this.Keywords = new System.Windows.Forms.TabControl();
            this.Keywords1TabPage = new System.Windows.Forms.TabPage();
            this.Keywords1 = new System.Windows.Forms.ListBox();
            this.Keywords2TabPage = new System.Windows.Forms.TabPage();
            this.Keywords2 = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.UserAuthSource = new ControlIMETextBox();
            this.UserCode   = new ControlIMETextBox();
            this.CompanyCode = new ControlIMETextBox();
            this.Icons.SuspendLayout();
            this.Icon1TabPage.SuspendLayout();
            this.Icon2TabPage.SuspendLayout();
            this.Icon3TabPage.SuspendLayout();
            this.Icon4TabPage.SuspendLayout();
            this.Summaries.SuspendLayout();
            this.Summary1TabPage.SuspendLayout();
            this.Summary2TabPage.SuspendLayout();
            this.Summary3TabPage.SuspendLayout();
            this.Summary4TabPage.SuspendLayout();
            this.Summary5TabPage.SuspendLayout();
            this.Keywords.SuspendLayout();
            this.Keywords1TabPage.SuspendLayout();
            this.Keywords2TabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 545);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(97, 12);
            this.label21.TabIndex = 22;
            this.label21.Text = "ユーザー認証ソース";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 520);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 12);
            this.label20.TabIndex = 20;
            this.label20.Text = "ユーザーコード";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 495);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 12);
            this.label19.TabIndex = 18;
            this.label19.Text = "企業コード";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(208, 308);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "～";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 333);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "ステータス";
            // 
            // StatusInvalid
            // 
            this.StatusInvalid.AutoSize = true;
            this.StatusInvalid.Location = new System.Drawing.Point(131, 331);
            this.StatusInvalid.Name = "StatusInvalid";
            this.StatusInvalid.Size = new System.Drawing.Size(47, 16);
            this.StatusInvalid.TabIndex = 15;
            this.StatusInvalid.Text = "無効";
            this.StatusInvalid.UseVisualStyleBackColor = true;
            this.StatusInvalid.CheckedChanged += new System.EventHandler(this.Status_CheckedChanged);
            // 
            // StatusValid
            // 
            this.StatusValid.AutoSize = true;
            this.StatusValid.Checked = true;
            this.StatusValid.Location = new System.Drawing.Point(62, 331);
            this.StatusValid.Name = "StatusValid";
            this.StatusValid.Size = new System.Drawing.Size(47, 16);
            this.StatusValid.TabIndex = 14;
            this.StatusValid.TabStop = true;
            this.StatusValid.Text = "有効";
            this.StatusValid.UseVisualStyleBackColor = true;
            this.StatusValid.CheckedChanged += new System.EventHandler(this.Status_CheckedChanged);
            // 
            // ValidEndTime
            // 
            this.ValidEndTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.ValidEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ValidEndTime.Location = new System.Drawing.Point(231, 306);
            this.ValidEndTime.Name = "ValidEndTime";
            this.ValidEndTime.ShowUpDown = true;
            this.ValidEndTime.Size = new System.Drawing.Size(140, 19);
            this.ValidEndTime.TabIndex = 12;
            this.ValidEndTime.ValueChanged += new System.EventHandler(this.ValidEndTime_ValueChanged);
            // 
            // ValidStartTime
            // 
            this.ValidStartTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.ValidStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ValidStartTime.Location = new System.Drawing.Point(62, 306);
            this.ValidStartTime.Name = "ValidStartTime";
            this.ValidStartTime.ShowUpDown = true;
            this.ValidStartTime.Size = new System.Drawing.Size(140, 19);
            this.ValidStartTime.TabIndex = 10;
            this.ValidStartTime.ValueChanged += new System.EventHandler(this.ValidStartTime_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 308);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "有効期限";
            // 
            // DesignName
            // 
            this.DesignName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.DesignName.Location = new System.Drawing.Point(5, 21);
            this.DesignName.MaxLength = 256;
            this.DesignName.Name = "DesignName";
            this.DesignName.Size = new System.Drawing.Size(588, 19);
            this.DesignName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "概要";
            // 
            // DeleteKeywordButton
            // 
            this.DeleteKeywordButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteKeywordButton.Location = new System.Drawing.Point(518, 272);
            this.DeleteKeywordButton.Name = "DeleteKeywordButton";
            this.DeleteKeywordButton.Size = new System.Drawing.Size(75, 23);
            this.DeleteKeywordButton.TabIndex = 8;
            this.DeleteKeywordButton.Text = "削除";
            this.DeleteKeywordButton.UseVisualStyleBackColor = true;
            this.DeleteKeywordButton.Click += new System.EventHandler(this.DeleteKeywordButton_Click);
            // 
            // EditKeywordButton
            // 
            this.EditKeywordButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditKeywordButton.Location = new System.Drawing.Point(518, 243);
            this.EditKeywordButton.Name = "EditKeywordButton";
            this.EditKeywordButton.Size = new System.Drawing.Size(75, 23);
            this.EditKeywordButton.TabIndex = 7;
            this.EditKeywordButton.Text = "編集";
            this.EditKeywordButton.UseVisualStyleBackColor = true;
            this.EditKeywordButton.Click += new System.EventHandler(this.EditKeywordButton_Click);
            // 
            // AddKeywordButton
            // 
            this.AddKeywordButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddKeywordButton.Location = new System.Drawing.Point(518, 214);
            this.AddKeywordButton.Name = "AddKeywordButton";
            this.AddKeywordButton.Size = new System.Drawing.Size(75, 23);
            this.AddKeywordButton.TabIndex = 6;
            this.AddKeywordButton.Text = "追加";
            this.AddKeywordButton.UseVisualStyleBackColor = true;
            this.AddKeywordButton.Click += new System.EventHandler(this.AddKeywordButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 177);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "検索キーワード";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "デザイン名";
            // 
            // Icons
            // 
            this.Icons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.Icons.Controls.Add(this.Icon1TabPage);
            this.Icons.Controls.Add(this.Icon2TabPage);
            this.Icons.Controls.Add(this.Icon3TabPage);
            this.Icons.Controls.Add(this.Icon4TabPage);
            this.Icons.Location = new System.Drawing.Point(5, 381);
            this.Icons.Name = "Icons";
            this.Icons.SelectedIndex = 0;
            this.Icons.Size = new System.Drawing.Size(588, 97);
            this.Icons.TabIndex = 17;
            this.Icons.SelectedIndexChanged += new System.EventHandler(this.Icons_SelectedIndexChanged);
            // 
            // Icon1TabPage
            // 
            this.Icon1TabPage.Controls.Add(this.Icon1);
            this.Icon1TabPage.Controls.Add(this.label8);
            this.Icon1TabPage.Controls.Add(this.Icon1DisplayEndTime);
            this.Icon1TabPage.Controls.Add(this.Icon1DisplayStartTime);
            this.Icon1TabPage.Controls.Add(this.label10);
            this.Icon1TabPage.Controls.Add(this.label9);
            this.Icon1TabPage.Location = new System.Drawing.Point(4, 22);
            this.Icon1TabPage.Name = "Icon1TabPage";
            this.Icon1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Icon1TabPage.Size = new System.Drawing.Size(580, 71);
            this.Icon1TabPage.TabIndex = 0;
            this.Icon1TabPage.Text = "アイコン1";
            this.Icon1TabPage.UseVisualStyleBackColor = true;
            // 
            // Icon1
            // 
            this.Icon1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Icon1.Location = new System.Drawing.Point(76, 11);
            this.Icon1.MaxLength = 3;
            this.Icon1.Name = "Icon1";
            this.Icon1.Size = new System.Drawing.Size(128, 19);
            this.Icon1.TabIndex = 1;
            this.Icon1.Validating += new System.ComponentModel.CancelEventHandler(this.IconN_Validating);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(222, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "～";
            // 
            // Icon1DisplayEndTime
            // 
            this.Icon1DisplayEndTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.Icon1DisplayEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Icon1DisplayEndTime.Location = new System.Drawing.Point(245, 38);
            this.Icon1DisplayEndTime.Name = "Icon1DisplayEndTime";
            this.Icon1DisplayEndTime.ShowUpDown = true;
            this.Icon1DisplayEndTime.Size = new System.Drawing.Size(140, 19);
            this.Icon1DisplayEndTime.TabIndex = 5;
            this.Icon1DisplayEndTime.ValueChanged += new System.EventHandler(this.Icon1DisplayEndTime_ValueChanged);
            // 
            // Icon1DisplayStartTime
            // 
            this.Icon1DisplayStartTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.Icon1DisplayStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Icon1DisplayStartTime.Location = new System.Drawing.Point(76, 38);
            this.Icon1DisplayStartTime.Name = "Icon1DisplayStartTime";
            this.Icon1DisplayStartTime.ShowUpDown = true;
            this.Icon1DisplayStartTime.Size = new System.Drawing.Size(140, 19);
            this.Icon1DisplayStartTime.TabIndex = 3;
            this.Icon1DisplayStartTime.ValueChanged += new System.EventHandler(this.Icon1DisplayStartTime_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "アイコンコード";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "表示期間";
            // 
            // Icon2TabPage
            // 
            this.Icon2TabPage.Controls.Add(this.Icon2);
            this.Icon2TabPage.Controls.Add(this.label11);
            this.Icon2TabPage.Controls.Add(this.Icon2DisplayEndTime);
            this.Icon2TabPage.Controls.Add(this.Icon2DisplayStartTime);
            this.Icon2TabPage.Controls.Add(this.label12);
            this.Icon2TabPage.Controls.Add(this.label13);
            this.Icon2TabPage.Location = new System.Drawing.Point(4, 22);
            this.Icon2TabPage.Name = "Icon2TabPage";
            this.Icon2TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Icon2TabPage.Size = new System.Drawing.Size(580, 71);
            this.Icon2TabPage.TabIndex = 1;
            this.Icon2TabPage.Text = "アイコン2";
            this.Icon2TabPage.UseVisualStyleBackColor = true;
            // 
            // Icon2
            // 
            this.Icon2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Icon2.Location = new System.Drawing.Point(76, 11);
            this.Icon2.MaxLength = 3;
            this.Icon2.Name = "Icon2";
            this.Icon2.Size = new System.Drawing.Size(128, 19);
            this.Icon2.TabIndex = 1;
            this.Icon2.Validating += new System.ComponentModel.CancelEventHandler(this.IconN_Validating);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(222, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "～";
            // 
            // Icon2DisplayEndTime
            // 
            this.Icon2DisplayEndTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.Icon2DisplayEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Icon2DisplayEndTime.Location = new System.Drawing.Point(245, 38);
            this.Icon2DisplayEndTime.Name = "Icon2DisplayEndTime";
            this.Icon2DisplayEndTime.ShowUpDown = true;
            this.Icon2DisplayEndTime.Size = new System.Drawing.Size(140, 19);
            this.Icon2DisplayEndTime.TabIndex = 5;
            this.Icon2DisplayEndTime.ValueChanged += new System.EventHandler(this.Icon2DisplayEndTime_ValueChanged);
            // 
            // Icon2DisplayStartTime
            // 
            this.Icon2DisplayStartTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.Icon2DisplayStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Icon2DisplayStartTime.Location = new System.Drawing.Point(76, 38);
            this.Icon2DisplayStartTime.Name = "Icon2DisplayStartTime";
            this.Icon2DisplayStartTime.ShowUpDown = true;
            this.Icon2DisplayStartTime.Size = new System.Drawing.Size(140, 19);
            this.Icon2DisplayStartTime.TabIndex = 3;
            this.Icon2DisplayStartTime.ValueChanged += new System.EventHandler(this.Icon2DisplayStartTime_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "アイコンコード";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 41);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "表示期間";
            // 
            // Icon3TabPage
            // 
            this.Icon3TabPage.Controls.Add(this.Icon3);
            this.Icon3TabPage.Controls.Add(this.label14);
            this.Icon3TabPage.Controls.Add(this.Icon3DisplayEndTime);
            this.Icon3TabPage.Controls.Add(this.Icon3DisplayStartTime);
            this.Icon3TabPage.Controls.Add(this.label15);
            this.Icon3TabPage.Controls.Add(this.label16);
            this.Icon3TabPage.Location = new System.Drawing.Point(4, 22);
            this.Icon3TabPage.Name = "Icon3TabPage";
            this.Icon3TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Icon3TabPage.Size = new System.Drawing.Size(580, 71);
            this.Icon3TabPage.TabIndex = 2;
            this.Icon3TabPage.Text = "アイコン3";
            this.Icon3TabPage.UseVisualStyleBackColor = true;
            // 
            // Icon3
            // 
            this.Icon3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Icon3.Location = new System.Drawing.Point(76, 11);
            this.Icon3.MaxLength = 3;
            this.Icon3.Name = "Icon3";
            this.Icon3.Size = new System.Drawing.Size(128, 19);
            this.Icon3.TabIndex = 1;
            this.Icon3.Validating += new System.ComponentModel.CancelEventHandler(this.IconN_Validating);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(222, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 4;
            this.label14.Text = "～";
            // 
            // Icon3DisplayEndTime
            // 
            this.Icon3DisplayEndTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.Icon3DisplayEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Icon3DisplayEndTime.Location = new System.Drawing.Point(245, 38);
            this.Icon3DisplayEndTime.Name = "Icon3DisplayEndTime";
            this.Icon3DisplayEndTime.ShowUpDown = true;
            this.Icon3DisplayEndTime.Size = new System.Drawing.Size(140, 19);
            this.Icon3DisplayEndTime.TabIndex = 5;
            this.Icon3DisplayEndTime.ValueChanged += new System.EventHandler(this.Icon3DisplayEndTime_ValueChanged);
            // 
            // Icon3DisplayStartTime
            // 
            this.Icon3DisplayStartTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.Icon3DisplayStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Icon3DisplayStartTime.Location = new System.Drawing.Point(76, 38);
            this.Icon3DisplayStartTime.Name = "Icon3DisplayStartTime";
            this.Icon3DisplayStartTime.ShowUpDown = true;
            this.Icon3DisplayStartTime.Size = new System.Drawing.Size(140, 19);
            this.Icon3DisplayStartTime.TabIndex = 3;
            this.Icon3DisplayStartTime.ValueChanged += new System.EventHandler(this.Icon3DisplayStartTime_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 14);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "アイコンコード";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 41);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = "表示期間";
            // 
            // Icon4TabPage
            // 
            this.Icon4TabPage.Controls.Add(this.Icon4);
            this.Icon4TabPage.Controls.Add(this.label17);
            this.Icon4TabPage.Controls.Add(this.Icon4DisplayEndTime);
            this.Icon4TabPage.Controls.Add(this.Icon4DisplayStartTime);
            this.Icon4TabPage.Controls.Add(this.label18);
            this.Icon4TabPage.Controls.Add(this.label22);
            this.Icon4TabPage.Location = new System.Drawing.Point(4, 22);
            this.Icon4TabPage.Name = "Icon4TabPage";
            this.Icon4TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Icon4TabPage.Size = new System.Drawing.Size(580, 71);
            this.Icon4TabPage.TabIndex = 3;
            this.Icon4TabPage.Text = "アイコン4";
            this.Icon4TabPage.UseVisualStyleBackColor = true;
            // 
            // Icon4
            // 
            this.Icon4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Icon4.Location = new System.Drawing.Point(76, 11);
            this.Icon4.MaxLength = 3;
            this.Icon4.Name = "Icon4";
            this.Icon4.Size = new System.Drawing.Size(128, 19);
            this.Icon4.TabIndex = 1;
            this.Icon4.Validating += new System.ComponentModel.CancelEventHandler(this.IconN_Validating);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(222, 40);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 12);
            this.label17.TabIndex = 4;
            this.label17.Text = "～";
            // 
            // Icon4DisplayEndTime
            // 
            this.Icon4DisplayEndTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.Icon4DisplayEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Icon4DisplayEndTime.Location = new System.Drawing.Point(245, 38);
            this.Icon4DisplayEndTime.Name = "Icon4DisplayEndTime";
            this.Icon4DisplayEndTime.ShowUpDown = true;
            this.Icon4DisplayEndTime.Size = new System.Drawing.Size(140, 19);
            this.Icon4DisplayEndTime.TabIndex = 5;
            this.Icon4DisplayEndTime.ValueChanged += new System.EventHandler(this.Icon4DisplayEndTime_ValueChanged);
            // 
            // Icon4DisplayStartTime
            // 
            this.Icon4DisplayStartTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.Icon4DisplayStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Icon4DisplayStartTime.Location = new System.Drawing.Point(76, 38);
            this.Icon4DisplayStartTime.Name = "Icon4DisplayStartTime";
            this.Icon4DisplayStartTime.ShowUpDown = true;
            this.Icon4DisplayStartTime.Size = new System.Drawing.Size(140, 19);
            this.Icon4DisplayStartTime.TabIndex = 3;
            this.Icon4DisplayStartTime.ValueChanged += new System.EventHandler(this.Icon4DisplayStartTime_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(67, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "アイコンコード";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(5, 41);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 2;
            this.label22.Text = "表示期間";
            // 
            // Summaries
            // 
            this.Summaries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.Summaries.Controls.Add(this.Summary1TabPage);
            this.Summaries.Controls.Add(this.Summary2TabPage);
            this.Summaries.Controls.Add(this.Summary3TabPage);
            this.Summaries.Controls.Add(this.Summary4TabPage);
            this.Summaries.Controls.Add(this.Summary5TabPage);
            this.Summaries.Location = new System.Drawing.Point(5, 66);
            this.Summaries.Name = "Summaries";
            this.Summaries.SelectedIndex = 0;
            this.Summaries.Size = new System.Drawing.Size(588, 100);
            this.Summaries.TabIndex = 3;
            this.Summaries.SelectedIndexChanged += new System.EventHandler(this.Summaries_SelectedIndexChanged);
            // 
            // Summary1TabPage
            // 
            this.Summary1TabPage.Controls.Add(this.Summary1);
            this.Summary1TabPage.Location = new System.Drawing.Point(4, 22);
            this.Summary1TabPage.Name = "Summary1TabPage";
            this.Summary1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Summary1TabPage.Size = new System.Drawing.Size(580, 74);
            this.Summary1TabPage.TabIndex = 0;
            this.Summary1TabPage.Text = "概要1";
            this.Summary1TabPage.UseVisualStyleBackColor = true;
            // 
            // Summary1
            // 
            this.Summary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Summary1.Location = new System.Drawing.Point(3, 3);
            this.Summary1.MaxLength = 1024;
            this.Summary1.Multiline = true;
            this.Summary1.Name = "Summary1";
            this.Summary1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Summary1.Size = new System.Drawing.Size(574, 68);
            this.Summary1.TabIndex = 0;
            // 
            // Summary2TabPage
            // 
            this.Summary2TabPage.Controls.Add(this.Summary2);
            this.Summary2TabPage.Location = new System.Drawing.Point(4, 22);
            this.Summary2TabPage.Name = "Summary2TabPage";
            this.Summary2TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Summary2TabPage.Size = new System.Drawing.Size(580, 74);
            this.Summary2TabPage.TabIndex = 1;
            this.Summary2TabPage.Text = "概要2";
            this.Summary2TabPage.UseVisualStyleBackColor = true;
            // 
            // Summary2
            // 
            this.Summary2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Summary2.Location = new System.Drawing.Point(3, 3);
            this.Summary2.MaxLength = 1024;
            this.Summary2.Multiline = true;
            this.Summary2.Name = "Summary2";
            this.Summary2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Summary2.Size = new System.Drawing.Size(574, 68);
            this.Summary2.TabIndex = 0;
            // 
            // Summary3TabPage
            // 
            this.Summary3TabPage.Controls.Add(this.Summary3);
            this.Summary3TabPage.Location = new System.Drawing.Point(4, 22);
            this.Summary3TabPage.Name = "Summary3TabPage";
            this.Summary3TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Summary3TabPage.Size = new System.Drawing.Size(580, 74);
            this.Summary3TabPage.TabIndex = 2;
            this.Summary3TabPage.Text = "概要3";
            this.Summary3TabPage.UseVisualStyleBackColor = true;
            // 
            // Summary3
            // 
            this.Summary3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Summary3.Location = new System.Drawing.Point(3, 3);
            this.Summary3.MaxLength = 1024;
            this.Summary3.Multiline = true;
            this.Summary3.Name = "Summary3";
            this.Summary3.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Summary3.Size = new System.Drawing.Size(574, 68);
            this.Summary3.TabIndex = 0;
            // 
            // Summary4TabPage
            // 
            this.Summary4TabPage.Controls.Add(this.Summary4);
            this.Summary4TabPage.Location = new System.Drawing.Point(4, 22);
            this.Summary4TabPage.Name = "Summary4TabPage";
            this.Summary4TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Summary4TabPage.Size = new System.Drawing.Size(580, 74);
            this.Summary4TabPage.TabIndex = 3;
            this.Summary4TabPage.Text = "概要4";
            this.Summary4TabPage.UseVisualStyleBackColor = true;
            // 
            // Summary4
            // 
            this.Summary4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Summary4.Location = new System.Drawing.Point(3, 3);
            this.Summary4.MaxLength = 1024;
            this.Summary4.Multiline = true;
            this.Summary4.Name = "Summary4";
            this.Summary4.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Summary4.Size = new System.Drawing.Size(574, 68);
            this.Summary4.TabIndex = 0;
            // 
            // Summary5TabPage
            // 
            this.Summary5TabPage.Controls.Add(this.Summary5);
            this.Summary5TabPage.Location = new System.Drawing.Point(4, 22);
            this.Summary5TabPage.Name = "Summary5TabPage";
            this.Summary5TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Summary5TabPage.Size = new System.Drawing.Size(580, 74);
            this.Summary5TabPage.TabIndex = 4;
            this.Summary5TabPage.Text = "概要5";
            this.Summary5TabPage.UseVisualStyleBackColor = true;
            // 
            // Summary5
            // 
            this.Summary5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Summary5.Location = new System.Drawing.Point(3, 3);
            this.Summary5.MaxLength = 1024;
            this.Summary5.Multiline = true;
            this.Summary5.Name = "Summary5";
            this.Summary5.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Summary5.Size = new System.Drawing.Size(574, 68);
            this.Summary5.TabIndex = 0;
            // 
            // Keywords
            // 
            this.Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.Keywords.Controls.Add(this.Keywords1TabPage);
            this.Keywords.Controls.Add(this.Keywords2TabPage);
            this.Keywords.Location = new System.Drawing.Point(5, 192);
            this.Keywords.Name = "Keywords";
            this.Keywords.SelectedIndex = 0;
            this.Keywords.Size = new System.Drawing.Size(507, 100);
            this.Keywords.TabIndex = 5;
            this.Keywords.SelectedIndexChanged += new System.EventHandler(this.Keywords_SelectedIndexChanged);
            // 
            // Keywords1TabPage
            // 
            this.Keywords1TabPage.Controls.Add(this.Keywords1);
            this.Keywords1TabPage.Location = new System.Drawing.Point(4, 22);
            this.Keywords1TabPage.Name = "Keywords1TabPage";
            this.Keywords1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Keywords1TabPage.Size = new System.Drawing.Size(499, 74);
            this.Keywords1TabPage.TabIndex = 0;
            this.Keywords1TabPage.Text = "検索キーワード1";
            this.Keywords1TabPage.UseVisualStyleBackColor = true;
            // 
            // Keywords1
            // 
            this.Keywords1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Keywords1.FormattingEnabled = true;
            this.Keywords1.ItemHeight = 12;
            this.Keywords1.Location = new System.Drawing.Point(3, 3);
            this.Keywords1.Name = "Keywords1";
            this.Keywords1.Size = new System.Drawing.Size(493, 64);
            this.Keywords1.TabIndex = 0;
            this.Keywords1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Keywords_MouseDoubleClick);
            // 
            // Keywords2TabPage
            // 
            this.Keywords2TabPage.Controls.Add(this.Keywords2);
            this.Keywords2TabPage.Location = new System.Drawing.Point(4, 22);
            this.Keywords2TabPage.Name = "Keywords2TabPage";
            this.Keywords2TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Keywords2TabPage.Size = new System.Drawing.Size(499, 74);
            this.Keywords2TabPage.TabIndex = 1;
            this.Keywords2TabPage.Text = "検索キーワード2";
            this.Keywords2TabPage.UseVisualStyleBackColor = true;
            // 
            // Keywords2
            // 
            this.Keywords2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Keywords2.FormattingEnabled = true;
            this.Keywords2.ItemHeight = 12;
            this.Keywords2.Location = new System.Drawing.Point(3, 3);
            this.Keywords2.Name = "Keywords2";
            this.Keywords2.Size = new System.Drawing.Size(493, 64);
            this.Keywords2.TabIndex = 0;
            this.Keywords2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Keywords_MouseDoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 366);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "アイコン";
            // 
            // UserAuthSource
            // 
            this.UserAuthSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.UserAuthSource.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.UserAuthSource.Location = new System.Drawing.Point(106, 542);
            this.UserAuthSource.MaxLength = 32;
            this.UserAuthSource.Name = "UserAuthSource";
            this.UserAuthSource.Size = new System.Drawing.Size(487, 19);
            this.UserAuthSource.TabIndex = 23;
            // 
            // UserCode
            // 
            this.UserCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.UserCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.UserCode.Location = new System.Drawing.Point(106, 517);
            this.UserCode.MaxLength = 32;
            this.UserCode.Name = "UserCode";
            this.UserCode.Size = new System.Drawing.Size(487, 19);
            this.UserCode.TabIndex = 21;
            // 
            // CompanyCode
            // 
            this.CompanyCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.CompanyCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.CompanyCode.Location = new System.Drawing.Point(106, 492);
            this.CompanyCode.MaxLength = 32;
            this.CompanyCode.Name = "CompanyCode";
            this.CompanyCode.Size = new System.Drawing.Size(487, 19);
            this.CompanyCode.TabIndex = 19;
            // 
            // CatalogManageInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.UserAuthSource);
            this.Controls.Add(this.Keywords);
            this.Controls.Add(this.Summaries);
            this.Controls.Add(this.Icons);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.UserCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.StatusInvalid);
            this.Controls.Add(this.CompanyCode);
            this.Controls.Add(this.StatusValid);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.ValidEndTime);
            this.Controls.Add(this.ValidStartTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.DesignName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DeleteKeywordButton);
            this.Controls.Add(this.EditKeywordButton);
            this.Controls.Add(this.AddKeywordButton);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "CatalogManageInfo";
            this.Size = new System.Drawing.Size(600, 571);
            this.Load += new System.EventHandler(this.CatalogManageInfo_Load);
            this.Icons.ResumeLayout(false);
            this.Icon1TabPage.ResumeLayout(false);
            this.Icon1TabPage.PerformLayout();
            this.Icon2TabPage.ResumeLayout(false);
            this.Icon2TabPage.PerformLayout();
            this.Icon3TabPage.ResumeLayout(false);
            this.Icon3TabPage.PerformLayout();
            this.Icon4TabPage.ResumeLayout(false);
            this.Icon4TabPage.PerformLayout();
            this.Summaries.ResumeLayout(false);
            this.Summary1TabPage.ResumeLayout(false);
            this.Summary1TabPage.PerformLayout();
            this.Summary2TabPage.ResumeLayout(false);
            this.Summary2TabPage.PerformLayout();
            this.Summary3TabPage.ResumeLayout(false);
            this.Summary3TabPage.PerformLayout();
            this.Summary4TabPage.ResumeLayout(false);
            this.Summary4TabPage.PerformLayout();
            this.Summary5TabPage.ResumeLayout(false);
            this.Summary5TabPage.PerformLayout();
            this.Keywords.ResumeLayout(false);
            this.Keywords1TabPage.ResumeLayout(false);
            this.Keywords2TabPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
