using System.Globalization;

namespace SELSATO.Drawing
{
    /// <summary>
    /// ミリメートル単位（decimal）の座標を表します。System.Drawing.Point と同じ形の値型です。
    /// </summary>
    public struct PointM
    {
        /// <summary>
        /// X と Y がともに 0 の座標です。
        /// </summary>
        public static readonly PointM Empty = new PointM();

        private decimal x;
        private decimal y;

        /// <summary>
        /// 指定した座標で PointM を初期化します。
        /// </summary>
        /// <param name="x">X 座標（mm）</param>
        /// <param name="y">Y 座標（mm）</param>
        public PointM(decimal x, decimal y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// X 座標（mm）を取得または設定します。
        /// </summary>
        public decimal X
        {
            get { return x; }
            set { x = value; }
        }

        /// <summary>
        /// Y 座標（mm）を取得または設定します。
        /// </summary>
        public decimal Y
        {
            get { return y; }
            set { y = value; }
        }

        /// <summary>
        /// X と Y がともに 0 かどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            get { return x == 0 && y == 0; }
        }

        public static bool operator ==(PointM left, PointM right)
        {
            return left.x == right.x && left.y == right.y;
        }

        public static bool operator !=(PointM left, PointM right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is PointM && this == (PointM)obj;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ y.GetHashCode();
        }

        public override string ToString()
        {
            return "{X=" + x.ToString(CultureInfo.CurrentCulture) + ",Y=" + y.ToString(CultureInfo.CurrentCulture) + "}";
        }
    }
}
