/*
 * Wraps the shape or group currently being manipulated so callers can read and write its bounds
 * through one Rectangle property. Each constructor fills only one of Object and Group.
 */
namespace SELSATO.Drawing
{
    /// <summary>
    /// 現在操作中の図形オブジェクトまたはグループを表します。
    /// </summary>
    internal class CurrentObject
    {
        public CurrentObject(DrawingObject obj)
        {
            this.Object = obj;
        }
        public CurrentObject(DrawingObjectGroup group)
        {
            this.Group = group;
        }

        /// <summary>
        /// 図形オブジェクトを取得または設定します。
        /// </summary>
        internal DrawingObject Object { get; set; }

        /// <summary>
        /// 図形グループを取得または設定します。
        /// </summary>
        internal DrawingObjectGroup Group { get; set; }

        internal RectangleM Rectangle
        {
            get
            {
                // A single object takes precedence over a group. If neither is set, the rectangle
                // is RectangleM.Empty.
                if (Object != null)
                {
                    return Object.ClientRectangle;
                }
                else if (Group != null)
                {
                    return Group.ClientRectangle;
                }
                else
                {
                    return RectangleM.Empty;
                }
            }
            set
            {
                if (Object != null)
                {
                    Object.Location = value.Location;
                    Object.Size = value.Size;
                }
                else if (Group != null)
                {
                    // For a group only the location is applied, which shifts every member; the
                    // requested size is ignored.
                    Group.Location = value.Location;
                }
            }
        }
    }
}
