namespace SELSATO.Drawing
{
    /// <summary>
    /// 移动方向
    /// </summary>
    public enum MoveDirection
    {
        /// <summary>
        /// 向上
        /// </summary>
        Up,

        /// <summary>
        /// 向右
        /// </summary>
        Right,

        /// <summary>
        /// 向下
        /// </summary>
        Down,

        /// <summary>
        /// 向左
        /// </summary>
        Left,
    }
}
