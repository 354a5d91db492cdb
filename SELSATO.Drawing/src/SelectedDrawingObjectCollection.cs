/*
 * Holds snapshots of selected shapes. It can shallow-copy itself or unwrap the shapes into a
 * DrawingObjectCollection.
 */
using System.Collections.ObjectModel;

namespace SELSATO.Drawing
{
    /// <summary>
    /// 選択中の図形のオブジェクトのコレクションです。
    /// </summary>
    public class SelectedDrawingObjectCollection : Collection<SelectedDrawingObject>
    {
        /// <summary>
        /// このコレクションを複製します。
        /// </summary>
        public SelectedDrawingObjectCollection CopyTo()
        {
            SelectedDrawingObjectCollection result = new SelectedDrawingObjectCollection();
            foreach (SelectedDrawingObject obj in this)
            {
                // The same element instances are added to the new collection, so the copy shares
                // each SelectedDrawingObject with the source.
                result.Add(obj);
            }
            return result;
        }

        /// <summary>
        /// 選択中の図形の一覧を描画オブジェクトコレクションで取得します。
        /// </summary>
        public DrawingObjectCollection GetObjects()
        {
            DrawingObjectCollection result = new DrawingObjectCollection();
            foreach (SelectedDrawingObject selObj in this)
            {
                // The shapes are added in the order of the snapshots.
                result.Add(selObj.Object);
            }
            return result;
        }
    }
}
