/*
 * Draws a shape's image scaled to fit inside the shape's rectangle with its aspect ratio kept and
 * centred on both axes. The inner size is computed from the image's height-to-width ratio, then
 * centred and rounded, and turned into the three points GDI+ uses as a destination parallelogram.
 * One DrawImageMidMeet overload also applies an opacity through a colour matrix.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace SELSATO.Drawing
{
    /// <summary>
    /// 図形描画に関連する拡張機能を提供します。
    /// </summary>
    public static class DrawingObjectExt
    {
        #region DrawImage

        /// <summary>
        /// This is the identity colour matrix; copying it and changing only Matrix33 scales alpha
        /// without touching RGB.
        /// </summary>
        static float[][] iv5x5 = {
                new float[]{1.0f, 0.0f, 0.0f, 0.0f, 0.0f},
                new float[]{0.0f, 1.0f, 0.0f, 0.0f, 0.0f},
                new float[]{0.0f, 0.0f, 1.0f, 0.0f, 0.0f},
                new float[]{0.0f, 0.0f, 0.0f, 1.0f, 0.0f},
                new float[]{0.0f, 0.0f, 0.0f, 0.0f, 1.0f},
            };

        /// <summary>
        /// innerAspect is height divided by width. Example: an outer size of 300x100 with aspect
        /// 0.5 gives scaledWidth 200; since 300 is greater than 200, the height limits the fit,
        /// giving 200x100. An outer size of 200x200 instead gives the else branch, 200x100.
        /// </summary>
        private static SizeF GetInnerSize(SizeF outerSize, float innerAspect)
        {
            float scaledWidth = outerSize.Height / innerAspect;
            float scaledHeight = outerSize.Width * innerAspect;

            if (outerSize.Width > scaledWidth)
            {
                return new SizeF(scaledWidth, outerSize.Height);
            }
            else
            {
                return new SizeF(outerSize.Width, scaledHeight);
            }
        }

        /// <summary>
        /// 矩形の中央に、内縁アスペクトに基づいた矩形を取得します。
        /// </summary>
        private static RectangleF GetCenteredInnerRect(RectangleF outerRect, float innerAspect)
        {
            SizeF s = GetInnerSize(outerRect.Size, innerAspect);
            // Position and size are rounded to two decimals, midpoint away from zero. In the
            // 300x100 example, x shifts by (300-200)/2, which is 50.
            float x = (float)Math.Round(outerRect.X + (outerRect.Width - s.Width) / 2, 2, MidpointRounding.AwayFromZero);
            float y = (float)Math.Round(outerRect.Y + (outerRect.Height - s.Height) / 2, 2, MidpointRounding.AwayFromZero);
            float w = (float)Math.Round(s.Width, 2, MidpointRounding.AwayFromZero);
            float h = (float)Math.Round(s.Height, 2, MidpointRounding.AwayFromZero);
            return new RectangleF(x, y, w, h);
        }

        public static PointF[] GetDrawImageCornerPoints(this DrawingObject obj)
        {
            RectangleF outerRect = new RectangleF(
                obj.Location.X.DecimalToFloat(),
                obj.Location.Y.DecimalToFloat(),
                obj.Size.Width.DecimalToFloat(),
                obj.Size.Height.DecimalToFloat());
            // The aspect ratio is passed as height over width, as GetInnerSize expects.
            RectangleF innerRect = GetCenteredInnerRect(
                outerRect,
                (float)obj.Image.Height / (float)obj.Image.Width);

            // GDI+ reads the three points as upper-left, upper-right and lower-left, and infers
            // the fourth corner.
            return new PointF[]
            {
                innerRect.Location,
                new PointF(innerRect.Right, innerRect.Top),
                new PointF(innerRect.Left, innerRect.Bottom),
            };
        }

        public static void DrawImageMidMeet(this DrawingObject obj, Graphics g, float alpha)
        {
            if (obj == null || g == null)
            {
                return;
            }
            RectangleF srcRect = new RectangleF(0, 0, (float)obj.Image.Width, (float)obj.Image.Height);
            PointF[] destParallelogram = obj.GetDrawImageCornerPoints();
            ImageAttributes imgAttributes = new ImageAttributes();
            ColorMatrix m = new ColorMatrix(iv5x5);
            // Matrix33 scales the alpha channel: 1 keeps the original opacity, and 0 makes the
            // image fully transparent.
            m.Matrix33 = alpha;
            imgAttributes.SetColorMatrix(m);
            g.DrawImage(obj.Image, destParallelogram, srcRect, GraphicsUnit.Pixel, imgAttributes);
        }

        public static void DrawImageMidMeet(this DrawingObject obj, Graphics g)
        {
            if (obj == null || g == null)
            {
                return;
            }
            RectangleF srcRect = new RectangleF(0, 0, (float)obj.Image.Width, (float)obj.Image.Height);
            PointF[] destParallelogram = obj.GetDrawImageCornerPoints();
            g.DrawImage(obj.Image, destParallelogram, srcRect, GraphicsUnit.Pixel);
        }

        #endregion
    }
}
