/*
 * Turns a FormMode into the suffix added to a dialog's window caption; modes other than Add and
 * Edit give the enum name.
 */
namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    /// <summary>
    /// フォーム操作モードの拡張メソッド
    /// </summary>
    public static class FormModeExtension
    {
        /// <summary>
        /// ウィンドウのキャプションを取得する
        /// </summary>
        /// <param name="e">フォーム操作モード</param>
        /// <returns>キャプション</returns>
        public static string GetFormTitle(this FormMode e)
        {
            switch (e)
            {
                case FormMode.Add:
                    return "の追加";
                case FormMode.Edit:
                    return "の編集";
                default:
                    // An unnamed numeric value prints as its number.
                    return e.ToString();
            }
        }
    }
}
