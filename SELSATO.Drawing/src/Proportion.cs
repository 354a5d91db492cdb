namespace SELSATO.Drawing
{
    /// <summary>
    /// 図形の幅と高さの比率（最大公約数で約分した整数比、例: 16:9）を表します。
    /// </summary>
    public class Proportion
    {
        /// <summary>
        /// 横（幅）の比を取得または設定します。
        /// </summary>
        public int Horizontal { get; set; }

        /// <summary>
        /// 縦（高さ）の比を取得または設定します。
        /// </summary>
        public int Vertical { get; set; }
    }
}
