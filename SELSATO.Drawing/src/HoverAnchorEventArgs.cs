using System;

namespace SELSATO.Drawing
{
    /// <summary>
    /// アンカーへのマウスオーバーイベントデータを表します。
    /// </summary>
    public class HoverAnchorEventArgs : EventArgs
    {
        /// <summary>
        /// マウスポインタの位置です。
        /// </summary>
        public PointM MousePoint;

        /// <summary>
        /// アンカーの方向です。
        /// </summary>
        public AnchorDirection Direction;

        /// <summary>
        /// 図形オブジェクトのサイズです。
        /// </summary>
        public SizeM ObjectSize;
    }
}
