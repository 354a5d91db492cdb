/*
 * Defines two internal string constants, so code elsewhere in the assembly can compare against one
 * shared value instead of repeating the literal.
 */
namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
    static class FormCommon
    {
        /// <summary>
        /// 表示非表示項目とテンプレート選択の共通処理の"visible"
        /// </summary>
        internal const string VisibleString = "visible";
        /// <summary>
        /// 表示非表示項目とテンプレート選択の共通処理の"hidden"
        /// </summary>
        internal const string HiddenString = "hidden";   
    }
}
