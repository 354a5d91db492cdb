using System;

namespace SELSATO.Drawing
{
    /// <summary>
    /// 図形リサイズイベントデータを表します。
    /// </summary>
    public class ResizeObjectEventArgs : EventArgs
    {
        /// <summary>
        /// 選択中の図形群の基準となる図形オブジェクトです。
        /// </summary>
        public DrawingObject BasisObject;

        /// <summary>
        /// 基準となる図形オブジェクトの位置です。
        /// </summary>
        public PointM BasisObjectLocation;

        /// <summary>
        /// 基準となる図形オブジェクトのサイズです。
        /// </summary>
        public SizeM BasisObjectSize;

        /// <summary>
        /// 対象となるオブジェクト群です。
        /// </summary>
        public SelectedDrawingObjectCollection TargetObjects;
    }
}
