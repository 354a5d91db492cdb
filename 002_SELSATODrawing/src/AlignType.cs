namespace SELSATO.Drawing
{
    /// <summary>
    /// 元素对齐方式
    /// </summary>
    public enum AlignType
    {
        /// <summary>
        /// 左对齐
        /// </summary>
        Left,

        /// <summary>
        /// 右对齐
        /// </summary>
        Right,

        /// <summary>
        /// 顶对齐
        /// </summary>
        Top,

        /// <summary>
        /// 底对齐
        /// </summary>
        Bottom,

        /// <summary>
        /// 左右中对齐
        /// </summary>
        LeftRightCenter,

        /// <summary>
        /// 上下中对齐
        /// </summary>
        TopBottomCenter,

        /// <summary>
        /// 左右等间距
        /// </summary>
        LeftRightEqualSpace,

        /// <summary>
        /// 上下等间距
        /// </summary>
        TopBottomEqualSpace,
    }
}
