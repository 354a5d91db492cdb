/*
 * Treats a set of shapes as one unit whose bounds are the union of its members' rectangles.
 * Location is the smallest X and smallest Y taken independently, possibly from different members.
 * Setting it shifts every member by the same offset. Size runs from that location to the largest
 * right and bottom edges.
 */
using System.Linq;

namespace SELSATO.Drawing
{
    /// <summary>
    /// 描画オブジェクトのグループ。
    /// </summary>
    public class DrawingObjectGroup
    {
        /// <summary>
        /// グループIDを取得または設定します。
        /// </summary>
        public string GroupID { get; set; }

        /// <summary>
        /// グループ内のオブジェクトの配列を取得または設定します。
        /// </summary>
        public DrawingObject[] Objects { get; set; }

        /// <summary>
        /// グループの左上の位置を取得または設定します。
        /// </summary>
        public PointM Location
        {
            get
            {
                if (this.Objects.Count() > 0)
                {
                    // The left and top members may differ. Example: members at (10,20) and (50,5)
                    // give a location of (10,5).
                    DrawingObject left = Objects.OrderBy(o => o.Location.X).First();
                    DrawingObject top = Objects.OrderBy(o => o.Location.Y).First();
                    return new PointM(left.Location.X, top.Location.Y);
                }
                else
                {
                    return PointM.Empty;
                }
            }

            set
            {
                if (this.Objects.Count() == 0)
                {
                    return;
                }

                var left = Objects.OrderBy(o => o.Location.X).First();
                // The offset is measured from the current minimum corner and added to every
                // member, so the layout inside the group is kept. Example: setting (0,0) on the
                // group above moves the members to (0,15) and (40,0).
                decimal xOff = value.X - left.Location.X;

                var top = Objects.OrderBy(o => o.Location.Y).First();
                decimal yOff = value.Y - top.Location.Y;

                foreach (var o in this.Objects)
                {
                    o.Location = new PointM(
                        o.Location.X + xOff,
                        o.Location.Y + yOff);
                }
            }
        }

        /// <summary>
        /// グループのサイズを取得します。
        /// </summary>
        public SizeM Size
        {
            get
            {
                if (this.Objects.Count() > 0)
                {
                    // Example: (10,20) with size 30x40 and (50,5) with size 10x10 have a largest
                    // right edge of 60 and a largest bottom edge of 60, giving 50x55 from location
                    // (10,5).
                    DrawingObject right = Objects.OrderBy(o => o.Location.X + o.Size.Width).Last();
                    DrawingObject bottom = Objects.OrderBy(o => o.Location.Y + o.Size.Height).Last();

                    PointM loc = this.Location;
                    decimal w = right.Location.X + right.Size.Width - loc.X;
                    decimal h = bottom.Location.Y + bottom.Size.Height - loc.Y;

                    return new SizeM(w, h);
                }
                else
                {
                    return SizeM.Empty;
                }
            }
        }

        /// <summary>
        /// グループの領域を取得します。
        /// </summary>
        public RectangleM ClientRectangle
        {
            get
            {
                PointM loc = this.Location;
                SizeM s = this.Size;

                // An empty group reports RectangleM.Empty; otherwise Location and Size are each
                // computed again.
                if (loc.IsEmpty && s.IsEmpty)
                {
                    return RectangleM.Empty;
                }
                return new RectangleM(this.Location, this.Size);
            }
        }
    }
}
