using System;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.Setting
{
    /// <summary>
    /// 可変文字キャラクタ枠
    /// </summary>
    [Serializable()]
    public class GuaranteedDisplayArea
    {
        /// <summary>
        /// 色
        /// </summary>
        public Int32 Color { get; set; }
    }
}
