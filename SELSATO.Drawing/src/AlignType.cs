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

        /// <summary>
        /// 左右中央揃え（LeftRightCenter と同じ値）
        /// </summary>
        HorizontalCenter = LeftRightCenter,

        /// <summary>
        /// 上下中央揃え（TopBottomCenter と同じ値）
        /// </summary>
        VertialCenter = TopBottomCenter,

        /// <summary>
        /// 左右等間隔（LeftRightEqualSpace と同じ値）
        /// </summary>
        HorizontalEqualSpace = LeftRightEqualSpace,

        /// <summary>
        /// 上下等間隔（TopBottomEqualSpace と同じ値）
        /// </summary>
        VerticalEqualSpace = TopBottomEqualSpace,
    }
}
