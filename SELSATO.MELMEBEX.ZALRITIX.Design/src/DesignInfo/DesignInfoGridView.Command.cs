/*
 * Implements the enable checks and actions behind the grid's reorder, edit, add and delete
 * buttons. Each CanExecute method gates its button on the grid's state (a selected row, or for
 * adding the entry count) and on the current design info being editable. Each Executed method
 * changes the shared values list, rebuilds the rows with RefleshRows, and then writes the joined
 * list back through UpdateTargetVariable before moving or clearing the current cell. The add and
 * edit paths also consult the color-all column, when the first column is one, for how many entries
 * and which edits it allows.
 */
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.IO.ThumbText;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo
{
    public partial class DesignInfoGridView
    {
        #region "行順序調整"
        /// <summary>
        /// 移動ボタン押下可能判定
        /// </summary>
        /// <returns>【true】：押下可能【false】：押下不可能</returns>
        public bool CanExecuteMoveUpOneOrder()
        {
            // 行が選択されていない
            if (SelectedRows.Count == 0)
            {
                return false;
            }
            // 先頭の行を選択しているか判定
            if (SelectedRows[0].Index == 0)
            {
                // Index 0 has no row above it; moving it would insert at position -1 in values.
                return false;
            }

            //【デザイン情報】の編集可能判定
            if (appDesignInfo != null && !appDesignInfo.IsEditable)
            {
                return false;
            }

            // With no design info loaded the button stays enabled; only a design info that is
            // explicitly not editable blocks it.
            return true;
        }

        /// <summary>
        /// 移動ボタン(↑)押下時処理
        /// </summary>
        public void ExecutedMoveUpOneOrder()
        {
            // Moves the value up by removing it and reinserting it one place earlier; e.g. values
            // [A,B,C] with row 2 current: removing C gives [A,B], and inserting at 1 gives
            // [A,C,B].
            int i = CurrentRow.Index;

            string txt = values[i];
            values.RemoveAt(i);
            values.Insert(i - 1, txt);
            // Rows are rebuilt from values, so row i again shows values[i] before the target
            // variable is rewritten from the list.
            RefleshRows();

            // 装飾値変数更・値変数にセット
            UpdateTargetVariable();

            // フォーカス移動
            CurrentCell = null;
            // Makes the moved value's new row current, so the next press moves the same value
            // again.
            CurrentCell = this[0, i - 1];
        }



        /// <summary>
        /// 移動ボタン押下可能判定
        /// </summary>
        /// <returns>【true】：押下可能【false】：押下不可能</returns>
        public bool CanExetucteMoveDownOneOrder()
        {
            // 行が選択されていない
            if (SelectedRows.Count == 0)
            {
                return false;
            }
            // 最終行を選択しているか判定
            if (SelectedRows[0].Index == this.Rows.Count - 1)
            {
                // The last row has no row below it; moving it would insert past the end of values.
                return false;
            }

            //【デザイン情報】の編集可能判定
            if (appDesignInfo != null && !appDesignInfo.IsEditable)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 移動ボタン(↓)押下時処理
        /// </summary>
        public void ExecutedMoveDownOneOrder()
        {
            int i = CurrentRow.Index;

            string txt = values[i];
            values.RemoveAt(i);
            // e.g. [A,B,C] with row 0 current: removing A gives [B,C], and inserting at 1 gives
            // [B,A,C].
            values.Insert(i + 1, txt);
            RefleshRows();

            // 装飾値変数更・値変数にセット
            UpdateTargetVariable();

            // フォーカス移動
            CurrentCell = null;
            CurrentCell = this[0, i + 1];
        }
        #endregion

        #region "編集"
        /// <summary>
        /// 編集ボタン押下可能判定
        /// </summary>
        /// <returns>【true】：押下可能【false】：押下不可能</returns>
        public bool CanExecuteEdit()
        {
            // 行が選択されていない
            if (SelectedRows.Count == 0)
            {
                return false;
            }

            //【デザイン情報】の編集可能数判定
            if (appDesignInfo != null && !appDesignInfo.IsEditable)
            {
                return false;
            }

            // For a color-all column, the column's own rule decides, and it judges the whole
            // stored variable value rather than the selected row alone.
            if (isColumnEquals(typeof(DataGridViewColorAllDataColumn)))
            {
                var colorcol = getColorAllColumn();

                if (colorcol == null)
                {
                    return true;
                }

                // The value passed may be null when the target variable or its value is missing.
                return colorcol.canEdit(GetSafeTargetVariableValue());
            }

            return true;
        }

        /// <summary>
        /// 編集ボタン押下処理
        /// </summary>
        public void ExecutedEdit()
        {
            // Starts editing the current cell with its content selected; OnEditingControlShowing
            // then routes color, color-all and image columns to their own editors.
            BeginEdit(true);
        }
        #endregion
        #region "追加"
        /// <summary>
        /// 追加ボタン押下可能判定
        /// </summary>
        /// <returns>【true】：押下可能【false】：押下不可能</returns>
        public bool CanExecuteAdd()
        {
            // A design info that does not allow multiple values accepts one entry only: once
            // values holds an item, adding is refused.
            if (appDesignInfo != null && !appDesignInfo.IsMultiple && values.Count > 0)
            {
                return false;
            }

            if (appDesignInfo != null)
            {
                //【デザイン情報】の編集可能数判定
                if (!appDesignInfo.IsEditable)
                {
                    return false;
                }
            }
            else
            {
                // Unlike the other checks, adding is refused when no design info is loaded.
                return false;
            }


            var col = getColorAllColumn();

            if (col == null)
            {
                return true;
            }

            // A color-all column decides from the current entry count whether one more entry may
            // be added.
            return col.canAdd(values.Count);
        }

        /// <summary>
        /// Compares the exact runtime type of the first column, so a derived column type does not
        /// match; it reads Columns[0] without first checking the count, as getColorAllColumn does.
        /// </summary>
        public bool isColumnEquals(Type type)
        {
            var col = Columns[0];

            if (col == null)
            {
                return type == null;
            }

            return col.GetType() == type;
        }

        /// <summary>
        /// Returns the first column as a color-all column, or null when there are no columns or the
        /// first column is of another exact type.
        /// </summary>
        public DataGridViewColorAllDataColumn getColorAllColumn()
        {
            if (Columns.Count == 0)
            {
                return null;
            }
            var col = Columns[0];
            if (col == null)
            {
                return null;
            }
            if (col.GetType() == typeof(DataGridViewColorAllDataColumn))
            {
                return (DataGridViewColorAllDataColumn)col;
            }
            return null;
        }

        /// <summary>
        /// 追加ボタン押下処理
        /// </summary>
        public void ExecutedAdd()
        {
            // The initial text of the new row depends on the first column's type; plain text
            // columns start empty.
            string s = string.Empty;
            var col = Columns[0];
            var type = col.GetType();

            if (type == typeof(DataGridViewImageDataColumn))
            {
                // Image columns produce the new value through their static factory, given the
                // supported image file filter.
                s = DataGridViewImageDataColumn.CreateNewValue(ImageColumnFilter, string.Empty, string.Empty);
            }
            else if (type == typeof(DataGridViewColorDataColumn))
            {
                s = DataGridViewColorDataColumn.CreateNewValue();
            }
            else if (type == typeof(DataGridViewColorAllDataColumn))
            {
                if (values.Count == 0)
                {
                    // Before the first color-all entry the column shows its type selection; when
                    // that returns false the add is abandoned and nothing changes.
                    if (!((DataGridViewColorAllDataColumn)col).ShowSelectType()) { return; }
                }
                s = ((DataGridViewColorAllDataColumn)col).CreateNewValue();
                targetVariable.Value = s;
            }
            else if (type == typeof(DataGridViewComboBoxColumn))
            {
                // A new choice row defaults to the first entry of the combo data source, or an
                // empty string when the source has no rows.
                DataTable choices = (col as DataGridViewComboBoxColumn).DataSource as DataTable;
                // Uses the first entry's stored value, not its displayed text.
                s = choices.Rows.Count > 0 ? choices.Rows[0]["Value"].ToString() : string.Empty;
            }
            else
            {
                s = string.Empty;
            }

            // A null value leaves both the list and the grid untouched.
            if (s != null)
            {
                values.Add(s);
                RefleshRows();
                UpdateTargetVariable();

                // Makes the newly added last row current.
                CurrentCell = this[0, Rows.Count - 1];
            }
        }

        #endregion

        #region "削除"
        /// <summary>
        /// 削除ボタン押下可能判定
        /// </summary>
        /// <returns>【true】：押下可能【false】：押下不可能</returns>
        public bool CanExecuteDelete()
        {
            // 行が選択されていない
            if (SelectedRows.Count == 0)
            {
                return false;
            }

            //【デザイン情報】の編集可能数判定
            if (appDesignInfo != null && !appDesignInfo.IsEditable)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 削除ボタン押下処理
        /// </summary>
        public void ExecutedDelete()
        {
            // Removes the current row's value; the rebuild and rewrite then drop it from the
            // joined value, e.g. [A,B,C] without row 1 becomes "A;C".
            values.RemoveAt(CurrentRow.Index);
            RefleshRows();
            UpdateTargetVariable();
            // No cell is left current after the deletion.
            CurrentCell = null;
        }

        #endregion
    }
}
