/*
 * Builds and paints the eight square resize handles that frame a shape's rectangle.
 * AnchorUtility.CreateAnchor takes a base location and size and returns an AnchorCollection with
 * one Anchor per corner and per edge midpoint, each tagged with an AnchorDirection. DrawAnchors
 * then fills every handle in one shared brush. The handle side is a fixed 6 divided by the view
 * scale, so handles keep the same on-screen size at any zoom.
 */
using System.Collections.ObjectModel;
using System.Drawing;

namespace SELSATO.Drawing
{
    public class AnchorCollection : Collection<Anchor>
    {
        /// <summary>
        /// Handles are painted in collection order, and each decimal rectangle is converted to
        /// float with DecimalToFloat before filling.
        /// </summary>
        public void DrawAnchors(Graphics g)
        {
            foreach (Anchor a in this)
            {
                g.FillRectangle(AnchorUtility.Color, a.ClientRectangle.X.DecimalToFloat(), a.ClientRectangle.Y.DecimalToFloat(), a.ClientRectangle.Width.DecimalToFloat(), a.ClientRectangle.Height.DecimalToFloat());
            }
        }
    }

    public class Anchor
    {
        public Anchor(AnchorDirection dir, RectangleM rect)
        {
            this.Direction = dir;
            this.ClientRectangle = rect;
        }

        public AnchorDirection Direction { get; set; }

        public RectangleM ClientRectangle { get; set; }
    }

    public static class AnchorUtility
    {
        /// <summary>アンカーの長さ </summary>
        private static readonly decimal OneSideSize = 6;

        /// <summary>アンカーの色 </summary>
        public static Brush Color => Brushes.Blue;

        /// <summary>
        /// Handles are added clockwise starting at LeftTop, so collection order matches that
        /// sequence of AnchorDirection values.
        /// </summary>
        public static AnchorCollection CreateAnchor(float dpi, decimal scale, PointM baseLocation, SizeM baseSize)
        {
            AnchorCollection result = new AnchorCollection();

            // The fixed side of 6 is divided by the zoom scale and then converted at the given dpi
            // with MPixToMM, putting the handle side into the same units as baseLocation and
            // baseSize.
            decimal buffer = (OneSideSize / scale).MPixToMM(dpi);
            decimal halfBuffer = buffer / 2M;
            // The base rectangle is grown by half a handle on every side, so that each handle
            // placed flush inside the grown box is centred on a corner or edge midpoint of the
            // base rectangle.
            PointM baseOffset = new PointM(baseLocation.X - halfBuffer, baseLocation.Y - halfBuffer);
            SizeM baseSizeOffsetted = new SizeM(baseSize.Width + (halfBuffer * 2), baseSize.Height + (halfBuffer * 2));

            result.Add(new Anchor(AnchorDirection.LeftTop,
                new RectangleM(baseOffset.X, baseOffset.Y, buffer, buffer)));
            result.Add(new Anchor(AnchorDirection.Top,
                new RectangleM(baseOffset.X + baseSizeOffsetted.Width / 2 - halfBuffer, baseOffset.Y, buffer, buffer)));
            result.Add(new Anchor(AnchorDirection.RightTop,
                new RectangleM(baseOffset.X + baseSizeOffsetted.Width - buffer, baseOffset.Y, buffer, buffer)));
            result.Add(new Anchor(AnchorDirection.Right,
                new RectangleM(baseOffset.X + baseSizeOffsetted.Width - buffer, baseOffset.Y + baseSizeOffsetted.Height / 2 - halfBuffer, buffer, buffer)));
            // Example: if buffer works out to 6, with base (100,100) and size 50x20, then
            // baseOffset is (97,97) and the grown size is 56x26. RightBottom then sits at
            // (147,117) with side 6, centred on the base corner (150,120).
            result.Add(new Anchor(AnchorDirection.RightBottom,
                new RectangleM(baseOffset.X + baseSizeOffsetted.Width - buffer, baseOffset.Y + baseSizeOffsetted.Height - buffer, buffer, buffer)));
            result.Add(new Anchor(AnchorDirection.Bottom,
                new RectangleM(baseOffset.X + baseSizeOffsetted.Width / 2 - halfBuffer, baseOffset.Y + baseSizeOffsetted.Height - buffer, buffer, buffer)));
            result.Add(new Anchor(AnchorDirection.LeftBottom,
                new RectangleM(baseOffset.X, baseOffset.Y + baseSizeOffsetted.Height - buffer, buffer, buffer)));
            result.Add(new Anchor(AnchorDirection.Left,
                new RectangleM(baseOffset.X, baseOffset.Y + baseSizeOffsetted.Height / 2 - halfBuffer, buffer, buffer)));

            return result;
        }
    }
}
