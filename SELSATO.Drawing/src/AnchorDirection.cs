namespace SELSATO.Drawing
{
    /// <summary>
    /// 描点方向。
    /// </summary>
    public enum AnchorDirection
    {
        /// <summary>
        /// 无描点选择。
        /// </summary>
        None = 0,
        /// <summary>
        /// 移动。
        /// </summary>
        Move = 1,
        /// <summary>
        /// 移動（Move と同じ値）。
        /// </summary>
        Middle = Move,
        /// <summary>
        /// 左上角描点。
        /// </summary>
        LeftTop = 2,
        /// <summary>
        /// 上中描点。
        /// </summary>
        Top = 3,
        /// <summary>
        /// 右上角描点。
        /// </summary>
        RightTop = 4,
        /// <summary>
        /// 右中描点。
        /// </summary>
        Right = 5,
        /// <summary>
        /// 右下角描点。
        /// </summary>
        RightBottom = 6,
        /// <summary>
        /// 下中描点。
        /// </summary>
        Bottom = 7,
        /// <summary>
        /// 左下角描点。
        /// </summary>
        LeftBottom = 8,
        /// <summary>
        /// 左中描点。
        /// </summary>
        Left = 9,
    }
}
