/*
 * Keeps shapes in z-order, with index 0 at the back and the last index at the front. It offers
 * removal and reordering of whichever shapes have IsSelected set, either all the way to one end or
 * one step at a time, preserving the relative order of the selected shapes.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace SELSATO.Drawing
{
    /// <summary>
    /// 図形オブジェクトのコレクションです。
    /// </summary>
    public class DrawingObjectCollection : Collection<DrawingObject>
    {
        /// <summary>
        /// 選択中の図形の一覧を取得します。
        /// </summary>
        public DrawingObjectCollection SelectedObjects
        {
            get
            {
                DrawingObjectCollection result = new DrawingObjectCollection();
                foreach (DrawingObject obj in this)
                {
                    if (obj.IsSelected)
                    {
                        result.Add(obj);
                    }
                }
                return result;
            }
        }

        public void RemoveSelectedObjects()
        {
            // The loop walks backwards so that removals do not shift elements that have not yet
            // been visited.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                DrawingObject o = this.ElementAt(i);
                if (o.IsSelected)
                {
                    this.Remove(o);
                }
            }
        }

        public void BringToFrontSelectedObjects()
        {
            DrawingObjectCollection added = new DrawingObjectCollection();

            int last = this.Count - 1;
            int i = 0;
            // The tracking list is needed because moved items reappear at indexes the loop
            // revisits. Without it, [B,D,A*,C*] would swap A and C forever. Example: [A*,B,C*,D]
            // becomes [B,D,A*,C*].
            while (i < last)
            {
                DrawingObject o = this.ElementAt(i);
                if (!o.IsSelected || added.Contains(o))
                {
                    i++;
                }
                else
                {
                    this.Remove(o);
                    this.Insert(last, o);
                    added.Add(o);
                }
            }
        }
        public void BringToFrontOnceSelectedObjects()
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                DrawingObject o = this.ElementAt(i);
                // The loop walks from the back so a block of adjacent selected items moves as a
                // unit. Example: [A*,B*,C] becomes [A*,C,B*] and then [C,A*,B*]. An item already
                // at the front, or one in front of another selected item, stays in place.
                if (!o.IsSelected || i + 1 >= this.Count || this.ElementAt(i + 1).IsSelected)
                {
                    continue;
                }
                this.Remove(o);
                this.Insert(i + 1, o);
            }
        }

        public void SendToBackSelectedObjects()
        {
            DrawingObjectCollection added = new DrawingObjectCollection();

            int i = this.Count - 1;
            // The loop mirrors BringToFrontSelectedObjects, inserting at index 0 and stopping
            // before index 0. Example: [A,B*,C*] becomes [C*,A,B*] and then [B*,C*,A].
            while (i > 0)
            {
                DrawingObject o = this.ElementAt(i);
                if (!o.IsSelected || added.Contains(o))
                {
                    i--;
                }
                else
                {
                    this.Remove(o);
                    this.Insert(0, o);
                    added.Add(o);
                }
            }
        }
        public void SendToBackOnceSelectedObjects()
        {
            // The loop walks forwards so selected runs shift back together. Example: [A,B*,C*]
            // becomes [B*,A,C*] and then [B*,C*,A].
            for (int i = 0; i < this.Count; i++)
            {
                DrawingObject o = this.ElementAt(i);
                if (!o.IsSelected || i - 1 < 0 || this.ElementAt(i - 1).IsSelected)
                {
                    continue;
                }
                this.Remove(o);
                this.Insert(i - 1, o);
            }
        }
    }
}
