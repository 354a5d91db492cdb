/*
 * Shows one design-info setting of a profile as a single-column grid and edits it as a list of
 * strings. CreateGridView picks the column kind from the profile's input type or from the app's
 * control type. It then splits profiledesigninfo.Value at ';' into the values list and adds one
 * row per entry. Each move, add, delete, drop or cell edit changes values first, rebuilds the rows
 * from it with RefleshRows, then joins the list back into profiledesigninfo.Value through
 * UpdateTargetVariable. The CanExecute methods check selection, row position and whether more than
 * one value is allowed before the matching Executed command runs.
 */
using SELSATO.MELMEBEX.ZALRITIX;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.IO.ThumbText;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace DesignProfileEditor {
    /// <summary>
    /// The values list drives the rows. After each rebuild, row i shows values[i], so the
    /// index-based edits below depend on the two staying aligned.
    /// </summary>
    public class DesignInfoGridView : DataGridView {
        #region 対応可能画像ファイル
        /// <summary>
        /// 対応可能画像ファイルの拡張子
        /// </summary>
        private readonly string[] SupportedImgExt = new string[] {
            ".png",
            ".jpg",
            ".jpeg",
            ".jpe",
            ".jfif",
            ".svg",
        };
        #endregion

        /// <summary>
        /// 対応可能フィルタ情報
        /// </summary>
        const string ImageColumnFilter = "すべてのイメージファイル|*.png;*.jpg;*.jpeg;*.jpe;*.jfif;*.svg";

        /// <summary>
        /// 親画面の参照
        /// </summary>
        internal EditProfileForm ownerForm;

        /// <summary>
        /// 設計情報ファイルの情報
        /// </summary>
        SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp.DesignInfo appDesignInfo;

        /// <summary>
        /// JIGMYプロファイルの情報
        /// </summary>
        internal SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.DesignInfo profiledesigninfo;

        /// <summary>
        /// データグリッドビューに表示する値リスト
        /// </summary>
        List<string> values;

        /// <summary>
        /// サムネイル文字出力管理データ
        /// </summary>
        ThumbTextData thumbText;

        /// <summary>
        /// ドラッグ中の行情報
        /// </summary>
        private DataGridViewRow dragRow;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components;

        /// <summary>
        /// ドラッグ中のマウス開始位置
        /// </summary>
        private Point downPoint = Point.Empty;

        /// <summary>
        /// ドラッグ中の現在行
        /// </summary>
        private int draggingRow = -1;

        /// <summary>
        /// 上に移動が可能か
        /// </summary>
        /// <returns></returns>
        public bool CanExecuteMoveUpOneOrder() {
            if (SelectedRows.Count == 0) {
                return false;
            }

            // Only the first selected row is checked. The first row cannot move up.
            if (SelectedRows[0].Index == 0) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 上に移動
        /// </summary>
        public void ExecutedMoveUpOneOrder() {
            // Reads CurrentRow, not SelectedRows, so the current row is expected to be the
            // selected one. For example, values [a,b,c] at index 2 becomes [a,c,b].
            int index = CurrentRow.Index;

            // 上のデータを削除して下に挿入する
            string value = values[index];
            values.RemoveAt(index);
            values.Insert(index - 1, value);

            // 再描画
            RefleshRows();

            // ターゲット値を更新
            UpdateTargetVariable();

            // 一度カレントセルをクリア
            CurrentCell = null;

            // 上にひとつ移動した箇所を選択
            CurrentCell = this[0, index - 1];
        }

        /// <summary>
        /// 下に移動が可能か
        /// </summary>
        /// <returns></returns>
        public bool CanExetucteMoveDownOneOrder() {
            if (SelectedRows.Count == 0) {
                return false;
            }

            // Rows.Count - 1 is the index of the last row, which cannot move down.
            if (SelectedRows[0].Index == Rows.Count - 1) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 下に移動
        /// </summary>
        public void ExecutedMoveDownOneOrder() {
            // For example, values [a,b,c] at index 0 becomes [b,a,c], and row 1 is then selected.
            int index = CurrentRow.Index;

            // 下のデータを削除して上に挿入する
            string value = values[index];
            values.RemoveAt(index);
            values.Insert(index + 1, value);

            // 再描画
            RefleshRows();

            // ターゲット値を更新
            UpdateTargetVariable();

            // 一度カレントセルをクリア
            CurrentCell = null;

            // 下にひとつ移動した箇所を選択
            CurrentCell = this[0, index + 1];
        }

        /// <summary>
        /// 編集が可能か
        /// </summary>
        /// <returns></returns>
        public bool CanExecuteEdit() {
            if (SelectedRows.Count == 0) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 編集
        /// </summary>
        public void ExecutedEdit() {
            // カレントセルを編集モードで開始
            BeginEdit(true);
        }

        /// <summary>
        /// 追加が可能か
        /// </summary>
        /// <returns></returns>
        public bool CanExecuteAdd() {
            // A setting with IsMultiple false takes only one entry, so adding is refused once
            // values holds any. Adding is also refused until CreateGridView has set appDesignInfo.
            if (appDesignInfo != null && !appDesignInfo.IsMultiple && values.Count > 0) {
                return false;
            }

            if (appDesignInfo == null) { return false; }

            return true;
        }

        /// <summary>
        /// 追加
        /// </summary>
        public void ExecutedAdd() {
            // コントロールタイプによって新しい値のコード
            string newValue = string.Empty;

            // カラムタイプによって新しい値のコードを作成する
            // データグリッドビューのカラムの最初の１つの情報で判定している……
            DataGridViewColumn column = Columns[0];
            // Only the first column decides what kind of new value is made. CreateColumn adds
            // exactly one column after clearing.
            Type columnType = column.GetType();
            if (columnType == typeof(DataGridViewImageDataColumn)) {
                // A cancelled file dialog returns null, and the null check below then adds
                // nothing.
                newValue = DataGridViewImageDataColumn.CreateNewValue(ImageColumnFilter, string.Empty, string.Empty);
            }
            else if (columnType == typeof(DataGridViewColorDataColumn)) {
                // Cancelling the color dialog also returns null and adds nothing.
                newValue = DataGridViewColorDataColumn.CreateNewValue();
            }
            else if (columnType == typeof(DataGridViewComboBoxColumn)) {
                // The table comes from GetSuitabilityColumn or CreateVarlistColumn. Its Value
                // column holds the code that is stored.
                DataTable ComoboValuesTable = ((DataGridViewComboBoxColumn)column).DataSource as DataTable;
                // Uses the first choice as default, or an empty string when the list has no rows.
                newValue = (ComoboValuesTable != null && ComoboValuesTable.Rows.Count > 0) ? ComoboValuesTable.Rows[0]["Value"].ToString() : string.Empty;
            }
            else {
                // Plain text columns start with an empty entry. It still gets a row, because only
                // null skips the add.
                newValue = string.Empty;
            }

            // 行を追加して、表示用の値を更新する
            if (newValue != null) {
                // 値を追加する
                values.Add(newValue);

                // 再描画
                RefleshRows();

                // ターゲット値を更新
                UpdateTargetVariable();

                // カレントセルを最下行に移動
                CurrentCell = this[0, Rows.Count - 1];
            }
        }

        /// <summary>
        /// 削除が可能か
        /// </summary>
        /// <returns></returns>
        public bool CanExecuteDelete() {
            // Deleting only needs a selection. ExecutedDelete removes the current row's entry.
            if (SelectedRows.Count == 0) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 削除
        /// </summary>
        public void ExecutedDelete() {
            // 行を削除して、表示用の値を更新する
            values.RemoveAt(CurrentRow.Index);

            // 再描画
            RefleshRows();

            // ターゲット値を更新
            UpdateTargetVariable();

            // 一度カレントセルをクリア
            CurrentCell = null;
        }

        /// <summary>
        /// Attaches the mouse, drag and data-error handlers. Drag reordering needs MouseDown,
        /// MouseMove, DragOver and DragDrop to be attached together.
        /// </summary>
        public DesignInfoGridView() {
            InitializeComponent();
            this.DragDrop += DesignInfoGridView_DragDrop;
            this.DragEnter += DesignInfoGridView_DragEnter;
            this.DragOver += DesignInfoGridView_DragOver;
            this.MouseMove += DesignInfoGridView_MouseMove;
            this.MouseDown += DesignInfoGridView_MouseDown;
            this.MouseUp += DesignInfoGridView_MouseUp;
            this.DataError += DesignInfoGridView_DataError;
        }

        /// <summary>
        /// The empty handler stops the grid's default error dialog. For example, a stored code that
        /// has no entry in a combo list shows no error dialog.
        /// </summary>
        public void DesignInfoGridView_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            //制約に当てはまらないデータが存在した場合は表示しない
        }

        /// <summary>
        /// データグリッドビューを描画
        /// </summary>
        /// <param name="classID">クラスID</param>
        /// <param name="designInfoID">設計情報ID</param>
        public void CreateGridView(string classID, string designInfoID) {
            // グリッドビューをクリア
            ClearGridView();

            // JIGMYアプリファイルの設計情報セクションから、指定項目の情報を抽出する
            SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp.InfoClass infoClass = ownerForm.SelectedApp.DesignInfo.GetClass(classID);
            // ownerForm and profiledesigninfo must be set before this call.
            appDesignInfo = infoClass.GetDesignInfo(designInfoID);

            // サムネイル出力文字コードの場合
            if (string.Compare(designInfoID, DesignInfoID.SetsumeisyoPattern.GetName()) == 0) {
                // Loads the patterns before CreateColumn so the combo list can be filled from
                // thumbText. If loading fails, thumbText keeps its earlier value and the list may
                // be empty.
                LoadThumbTextFile();

                // JIGMYプロファイルのIDが未指定ならリストの1つ目を初期値に
                if (profiledesigninfo.Value == null) {
                    // CreateThumbPatternData returns null when there are no patterns, and
                    // CreateRows then turns that null into an empty string.
                    profiledesigninfo.Value = CreateThumbPatternData();
                }
            }

            // カラムを作成
            CreateColumn();

            // 行を作成
            CreateRows();

            // カレントセルをいったんクリア
            CurrentCell = null;
        }

        /// <summary>
        /// グリッドビューをクリア
        /// </summary>
        private void ClearGridView() {
            // 行をクリア
            Rows.Clear();

            // カラムをクリア
            Columns.Clear();
        }

        /// <summary>
        /// カラムを作成
        /// </summary>
        private void CreateColumn() {
            // GetSuitabilityColumn returns null for control types it does not map, and those get a
            // read-only text column.
            DataGridViewColumn column = GetSuitabilityColumn();
            if (column == null) {
                //対応する列データがないときはデフォルトを
                column = GetDefaultColumn();
            }

            // グリッドにカラムを追加
            Columns.Add(column);
        }

        /// <summary>
        /// デフォルトの列データを取得
        /// </summary>
        /// <returns></returns>
        private DataGridViewColumn GetDefaultColumn() {
            var column = new DataGridViewTextBoxColumn() {
                ReadOnly = true
            };

            return column;
        }

        /// <summary>
        /// 変数情報にある列データを作成
        /// </summary>
        /// <returns></returns>
        private DataGridViewColumn CreateVarlistColumn() {
            // コンボボックス用の列データ
            DataTable dataTable = new DataTable("COMBO_COLUMN");
            // Display is the text the combo shows. Value is what goes into values and into the
            // profile string.
            dataTable.Columns.Add("Display", typeof(string));
            dataTable.Columns.Add("Value", typeof(string));

            //ここに、用意してある変数を入れてく
            foreach (AppVariable var in ownerForm.SelectedApp.DesignInfo.Variables) {
                // Each app variable becomes one choice: its Caption is shown and its Value is
                // stored.
                dataTable.Rows.Add(new[] { var.Caption, var.Value });
            }

            var column = new DataGridViewComboBoxColumn() {
                DataSource = dataTable,
                DisplayMember = "Display",
                ValueMember = "Value"
            };

            return column;
        }

        /// <summary>
        /// コントロールタイプから適した列データを取得する
        /// </summary>
        /// <returns>適した列データ</returns>
        private DataGridViewColumn GetSuitabilityColumn() {
            // appDesignInfo is used here before the input type is checked, so CreateGridView must
            // have set it first.
            JLogger.Logging(JLogger.LogLevel.WARNING, "コントロールタイプ > {0}", appDesignInfo.ControlType);

            //入力方法は、推奨変数による入力？
            if (profiledesigninfo != null && profiledesigninfo.InputType == InputTypes.VARIABLE) {
                // A profile set to variable input gets the variable list, whatever the control
                // type is.
                return CreateVarlistColumn();
            }

            // コントロールタイプによって列データを決める
            switch (appDesignInfo.ControlType) {
                // Numeric up-down and text box settings are both edited as free text.
                case ControlTypes.NUMERIC_UD:   // 複数テキストボックス    →   単一列（テキストボックス）
                case ControlTypes.TEXTBOX:      // 単一テキストボックス    →   単一列（テキストボックス）
                    return new DataGridViewTextBoxColumn();

                case ControlTypes.PREVIEW:       // イメージプレビュー     →   単一列（画像列）
                    // Image settings use the file-picker column, limited to the supported image
                    // extensions.
                    return new DataGridViewImageDataColumn() {
                        Filter = ImageColumnFilter,
                    };

                case ControlTypes.COLOR:        // 単一色パレット          →   単一列（色列）
                    return new DataGridViewColorDataColumn();

                case ControlTypes.COMBOX:       // 単一コンボボックス      →   単一列（コンボボックス）
                case ControlTypes.FONT_COMBOX:  // フォントコンボボックス  →   単一列（コンボボックス）
                    // コンボボックス用の列データ
                    DataTable dataTable = new DataTable("COMBO_COLUMN");
                    dataTable.Columns.Add("Display", typeof(string));
                    dataTable.Columns.Add("Value", typeof(string));

                    // The thumbnail-pattern setting shows each pattern's Caption and stores its
                    // ID. With no loaded patterns the table stays empty, but a combo column is
                    // still returned.
                    if (string.Compare(appDesignInfo.ID, DesignInfoID.SetsumeisyoPattern.GetName()) == 0) {
                        if (thumbText != null && thumbText.Patterns != null) {
                            foreach (var pattern in thumbText.Patterns) {
                                dataTable.Rows.Add(new[] { pattern.Caption, pattern.ID });
                            }
                        }
                    }
                    else if (appDesignInfo.ControlType == ControlTypes.FONT_COMBOX && ownerForm.SelectedApp.DesignInfo.Fonts != null) {
                        // Font combos show each font's Value and store its ID.
                        foreach (var font in ownerForm.SelectedApp.DesignInfo.Fonts) {
                            dataTable.Rows.Add(new[] { font.Value, font.ID });
                        }
                    }
                    else {
                        // コンボボックスが持つアイテムを取得し、列データを作る
                        foreach (Choice item in appDesignInfo.Choices) {
                            dataTable.Rows.Add(new[] { item.DisplayMember, item.ValueMember });
                        }

                        // 1つも選択肢を持たない場合は、ただのテキストボックスに変更する
                        if (appDesignInfo.Choices.Count == 0) {
                            // Checked after the loop, so an empty choice list falls back to free
                            // text instead of an empty combo.
                            return new DataGridViewTextBoxColumn();
                        }
                    }

                    var column = new DataGridViewComboBoxColumn() {
                        DataSource = dataTable,
                        DisplayMember = "Display",
                        ValueMember = "Value"
                    };

                    return column;
            }

            // Control types not listed above get null.
            return null;
        }

        /// <summary>
        /// 行を作成
        /// </summary>
        private void CreateRows() {
            // データグリッドビューにカラムがない場合は描画しない
            if (Columns.Count == 0) {
                return;
            }
            // データグリッドビューのカラムと紐づく設計情報プロファイルがない場合は描画しない
            if (profiledesigninfo == null) {
                return;
            }

            // JIGMYプロファイルの値が未指定なら空白値を初期値に
            if (profiledesigninfo.Value == null) {
                // A null profile value becomes an empty string here, so later joins and splits
                // work on text.
                profiledesigninfo.Value = string.Empty;
            }

            // JIGMYプロファイルの値をセミコロン区切りで処理
            if (string.IsNullOrEmpty(profiledesigninfo.Value)) {
                // An empty value gives zero rows, not one blank row. Splitting "" at ';' would
                // give one empty element.
                values = new List<string>();
            }
            else {
                // For example, "a;b;;c" gives four entries, and the third one is empty.
                values = profiledesigninfo.Value.Split(';').ToList();
            }

            // 行を再描画
            RefleshRows();
        }

        /// <summary>
        /// 行を再描画
        /// </summary>
        private void RefleshRows() {
            // 行をクリア
            Rows.Clear();

            // 値リストを追加してビューを更新、ビューが列データにむけて
            // 適した表示になるので、あえて値の変換が必要ない
            // A copy is enumerated: Mono's Rows.Add raises CellValueChanged, which writes the same
            // value back into values.
            foreach (string value in values.ToList()) {
                // Rows.Clear just above keeps the row count equal to values.Count.
                Rows.Add(new[] { value });
            }
        }

        /// <summary>
        /// セル編集が開始されたときの処理
        /// </summary>
        /// <param name="e">編集が開始されたときのセルに関する情報</param>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e) {
            // カレントセルの列が色列だったら
            if (CurrentCell.OwningColumn.GetType() == typeof(DataGridViewColorDataColumn)) {
                // セルの値を表示する
                ((DataGridViewColorDataColumn)CurrentCell.OwningColumn).EditCellValue(this, e.Control.Text);
            }
            // カレントセルの列が画像カレームだったら
            else if (CurrentCell.OwningColumn.GetType() == typeof(DataGridViewImageDataColumn)) {
                // セルの値を表示する
                ((DataGridViewImageDataColumn)CurrentCell.OwningColumn).EditCellValue(this, e.Control.Text);

                // 対応しているファイルか確認する
                if (!IsSupportedImage(CurrentCell.Value.ToString())) {
                    // After the dialog, the cell holds the chosen path. An extension outside
                    // SupportedImgExt is logged and reported to the user.
                    JLogger.Logging(JLogger.LogLevel.WARNING, "未サポートファイル > {0}", CurrentCell.Value);
                    MessageBox.Show(
                        string.Format("選択されたファイルはサポートされていません。\r\n\"{0}\"", CurrentCell.Value),
                        "画像ファイルの設定",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                    // Puts back the text the editing control held before the dialog, which is the
                    // previous path. That change passes through OnCellValueChanged again.
                    CurrentCell.Value = e.Control.Text;
                    // Returns without the base setup, as the color branch also does, because both
                    // edit through dialogs.
                    return;
                }
            }
            else {
                // Only columns that are neither color nor image get the normal editing-control
                // setup.
                base.OnEditingControlShowing(e);
            }
        }

        /// <summary>
        /// 選択したセルの値を更新した
        /// </summary>
        /// <param name="e">セルの座標</param>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e) {
            // Calls the base handler first, then copies the cell into values at the same row index
            // and rewrites the profile string.
            base.OnCellValueChanged(e);
            var cellValue = this[e.ColumnIndex, e.RowIndex].Value;

            JLogger.Logging(JLogger.LogLevel.INFORMATION, "値変更 > {0}→{1}", values[e.RowIndex], cellValue);
            // A cleared cell is stored as an empty string, which keeps null out of values and out
            // of the joined text.
            if (cellValue == null) {
                values[e.RowIndex] = string.Empty;
            }
            else {
                values[e.RowIndex] = this[e.ColumnIndex, e.RowIndex].Value.ToString();
                // Mono's combo cell holds the shown text after a pick, so it is turned back into
                // the choice's value.
                if (Columns[e.ColumnIndex] is DataGridViewComboBoxColumn comboColumn) {
                    // For example, if the cell holds "Large" and a choice shows "Large" but stores
                    // "L", the entry becomes "L". Text that matches no shown choice is kept as it
                    // is.
                    DataRow choice = ((DataTable)comboColumn.DataSource).Rows.Cast<DataRow>().FirstOrDefault(r => r[comboColumn.DisplayMember].ToString() == values[e.RowIndex]);
                    if (choice != null) {
                        values[e.RowIndex] = choice[comboColumn.ValueMember].ToString();
                    }
                }
            }

            // 関連付けられている変数を更新する
            UpdateTargetVariable();

        }

        /// <summary>
        /// 関連付けられている変数を更新する
        /// </summary>
        private void UpdateTargetVariable() {
            // Joins values with ';' and no trailing separator. For example, [a,b] gives "a;b", and
            // an empty list gives an empty string.
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < values.Count; i++) {
                if (i > 0) {
                    builder.Append(';');
                }
                builder.Append(values[i]);
            }

            // Edit commands reach the profile object through this assignment.
            profiledesigninfo.Value = builder.ToString();
        }

        /// <summary>
        /// サムネイルの出力文字列パターン定義のjsonファイルを読み込む
        /// </summary>
        private void LoadThumbTextFile() {
            try {
                // A failed load is logged and swallowed, so the view still opens with no pattern
                // choices.
                thumbText = ThumbTextFile.Load();
            }
            catch (Exception ex) {
                JLogger.Logging(JLogger.LogLevel.WARNING, "サムネイル出力文字列管理ファイルの読み込み失敗");
                JLogger.Logging(JLogger.LogLevel.WARNING, ex.Message);
                JLogger.Logging(JLogger.LogLevel.WARNING, "{0}", ex.InnerException);
            }

        }

        /// <summary>
        /// サムネイルの出力文字列パターンのデフォルトデータを作成する
        /// </summary>
        /// <returns></returns>
        private string CreateThumbPatternData() {
            // Returns null when there is no pattern data, no pattern list, or an empty list.
            // Otherwise the first pattern's ID becomes the default.
            if (thumbText == null || (thumbText != null && thumbText.Patterns == null) || (thumbText != null && thumbText.Patterns != null && thumbText.Patterns.Count == 0)) {
                JLogger.Logging(JLogger.LogLevel.WARNING, "サムネイル出力文字列パターンなし");
                return null;
            }

            return thumbText.Patterns[0].ID;
        }

        /// <summary>
        /// 指定された画像ファイルが対応しているか
        /// </summary>
        /// <param name="imageFilePath"></param>
        /// <returns></returns>
        public bool IsSupportedImage(string imageFilePath) {
            // Path.GetExtension keeps the dot. For example, "a/b.JPG" gives ".JPG", which becomes
            // ".jpg". A path with no extension gives an empty string and is not supported.
            List<string> supported = new List<string>(SupportedImgExt);

            // Matching ignores case, so ".PNG" counts as supported.
            return supported.Contains(Path.GetExtension(imageFilePath).ToLowerInvariant());
        }

        #region イベント処理

        /// <summary>
        /// ドラッグ中の情報を解除する
        /// </summary>
        private void ClearDragging() {
            // A draggingRow of -1 means no drop target has been tracked.
            dragRow = null;
            downPoint = Point.Empty;
            draggingRow = -1;
        }
        #region ドラッグ・アンド・ドロップ操作
        /// <summary>
        /// ドロップした
        /// </summary>
        private void DesignInfoGridView_DragDrop(object sender, DragEventArgs e) {
            // A drop only moves an entry when a press picked a source row, DragOver tracked a
            // target, and the target differs from the source. For example, dragging row 0 of
            // [a,b,c] onto row 2 gives [b,c,a].
            if (dragRow != null && draggingRow != dragRow.Index && draggingRow != -1) {
                JLogger.Logging(JLogger.LogLevel.INFORMATION, "ドロップ > To:{0}", draggingRow);
                string value = values[dragRow.Index];
                values.RemoveAt(dragRow.Index);
                values.Insert(draggingRow, value);

                // 再描画
                RefleshRows();

                // 更新
                UpdateTargetVariable();

                // カレントセルをクリア
                CurrentCell = null;
            }

            // Drag state is cleared whether or not anything moved.
            ClearDragging();
        }

        /// <summary>
        /// ドラッグを開始した
        /// </summary>
        private void DesignInfoGridView_DragEnter(object sender, DragEventArgs e) {
            // Every drag entering the grid is offered as a move.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// ドラッグした
        /// </summary>
        private void DesignInfoGridView_DragOver(object sender, DragEventArgs e) {
            // Drag coordinates are in screen space, so they are converted to client space before
            // hit testing.
            Point clientPoint = PointToClient(new Point(e.X, e.Y));

            HitTestInfo hitTest = HitTest(clientPoint.X, clientPoint.Y);
            if (hitTest.Type == DataGridViewHitTestType.Cell) {
                if (draggingRow != hitTest.RowIndex) {
                    // Repaints when the hovered row changes, which removes the dashed outline
                    // drawn on the previous row.
                    Refresh();
                }

                // Nothing is drawn over the source row, or when no press picked a row. The hovered
                // row is still recorded, and hovering the source row makes the drop do nothing.
                if (dragRow == null || dragRow.Index == hitTest.RowIndex) {
                    draggingRow = hitTest.RowIndex;
                    return;
                }

                draggingRow = hitTest.RowIndex;
                // Draws a dashed black outline straight onto the control around the hovered cell.
                // It stays until the next Refresh.
                Rectangle rect = GetCellDisplayRectangle(0, hitTest.RowIndex, true);
                Graphics g = CreateGraphics();
                Pen p = new Pen(Brushes.Black, 1);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawRectangle(p, rect);
            }
        }

        private void DesignInfoGridView_MouseMove(object sender, MouseEventArgs e) {
            // A drag can start only on a left-button move after a press on a cell, with a row
            // selected.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left) {
                return;
            }

            if (dragRow == null) {
                return;
            }

            if (!CanExecuteEdit()) {
                return;
            }

            // A drag starts once the pointer has moved more than 2 pixels on either axis from the
            // press point. DoDragDrop returns only after the drop or a cancel, and downPoint is
            // cleared after it.
            if (Math.Abs(downPoint.X - e.Location.X) > 2 || Math.Abs(downPoint.Y - e.Location.Y) > 2) {
                JLogger.Logging(JLogger.LogLevel.INFORMATION, "ドラッグ > From:{0}", dragRow.Index);
                ((DataGridView)sender).DoDragDrop(dragRow, DragDropEffects.Move);
                downPoint = Point.Empty;
            }
        }

        private void DesignInfoGridView_MouseDown(object sender, MouseEventArgs e) {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left) {
                return;
            }

            // Records the pressed row and point. A press outside a cell leaves dragRow as it was.
            HitTestInfo hitTest = HitTest(e.X, e.Y);
            if (hitTest.Type == DataGridViewHitTestType.Cell && hitTest.RowIndex >= 0) {
                dragRow = Rows[hitTest.RowIndex];
                downPoint = new Point(e.X, e.Y);
            }
        }

        private void DesignInfoGridView_MouseUp(object sender, MouseEventArgs e) {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left) {
                return;
            }

            // Releasing the left button clears any pending drag state.
            ClearDragging();

        }
        #endregion
        #endregion




        #region 実装されているメソッド
        /// <summary>
        /// リソースのクリーンアップに使用されているマネージド リソースとアンマネージド リソースを共に解放します。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // The components container is disposed only when disposing is true, not when called
            // with disposing false.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。 
        /// コード エディターで変更しないでください。
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
