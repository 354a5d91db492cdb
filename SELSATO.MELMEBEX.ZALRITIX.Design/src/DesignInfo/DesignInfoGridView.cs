/*
 * Hosts a one-column grid for editing a single design info variable whose value is a
 * semicolon-separated list. CreateGridView, called after DesignFormData is set, looks up the
 * design info and its template variable (creating a default when absent), picks a column type from
 * the control type, and splits the variable's value into the values list that every row rebuild
 * reads from. Cell edits, the command buttons and drag-and-drop reordering all change values and
 * then call UpdateTargetVariable. That call joins the list back into the variable, marks the
 * design edited and, for the printable and prohibited areas, pushes the new value to the form
 * data.
 */
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.IO.ThumbText;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo
{
    /// <summary>
    /// デザイン編集画面：デザイン情報グリッドビュー
    /// </summary>
    public partial class DesignInfoGridView : DataGridView
    {
        /// <summary>
        /// 対応できる画像ファイルのフィルタ
        /// </summary>
        private const string ImageColumnFilter =
            "すべてのイメージファイル|*.png;*.jpg;*.jpeg;*.jpe;*.jfif;*.svg";

        #region "フィールド"

        /// <summary>
        /// デザイン情報
        /// </summary>
        private DesignFormData designFormData = null;

        /// <summary>
        /// テキスト情報
        /// </summary>
        private List<ExtendedData> extendedData = null;

        /// <summary>画面情報</summary>
        private SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp.DesignInfo appDesignInfo = null;

        /// <summary>編集対象値変数</summary>
        private ExtendedDataVariable targetVariable = null;

        /// <summary>値のリスト</summary>
        private List<string> values = null;

        /// <summary>
        /// Thumbnail text patterns read by LoadThumbTextFile; it stays null until a load succeeds,
        /// and then the pattern combo has no choices.
        /// </summary>
        private ThumbTextData thumbText = null;

        #endregion

        #region "プロパティ"
        /// <summary>
        /// デザインフォームデータ
        /// </summary>
        public DesignFormData DesignFormData
        {
            get
            {
                return designFormData;
            }
            set
            {
                // Only a different instance replaces the cached extended data list; the new value
                // must not be null, since its DesignTemplate is read at once.
                if (designFormData != value)
                {
                    designFormData = value;
                    extendedData = designFormData.DesignTemplate.ExtendedDatas;
                }
            }
        }
        #endregion

        #region "コンストラクタ"

        #region "フィールド"

        /// <summary>
        /// Point where the left button went down on a cell; MouseMove starts a drag once the
        /// pointer moves more than 2 pixels away from it.
        /// </summary>
        private Point downPoint = Point.Empty;

        /// <summary>
        /// Row index under the pointer during a drag, or -1 when there is none; DragDrop inserts
        /// the dragged value at this index.
        /// </summary>
        private Int32 draggingRow = -1;

        /// <summary>
        /// Row pressed by MouseDown; null means no drag is pending.
        /// </summary>
        private DataGridViewRow dragRow = null;

        #endregion

        public DesignInfoGridView()
        {
            //私はイベントドリブンであーる
            InitializeComponent();

            // The mouse and drag handlers below implement row reordering by drag and drop; the
            // begin-edit handler blocks edits a color-all column refuses.
            DragDrop += new DragEventHandler(DesignInfoGridView_DragDrop);
            DragEnter += new DragEventHandler(DesignInfoGridView_DragEnter);
            DragOver += new DragEventHandler(DesignInfoGridView_DragOver);
            MouseMove += new MouseEventHandler(DesignInfoGridView_MouseMove);
            MouseDown += new MouseEventHandler(DesignInfoGridView_MouseDown);
            MouseUp += new MouseEventHandler(DesignInfoGridView_MouseUp);
            CellBeginEdit += this.CellBeginEditHandler;
        }
        #endregion

        #region "メソッド"

        /// <summary>
        /// デザイン情報グリッドビュー作成
        /// </summary>
        /// <param name="classID">デザイン情報の大分類ID</param>
        /// <param name="designInfoID">デザイン情報の小分類ID</param>
        public void CreateGridView(string classID, string designInfoID)
        {
            // Old rows and columns are removed first, so an early return below leaves an empty
            // grid.
            ClearGridView();

            //サイズ、色用定義作成
            InfoClass info = designFormData.App.DesignInfo.GetClass(classID);
            // appDesignInfo is set before the template checks, so it is already replaced when the
            // method returns early.
            appDesignInfo = info.GetDesignInfo(designInfoID);

            ExtendedData templateInfo = designFormData.DesignTemplate.GetExtendedData(classID);
            // A missing template entry, or one without variables, logs a warning and stops;
            // targetVariable and values keep what an earlier call left in them.
            if (templateInfo == null || (templateInfo != null && templateInfo.Variables == null)
                || (templateInfo != null && templateInfo.Variables != null && templateInfo.Variables.Count == 0))
            {
                JLogger.Logging(JLogger.LogLevel.Warning, "デザイン情報なし > ID:{0}", classID);
                return;
            }
            targetVariable = templateInfo.GetVariable(designInfoID);
            if (targetVariable == null)
            {
                JLogger.Logging(JLogger.LogLevel.Warning, "デザイン情報の値なし > ID:{0}", designInfoID);
                //編集対象のデザイン情報の値が無い場合、デフォルト値を作成する。
                targetVariable = new ExtendedDataVariable()
                {
                    ID = appDesignInfo.ID,
                    Caption = appDesignInfo.Caption,
                    Type = appDesignInfo.Type,
                    Value = string.Empty
                };
                // The default variable is added to the template, so later edits are stored in the
                // design itself.
                templateInfo.Variables.Add(targetVariable);
            }
            // For the thumbnail pattern ID the patterns file is loaded, so GetSuitabilityColumn
            // can list the patterns as choices.
            if (string.Compare(designInfoID, DesignInfoID.ThumbPattern.GetName()) == 0)
            {
                LoadThumbTextFile();
                if (targetVariable == null)
                {
                    targetVariable = CreateThumbPatternData();
                    if (targetVariable != null)
                    {
                        templateInfo.Variables.Add(targetVariable);
                    }
                }
            }
            // The column must exist before the rows: CreateRows shows nothing without a column,
            // and CreateColumn may first restrict the stored value for a color-all column.
            CreateColumn();
            CreateRows();

            // No cell is left current after the grid is built.
            CurrentCell = null;
        }
        /// <summary>
        /// 行と列をクリアする
        /// </summary>
        private void ClearGridView()
        {
            Rows.Clear();
            Columns.Clear();
        }

        private void CreateColumn()
        {
            // Falls back to a read-only text column when no column fits, as for an unknown control
            // type or a color-all variable whose value is null.
            DataGridViewColumn column = GetSuitabilityColumn();
            if (column == null)
            {
                column = GetDefaultColumn();
            }
            // A design info that is not editable makes the chosen column read-only as well.
            if (!appDesignInfo.IsEditable)
            {
                column.ReadOnly = true;
            }
            Columns.Add(column);

            var type = column.GetType();
            if (type == typeof(DataGridViewColorAllDataColumn))
            {
                DataGridViewColorAllDataColumn colorAllColumn = (DataGridViewColorAllDataColumn)column;
                // The color-all column may rewrite the stored value through restrict before
                // CreateRows splits it, so the rows show the restricted value.
                targetVariable.Value = colorAllColumn.restrict(GetSafeTargetVariableValue());
            }
        }

        /// <summary>
        /// Returns the variable's value as a string, or null when the variable or its value is
        /// null.
        /// </summary>
        private string GetSafeTargetVariableValue()
        {
            if (targetVariable == null)
            {
                return null;
            }
            if (targetVariable.Value == null)
            {
                return null;
            }
            return targetVariable.Value.ToString();
        }

        private DataGridViewColumn GetDefaultColumn()
        {
            return new DataGridViewTextBoxColumn()
            {
                ReadOnly = true,
            };
        }

        /// <summary>
        /// Builds a combo column offering the app's design info variables, showing each caption and
        /// storing its value.
        /// </summary>
        private DataGridViewColumn CreateVarlistColumn()
        {
            var dt = new DataTable("COMBO_COLUMN");
            dt.Columns.Add("Display", typeof(string));
            dt.Columns.Add("Value", typeof(string));

            foreach (var var in designFormData.App.DesignInfo.Variables)
            {
                dt.Rows.Add(var.Caption, var.Value);
            }

            return new DataGridViewComboBoxColumn()
            {
                DataSource = dt,
                DisplayMember = "Display",
                ValueMember = "Value"
            };
        }

        /// <summary>
        /// True when the TemplateInfo entry's PlateType variable equals "0"; false when that entry
        /// is missing or has no variables.
        /// </summary>
        public bool isPlateTypeFullcolor()
        {
            ExtendedData templateInfo = designFormData.DesignTemplate.GetExtendedData("TemplateInfo");
            if (templateInfo == null || (templateInfo != null && templateInfo.Variables == null)
                || (templateInfo != null && templateInfo.Variables != null && templateInfo.Variables.Count == 0))
            {
                return false;
            }
            return templateInfo.GetVariable("PlateType").Value == "0";
        }

        /// <summary>
        /// デザイン情報の入力タイプに応じて対応する列を返す
        /// </summary>
        /// <returns></returns>
        private DataGridViewColumn GetSuitabilityColumn()
        {
            JLogger.Logging(JLogger.LogLevel.Warning, "コントロールタイプ > {0}", appDesignInfo.ControlType);

            // A variable of the variable-list type always gets the variable combo, whatever the
            // control type.
            if (targetVariable != null && targetVariable.Type == VariableTypes.VarList)
            {
                return CreateVarlistColumn();
            }

            switch (appDesignInfo.ControlType)
            {
                case ControlTypes.Value:
                    {
                        return new DataGridViewTextBoxColumn();
                    }
                case ControlTypes.Texts:
                    {
                        return new DataGridViewTextBoxColumn();
                    }
                case ControlTypes.Image:
                    {
                        return new DataGridViewImageDataColumn()
                        {
                            Filter = ImageColumnFilter
                        };
                    }
                case ControlTypes.Color:
                    {
                        return new DataGridViewColorDataColumn();
                    }
                case ControlTypes.ColorAll:
                    {
                        // Without a target variable the column starts from an empty string; a
                        // variable whose value is null gets no column here, so CreateColumn falls
                        // back to the read-only text column.
                        var val = "";
                        if (targetVariable != null)
                        {
                            if (targetVariable.Value == null)
                            {
                                return null;
                            }
                            val = targetVariable.Value.ToString();
                        }
                        return new DataGridViewColorAllDataColumn(val, isPlateTypeFullcolor());
                    }
                case ControlTypes.Comboboxes:
                case ControlTypes.Select:
                    {
                        DataTable dt = new DataTable("COMBO_COLUMN");
                        dt.Columns.Add("Display", typeof(string));
                        dt.Columns.Add("Value", typeof(string));
                        // Choices come from the thumbnail patterns for the thumb pattern ID, from
                        // the fonts for Select controls when fonts exist, and otherwise from the
                        // design info's own choices; each row holds a display text and a stored
                        // value.
                        if (string.Compare(appDesignInfo.ID, DesignInfoID.ThumbPattern.GetName()) == 0)
                        {
                            if (thumbText != null && thumbText.Patterns != null)
                            {
                                foreach (var text in thumbText.Patterns)
                                {
                                    dt.Rows.Add(text.Caption, text.ID);
                                }
                            }
                        }
                        else if (appDesignInfo.ControlType == ControlTypes.Select
                            && designFormData.App.DesignInfo.Fonts != null)
                        {
                            foreach (var font in designFormData.App.DesignInfo.Fonts)
                            {
                                dt.Rows.Add(font.Value, font.ID);
                            }
                        }
                        else
                        {
                            foreach (var list in appDesignInfo.Choices)
                            {
                                dt.Rows.Add(list.DisplayMember, list.ValueMember);
                            }
                        }
                        return new DataGridViewComboBoxColumn()
                        {
                            DataSource = dt,
                            DisplayMember = "Display",
                            ValueMember = "Value"
                        };
                    }
                default:
                    {
                        return null;
                    }
            }
        }
        /// <summary>
        /// 行作成
        /// </summary>
        private void CreateRows()
        {
            // Without a column or a variable no rows are built, and values keeps whatever it held
            // before.
            if (Columns.Count == 0)
            {
                return;
            }
            if (targetVariable == null)
            {
                return;
            }
            if (targetVariable.Value == null)
            {
                // A null value is normalised to empty in the variable itself, not only for
                // display.
                targetVariable.Value = string.Empty;
            }
            if (string.IsNullOrEmpty(targetVariable.Value))
            {
                values = new List<string>();
            }
            else
            {
                // e.g. "a;b;;c" gives four entries a, b, empty and c, while an empty value gives
                // no rows rather than one empty row.
                values = targetVariable.Value.Split(';').ToList();
            }
            RefleshRows();
        }

        private void RefleshRows()
        {
            // Every change rebuilds all rows from the values list. Mono's Rows.Add raises
            // CellValueChanged: OnCellValueChanged ignores it while the rows are rebuilt, so
            // showing a value neither writes it back nor marks the design edited.
            refreshingRows = true;
            Rows.Clear();

            // Rows are added from a copy of values, in list order, so row i shows values[i].
            foreach (var v in values.ToList())
            {
                Rows.Add(v);
            }
            refreshingRows = false;
        }

        /// <summary>
        /// 行を作り直している間はtrue
        /// </summary>
        private bool refreshingRows;
        #endregion

        #region "オーバーライドメソッド"

        /// <summary>
        /// Color, color-all and image columns use their own EditCellValue instead of the standard
        /// editing control, and other columns keep the base behaviour; a color-all cell is edited
        /// only when its column accepts the text.
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            if (CurrentCell.OwningColumn.GetType() == typeof(DataGridViewColorDataColumn))
            {
                ((DataGridViewColorDataColumn)CurrentCell.OwningColumn).EditCellValue(this, e.Control.Text);
            }
            else if (CurrentCell.OwningColumn.GetType() == typeof(DataGridViewColorAllDataColumn))
            {
                var col = (DataGridViewColorAllDataColumn)CurrentCell.OwningColumn;
                if (col.canEdit(e.Control.Text))
                {
                    col.EditCellValue(this, e.Control.Text);
                }
            }
            else if (CurrentCell.OwningColumn.GetType() == typeof(DataGridViewImageDataColumn))
            {
                ((DataGridViewImageDataColumn)CurrentCell.OwningColumn).EditCellValue(this, e.Control.Text);
                //サポートされていない画像ファイルを選択した場合
                if (!designFormData.IsSupportedImage(CurrentCell.Value.ToString()))
                {
                    // For a file that is not a supported image, the user is warned and the cell
                    // returns to the text the editing control held when editing began.
                    JLogger.Logging(JLogger.LogLevel.Warning, "未サポートファイル > {0}", CurrentCell.Value);
                    MessageBox.Show(
                        string.Format("選択されたファイルはサポートされていません。\r\n\"{0}\"", CurrentCell.Value),
                        "画像ファイルの設定",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation
                    );
                    CurrentCell.Value = e.Control.Text;
                }
            }
            else
            {
                base.OnEditingControlShowing(e);
            }
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            // The base event is raised before the rebuild check, so subscribers also see changes
            // made while rows are rebuilt.
            base.OnCellValueChanged(e);
            if (refreshingRows)
            {
                return;
            }

            object val = this[e.ColumnIndex, e.RowIndex].Value;
            JLogger.Logging(JLogger.LogLevel.Info, "値変更 > {0}→{1}", values[e.RowIndex], val);
            // A cleared cell is stored as an empty string, so it keeps its place when joined: [a,
            // null, c] becomes "a;;c".
            if (val == null)
            {
                values[e.RowIndex] = string.Empty;
            }
            else
            {
                values[e.RowIndex] = this[e.ColumnIndex, e.RowIndex].Value.ToString();
                // Mono's combo cell holds the shown text after a pick, so it is turned back into
                // the choice's value.
                if (Columns[e.ColumnIndex] is DataGridViewComboBoxColumn comboColumn)
                {
                    // Looks up the choice whose display text equals the cell's text; when none
                    // matches, the text is stored as it is.
                    DataRow choice = ((DataTable)comboColumn.DataSource).Rows.Cast<DataRow>().FirstOrDefault(r => r[comboColumn.DisplayMember].ToString() == values[e.RowIndex]);
                    if (choice != null)
                    {
                        values[e.RowIndex] = choice[comboColumn.ValueMember].ToString();
                    }
                }
            }

            // 装飾値変数更・値変数にセット
            UpdateTargetVariable();

            // 編集フラグ
            designFormData.IsEdited = true;
        }

        /// <summary>
        /// 装飾値変数を更新し値変数にセットする
        /// </summary>
        private void UpdateTargetVariable()
        {
            // Joins values with ';', the reverse of the split in CreateRows; e.g. [a, empty, c]
            // gives "a;;c", and an empty list gives an empty string.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < values.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(';');
                }
                sb.Append(values[i]);
            }
            targetVariable.Value = sb.ToString();

            // 編集フラグ
            designFormData.IsEdited = true;

            // The area design infos also pass the joined value to the form data's printable or
            // unprintable area.
            if (string.Compare(appDesignInfo.ID, DesignInfoID.PlaceAbleArea.GetName()) == 0)
            {
                designFormData.UpdatePrintableArea(targetVariable.Value);
            }
            else if (string.Compare(appDesignInfo.ID, DesignInfoID.ProhibitArea.GetName()) == 0)
            {
                designFormData.UpdateUnprintableArea(targetVariable.Value);
            }
        }

        /// <summary>
        /// サムネイル文字列が入ってるファイルを読み込む
        /// </summary>
        private void LoadThumbTextFile()
        {
            try
            {
                // A failed load only logs, and thumbText then keeps its previous value.
                thumbText = ThumbTextFile.Load();
            }
            catch (Exception ex)
            {
                JLogger.Logging(JLogger.LogLevel.Warning, "サムネイル出力文字列管理ファイルの読み込み失敗");
                JLogger.Logging(JLogger.LogLevel.Warning, ex.Message);
                JLogger.Logging(JLogger.LogLevel.Warning, "{0}", ex.InnerException);
            }
        }

        /// <summary>
        /// サムネイル文字列の値変数を作る(指定が無い場合)
        /// </summary>
        /// <returns></returns>
        private ExtendedDataVariable CreateThumbPatternData()
        {
            // Builds a string variable from the first thumbnail pattern, or returns null when no
            // patterns are loaded.
            if (thumbText == null || (thumbText != null && thumbText.Patterns == null)
                || (thumbText != null && thumbText.Patterns != null && thumbText.Patterns.Count == 0))
            {
                JLogger.Logging(JLogger.LogLevel.Warning, "サムネイル出力文字列パターンなし");
                return null;
            }
            return new ExtendedDataVariable()
            {
                ID = DesignInfoID.ThumbPattern.GetName(),
                Caption = thumbText.Patterns[0].Caption,
                Value = thumbText.Patterns[0].ID,
                Type = VariableTypes.String
            };
        }
        #region "ドラッグ&ドロップ編集"

        /// <summary>
        /// ドラッグで選択された情報を非ドラッグ状態にする。
        /// </summary>
        private void ClearDragging()
        {
            dragRow = null;
            downPoint = Point.Empty;
            draggingRow = -1;
        }

        private void DesignInfoGridView_DragDrop(object sender, DragEventArgs e)
        {
            // A value moves only when a row was pressed, the pointer ended over a valid row, and
            // that row differs from the pressed one; e.g. dragging row 0 onto row 2 of [A,B,C]
            // gives [B,C,A].
            if (dragRow != null && draggingRow != dragRow.Index && draggingRow != -1)
            {
                JLogger.Logging(JLogger.LogLevel.Info, "ドロップ > To:{0}", draggingRow);
                string val = values[dragRow.Index];
                values.RemoveAt(dragRow.Index);
                values.Insert(draggingRow, val);
                RefleshRows();
                UpdateTargetVariable();
                CurrentCell = null;
            }
            // Drag state is reset whether or not a value moved.
            ClearDragging();
        }

        private void DesignInfoGridView_DragEnter(object sender, DragEventArgs e)
        {
            // Any drag entering the grid is offered as a move.
            e.Effect = DragDropEffects.Move;
        }

        private void DesignInfoGridView_DragOver(object sender, DragEventArgs e)
        {
            // Drag coordinates are in screen space and must be converted before the hit test.
            Point p = this.PointToClient(new Point(e.X, e.Y));

            HitTestInfo hittest = HitTest(p.X, p.Y);

            if (hittest.Type == DataGridViewHitTestType.Cell)
            {
                // Repainting when the hovered row changes erases the previous dashed outline.
                if (draggingRow != hittest.RowIndex)
                {
                    this.Refresh();
                }
                // Over the pressed row itself, or when no row was pressed, the target is recorded
                // but no outline is drawn.
                if (dragRow == null || dragRow.Index == hittest.RowIndex)
                {
                    draggingRow = hittest.RowIndex;
                    return; //移動先が同じ場所なのでredrawしない
                }
                draggingRow = hittest.RowIndex;

                Rectangle r = GetCellDisplayRectangle(0, hittest.RowIndex, true);

                // The dashed outline is drawn straight onto the control outside the paint cycle,
                // so the next Refresh removes it.
                Graphics g = this.CreateGraphics();
                Pen pen = new Pen(Brushes.Black, 1);
                pen.DashStyle = DashStyle.Dash;
                g.DrawRectangle(pen, r);
            }
        }

        private void DesignInfoGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }
            if (dragRow == null)
            {
                return;
            }
            // Dragging needs the same conditions as editing, so a design info that is not editable
            // cannot be reordered.
            if (!CanExecuteEdit())
            {
                return;
            }
            // A drag starts once the pointer moves more than 2 pixels on either axis from the
            // press point; DoDragDrop returns only after the drag ends.
            if (Math.Abs(downPoint.X - e.Location.X) > 2
                    || Math.Abs(downPoint.Y - e.Location.Y) > 2)
            {

                JLogger.Logging(JLogger.LogLevel.Info, "ドラッグ > From:{0}", dragRow.Index);
                ((DataGridView)sender).DoDragDrop(dragRow, DragDropEffects.Move);

                downPoint = Point.Empty;
            }
        }

        private void DesignInfoGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }
            HitTestInfo hittest = HitTest(e.X, e.Y);
            // Only presses on a data cell arm a drag; presses on headers or empty space do not.
            if (hittest.Type == DataGridViewHitTestType.Cell && hittest.RowIndex >= 0)
            {
                dragRow = Rows[hittest.RowIndex];
                downPoint = new Point(e.X, e.Y);
            }
        }

        private void DesignInfoGridView_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            // Releasing the left button without a drag cancels the pending drag.
            ClearDragging();
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // When the check fails and the formatted value is the same object as the stored cell
            // value, the cell is set to empty and accepted instead of keeping the user in the
            // cell.
            e.Cancel = !CanValidateCellValue(e.FormattedValue);
            //値が入ってないときに承認した場合は空の値に設定
            if (e.Cancel && e.FormattedValue == this[e.ColumnIndex, e.RowIndex].Value)
            {
                this[e.ColumnIndex, e.RowIndex].Value = string.Empty;
                e.Cancel = false;
            }
            base.OnCellValidating(e);
        }

        private bool CanValidateCellValue(object cellValue)
        {
            //印刷可能・禁止領域の書式判定
            if (!CanPrintAreaValue(cellValue))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the printable and prohibited area IDs are checked: for them a null or empty value
        /// passes, and any other text must match the form data's print-area format.
        /// </summary>
        private bool CanPrintAreaValue(object cellValue)
        {
            if (string.Compare(appDesignInfo.ID, DesignInfoID.PlaceAbleArea.GetName()) == 0
                || string.Compare(appDesignInfo.ID, DesignInfoID.ProhibitArea.GetName()) == 0)
            {
                if (cellValue != null)
                {
                    if (cellValue != null && !string.IsNullOrEmpty(cellValue.ToString()))
                    {
                        JLogger.Logging(JLogger.LogLevel.Warning, cellValue.ToString());
                        if (!designFormData.IsMatchPrintAreaFormat(cellValue.ToString()))
                        {
                            JLogger.Logging(JLogger.LogLevel.Warning, "印刷可能・不可能領域の書式エラー");
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (appDesignInfo.ControlType == ControlTypes.Select ||
                 appDesignInfo.ControlType == ControlTypes.Comboboxes)
            {
                base.OnCellMouseClick(e);
            }
        }

        /// <summary>
        /// カラーの時編集不可ならイベントをキャンセルする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellBeginEditHandler(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Cancels any cell edit while a color-all column refuses the current stored value,
            // whichever way the edit was started.
            var col = getColorAllColumn();
            if (col != null)
            {
                if (!col.canEdit(GetSafeTargetVariableValue()))
                {
                    e.Cancel = true;
                    return;
                }
            }


        }

        /// <summary>
        /// Releases the unmanaged resources used by the Control and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed before the base grid.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
