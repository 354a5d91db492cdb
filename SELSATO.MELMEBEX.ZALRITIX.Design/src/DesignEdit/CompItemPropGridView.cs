/*
 * Shows the properties of one composition item as a three-column grid: each row holds a variable
 * ID (shown as its caption), a combo choosing how the value is given (direct, input form, design
 * information or variable list), and a value cell whose kind depends on that choice and on the
 * variable's control type. DesignFormData and TargetCompItem must be set before CreateGridView
 * runs; it adds the columns, fills the design, form and variable-list lookup tables and the
 * compItem field, then builds the rows from them. While editing, a pick in a setter combo swaps
 * the row's value cell at once, and direct numeric entries are checked against unit patterns.
 * UpdateProperty copies every row back into the template item's variables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using System.Drawing.Design;

using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.Setting;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using Font = SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp.Font;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// 属性グリッドビューの表示クラス
    /// </summary>
    class CompItemPropGridView : DataGridView
    {
        /// <summary>
        /// 設定タイプ
        /// </summary>
        enum SetterType
        {
            /// <summary>
            /// GetSetterType maps the selector cell's text to one of these members; any text that
            /// matches none of the four setter names gives Unknown.
            /// </summary>
            Direct,     // 直接指定
            Form,       // 入力フォームから指定
            Design,     // デザイン全体から選択
            VarList,    // 変数リストから選択
            Unknown     // 不明
        }

        #region メッセージ

        /// <summary>
        /// ValidateValueCell shows this message when a direct COORDINATE entry fails its pattern;
        /// the LENGTH message below has the same text.
        /// </summary>
        private const string STR_MSG_COORDINATE = "入力が正しくありません\r\n入力可能な入力形式は以下の通りです  \r\n\r\n数値(実数値)＋単位(mm/pt)";

        private const string STR_MSG_LENGTH = "入力が正しくありません\r\n入力可能な入力形式は以下の通りです  \r\n\r\n数値(実数値)＋単位(mm/pt)";

        private const string STR_MSG_NUMBER = "入力が正しくありません\r\n入力可能な入力形式は以下の通りです  \r\n\r\n数値(実数値)";

        /// <summary>
        /// Font sizes also accept the Q unit, matching the extra alternative in the FONT_SIZE
        /// pattern.
        /// </summary>
        private const string STR_MSG_FONTSIZE = "入力が正しくありません\r\n入力可能な入力形式は以下の通りです  \r\n\r\n数値(実数値)＋単位(mm/pt/Q)";

        #endregion メッセージ

        #region 列名

        /// <summary>
        /// プロパティ列名
        /// </summary>
        private const string PropertyColumnName = "PROPERTY";

        /// <summary>
        /// 設定方法選択列名
        /// </summary>
        private const string SetterSelectorColumnName = "SETTER_SELECTOR";

        /// <summary>
        /// 値列名
        /// </summary>
        private const string ValueColumnName = "VALUE";

        #endregion 列名

        #region 設定値名

        /// <summary>
        /// 直接指定設定
        /// </summary>
        private const string DirectSetterName = "直接指定";

        /// <summary>
        /// 入力フォームから指定設定
        /// </summary>
        private const string FormSetterName = "入力フォームから指定";

        /// <summary>
        /// デザイン全体から指定設定
        /// </summary>
        private const string DesignSetterName = "デザイン全体から指定";

        /// <summary>
        /// 変数リストから指定設定
        /// </summary>
        private const string VarListSetterName = "変数リストから指定";

        #endregion 設定値名

        #region プロパティ

        /// <summary>
        /// ２次元表現の構成要素
        /// </summary>
        private DesignFormData designFormData = null;

        /// <summary>
        /// ２次元表現テンプレートの構成要素
        /// </summary>
        public TemplateItem TargetCompItem { get; set; } = null;

        /// <summary>
        /// デザイン情報区分のデータ
        /// </summary>
        private DataTable designTable = null;

        /// <summary>
        /// 入力フォームのデータ
        /// </summary>
        private DataTable formTable = null;

        /// <summary>
        /// 変数リストのデータ
        /// </summary>
        private DataTable varListTable = null;

        /// <summary>
        /// JDesignで定義された２次元表現の構成要素
        /// ＣＳＶから抽出したデータで２次元表現のパラメータとして定義する
        /// </summary>
        private CompItem compItem = null;

        /// <summary>
        /// ２次元表現の構成要素を設定する
        /// </summary>
        public DesignFormData DesignFormData { set { designFormData = value; } }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompItemPropGridView() : base()
        {
            // Only the designer container and the fixed grid behaviour are set up here; columns,
            // lookup tables and rows are built later by CreateGridView.
            InitializeComponent();

            ViewSetting();
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            // Colour and image cells open their own dialogs through EditCellValue, receiving the
            // editing control's current text, and then return before the base call, so the usual
            // editing-control setup is skipped for them.
            JLogger.Logging(JLogger.LogLevel.INFO, "編集開始 > {0}", CurrentCell.ToString());
            //カラータイプの場合はダイアログを表示する
            if (CurrentCell.GetType() == typeof(DataGridViewColorDataCell))
            {
                //値の編集を実行する
                ((DataGridViewColorDataCell)CurrentCell).EditCellValue(this, e.Control.Text);
                return;
            }
            //Ｉｍａｇｅタイプの場合はダイアログを表示する
            else if (CurrentCell.GetType() == typeof(DataGridViewImageDataCell))
            {
                //値の編集を実行する
                ((DataGridViewImageDataCell)CurrentCell).EditCellValue(this, e.Control.Text);
                // The image dialog has already written the chosen path into the cell; if
                // designFormData rejects the file type, the user is warned and the text that was
                // in the editing control before the dialog is put back.
                if(CurrentCell.Value != null && !designFormData.IsSupportedImage(CurrentCell.Value.ToString()))
                {
                    JLogger.Logging(JLogger.LogLevel.WARNING, "未サポートファイル > {0}", CurrentCell.Value);
                    MessageBox.Show($"選択されたファイルはサポートされていません。\r\n\"{CurrentCell.Value}\"", "画像ファイルの設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CurrentCell.Value = e.Control.Text; ;
                }
                // Returning here leaves base handling out for image cells, just as for colour
                // cells above.
                return;
            }
            else if(IsSetterSelectorCell(CurrentCell) && e.Control is ComboBox)
            {
                ((ComboBox)e.Control).SelectionChangeCommitted += ComboBox_SelectionChangeCommitted;
            }
            // Setter-selector combos get the SelectionChangeCommitted handler so that a pick
            // replaces the value cell as soon as it is committed, not when the cell is left.
            base.OnEditingControlShowing(e);
        }

        /// <summary>
        /// セル表示時のイベントハンドラ
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Property cells store the variable ID; only the shown text is replaced by the caption
            // from GetPropertyName, which gives an empty string when no variable of compItem has
            // that ID.
            base.OnCellFormatting(e);

            //プロパティ列の場合
            if ((string.Compare(this.Columns[e.ColumnIndex].Name, PropertyColumnName) == 0) && (e.Value != null))
            {
                e.Value = GetPropertyName(e.Value.ToString());
                // Setting FormattingApplied tells the grid the shown value is final, so it does no
                // further conversion of the caption string.
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// 値列編集時の妥当性チェック
        /// </summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // Column index 2 is the value column, the third one added by CreateColumns; the
            // property and selector columns are never checked.
            base.OnCellValidating(e);

            //2の場合は修正や文字列入力を行うためバリデーションチェックを行う
            if (e.ColumnIndex != 2)
                return;

            //パラメータによって入力値の書式を切り替える
            if (ValidateValueCell() == false)
            {
                // Cancelling keeps the cell in edit mode. ValidateValueCell only fails for direct
                // NUMERIC variables, whose value cells are text boxes from GetSuitabilityCell, so
                // the editing control here is a text box.
                e.Cancel = true;
                //フォーカスを保持し全選択する
                ((DataGridViewTextBoxEditingControl)this.EditingControl).SelectAll();
            }
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // For clicks outside the selector column, the row's setter and control type decide
            // whether base handling runs a second time; clicks on the selector itself fall through
            // to the base call at the end.
            base.OnCellMouseClick(e);

            // 操作対象列が指定方法以外の場合
            if (!IsSetterSelectorCell(CurrentCell))
            {
                // 個別属性設定取得
                CompItemVariable compItemVariable = GetRowCompVariable(CurrentRow);

                // 指定方法取得
                DataGridViewRow row = CurrentRow;

                // Cells[1] is the selector cell by position, relying on the column order set in
                // CreateColumns.
                switch (GetSetterType(row.Cells[1]))
                {
                    case SetterType.Direct:
                        // Direct rows run base handling again only for combo-box controls; text,
                        // numeric, colour and image cells return after the first call.
                        if (compItemVariable.ControlType != ControlTypes.COMBO_BOX)
                        {
                            return;
                        }

                        base.OnCellMouseClick(e);
                        return;

                    case SetterType.Design:
                    // Design, form and variable-list rows always hold combo value cells, so they
                    // run base handling again.
                    case SetterType.Form:
                    case SetterType.VarList:
                        base.OnCellMouseClick(e);
                        return;

                    // Unknown setter text, which GetSetterType returns when the selector holds
                    // none of the four names, ends the handler.
                    default:
                        return;
                }
            }

            base.OnCellMouseClick(e);
        }

        /// <summary>
        /// プロパティビューの表示設定
        /// 初期値を定義する
        /// </summary>
        private void ViewSetting()
        {
            this.AllowUserToAddRows = false;        //ユーザの行の追加を禁止する
            this.AllowUserToDeleteRows = false;     //ユーザの行の削除を禁止する
            this.AllowUserToResizeRows = false;     //ユーザの行サイズの変更を禁止する
            this.AllowUserToOrderColumns = false;   //ユーザの列並び順の変更を禁止する
            this.ColumnHeadersHeightSizeMode              //列ヘッダの行サイズ変更を禁止する
                = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.RowHeadersVisible = false;         //左端の列を非表示にする
            // Fill mode shares the control's full width among the three columns, so none of them
            // keeps a fixed width.
            this.AutoSizeColumnsMode                //コントロールの幅に合わせて列幅を調整する
                = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// 汎用列の追加
        /// </summary>
        private void CreateColumns()
        {
            // プロパティ
            DataGridViewColumn propertyCol = new DataGridViewColumn();
            // The columns are added in the order property, selector, value, giving indexes 0, 1
            // and 2, which OnCellValidating and the Cells[1] lookups depend on. No cell template
            // is set, because CreateRow supplies every cell itself.
            propertyCol.Name = PropertyColumnName;
            propertyCol.HeaderText = "プロパティ";
            // Sorting is disabled on every column so the rows keep the variables' order.
            propertyCol.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Columns.Add(propertyCol);

            // 指定方法
            DataGridViewColumn setterSelectorCol = new DataGridViewColumn();
            setterSelectorCol.Name = SetterSelectorColumnName;
            setterSelectorCol.HeaderText = "指定方法";
            setterSelectorCol.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Columns.Add(setterSelectorCol);

            // 値
            DataGridViewColumn valueCol = new DataGridViewColumn();
            valueCol.Name = ValueColumnName;
            valueCol.HeaderText = "値";
            valueCol.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Columns.Add(valueCol);
        }

        /// <summary>
        /// 選択肢のデータテーブル作成
        /// </summary>
        private void AddChoiceDataRow(DataTable table, List<Choice> choices)
        {
            // Each choice becomes a (display, value) row; an empty list only logs, and the caller
            // then sees an empty table and falls back to a text box.
            if (choices.Count == 0)
            {
                JLogger.Logging(JLogger.LogLevel.WARNING, "選択肢なし");
                return;
            }

            foreach (Choice choice in choices)
            {
                table.Rows.Add(new object[] { choice.DisplayMember, choice.ValueMember });
            }
        }

        /// <summary>
        /// フォントのデータテーブル作成
        /// </summary>
        private void AddFontDataRow(DataTable table, List<Font> fonts)
        {
            // A null font list only logs; otherwise each font's Value is shown and its ID is
            // stored as the combo's value.
            if (fonts == null)
            {
                JLogger.Logging(JLogger.LogLevel.WARNING, "フォントなし");
                return;
            }

            foreach (Font font in fonts)
            {
                table.Rows.Add(new object[] { font.Value, font.ID });
            }
        }

        /// <summary>
        /// コントロールタイプ、変数定義、デザインテンプレートを参照し、適切なセルを生成する  
        /// </summary>
        /// <param name="compVar">2次元表現構成要素</param>
        /// <param name="templateVar">2次元表現テンプレート</param>
        /// <returns>生成セルオブジェクト</returns>
        private DataGridViewCell GetSuitabilityCell(CompItemVariable compVar, TemplateItemVariable templateVar)
        {
            // Picks the value cell from the control type and seeds it with the template's value;
            // any control type not listed here gets an empty text box.
            JLogger.Logging(JLogger.LogLevel.WARNING, "コントロールタイプ > {0}", compVar.ControlType);
            switch (compVar.ControlType)
            {
                case ControlTypes.TEXT_BOX:
                    // Text and numeric controls share a plain text box; numeric input is checked
                    // later by ValidateValueCell, not by the cell.
                    return new DataGridViewTextBoxCell() { Value = templateVar.Value };

                case ControlTypes.NUMERIC:
                    return new DataGridViewTextBoxCell() { Value = templateVar.Value };

                case ControlTypes.COLOR:
                case ControlTypes.THREE_DIMENSIONAL_COLOR:   //隠し面色専用
                    // Both colour control types use the colour cell, which opens a colour dialog
                    // from OnEditingControlShowing.
                    return new DataGridViewColorDataCell() { Value = templateVar.Value };

                case ControlTypes.IMAGE:
                    // The filter limits the file dialog to these image extensions; the chosen file
                    // is checked again by designFormData.IsSupportedImage after the dialog closes.
                    return new DataGridViewImageDataCell()
                    {
                        Filter = "すべてのイメージファイル|*.png;*.jpg;*.jpeg;*.jpe;*.jfif;*.svg",
                        Value = templateVar.Value
                    };

                case ControlTypes.COMBO_BOX:
                case ControlTypes.FONT:
                    // 選択肢作成
                    DataTable selectableTable = new DataTable(compVar.ID);

                    selectableTable.Columns.Add("DisplayMember", typeof(string));
                    selectableTable.Columns.Add("ValueMember", typeof(string));

                    // コントロールタイプで分岐
                    if (compVar.ControlType == ControlTypes.COMBO_BOX)
                    {
                        AddChoiceDataRow(selectableTable, compVar.Choices);
                    }
                    else if (compVar.ControlType == ControlTypes.FONT)
                    {
                        AddFontDataRow(selectableTable, designFormData.App.DesignInfo.Fonts);
                    }

                    // テーブルが空の場合は文字列ボックスを表示する
                    if (selectableTable.Rows.Count == 0)
                    {
                        // With no choices or fonts the template value is dropped and an empty text
                        // box is returned instead of a combo.
                        return new DataGridViewTextBoxCell() { };
                    }

                    DataGridViewComboBoxCell comboCell = new DataGridViewComboBoxCell();

                    comboCell.DataSource = selectableTable;
                    comboCell.DisplayMember = "DisplayMember";
                    comboCell.ValueMember = "ValueMember";

                    // デフォルトの設定を行う
                    foreach (DataRow row in selectableTable.Rows)
                    {
                        // The variable's default is chosen only if it equals some ValueMember.
                        // Example: choices (赤, red) and (青, blue) with default "blue" give Value
                        // "blue".
                        if ((string.Compare(compVar.DefaultValue, row["ValueMember"].ToString()) == 0))
                        {
                            comboCell.Value = compVar.DefaultValue;
                            break;
                        }
                    }

                    // 初期値の設定を行う
                    if (comboCell.Value == null)
                    {
                        // The table has at least one row here, because the empty case returned
                        // above, so the first row's value serves as the fallback when the default
                        // matches nothing.
                        JLogger.Logging(JLogger.LogLevel.WARNING, "不正なデフォルト値 > {0}", compVar.DefaultValue);
                        // デフォルト値が見つからない場合はリストに登録してある最初の値にする
                        if (selectableTable.Rows.Count >= 0)
                        {
                            comboCell.Value = selectableTable.Rows[0]["ValueMember"].ToString();
                        }
                    }

                    // A non-empty template value overrides the default only when it equals a
                    // ValueMember. Example: with the table above, template "green" leaves the cell
                    // at "blue", while template "red" sets "red".
                    if (!string.IsNullOrEmpty(templateVar.Value))
                    {
                        foreach (DataRow row in selectableTable.Rows)
                        {
                            if ((string.Compare(templateVar.Value, row["ValueMember"].ToString()) == 0))
                            {
                                comboCell.Value = templateVar.Value;
                                break;
                            }
                        }
                    }
                    else
                    {
                        JLogger.Logging(JLogger.LogLevel.WARNING, "デザインテンプレートに値なし");
                    }

                    return comboCell;
            }

            // 該当なしの場合は文字列ボックスを表示
            JLogger.Logging(JLogger.LogLevel.WARNING, "不明なデータタイプ");
            return new DataGridViewTextBoxCell() { };
        }

        /// <summary>
        /// Ｗｅｂフォームテーブル作成
        /// </summary>
        /// <returns>成功 / 失敗</returns>
        private bool CreateWebFormTable()
        {
            // 情報区分確認
            if ((this.designFormData.App.DesignInfo.Classes == null) 
                || ((this.designFormData.App.DesignInfo.Classes != null) && (this.designFormData.App.DesignInfo.Classes.Count == 0)))
            {
                // A null or empty list of information classes makes the whole grid creation fail.
                JLogger.Logging(JLogger.LogLevel.WARNING, "情報区分なし");
                return false;
            }

            // Builds one lazy sequence of the infos of all classes in list order by chaining
            // Concat; the loop runs at least once because the class list was checked to be
            // non-empty.
            IEnumerable<IO.MELMEBEXApp.DesignInfo> infos = null;
            // インフォメーションクラスを展開
            foreach (InfoClass infoClass in this.designFormData.App.DesignInfo.Classes)
            {
                if (infos == null)
                {
                    infos = infoClass.Infos;
                }
                else
                {
                    infos = infos.Concat(infoClass.Infos);
                }
            }

            // 情報区分なし
            if (infos.Count() == 0)
            {
                // Classes that all have empty info lists end here with the same failure as having
                // no classes.
                JLogger.Logging(JLogger.LogLevel.WARNING, "情報区分なし");
                return false;
            }
            // デザインテーブルの作成
            this.designTable = new DataTable("DESIGN_TABLE");
            this.designTable.Columns.Add("Display", typeof(string));
            this.designTable.Columns.Add("Value", typeof(string));

            foreach (IO.MELMEBEXApp.DesignInfo info in infos)
            {
                this.designTable.Rows.Add(new object[] { info.Caption, info.ID });
            }

            return true;
        }

        /// <summary>
        /// 入力フォームテーブルの作成
        /// </summary>
        /// <returns>成功 / 失敗</returns>
        private bool CreateFormTable()
        {
            // 画面イメージ定義を確認
            if (designFormData == null)
            {
                // Besides building formTable, this method fills the compItem field from
                // TargetCompItem, which CreateRows, GetPropertyName, GetRowCompVariable and
                // GetVariableType all read, so it has to succeed before them.
                JLogger.Logging(JLogger.LogLevel.WARNING, "'DesignFormData' is null");
                return false;
            }

            // 対象となるＪＤｅｓｉｇｎで定義した２次元表現定義を取得する
            this.compItem = designFormData.GetCompositionItem(TargetCompItem);

            // 情報なし
            if (compItem == null)
            {
                JLogger.Logging(JLogger.LogLevel.WARNING, "'CompItem' is null");
                return false;
            }

            // 入力フォーム要素チェック
            if ((compItem.FormElements == null) || ((this.compItem.FormElements != null) && (this.compItem.FormElements.Count == 0)))
            {
                // A null or empty element list fails the grid creation, just as a list with no
                // usable elements does below.
                JLogger.Logging(JLogger.LogLevel.WARNING, "入力フォーム設定なし");
                return false;
            }

            // 入力フォームテーブルを作成
            this.formTable = new DataTable("FORM_TABLE");
            this.formTable.Columns.Add("Display", typeof(string));
            this.formTable.Columns.Add("Value", typeof(string));

            // Only the five element types below are listed, compared by exact type, so other
            // elements (and subclasses of these) are skipped. Each row shows "display name:name"
            // and stores the name. Example: display "氏名", name "name1" gives ("氏名:name1",
            // "name1").
            foreach (object element in compItem.FormElements)
            {
                // テキストボックス
                if (element.GetType() == typeof(TextElement))
                {
                    formTable.Rows.Add(new object[]
                    {
                            string.Format("{0}:{1}", ((TextElement)element).GetDisplayName(), ((TextElement)element).Name),
                            ((TextElement)element).Name
                    });
                }
                // 複数行テキストボックス
                else if (element.GetType() == typeof(TextAreaElement))
                {
                    formTable.Rows.Add(new object[]
                    {
                            string.Format("{0}:{1}", ((TextAreaElement)element).GetDisplayName(), ((TextAreaElement)element).Name),
                            ((TextAreaElement)element).Name
                    });
                }
                // コンボボックス
                else if (element.GetType() == typeof(SelectElement))
                {
                    formTable.Rows.Add(new object[]
                    {
                            string.Format("{0}:{1}", ((SelectElement)element).GetDisplayName(), ((SelectElement)element).Name),
                            ((SelectElement)element).Name
                    });
                }
                // ラジオボタン
                else if (element.GetType() == typeof(RadioButtonElement))
                {
                    formTable.Rows.Add(new object[]
                    {
                            string.Format("{0}:{1}", ((RadioButtonElement)element).GetDisplayName(), ((RadioButtonElement)element).Name),
                            ((RadioButtonElement)element).Name
                    });
                }
                // チェックボックス
                else if (element.GetType() == typeof(CheckBoxElement))
                {
                    formTable.Rows.Add(new object[]
                    {
                            string.Format("{0}:{1}", ((CheckBoxElement)element).GetDisplayName(), ((CheckBoxElement)element).Name),
                            ((CheckBoxElement)element).Name
                    });
                }
            }

            // 入力フォームの要素なし
            if (this.formTable.Rows.Count == 0)
            {
                // Elements that are all of other types leave the table empty, which fails the grid
                // creation.
                JLogger.Logging(JLogger.LogLevel.WARNING, "入力フォーム設定なし");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 変数リストテーブルの作成
        /// </summary>
        /// <returns>成功 / 失敗</returns>
        private bool CreateVarListTable()
        {
            // 変数リストのテーブルを作成
            this.varListTable = new DataTable("VAR_LIST_TABLE");
            // Each app variable's caption is shown and its Value is stored; the variable-list
            // setter picks from these rows.
            this.varListTable.Columns.Add("Display", typeof(string));
            this.varListTable.Columns.Add("Value", typeof(string));

            foreach (AppVariable variable in designFormData.App.DesignInfo.Variables)
            {
                varListTable.Rows.Add(new object[]
                {
                    variable.Caption,
                    variable.Value
                });
            }

            // 変数リストが定義されていない場合
            if (this.varListTable.Rows.Count == 0)
            {
                // With no variables the table is empty and CreateGridView stops without building
                // rows.
                JLogger.Logging(JLogger.LogLevel.WARNING, "変数リストなし");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定方法変更時の設定可能セルの登録
        /// </summary>
        /// <param name="compVar">２次元表現定義構成変数</param>
        /// <param name="type">設定タイプ</param>
        private void ChangeValueCell(CompItemVariable compVar, SetterType type)
        {
            // The row is removed and reinserted at the same index so that it keeps its place.
            DataGridViewRow row = CurrentRow;
            // The value cell and the row index are taken before the row is removed, since
            // afterwards the row is no longer in the grid at that index.
            DataGridViewCell currentValueCell = row.Cells[ValueColumnName];
            int currentIndex = CurrentRow.Index;

            switch (type)
            {
                case SetterType.Direct:
                    // Direct rebuilds the value cell from the template's current value; if the
                    // template has no variable with this ID the row is left as it was.
                    TemplateItemVariable templateValue = TargetCompItem.GetVariable(compVar.ID);
                    if (templateValue == null)
                    {
                        JLogger.Logging(JLogger.LogLevel.WARNING, "'TemplateItemVariable' is null");
                        return;
                    }
                    // 行を削除して再度生成
                    this.Rows.Remove(row);
                    row.Cells.Remove(currentValueCell);
                    DataGridViewCell directCell = GetSuitabilityCell(compVar, templateValue);
                    if(compVar.ControlType == ControlTypes.COLOR)
                    {
                        try
                        {
                            // A value that ColorTranslator.FromHtml cannot read, including a null
                            // value whose ToString throws, is replaced by black.
                            // Color.Black.ToArgb() is 0xFF000000; masked with 0xffffff it is 0,
                            // formatted as "#000000".
                            ColorTranslator.FromHtml(directCell.Value.ToString());
                        }
                        catch
                        {
                            directCell.Value = $"#{(Color.Black.ToArgb() & 0xffffff):X6}";
                            JLogger.Logging(JLogger.LogLevel.WARNING, "色設定の変換\"{0}\"→\"{1}\"", templateValue.Value, directCell.Value);
                        }
                    }
                    row.Cells.Add(directCell);
                    this.Rows.Insert(currentIndex, row);
                    break;

                case SetterType.Design:

                    // セル生成
                    DataGridViewComboBoxCell designCell = new DataGridViewComboBoxCell();

                    designCell.DataSource = this.designTable;
                    designCell.DisplayMember = "Display";
                    designCell.ValueMember = "Value";
                    // The new combo starts on the first row of designTable, which exists because
                    // CreateWebFormTable succeeded before any row was built.
                    designCell.Value = this.designTable.Rows[0]["Value"];
                    // 行を削除して再度生成
                    Rows.Remove(row);
                    row.Cells.Remove(currentValueCell);
                    row.Cells.Add(designCell);
                    this.Rows.Insert(currentIndex, row);
                    break;

                case SetterType.Form:

                    // セル生成
                    DataGridViewComboBoxCell formCell = new DataGridViewComboBoxCell();

                    formCell.DataSource = this.formTable;
                    formCell.DisplayMember = "Display";
                    formCell.ValueMember = "Value";
                    // The first input-form element becomes the initial value; formTable has at
                    // least one row after a successful CreateFormTable.
                    formCell.Value = this.formTable.Rows[0]["Value"];
                    // 行を削除して再度生成
                    Rows.Remove(row);
                    row.Cells.Remove(currentValueCell);
                    row.Cells.Add(formCell);
                    this.Rows.Insert(currentIndex, row);
                    break;

                case SetterType.VarList:

                    // セル生成
                    DataGridViewComboBoxCell varListCell = new DataGridViewComboBoxCell();

                    varListCell.DataSource = this.varListTable;
                    varListCell.DisplayMember = "Display";
                    varListCell.ValueMember = "Value";
                    // The first variable in the list becomes the initial value; varListTable has
                    // at least one row after a successful CreateVarListTable.
                    varListCell.Value = this.varListTable.Rows[0]["Value"];
                    // 行を削除して再度生成
                    Rows.Remove(row);
                    row.Cells.Remove(currentValueCell);
                    row.Cells.Add(varListCell);
                    this.Rows.Insert(currentIndex, row);
                    break;
            }
        }

        /// <summary>
        /// 行の作成
        /// </summary>
        /// <param name="compVar">２次元表現定義構成変数</param>
        /// <returns>生成行</returns>
        private DataGridViewRow CreateRow(CompItemVariable compVar)
        {
            // Cells are added in column order, property, selector, value, because a manually built
            // row maps its cells to columns by position.
            DataGridViewRow row = new DataGridViewRow();

            // 行に記載する変数の取得
            TemplateItemVariable templateValue = TargetCompItem.GetVariable(compVar.ID);

            // 変数定義なし
            if (templateValue == null)
            {
                // A null row tells CreateRows to skip this variable and go on with the next.
                JLogger.Logging(JLogger.LogLevel.WARNING, "'TemplateItemVariable' is null");
                return null;
            }

            try
            {
                DataGridViewTextBoxCell propCell = new DataGridViewTextBoxCell();
                // The cell keeps the variable ID; OnCellFormatting shows the caption, and
                // UpdateProperty and GetRowCompVariable read the ID back from here.
                propCell.Value = compVar.ID;
                row.Cells.Add(propCell);
                propCell.ReadOnly = true;

                DataGridViewComboBoxCell selectorCell = new DataGridViewComboBoxCell();
                selectorCell.Items.Add(DirectSetterName);
                selectorCell.Items.Add(FormSetterName);
                selectorCell.Items.Add(DesignSetterName);
                selectorCell.Items.Add(VarListSetterName);
                // With display style Nothing the selector draws only its text, without a drop-down
                // button, until the cell is edited.
                selectorCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

                // 変数以外
                if (templateValue.Type != VariableTypes.VARIABLE)
                {
                    // Template variables not of type VARIABLE are always direct. VARIABLE ones are
                    // matched against the design, form and variable-list tables in that order, and
                    // the first table holding the value wins; for example, a value found in both
                    // the form and variable-list tables is shown as a form setting.
                    selectorCell.Value = DirectSetterName;
                    row.Cells.Add(selectorCell);
                    row.Cells.Add(GetSuitabilityCell(compVar, templateValue));
                }
                // 変数
                else
                {
                    // デザイン情報
                    if (!string.IsNullOrEmpty(FindDesignTableValue(templateValue.Value)))
                    {
                        selectorCell.Value = DesignSetterName;
                        row.Cells.Add(selectorCell);

                        DataGridViewComboBoxCell designCell = new DataGridViewComboBoxCell();

                        designCell.DataSource = this.designTable;
                        designCell.DisplayMember = "Display";
                        designCell.ValueMember = "Value";
                        // The value was just found in designTable, so GetDesignTableValue gives
                        // back that same value and its first-row fallback is not used here.
                        designCell.Value = GetDesignTableValue(templateValue.Value);
                        row.Cells.Add(designCell);
                    }
                    // 入力フォーム
                    else if (!string.IsNullOrEmpty(FindFormTableValue(templateValue.Value)))
                    {
                        selectorCell.Value = FormSetterName;
                        row.Cells.Add(selectorCell);

                        DataGridViewComboBoxCell formCell = new DataGridViewComboBoxCell();

                        formCell.DataSource = this.formTable;
                        formCell.DisplayMember = "Display";
                        formCell.ValueMember = "Value";
                        // As with the design case, the value was found in formTable, so the cell
                        // keeps the template's value.
                        formCell.Value = GetFormTableValue(templateValue.Value);
                        row.Cells.Add(formCell);
                    }
                    // 変数リスト
                    else if (!string.IsNullOrEmpty(FindVarListTableValue(templateValue.Value)))
                    {
                        selectorCell.Value = VarListSetterName;
                        row.Cells.Add(selectorCell);

                        DataGridViewComboBoxCell varListCell = new DataGridViewComboBoxCell();

                        varListCell.DataSource = this.varListTable;
                        varListCell.DisplayMember = "Display";
                        varListCell.ValueMember = "Value";
                        // The value was found in varListTable, so the cell keeps the template's
                        // value.
                        varListCell.Value = GetVarListTableValue(templateValue.Value);
                        row.Cells.Add(varListCell);
                    }
                    else
                    {
                        // A VARIABLE whose value is in none of the three tables is shown as a
                        // direct setting, with the raw value placed in a cell suited to its
                        // control type.
                        selectorCell.Value = DirectSetterName;
                        row.Cells.Add(selectorCell);
                        row.Cells.Add(GetSuitabilityCell(compVar, templateValue));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while building cells is logged and the row is dropped by returning
                // null, so one bad variable does not stop the others.
                JLogger.Logging(JLogger.LogLevel.WARNING, ex.Message);
                row = null;
            }

            return row;
        }

        /// <summary>
        /// 参照する２次元表現定義から行の作成
        /// </summary>
        /// <returns>成功 / 失敗</returns>
        private bool CreateRows()
        {
            // 定義されていない
            if (compItem.Variables == null)
            {
                // A null variable list fails at once; an empty list instead reaches the row count
                // check below.
                JLogger.Logging(JLogger.LogLevel.WARNING, "'CompItem.Variables' is null");
                return false;
            }

            foreach (var compVar in compItem.Variables)
            {
                DataGridViewRow row = CreateRow(compVar);

                if (row == null)
                {
                    // Rows that CreateRow could not build are skipped, so the grid can hold fewer
                    // rows than compItem has variables.
                    JLogger.Logging(JLogger.LogLevel.WARNING, "'Row' is null");
                    continue;
                }

                this.Rows.Add(row);
            }

            // 行が作成されていない
            if (this.Rows.Count == 0)
            {
                // The grid creation counts as failed when not a single variable produced a row.
                JLogger.Logging(JLogger.LogLevel.WARNING, "'Rows' is no data");
                return false;
            }

            return true;
        }

        /// <summary>
        /// グリッドビューの作成
        /// </summary>
        internal bool CreateGridView()
        {
            // 列の作成
            this.CreateColumns();

            // Ｗｅｂフォームの情報区分テーブル作成
            if (!CreateWebFormTable())
            {
                // Steps stop at the first failure, leaving the columns and any tables built so far
                // in place. The order matters: CreateFormTable fills compItem, and all three
                // tables must exist before CreateRow searches them.
                return false;
            }

            // 入力フォームテーブル作成
            if (!CreateFormTable())
            {
                return false;
            }

            // 変数リストテーブル作成
            if (!CreateVarListTable())
            {
                return false;
            }

            // 行の作成
            if (!CreateRows())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ＩＤに対応するプロパティ値を取得する
        /// </summary>
        /// <param name="id">ＩＤ</param>
        private string GetPropertyName(string id)
        {
            // Linear search by exact, case-sensitive ID; an unknown ID gives an empty caption.
            foreach (var item in compItem.Variables)
            {
                if (string.Compare(item.ID, id) == 0)
                {
                    return item.Caption;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 行のプロパティＩＤに対応する変数定義を取得する
        /// </summary>
        private CompItemVariable GetRowCompVariable(DataGridViewRow row)
        {
            // First throws when no variable has the row's ID; rows are only made from
            // compItem.Variables by CreateRows, so each row's ID is in that list.
            string id = row.Cells[PropertyColumnName].Value.ToString();
            return compItem.Variables.First(v => string.Compare(v.ID, id) == 0);
        }

        /// <summary>
        /// 指定セルの指定方法列のセル取得
        /// </summary>
        /// <returns>指定方法か否か</returns>
        private bool IsSetterSelectorCell(DataGridViewCell cell)
        {
            // 指定方法
            return (cell.ColumnIndex == this.Columns[SetterSelectorColumnName].Index);
        }

        /// <summary>
        /// 指定した変数のタイプを取得する
        /// </summary>
        private VariableTypes GetVariableType(string varID)
        {
            // Returns the type declared in compItem for the ID, or UNKNOWN when no variable has
            // it; UpdateProperty uses this to restore the type of direct settings.
            foreach (CompItemVariable item in compItem.Variables)
            {
                if (string.Compare(item.ID, varID) == 0)
                {
                    return item.Type;
                }
            }

            return VariableTypes.UNKNOWN;
        }

        /// <summary>
        /// 属性を更新する
        /// </summary>
        internal void UpdateProperty()
        {
            // テンプレートの現状値更新
            for (int i = 0; i < Rows.Count; i++)
            {
                // Rows are read in grid order, and each row is written only to its own template
                // variable, so the order of the rows makes no difference to the result.
                DataGridViewRow row = Rows[i];
                // Each row is written to the template variable whose ID is in its property cell.
                TemplateItemVariable var = TargetCompItem.GetVariable(row.Cells[PropertyColumnName].Value.ToString());

                // 直接指定のみ、元のタイプを使用する
                if (string.Compare(row.Cells[SetterSelectorColumnName].Value.ToString(), DirectSetterName) != 0)
                {
                    // Any setter other than direct makes the template variable a VARIABLE
                    // reference; direct puts back the type declared in compItem.
                    var.Type = VariableTypes.VARIABLE;
                }
                else
                {
                    var.Type = GetVariableType(var.ID);
                }

                // 値の設定
                var value = row.Cells[ValueColumnName].Value;
                JLogger.Logging(JLogger.LogLevel.WARNING, "値の変更 > {0}→{1}", var.Value, value);
                if (value == null)
                {
                    // A value cell with no value is stored as an empty string rather than null.
                    var.Value = string.Empty;
                }
                else
                {
                    var.Value = row.Cells[ValueColumnName].Value.ToString();
                    // Mono's combo cell holds the shown text after a pick, so it is turned back
                    // into the choice's value.
                    if (row.Cells[ValueColumnName] is DataGridViewComboBoxCell comboCell)
                    {
                        // Looks up the stored text among the combo's display texts. Example: with
                        // a choice (赤, red), the text "赤" is stored as "red"; the text "red"
                        // matches no display text and is kept as it is.
                        foreach (DataRow choice in ((DataTable)comboCell.DataSource).Rows)
                        {
                            if (string.Compare(choice[comboCell.DisplayMember].ToString(), var.Value) == 0)
                            {
                                var.Value = choice[comboCell.ValueMember].ToString();
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 指定方法到達取得
        /// </summary>
        /// <param name="cell">参照セル</param>
        /// <returns>到達方法</returns>
        private SetterType GetSetterType(DataGridViewCell cell)
        {
            // The cell must be a combo with a non-null value; the text is compared exactly with
            // the four setter names.
            DataGridViewComboBoxCell comboCell = cell as DataGridViewComboBoxCell;

            if (string.Compare(comboCell.Value.ToString(), DirectSetterName) == 0)
            {
                return SetterType.Direct;
            }

            if (string.Compare(comboCell.Value.ToString(), DesignSetterName) == 0)
            {
                return SetterType.Design;
            }

            if (string.Compare(comboCell.Value.ToString(), FormSetterName) == 0)
            {
                return SetterType.Form;
            }

            if (string.Compare(comboCell.Value.ToString(), VarListSetterName) == 0)
            {
                return SetterType.VarList;
            }

            return SetterType.Unknown;
        }

        /// <summary>
        /// デザイン情報区分のＩＤを取得する
        /// </summary>
        private string GetDesignTableValue(string value)
        {
            // Returns the matching ID, or the first design row's ID when the value is not in the
            // table.
            string ret = FindDesignTableValue(value);

            if (!string.IsNullOrEmpty(ret))
            {
                return ret;
            }

            return designTable.Rows[0]["Value"].ToString();
        }

        /// <summary>
        /// デザイン情報区分に存在するか
        /// </summary>
        private string FindDesignTableValue(string value)
        {
            // テーブルがまだ宣言されていない
            if (designTable == null)
            {
                // An empty string means "not found", whether the table is missing, empty or lacks
                // the value; CreateRow treats all three cases alike.
                return string.Empty;
            }

            // 登録されていない
            if (designTable.Rows.Count == 0)
            {
                return string.Empty;
            }

            foreach (DataRow row in designTable.Rows)
            {
                if (string.Compare(row["Value"].ToString(), value) == 0)
                {
                    return row["Value"].ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 入力フォームのＩＤを取得する
        /// </summary>
        private string GetFormTableValue(string value)
        {
            // Returns the matching element name, or the first form row's name when the value is
            // not in the table.
            string ret = FindFormTableValue(value);

            if (!string.IsNullOrEmpty(ret))
            {
                return ret;
            }

            return formTable.Rows[0]["Value"].ToString();
        }

        /// <summary>
        /// 入力フォームに存在するか
        /// </summary>
        private string FindFormTableValue(string value)
        {
            // テーブルがまだ宣言されていない
            if (formTable == null)
            {
                // Missing table, empty table and no match all give an empty string, so CreateRow
                // moves on to the variable-list check.
                return string.Empty;
            }

            // 登録されていない
            if (formTable.Rows.Count == 0)
            {
                return string.Empty;
            }

            foreach (DataRow row in formTable.Rows)
            {
                if (string.Compare(row["Value"].ToString(), value) == 0)
                {
                    return row["Value"].ToString();
                }
            }

            return string.Empty;
        }
        /// <summary>
        /// 変数リストのＩＤを取得する
        /// </summary>
        private string GetVarListTableValue(string value)
        {
            // Returns the matching variable value, or the first list row's value when the value is
            // not in the table.
            string ret = FindVarListTableValue(value);

            if (!string.IsNullOrEmpty(ret))
            {
                return ret;
            }

            return varListTable.Rows[0]["Value"].ToString();
        }

        /// <summary>
        /// 変数リストに存在するか
        /// </summary>
        private string FindVarListTableValue(string value)
        {
            // テーブルがまだ宣言されていない
            if (varListTable == null)
            {
                // Missing table, empty table and no match all give an empty string, so CreateRow
                // falls back to a direct setting.
                return string.Empty;
            }

            // 登録されていない
            if (varListTable.Rows.Count == 0)
            {
                return string.Empty;
            }

            foreach (DataRow row in varListTable.Rows)
            {
                if (string.Compare(row["Value"].ToString(), value) == 0)
                {
                    return row["Value"].ToString();
                }
            }

            return string.Empty;
        }


        /// <summary>
        /// 妥当性を判定する
        /// </summary>
        /// <param name="required"></param>
        /// <param name="value"></param>
        /// <returns>必須属性ならば入力チェック、それ以外はチェック対象外</returns>
        private bool isBeValidate(string required, string value)
        {
            // Only the exact string "true" counts as required, so "True" does not. Example:
            // required "false" with empty input gives false and skips the check; with input "12"
            // it gives true.
            if (value == null) value = string.Empty;
            // 必須属性
            if (required == "true") return true;
            // 必須でないならば入力ありならチェック対象
            if (value.Length > 0) return true;
            // 必須でないし入力なしならばチェック対象外
            return false;
        }

        /// <summary>
        /// 値セルの妥当性を確認する
        /// </summary>
        private bool ValidateValueCell()
        {
            // 変数の定義を取得する
            CompItemVariable compVar = GetRowCompVariable(CurrentRow);

            // 変更先行を取得
            DataGridViewRow row = CurrentRow;

            // 変更中の内容
            DataGridViewCell valueCell = this.CurrentCell;

            // 直接指定設定のみ
            SetterType type = this.GetSetterType(row.Cells[1]);
            
            // Only direct settings on NUMERIC controls are checked, against the text being typed
            // (EditedFormattedValue), not the committed value; every other row passes.
            string pattern = string.Empty;
            if (type == SetterType.Direct && compVar.ControlType == ControlTypes.NUMERIC)
            {
                switch (compVar.Type)
                {
                    case VariableTypes.LENGTH:
                        if (this.isBeValidate(compVar.Required, valueCell.EditedFormattedValue.ToString()))
                        {
                            // The whole text must equal one match. "12.5mm" passes, and so does
                            // "12.5MM" because case is ignored; "12.5cm" only matches "12.5" and
                            // fails. Empty required input fails, because the pattern needs at
                            // least one digit.
                            pattern = @"([-+]?[0-9]*\.?[0-9]+)(mm|pt)?";
                            MatchCollection mc1 = Regex.Matches(valueCell.EditedFormattedValue.ToString(), pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            if (!this.checkMatches(valueCell.EditedFormattedValue.ToString(), mc1))
                            {
                                MessageBox.Show(STR_MSG_LENGTH, "入力エラー", MessageBoxButtons.OK);
                                return false;
                            }
                        }
                        break;
                    case VariableTypes.NUMBER:
                        if (this.isBeValidate(compVar.Required, valueCell.EditedFormattedValue.ToString()))
                        {
                            // Plain signed decimals only: "-.5" and "3" pass, while "1e3" and
                            // "10mm" do not match as a whole and fail.
                            pattern = @"[-+]?[0-9]*\.?[0-9]+";
                            MatchCollection mc1 = Regex.Matches(valueCell.EditedFormattedValue.ToString(), pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            if (!this.checkMatches(valueCell.EditedFormattedValue.ToString(), mc1))
                            {
                                MessageBox.Show(STR_MSG_NUMBER, "入力エラー", MessageBoxButtons.OK);
                                return false;
                            }
                        }
                        break;
                    case VariableTypes.COORDINATE:
                        if (this.isBeValidate(compVar.Required, valueCell.EditedFormattedValue.ToString()))
                        {
                            // Coordinates use the same pattern as lengths, so "-3pt" passes and "3
                            // pt" fails because of the space.
                            pattern = @"([-+]?[0-9]*\.?[0-9]+)(mm|pt)?";
                            MatchCollection mc1 = Regex.Matches(valueCell.EditedFormattedValue.ToString(), pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            if (!this.checkMatches(valueCell.EditedFormattedValue.ToString(), mc1))
                            {
                                MessageBox.Show(STR_MSG_COORDINATE, "入力エラー", MessageBoxButtons.OK);
                                return false;
                            }
                        }
                        break;
                    case VariableTypes.FONT_SIZE:
                        if (this.isBeValidate(compVar.Required, valueCell.EditedFormattedValue.ToString()))
                        {
                            // Font sizes also allow the Q unit; since case is ignored, "10q"
                            // passes as well as "10Q".
                            pattern = @"([-+]?[0-9]*\.?[0-9]+)(mm|pt|Q)?";
                            MatchCollection mc1 = Regex.Matches(valueCell.EditedFormattedValue.ToString(), pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            if (!this.checkMatches(valueCell.EditedFormattedValue.ToString(), mc1))
                            {
                                MessageBox.Show(STR_MSG_FONTSIZE, "入力エラー", MessageBoxButtons.OK);
                                return false;
                            }
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// パターンに一致しているかどうか
        /// </summary>
        private bool checkMatches(string str, MatchCollection mc)
        {
            // Matches are leftmost and non-overlapping, so requiring one of them to equal the
            // whole text works like an anchored match. Example: "1.2.3" yields "1.2" and ".3",
            // neither equal to the input, so it fails.
            foreach (Match match in mc)
            {
                if (match.Value == str)
                {
                    return true;
                }
            }
            return false;
        }

        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // If the pick equals the committed value nothing changes; otherwise the pick is
            // committed first, because GetSetterType reads the cell's Value, not its edited text.
            if (this.CurrentCell.Value.Equals(this.CurrentCell.EditedFormattedValue))
            {
                return;
            }
            CurrentCell.Value = this.CurrentCell.EditedFormattedValue;

            // 指定方法
            SetterType type = this.GetSetterType(this.CurrentCell);

            // 対象となる属性
            CompItemVariable compVar = GetRowCompVariable(CurrentRow);

            // Unknown setter text leaves the value cell untouched.
            if (type != SetterType.Unknown)
            {
                ChangeValueCell_SelectChanged(compVar, type);
            }
        }

        /// <summary>
        /// セル変更
        /// </summary>
        private void ChangeValueCell_SelectChanged(CompItemVariable compVar, SetterType type)
        {
            // Unlike ChangeValueCell, this swaps only the value cell in place and starts it from
            // defaults, not from the template's stored value.
            DataGridViewCell _currentValueCell = CurrentRow.Cells[ValueColumnName];

            switch (type)
            {
                case SetterType.Direct:
                    // The new direct cell holds a blank or default value for the control type,
                    // from GetSuitabilityCell_SelectChanged.
                    DataGridViewCell directCell = GetSuitabilityCell_SelectChanged(compVar);
                    if (compVar.ControlType == ControlTypes.COLOR)
                    {
                        try
                        {
                            // A value that cannot be read as an HTML colour is replaced by black,
                            // written as "#000000".
                            ColorTranslator.FromHtml(directCell.Value.ToString());
                        }
                        catch
                        {
                            directCell.Value = $"#{(Color.Black.ToArgb() & 0xffffff):X6}";
                        }
                    }
                    Rows[CurrentRow.Index].Cells[ValueColumnName] = directCell;
                    // The old cell is disposed only after the new one has taken its place in the
                    // row.
                    _currentValueCell.Dispose();
                    break;

                case SetterType.Design:
                    // セル生成
                    DataGridViewComboBoxCell designCell = new DataGridViewComboBoxCell();

                    designCell.DataSource = this.designTable;
                    designCell.DisplayMember = "Display";
                    designCell.ValueMember = "Value";
                    // A switch to design information always starts on the first design row.
                    designCell.Value = this.designTable.Rows[0]["Value"];
                    Rows[CurrentRow.Index].Cells[ValueColumnName] = designCell;
                    _currentValueCell.Dispose();
                    break;

                case SetterType.Form:

                    // セル生成
                    DataGridViewComboBoxCell formCell = new DataGridViewComboBoxCell();
                    formCell.DataSource = this.formTable;
                    formCell.DisplayMember = "Display";
                    formCell.ValueMember = "Value";
                    // A switch to input form always starts on the first form element.
                    formCell.Value = this.formTable.Rows[0]["Value"];

                    Rows[CurrentRow.Index].Cells[ValueColumnName] = formCell;
                    _currentValueCell.Dispose();
                    break;

                case SetterType.VarList:

                    // セル生成
                    DataGridViewComboBoxCell varListCell = new DataGridViewComboBoxCell();

                    varListCell.DataSource = this.varListTable;
                    varListCell.DisplayMember = "Display";
                    varListCell.ValueMember = "Value";
                    // A switch to variable list always starts on the first variable.
                    varListCell.Value = this.varListTable.Rows[0]["Value"];
                    Rows[CurrentRow.Index].Cells[ValueColumnName] = varListCell;
                    _currentValueCell.Dispose();
                    break;
            }
        }

        /// <summary>
        /// コントロールタイプ、変数定義、デザインテンプレートを参照し、適切なセルを生成する  
        /// </summary>
        /// <param name="compVar">2次元表現構成要素</param>
        /// <returns>生成セルオブジェクト</returns>
        private DataGridViewCell GetSuitabilityCell_SelectChanged(CompItemVariable compVar)
        {
            // Gives fresh defaults instead of template values: empty text for text and numeric,
            // black for colour, no file for image, the first entry for combo and font.
            // THREE_DIMENSIONAL_COLOR is not listed, so it falls through to an empty text box.
            JLogger.Logging(JLogger.LogLevel.WARNING, "コントロールタイプ > {0}", compVar.ControlType);
            switch (compVar.ControlType)
            {
                case ControlTypes.TEXT_BOX:
                case ControlTypes.NUMERIC:
                    return new DataGridViewTextBoxCell() { Value = string.Empty };

                case ControlTypes.COLOR:
                    return new DataGridViewColorDataCell() { Value = "#000000" };

                case ControlTypes.IMAGE:
                    return new DataGridViewImageDataCell()
                    {
                        Filter = "すべてのイメージファイル|*.png;*.jpg;*.jpeg;*.jpe;*.jfif;*.svg",
                        Value = null
                    };

                case ControlTypes.COMBO_BOX:
                case ControlTypes.FONT:
                    // 選択肢作成
                    DataTable selectableTable = new DataTable(compVar.ID);

                    selectableTable.Columns.Add("DisplayMember", typeof(string));
                    selectableTable.Columns.Add("ValueMember", typeof(string));

                    // コントロールタイプで分岐
                    if (compVar.ControlType == ControlTypes.COMBO_BOX)
                    {
                        AddChoiceDataRow(selectableTable, compVar.Choices);
                    }
                    else if (compVar.ControlType == ControlTypes.FONT)
                    {
                        AddFontDataRow(selectableTable, designFormData.App.DesignInfo.Fonts);
                    }

                    // テーブルが空の場合は文字列ボックスを表示する
                    if (selectableTable.Rows.Count == 0)
                    {
                        // No choices or fonts gives an empty text box instead of a combo, as in
                        // GetSuitabilityCell.
                        return new DataGridViewTextBoxCell() { };
                    }

                    DataGridViewComboBoxCell comboCell = new DataGridViewComboBoxCell();

                    comboCell.DataSource = selectableTable;
                    comboCell.DisplayMember = "DisplayMember";
                    comboCell.ValueMember = "ValueMember";

                    // 初期値の設定を行う
                    if (selectableTable.Rows.Count >= 0)
                    {
                        // The table is non-empty here, so the first entry is the initial pick;
                        // unlike GetSuitabilityCell, the variable's default value is not looked
                        // for.
                        comboCell.Value = selectableTable.Rows[0]["ValueMember"].ToString();
                    }
                    
                    return comboCell;
            }

            // 該当なしの場合は文字列ボックスを表示
            return new DataGridViewTextBoxCell() { };
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the lookup tables and cells built by
            // this grid are left to the base class and the garbage collector.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
