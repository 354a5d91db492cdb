namespace SELSATO.Drawing
{
    /// <summary>
    /// 選択中の図形のオブジェクトを表します。
    /// </summary>
    public class SelectedDrawingObject
    {
        /// <summary>
        /// 図形オブジェクトを取得または設定します。
        /// </summary>
        public DrawingObject Object { get; set; }

        /// <summary>
        /// 図形オブジェクトの左上の位置を取得または設定します。
        /// </summary>
        public PointM Location { get; set; }

        /// <summary>
        /// 図形オブジェクトのサイズを取得または設定します。
        /// </summary>
        public SizeM Size { get; set; }

        /// <summary>
        /// 図形オブジェクトの比率を取得または設定します。
        /// </summary>
        public Proportion Proportion { get; set; }
    }
}
