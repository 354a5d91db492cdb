using System;
using System.Drawing;

namespace SELSATO.Drawing
{
    /// <summary>
    /// Method For Drawing
    /// </summary>
    public static class DrawingUtility
    {
        #region 二等待割算法
        /// <summary>
        /// 求最大公约数
        /// </summary>
        /// <param name="targetA">数字</param>
        /// <param name="targetB">数字</param>
        /// <returns>公约数</returns>

        public static int Gcd(int targetA, int targetB)
        {
            // Swaps so the larger value is divided first. A zero divisor throws
            // DivideByZeroException, so a zero width or height fails here.
            if (targetA < targetB)
                return Gcd(targetB, targetA);

            int mod;
            do
            {
                // Euclid's step: (12, 8) gives 4, then (8, 4) gives 0, so 4 is returned.
                mod = targetA % targetB;
                targetA = targetB;
                targetB = mod;
            } while (mod != 0);
            return targetA;
        }
        #endregion

        #region 比例
        /// <summary>
        /// 获取宽高比
        /// </summary>
        /// <param name="size">元素长宽</param>
        /// <returns>变换比例</returns>
        public static Proportion GetProportion(SizeF size)
        {
            // Width and height are truncated to whole units before the divisor is taken, e.g.
            // 1920.7 x 1080.9 becomes 1920 x 1080, gcd 120, ratio 16:9.
            int gcd = DrawingUtility.Gcd((int)size.Width, (int)size.Height);
            return new Proportion { Horizontal = (int)size.Width / gcd, Vertical = (int)size.Height / gcd };
        }
        /// <summary>
        /// 获取宽高比
        /// </summary>
        /// <param name="size">元素长宽</param>
        /// <returns>变换比例</returns>
        public static Proportion GetProportion(SizeM size)
        {
            // Goes through SizeF, so the same truncation to whole units applies.
            return DrawingUtility.GetProportion(new SizeF((float)size.Width, (float)size.Height));
        }

        /// <summary>
        /// 获取固定比例的宽
        /// </summary>
        /// <param name="height">高</param>
        /// <param name="proportion">比例</param>
        /// <returns>按比例的宽</returns>
        public static decimal GetFixedProportionWidth(decimal height, Proportion proportion)
        {
            // Multiplies before dividing to keep precision; a Vertical of zero throws
            // DivideByZeroException.
            return height * proportion.Horizontal / proportion.Vertical;
        }
        /// <summary>
        /// 获取固定比例的高
        /// </summary>
        /// <param name="width">宽</param>
        /// <param name="proportion">宽高比</param>
        /// <returns>按比例的高</returns>
        public static decimal GetFixedProportionHeight(decimal width, Proportion proportion)
        {
            // Height follows the ratio, e.g. width 160 with 16:9 gives 90. A Horizontal of zero
            // throws.
            return width * proportion.Vertical / proportion.Horizontal;
        }
        #endregion

        #region 单位转换
        private const decimal INCH_TO_MM = 25.4M;

        /// <summary>
        /// Conver MM to Pixel
        /// </summary>
        /// <param name="mm">毫米</param>
        /// <param name="dpi">dpi</param>
        /// <returns>象素</returns>
        public static decimal MMToPix(decimal mm, float dpi)
        {
            // Divides before multiplying, so the decimal quotient is already rounded; result is
            // pixels to 2 places, e.g. 25.4 mm at 96 dpi gives 96.00.
            return Math.Round(mm / INCH_TO_MM * (decimal)dpi, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Conver MM to Pixel
        /// </summary>
        /// <param name="mm">毫米</param>
        /// <param name="dpi">dpi</param>
        /// <returns>象素</returns>
        public static float MMToPixF(decimal mm, float dpi)
        {
            // Rounding happens in decimal before the cast, so float only adds its own
            // representation error.
            return (float)MMToPix(mm, dpi);
        }

        /// <summary>
        /// Conver Pixel To MM
        /// </summary>
        /// <param name="pix">象素</param>
        /// <param name="dpi">dpi</param>
        /// <returns>毫米</returns>
        public static decimal PixToMM(this float pix, float dpi)
        {
            // Inverse of MMToPix, e.g. 96 px at 96 dpi gives 25.40 mm. A dpi of zero throws on the
            // decimal division.
            return Math.Round((decimal)pix / (decimal)dpi * INCH_TO_MM, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Conver Pixel To MM
        /// </summary>
        /// <param name="pix">象素</param>
        /// <param name="dpi">dpi</param>
        /// <returns>毫米</returns>
        public static float PixToMMF(float pix, float dpi)
        {
            return (float)PixToMM(pix, dpi);
        }

        /// <summary>
        /// Conver MPix to MM
        /// </summary>
        /// <param name="pix">象素</param>
        /// <param name="dpi">dpi</param>
        /// <returns>毫米</returns>
        public static decimal MPixToMM(this decimal pix, float dpi)
        {
            return Math.Round(pix / (decimal)dpi * INCH_TO_MM, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Conver MPix to Float MM
        /// </summary>
        /// <param name="pix">象素</param>
        /// <param name="dpi">dpi</param>
        /// <returns>毫米</returns>
        public static float MPixToMMF(decimal pix, float dpi)
        {
            return (float)MPixToMM(pix, dpi);
        }

        /// <summary>
        /// Decimal to Float
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>保留两位小数的浮点值</returns>
        public static float DecimalToFloat(this decimal value)
        {
            // Rounds away from zero at two places, e.g. 1.005 gives 1.01, before the narrowing
            // cast.
            decimal data = Math.Round(value, 2, MidpointRounding.AwayFromZero);
            return (float)data;
        }

        #endregion
    }
}
