/*
 * Holds a width and height in millimetres as decimal values and compares sizes by value. The
 * default instance, Empty, is 0 by 0.
 */
using System.Globalization;

namespace SELSATO.Drawing
{
    /// <summary>
    /// ミリメートル単位（decimal）の大きさを表します。System.Drawing.Size と同じ形の値型です。
    /// </summary>
    public struct SizeM
    {
        /// <summary>
        /// 幅と高さがともに 0 の大きさです。最小・最大サイズでは「制限なし」を表します。
        /// </summary>
        public static readonly SizeM Empty = new SizeM();

        private decimal width;
        private decimal height;

        /// <summary>
        /// 指定した幅と高さで SizeM を初期化します。
        /// </summary>
        /// <param name="width">幅（mm）</param>
        /// <param name="height">高さ（mm）</param>
        public SizeM(decimal width, decimal height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// 幅（mm）を取得または設定します。
        /// </summary>
        public decimal Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 高さ（mm）を取得または設定します。
        /// </summary>
        public decimal Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// 幅と高さがともに 0 かどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            // IsEmpty is true only when both values are 0, so a 0-by-5 size is not empty.
            get { return width == 0 && height == 0; }
        }

        public static bool operator ==(SizeM left, SizeM right)
        {
            // Decimal equality ignores trailing zeros, so widths of 1.0 and 1.00 compare equal.
            return left.width == right.width && left.height == right.height;
        }

        public static bool operator !=(SizeM left, SizeM right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            // An object of any other type, or null, returns false instead of throwing.
            return obj is SizeM && this == (SizeM)obj;
        }

        public override int GetHashCode()
        {
            // XOR gives swapped sizes, such as 3x4 and 4x3, the same hash code. Equal values still
            // hash equally, because decimal hashing agrees with decimal equality.
            return width.GetHashCode() ^ height.GetHashCode();
        }

        public override string ToString()
        {
            // Uses the current culture, so the decimal separator depends on the locale: 1.5 may
            // print as 1,5.
            return "{Width=" + width.ToString(CultureInfo.CurrentCulture) + ", Height=" + height.ToString(CultureInfo.CurrentCulture) + "}";
        }
    }
}
