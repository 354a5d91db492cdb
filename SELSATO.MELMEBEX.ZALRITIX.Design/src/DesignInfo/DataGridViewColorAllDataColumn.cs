/*
 * Provides a DataGridView text column whose cells hold either the literal "all" or an HTML-style
 * color string "#RRGGBB". A SelectableType, chosen in the constructor from the initial value and
 * the full-color flag, decides which of these values are allowed. Callers query canAdd,
 * canMultipul and canEdit, then use CreateNewValue for new entries or EditCellValue for an
 * existing cell. ShowSelectType can replace the type through a selection form, and restrict then
 * turns a leftover "all" into "#000000".
 */
namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo
{
    /// <summary>
    /// 色、allを扱うDataGridView用データ列
    /// </summary>
    public class DataGridViewColorAllDataColumn : System.Windows.Forms.DataGridViewTextBoxColumn
    {
        /// <summary>スタイルタイプ</summary>
        public enum SelectableType
        {
            /// <summary>all、色設定可能</summary>
            ALL,
            /// <summary>all不可、色設定可能</summary>
            LIST,
            /// <summary>色設定のみ</summary>
            LIST_ONLY,
        };
        /// <summary>
        /// Set by the constructor and changed only by ShowSelectType; every check and dialog path
        /// below reads it.
        /// </summary>
        private SelectableType type;
        /// <summary>複数選択可能な状態か</summary>
        public bool canMultipul()
        {
            // Only ALL refuses multiple entries; LIST and LIST_ONLY both return true.
            return type != SelectableType.ALL;
        }
        /// <summary>編集可能な状態か</summary>
        public bool canEdit(string value)
        {
            // Returns false only for the exact string "all", so null and any color text count as
            // editable.
            return (value == null || value != "all");
        }
        /// <summary>新規追加可能な状態か</summary>
        public bool canAdd(int existCnt)
        {
            switch (type)
            {
                case SelectableType.ALL:
                    // Under ALL at most one entry may exist: existCnt 0 gives true, while 1 or
                    // more gives false.
                    return existCnt == 0;
                case SelectableType.LIST:
                case SelectableType.LIST_ONLY:
                    return true;
            }
            // Reached only if type holds a value outside the three enum members.
            return false;
        }
        /// <param name="value">値</param>
        /// <param name="isFullcolor">色オブジェクト選択可能か</param>
        public DataGridViewColorAllDataColumn(string value, bool isFullcolor)
        {
            // Without full-color support the type is LIST_ONLY whatever the value is.
            if (!isFullcolor)
                type = SelectableType.LIST_ONLY;
            else
            {
                if (value == null) value = "";     // nullだとallになるので空文字扱いに
                // For example, "all" with isFullcolor true gives ALL, while "#FF0000" or a null
                // value gives LIST.
                if (value == "all")
                    type = SelectableType.ALL;
                else
                    type = SelectableType.LIST;
            }
        }
        /// <summary>編集画面表示</summary>
        public void EditCellValue(System.Windows.Forms.DataGridView view, object value)
        {
            // all指定時は色の編集を行わない
            if (type == SelectableType.ALL && value.ToString() == "all")
            {
                view.CancelEdit();
                return;
            }
            // Black is used when the cell text cannot be parsed by FromHtml; the catch assigns it
            // again for that case.
            System.Drawing.Color c = System.Drawing.ColorTranslator.FromHtml("#000000");
            try
            {
                c = System.Drawing.ColorTranslator.FromHtml(value.ToString());
            }
            catch
            {
                c = System.Drawing.ColorTranslator.FromHtml("#000000");
            }

            System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
            // Seeds the dialog's custom palette with the current color, converted to the Win32
            // color form the dialog takes.
            cd.CustomColors = new int[] {System.Drawing.ColorTranslator.ToWin32(c) };
            cd.Color =  c;
            if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Masking with 0x00FFFFFF drops alpha so X6 gives exactly six hex digits; for
                // example, opaque red 0xFFFF0000 becomes "#FF0000".
                view.CurrentCell.Value = string.Format("#{0:X6}", cd.Color.ToArgb() & 0x00FFFFFF);
            }
            else
            {
                SELSATO.MELMEBEX.ZALRITIX.Log.JLogger.Logging(MELMEBEX.ZALRITIX.Log.JLogger.LogLevel.DEBUG, "色データセルの編集キャンセル");
                view.CancelEdit();
            }
            // Runs after both OK and cancel, so the edit session is closed either way.
            view.EndEdit();
        }
        /// <summary>新規値生成</summary>
        public string CreateNewValue()
        {
            switch (type)
            {
                case SelectableType.ALL:
                    // all可能な場合はall
                    return "all";
                case SelectableType.LIST:
                case SelectableType.LIST_ONLY:
                    System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();               
                    if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        return string.Format("#{0:X6}", cd.Color.ToArgb() & 0x00FFFFFF);
                    }
                    break;
            }
            // A null return means the color dialog was cancelled.
            return null;
        }
        /// <summary>スタイルタイプ選択画面表示</summary>
        public bool ShowSelectType()
        {
            // The form opens on the current type; only on OK does its chosen type replace the
            // field and the method return true.
            ColorControlTypeSelectForm f = new ColorControlTypeSelectForm(type);
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                type = f.GetColorType();
                return true;
            }
            return false;
        }
        /// <summary>値を型に合わせる</summary>
        /// <param name="src">現在値</param>
        public string restrict(string src)
        {
            // For example, after switching from ALL to LIST, "all" becomes "#000000"; any other
            // value, null included, is returned unchanged.
            if (src == "all" && type != SelectableType.ALL)
            {
                src = "#000000";
            }
            return src;
        }
    }
}
