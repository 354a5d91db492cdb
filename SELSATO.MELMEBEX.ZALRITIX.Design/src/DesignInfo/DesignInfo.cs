/*
 * Builds a category, item and value browser from the assigned design data: the setter fills one
 * DataTable of classes and one DataTable of items per class ID from App.DesignInfo.Classes, then
 * binds them to the combo box and list box. Selection then cascades: a class choice swaps the item
 * list's source, and an item choice sends the class ID and item ID to the grid's CreateGridView.
 * The combo index, the class table's row index and the position in Classes are treated as the same
 * number throughout. Buttons and menu items forward to the grid's Executed methods, and their
 * Enabled states come from the grid's CanExecute checks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo {
    /// <summary>
    /// Category combo box, item list and value grid; all editing is delegated to the grid.
    /// </summary>
    public class DesignInfo : UserControl {
        /// <summary>
        /// Null until the setter runs. The paths that read App through it are reached only through
        /// bindings made after it is stored.
        /// </summary>
        private DesignFormData designFormData;
        public DesignFormData DesignFormData {
            get {
                return designFormData;
            }
            set {
                // Assigning the instance already held does nothing, so it causes no second build
                // and no duplicate handler.
                if (designFormData != value) {
                    // Stored before anything else in the setter, because CreateInfoClassList reads
                    // designFormData.App straight after.
                    designFormData = value;
                    // The grid gets the data before the lists are built, because binding the lists
                    // below raises selection events that end in InfoDataList.CreateGridView.
                    InfoDataList.DesignFormData = designFormData;
                    // This adds the columns and the dictionary entries, so it can run only once
                    // per control: a second assignment makes Columns.Add throw on the existing
                    // "Display" column. The value must also be non-null, since the class list
                    // reads designFormData.App.
                    CreateInfoClassList();
                    // The handler is added each time a different instance is assigned.
                    designFormData.UpdateDesignTemplate += new EventHandler(DesignFormData_UpdateDesignTemplate);
                }
            }
        }


        /// <summary>
        /// These column names are shared by both tables, the Display/ValueMember bindings and the
        /// row lookups, so they must change together.
        /// </summary>
        private const string DisplayMemberName = "Display";
        private const string ValueMemberName = "Value";

        /// <summary>
        /// Row N holds Caption and ID of Classes[N]. The combo box binds to this table, and
        /// SelectInfoList reads the selected class ID back from it by the combo index.
        /// </summary>
        private DataTable infoClassDataTable = new DataTable("INFO_CLASSS");
        /// <summary>
        /// Maps a class ID to that class's item table. InfoList is bound to one entry at a time,
        /// swapped by SelectInfoClassList.
        /// </summary>
        private Dictionary<string, DataTable> infoDataTableDic = new Dictionary<string, DataTable>();

        /// <summary>
        /// InitializeComponent must run first because it creates the controls that the handlers
        /// below attach to. Buttons and menu items are wired inside it.
        /// </summary>
        public DesignInfo() {
            InitializeComponent();

            // デザイン情報一覧エリアにイベントハンドラを設定
            this.InfoClassList.SelectedValueChanged += this.InfoClassList_SelectedValueChanged;
            // The combo box reports SelectedValueChanged and the list reports
            // SelectedIndexChanged. Both chains end in SelectInfoList.
            this.InfoList.SelectedIndexChanged += this.InfoList_SelectedIndexChanged;
            // A grid row change only refreshes the buttons. The grid is not rebuilt for it.
            this.InfoDataList.SelectionChanged += this.InfoDataList_SelectionChanged;
            // Handling DataError, even with an empty body, stops DataGridView from showing its
            // default error dialog for bad cell values.
            this.InfoDataList.DataError += this.InfoDataList_DataError;
        }

        /// <summary>
        /// デザイン情報の値一覧の選択
        /// </summary>
        private void InfoDataList_SelectionChanged(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, "デザイン情報の値一覧の選択 > {0}", this.InfoList.SelectedIndex);
            // The grid's checks depend on the selected row, so the button states are recomputed on
            // every row change.
            this.SetButtonEnabled();
        }

        /// <summary>
        /// デザイン情報一覧の選択
        /// </summary>
        private void InfoList_SelectedIndexChanged(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, "デザイン情報一覧の選択 > {0}", this.InfoList.SelectedIndex);
            this.SelectInfoListProc();
        }

        /// <summary>
        /// デザイン情報が選択された時の処理
        /// </summary>
        private void SelectInfoListProc() {
            this.SelectInfoList(this.InfoList.SelectedIndex);
            // Runs after the grid rebuild so the CanExecute checks see the rows of the newly
            // chosen item.
            this.SetButtonEnabled();
        }

        /// <summary>
        ///　デザイン情報リストボックスで項目選択
        /// </summary>
        /// <param name="index">選択インデックス</param>
        private void SelectInfoList(int index) {
            // -1 occurs when no class is selected, such as before binding or with an empty class
            // table.
            if (this.InfoClassList.SelectedIndex == -1) {
                return;
            }

            // The combo box index is also a row index here. Rows were added in Classes order, so
            // row N holds the ID of Classes[N].
            string infoClassID = this.infoClassDataTable.Rows[this.InfoClassList.SelectedIndex][ValueMemberName].ToString();

            // This lookup cannot miss for an ID taken from the class table, because
            // CreateInfoClassList adds a dictionary entry for each row it adds.
            DataTable dt = this.infoDataTableDic[infoClassID];
            // An empty class table leaves InfoList at -1. The grid is then not rebuilt and keeps
            // what it showed before.
            if (this.InfoList.SelectedIndex == -1) {
                return;
            }
            // The item index is used as a row index the same way: dt's rows were added in
            // cls.Infos order. Selecting the third item gives index 2, Rows[2], and the ID of
            // Infos[2].
            string infoID = dt.Rows[this.InfoList.SelectedIndex][ValueMemberName].ToString();

            // The grid already holds DesignFormData from the setter, so only the two IDs are
            // passed.
            this.InfoDataList.CreateGridView(infoClassID, infoID);
        }

        /// <summary>
        ///　情報区分リストボックス項目変更時処理
        /// </summary>
        private void InfoClassList_SelectedValueChanged(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, "情報区分一覧の選択 > {0}", this.InfoClassList.SelectedIndex);
            // The event's own selected index is used, so a cleared selection (-1) ends in the
            // early return below.
            this.SelectInfoClassList(this.InfoClassList.SelectedIndex);
        }

        /// <summary>
        /// 情報区分ごとのデザイン情報リストボックスを　デザイン情報リストボックスと切り替える
        /// </summary>
        private void SelectInfoClassList(int index) {
            // This uses the combo box index directly as a position in Classes. It relies on
            // infoClassDataTable rows being added in the same order as Classes.
            if (index == -1) {
                return;
            }
            // For example, combo index 1 gives Classes[1], whose ID picks the item table added for
            // it. Indexing throws if the combo held more rows than Classes has entries.
            SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp.InfoClass cls = this.designFormData.App.DesignInfo.Classes[index];

            // Assigning a new source raises InfoList.SelectedIndexChanged, which rebuilds the grid
            // for the newly selected item of this class.
            this.InfoList.DataSource = this.infoDataTableDic[cls.ID];
        }

        /// <summary>
        /// 情報区分一覧データテーブル作成
        /// </summary>
        private void CreateInfoClassList() {
            // データテーブルに、列名を作成
            this.infoClassDataTable.Columns.Add(DisplayMemberName, typeof(string));
            // Both columns are strings. Lookups read the IDs back with ToString and use them as
            // dictionary keys.
            this.infoClassDataTable.Columns.Add(ValueMemberName, typeof(string));

            // The tables are filled only here, so they reflect Classes as it was at the first
            // assignment.
            foreach(SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp.InfoClass cls in this.designFormData.App.DesignInfo.Classes) {
                // Row order follows Classes order, which the index-based lookups in SelectInfoList
                // and SelectInfoClassList depend on.
                this.infoClassDataTable.Rows.Add(cls.Caption, cls.ID);
                // The item table is built in the same pass, so each class row has a dictionary
                // entry by the time the combo is bound.
                this.CreateInfoTable(cls);
            }

            this.InfoList.DisplayMember = DisplayMemberName;
            this.InfoList.ValueMember = ValueMemberName;

            // Binding a non-empty table can select the first row and raise SelectedValueChanged.
            // That rebinds InfoList and builds the grid, so InfoList's members are set above,
            // before this line.
            this.InfoClassList.DataSource = this.infoClassDataTable;
            this.InfoClassList.DisplayMember = DisplayMemberName;
            this.InfoClassList.ValueMember = ValueMemberName;
        }


        /// <summary>
        /// 情報区分のデザイン情報一覧データテーブル作成
        /// </summary>
        private void CreateInfoTable(SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp.InfoClass cls) {
            // The table is also named by the class ID, but lookups go through the dictionary key.
            System.Data.DataTable dataTable = new System.Data.DataTable(cls.ID);
				
            // データテーブルに、列名を作成
            dataTable.Columns.Add(DisplayMemberName, typeof(string));
            dataTable.Columns.Add(ValueMemberName, typeof(string));

            // データテーブルに、データ行を作成
            foreach(SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp.DesignInfo item in cls.Infos) {
                // Caption is what InfoList shows. ID is what SelectInfoList reads back and passes
                // to the grid.
                dataTable.Rows.Add(item.Caption, item.ID);
            }

            // Keyed by class ID, so two classes with the same ID make Add throw an
            // ArgumentException.
            this.infoDataTableDic.Add(cls.ID, dataTable);
        }

        /// <summary>
        /// デザイン情報の値一覧で発生した DataError イベントは無視する
        /// </summary>
        private void InfoDataList_DataError(object sender, DataGridViewDataErrorEventArgs e) {
        }

        /// <summary>
        ///　グリッド内情報一覧の状態によって　ボタンの有効無効を切り替える
        /// </summary>
        private void SetButtonEnabled() {
            // Each operation's availability comes from the grid's own check. This runs after every
            // grid or item selection change.
            this.MoveUpOneOrderButton.Enabled = this.InfoDataList.CanExecuteMoveUpOneOrder();
            // Each button mirrors one grid check, and the context menu repeats the same five
            // checks.
            this.MoveDownOneOrderButton.Enabled = this.InfoDataList.CanExetucteMoveDownOneOrder();
            this.AddInfoDataButton.Enabled = this.InfoDataList.CanExecuteAdd();
            this.EditInfoDataButton.Enabled = this.InfoDataList.CanExecuteEdit();
            this.DeleteInfoDataButton.Enabled = this.InfoDataList.CanExecuteDelete();
        }

        /// <summary>
        /// データ値を１つ上に移動
        /// </summary>
        private void MoveUpOneOrderButton_Click(object sender, EventArgs e) {
            // sender.ToString() for a Button includes its Text, so the log shows which operation
            // was clicked.
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, sender.ToString());
            // Only the grid's method runs here. The button states are refreshed later by the
            // selection handlers, not by this click.
            this.InfoDataList.ExecutedMoveUpOneOrder();
        }

        /// <summary>
        /// データ値を１つ下に移動
        /// </summary>
        private void MoveDownOneOrderButton_Click(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, sender.ToString());
            this.InfoDataList.ExecutedMoveDownOneOrder();
        }

        /// <summary>
        /// データ値を編集
        /// </summary>
        private void EditInfoDataButton_Click(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, sender.ToString());
            this.InfoDataList.ExecutedEdit();
        }

        /// <summary>
        /// データ値を追加
        /// </summary>
        private void AddInfoDataButton_Click(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, sender.ToString());
            this.InfoDataList.ExecutedAdd();
        }

        /// <summary>
        /// データ値を削除
        /// </summary>
        private void DeleteInfoDataButton_Click(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, sender.ToString());
            this.InfoDataList.ExecutedDelete();
        }

        /// <summary>
        /// コンテキストメニュー表示時に　操作項目名と操作可否を変更
        /// </summary>
        private void InfoDataListContextMenuStrip_Opening(object sender, CancelEventArgs e) {
            // Here sender is the context menu strip itself, so the log records the menu and not a
            // chosen item.
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, sender.ToString());
            
            // The same checks are repeated when the menu opens, so the menu reflects the selection
            // at the moment of the right-click.
            this.MoveUpOneOrderMenu.Enabled = this.InfoDataList.CanExecuteMoveUpOneOrder();
            this.MoveDownOneOrderMenu.Enabled = this.InfoDataList.CanExetucteMoveDownOneOrder();
            this.AddInfoDataMenu.Enabled = this.InfoDataList.CanExecuteAdd();
            this.EditInfoDataMenu.Enabled = this.InfoDataList.CanExecuteEdit();
            this.DeleteInfoDataMenu.Enabled = this.InfoDataList.CanExecuteDelete();
        }

        /// <summary>
        /// データ値を１つ上に移動
        /// </summary>
        private void MoveUpOneOrderMenu_Click(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, sender.ToString());
            // The menu handlers call the same grid methods as the matching buttons, so both routes
            // act identically.
            this.InfoDataList.ExecutedMoveUpOneOrder();
        }

        /// <summary>
        /// データ値を１つ下に移動
        /// </summary>
        private void MoveDownOneOrderMenu_Click(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, sender.ToString());
            this.InfoDataList.ExecutedMoveDownOneOrder();
        }
        /// <summary>
        /// データ値を編集
        /// </summary>
        private void EditInfoDataMenu_Click(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, sender.ToString());
            this.InfoDataList.ExecutedEdit();
        }

        /// <summary>
        /// データ値を追加
        /// </summary>
        private void AddInfoDataMenu_Click(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, sender.ToString());
            this.InfoDataList.ExecutedAdd();
        }

        /// <summary>
        /// データ値を削除
        /// </summary>
        private void DeleteInfoDataMenu_Click(object sender, EventArgs e) {
            Log.JLogger.Logging(Log.JLogger.LogLevel.Info, sender.ToString());
            this.InfoDataList.ExecutedDelete();
        }

        #region デザインテンプレートが更新されたらデザイン情報一覧を更新
        /// <summary>
        /// Subscribed in the setter. With no item selected, SelectInfoList returns early and only
        /// the buttons are refreshed.
        /// </summary>
        private void DesignFormData_UpdateDesignTemplate(object sender, EventArgs e) {
            // A template change re-runs the item selection flow, which rebuilds the grid for the
            // current class and item.
            this.SelectInfoListProc();
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// Owns the context menu strip, which is created with this container, and Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox InfoClassList;
        private System.Windows.Forms.ListBox InfoList;
        private System.Windows.Forms.Button MoveUpOneOrderButton;
        private System.Windows.Forms.Button MoveDownOneOrderButton;
        private System.Windows.Forms.Button EditInfoDataButton;
        private System.Windows.Forms.Button AddInfoDataButton;
        private System.Windows.Forms.Button DeleteInfoDataButton;
        /// <summary>
        /// The grid holds the editing logic. This control only passes it IDs and forwards commands
        /// to it.
        /// </summary>
        private DesignInfoGridView InfoDataList;
        private System.Windows.Forms.ContextMenuStrip InfoDataListContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MoveUpOneOrderMenu;
        private System.Windows.Forms.ToolStripMenuItem MoveDownOneOrderMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem EditInfoDataMenu;
        private System.Windows.Forms.ToolStripMenuItem AddInfoDataMenu;
        private System.Windows.Forms.ToolStripMenuItem DeleteInfoDataMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only container-owned components are disposed here. Child controls in Controls are
            // disposed by the base Control.Dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InfoDataList.DesignFormData is set to null here and replaced later by this control's
        /// setter. Click and Opening handlers are wired here, and BeginInit and EndInit bracket the
        /// grid's setup so its properties are applied together.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.InfoClassList = new System.Windows.Forms.ComboBox();
            this.InfoList = new System.Windows.Forms.ListBox();
            this.MoveUpOneOrderButton = new System.Windows.Forms.Button();
            this.MoveDownOneOrderButton = new System.Windows.Forms.Button();
            this.EditInfoDataButton = new System.Windows.Forms.Button();
            this.AddInfoDataButton = new System.Windows.Forms.Button();
            this.DeleteInfoDataButton = new System.Windows.Forms.Button();
            this.InfoDataList = new DesignInfoGridView();
            this.InfoDataListContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MoveUpOneOrderMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveDownOneOrderMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EditInfoDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.AddInfoDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteInfoDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.InfoDataList)).BeginInit();
            this.InfoDataListContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "情報区分";
            // 
            // InfoClassList
            // 
            this.InfoClassList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InfoClassList.FormattingEnabled = true;
            this.InfoClassList.Location = new System.Drawing.Point(62, 3);
            this.InfoClassList.Name = "InfoClassList";
            this.InfoClassList.Size = new System.Drawing.Size(150, 20);
            this.InfoClassList.TabIndex = 1;
            // 
            // InfoList
            // 
            this.InfoList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.InfoList.FormattingEnabled = true;
            this.InfoList.ItemHeight = 12;
            this.InfoList.Location = new System.Drawing.Point(5, 29);
            this.InfoList.Name = "InfoList";
            this.InfoList.Size = new System.Drawing.Size(207, 460);
            this.InfoList.TabIndex = 2;
            // 
            // MoveUpOneOrderButton
            // 
            this.MoveUpOneOrderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveUpOneOrderButton.Location = new System.Drawing.Point(533, 29);
            this.MoveUpOneOrderButton.Name = "MoveUpOneOrderButton";
            this.MoveUpOneOrderButton.Size = new System.Drawing.Size(64, 23);
            this.MoveUpOneOrderButton.TabIndex = 4;
            this.MoveUpOneOrderButton.Text = "↑";
            this.MoveUpOneOrderButton.UseVisualStyleBackColor = true;
            this.MoveUpOneOrderButton.Click += new System.EventHandler(this.MoveUpOneOrderButton_Click);
            // 
            // MoveDownOneOrderButton
            // 
            this.MoveDownOneOrderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MoveDownOneOrderButton.Location = new System.Drawing.Point(533, 58);
            this.MoveDownOneOrderButton.Name = "MoveDownOneOrderButton";
            this.MoveDownOneOrderButton.Size = new System.Drawing.Size(64, 23);
            this.MoveDownOneOrderButton.TabIndex = 5;
            this.MoveDownOneOrderButton.Text = "↓";
            this.MoveDownOneOrderButton.UseVisualStyleBackColor = true;
            this.MoveDownOneOrderButton.Click += new System.EventHandler(this.MoveDownOneOrderButton_Click);
            // 
            // EditInfoDataButton
            // 
            this.EditInfoDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditInfoDataButton.Location = new System.Drawing.Point(533, 104);
            this.EditInfoDataButton.Name = "EditInfoDataButton";
            this.EditInfoDataButton.Size = new System.Drawing.Size(64, 23);
            this.EditInfoDataButton.TabIndex = 6;
            this.EditInfoDataButton.Text = "編集";
            this.EditInfoDataButton.UseVisualStyleBackColor = true;
            this.EditInfoDataButton.Click += new System.EventHandler(this.EditInfoDataButton_Click);
            // 
            // AddInfoDataButton
            // 
            this.AddInfoDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddInfoDataButton.Location = new System.Drawing.Point(533, 133);
            this.AddInfoDataButton.Name = "AddInfoDataButton";
            this.AddInfoDataButton.Size = new System.Drawing.Size(64, 23);
            this.AddInfoDataButton.TabIndex = 7;
            this.AddInfoDataButton.Text = "追加";
            this.AddInfoDataButton.UseVisualStyleBackColor = true;
            this.AddInfoDataButton.Click += new System.EventHandler(this.AddInfoDataButton_Click);
            // 
            // DeleteInfoDataButton
            // 
            this.DeleteInfoDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteInfoDataButton.Location = new System.Drawing.Point(533, 178);
            this.DeleteInfoDataButton.Name = "DeleteInfoDataButton";
            this.DeleteInfoDataButton.Size = new System.Drawing.Size(64, 23);
            this.DeleteInfoDataButton.TabIndex = 8;
            this.DeleteInfoDataButton.Text = "削除";
            this.DeleteInfoDataButton.UseVisualStyleBackColor = true;
            this.DeleteInfoDataButton.Click += new System.EventHandler(this.DeleteInfoDataButton_Click);
            // 
            // InfoDataList
            // 
            this.InfoDataList.AllowDrop = true;
            this.InfoDataList.AllowUserToAddRows = false;
            this.InfoDataList.AllowUserToDeleteRows = false;
            this.InfoDataList.AllowUserToResizeColumns = false;
            this.InfoDataList.AllowUserToResizeRows = false;
            this.InfoDataList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InfoDataList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.InfoDataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InfoDataList.ColumnHeadersVisible = false;
            this.InfoDataList.ContextMenuStrip = this.InfoDataListContextMenuStrip;
            this.InfoDataList.DesignFormData = null;
            this.InfoDataList.Location = new System.Drawing.Point(218, 29);
            this.InfoDataList.MultiSelect = false;
            this.InfoDataList.Name = "InfoDataList";
            this.InfoDataList.RowHeadersVisible = false;
            this.InfoDataList.RowTemplate.Height = 21;
            this.InfoDataList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.InfoDataList.Size = new System.Drawing.Size(309, 460);
            this.InfoDataList.TabIndex = 3;
            // 
            // InfoDataListContextMenuStrip
            // 
            this.InfoDataListContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MoveUpOneOrderMenu,
            this.MoveDownOneOrderMenu,
            this.toolStripSeparator1,
            this.EditInfoDataMenu,
            this.toolStripSeparator2,
            this.AddInfoDataMenu,
            this.DeleteInfoDataMenu});
            this.InfoDataListContextMenuStrip.Name = "InfoDataListContextMenuStrip";
            this.InfoDataListContextMenuStrip.ShowImageMargin = false;
            this.InfoDataListContextMenuStrip.Size = new System.Drawing.Size(100, 126);
            this.InfoDataListContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.InfoDataListContextMenuStrip_Opening);
            // 
            // MoveUpOneOrderMenu
            // 
            this.MoveUpOneOrderMenu.Name = "MoveUpOneOrderMenu";
            this.MoveUpOneOrderMenu.Size = new System.Drawing.Size(99, 22);
            this.MoveUpOneOrderMenu.Text = "上に移動";
            this.MoveUpOneOrderMenu.Click += new System.EventHandler(this.MoveUpOneOrderMenu_Click);
            // 
            // MoveDownOneOrderMenu
            // 
            this.MoveDownOneOrderMenu.Name = "MoveDownOneOrderMenu";
            this.MoveDownOneOrderMenu.Size = new System.Drawing.Size(99, 22);
            this.MoveDownOneOrderMenu.Text = "下に移動";
            this.MoveDownOneOrderMenu.Click += new System.EventHandler(this.MoveDownOneOrderMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(96, 6);
            // 
            // EditInfoDataMenu
            // 
            this.EditInfoDataMenu.Name = "EditInfoDataMenu";
            this.EditInfoDataMenu.Size = new System.Drawing.Size(99, 22);
            this.EditInfoDataMenu.Text = "編集";
            this.EditInfoDataMenu.Click += new System.EventHandler(this.EditInfoDataMenu_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(96, 6);
            // 
            // AddInfoDataMenu
            // 
            this.AddInfoDataMenu.Name = "AddInfoDataMenu";
            this.AddInfoDataMenu.Size = new System.Drawing.Size(99, 22);
            this.AddInfoDataMenu.Text = "追加";
            this.AddInfoDataMenu.Click += new System.EventHandler(this.AddInfoDataMenu_Click);
            // 
            // DeleteInfoDataMenu
            // 
            this.DeleteInfoDataMenu.Name = "DeleteInfoDataMenu";
            this.DeleteInfoDataMenu.Size = new System.Drawing.Size(99, 22);
            this.DeleteInfoDataMenu.Text = "削除";
            this.DeleteInfoDataMenu.Click += new System.EventHandler(this.DeleteInfoDataMenu_Click);
            // 
            // DesignInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.InfoDataList);
            this.Controls.Add(this.DeleteInfoDataButton);
            this.Controls.Add(this.AddInfoDataButton);
            this.Controls.Add(this.EditInfoDataButton);
            this.Controls.Add(this.MoveDownOneOrderButton);
            this.Controls.Add(this.MoveUpOneOrderButton);
            this.Controls.Add(this.InfoList);
            this.Controls.Add(this.InfoClassList);
            this.Controls.Add(this.label1);
            this.Name = "DesignInfo";
            this.Size = new System.Drawing.Size(600, 500);
            ((System.ComponentModel.ISupportInitialize)(this.InfoDataList)).EndInit();
            this.InfoDataListContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
