using System.Globalization;

namespace SELSATO.Drawing
{
    /// <summary>
    /// ミリメートル単位（decimal）の矩形を表します。System.Drawing.Rectangle と同じ形の値型です。
    /// </summary>
    public struct RectangleM
    {
        /// <summary>
        /// 位置と大きさがすべて 0 の矩形です。選択なし・領域未設定を表します。
        /// </summary>
        public static readonly RectangleM Empty = new RectangleM();

        private decimal x;
        private decimal y;
        private decimal width;
        private decimal height;

        /// <summary>
        /// 指定した位置と大きさで RectangleM を初期化します。
        /// </summary>
        /// <param name="x">左上の X 座標（mm）</param>
        /// <param name="y">左上の Y 座標（mm）</param>
        /// <param name="width">幅（mm）</param>
        /// <param name="height">高さ（mm）</param>
        public RectangleM(decimal x, decimal y, decimal width, decimal height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// 指定した左上の位置と大きさで RectangleM を初期化します。
        /// </summary>
        /// <param name="location">左上の位置</param>
        /// <param name="size">大きさ</param>
        public RectangleM(PointM location, SizeM size)
            : this(location.X, location.Y, size.Width, size.Height)
        {
        }

        /// <summary>
        /// 左上の X 座標（mm）を取得します。
        /// </summary>
        public decimal X
        {
            get { return x; }
        }

        /// <summary>
        /// 左上の Y 座標（mm）を取得します。
        /// </summary>
        public decimal Y
        {
            get { return y; }
        }

        /// <summary>
        /// 幅（mm）を取得します。
        /// </summary>
        public decimal Width
        {
            get { return width; }
        }

        /// <summary>
        /// 高さ（mm）を取得します。
        /// </summary>
        public decimal Height
        {
            get { return height; }
        }

        /// <summary>
        /// 左上の位置を取得します。
        /// </summary>
        public PointM Location
        {
            get { return new PointM(x, y); }
        }

        /// <summary>
        /// 大きさを取得します。
        /// </summary>
        public SizeM Size
        {
            get { return new SizeM(width, height); }
        }

        /// <summary>
        /// 右端の X 座標（X + Width）を取得します。
        /// </summary>
        public decimal Right
        {
            get { return x + width; }
        }

        /// <summary>
        /// 下端の Y 座標（Y + Height）を取得します。
        /// </summary>
        public decimal Bottom
        {
            get { return y + height; }
        }

        /// <summary>
        /// 位置と大きさがすべて 0 かどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            get { return x == 0 && y == 0 && width == 0 && height == 0; }
        }

        /// <summary>
        /// 指定した点がこの矩形に含まれるかどうかを判定します。System.Drawing.Rectangle と同じく、
        /// 左端・上端は含み、右端・下端は含みません。
        /// </summary>
        /// <param name="pt">判定する点</param>
        public bool Contains(PointM pt)
        {
            return x <= pt.X && pt.X < x + width && y <= pt.Y && pt.Y < y + height;
        }

        public static bool operator ==(RectangleM left, RectangleM right)
        {
            return left.x == right.x && left.y == right.y && left.width == right.width && left.height == right.height;
        }

        public static bool operator !=(RectangleM left, RectangleM right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is RectangleM && this == (RectangleM)obj;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ y.GetHashCode() ^ width.GetHashCode() ^ height.GetHashCode();
        }

        public override string ToString()
        {
            return "{X=" + x.ToString(CultureInfo.CurrentCulture) + ",Y=" + y.ToString(CultureInfo.CurrentCulture)
                + ",Width=" + width.ToString(CultureInfo.CurrentCulture) + ",Height=" + height.ToString(CultureInfo.CurrentCulture) + "}";
        }
    }
}
