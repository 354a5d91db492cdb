using System;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.Setting
{
    /// <summary>
    /// 設計情報編集設定
    /// </summary>
    [Serializable()]
    public class DesignEdit
    {
        /// <summary>
        /// グリッド
        /// </summary>
        public Grid Grid { get; set; }

        /// <summary>
        /// 可変文字キャラクタ枠
        /// </summary>
        public GuaranteedDisplayArea GuaranteedDisplayArea { get; set; }
    }
}
