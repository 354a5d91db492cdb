using System.Drawing;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// ワークスペースを載せるスクロール領域
    /// </summary>
    /// <remarks>
    /// ワークスペースがフォーカスを受け取ったときに、その左上までスクロール位置が戻らないようにする
    /// </remarks>
    internal class ScrollAdjustPane : Panel
    {
        /// <summary>
        /// フォーカスを受けたコントロールへのスクロール位置を返す
        /// </summary>
        /// <param name="activeControl">フォーカスを受けたコントロール</param>
        /// <returns>現在のスクロール位置</returns>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.DisplayRectangle.Location;
        }
    }
}
