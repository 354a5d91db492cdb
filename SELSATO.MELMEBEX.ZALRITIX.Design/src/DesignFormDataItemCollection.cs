/*
 * Keeps shape/data pairs in stacking order and changes that order in step with the shapes.
 * Reordering copies the shapes into a DrawingObjectCollection, lets its own method rearrange them,
 * then rebuilds this list to match. Removal and reordering act on the shapes whose IsSelected is
 * set.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using SELSATO.Drawing;

namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    /// <summary>
    /// デザインに配置した図形とデータの組のコレクションです。
    /// 並びは図形の重なり順です。
    /// </summary>
    public class DesignFormDataItemCollection : Collection<DesignFormDataItem>
    {
        /// <summary>
        /// 図形のデータを取得します。
        /// </summary>
        /// <param name="obj">図形</param>
        /// <returns>データ。図形がなければnull</returns>
        public object GetData(DrawingObject obj)
        {
            // The first pair holding the shape wins; null comes back both when no pair matches and
            // when the matching pair's Data is null.
            DesignFormDataItem item = this.FirstOrDefault(i => i.Object == obj);
            return item == null ? null : item.Data;
        }

        /// <summary>
        /// データを編集後のものに入れ替えます。
        /// </summary>
        /// <param name="oldData">元のデータ</param>
        /// <param name="newData">編集後のデータ</param>
        public void ExchangeData(object oldData, object newData)
        {
            // Both sides are typed object, so this is reference equality, and every pair sharing
            // oldData is updated, not just the first.
            foreach (DesignFormDataItem item in this.Where(i => i.Data == oldData))
            {
                item.Data = newData;
            }
        }

        /// <summary>
        /// 選択中の図形の組を削除します。
        /// </summary>
        public void RemoveSelectedObjects()
        {
            // Walking backward keeps unvisited indices valid after RemoveAt; with selected items
            // at 1 and 2, a forward loop would remove 1 and then skip the item shifted into 1.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Object.IsSelected)
                {
                    this.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 選択中の図形の組を最前面へ移動します。
        /// </summary>
        public void BringToFrontSelectedObjects()
        {
            Reorder(objects => objects.BringToFrontSelectedObjects());
        }

        /// <summary>
        /// 選択中の図形の組を前面へ移動します。
        /// </summary>
        public void BringToFrontOnceSelectedObjects()
        {
            Reorder(objects => objects.BringToFrontOnceSelectedObjects());
        }

        /// <summary>
        /// 選択中の図形の組を最背面へ移動します。
        /// </summary>
        public void SendToBackSelectedObjects()
        {
            Reorder(objects => objects.SendToBackSelectedObjects());
        }

        /// <summary>
        /// 選択中の図形の組を背面へ移動します。
        /// </summary>
        public void SendToBackOnceSelectedObjects()
        {
            Reorder(objects => objects.SendToBackOnceSelectedObjects());
        }

        /// <summary>
        /// 図形のコレクションと同じ規則で並べ替えます。
        /// </summary>
        /// <param name="reorder">図形のコレクションの並べ替え</param>
        private void Reorder(Action<DrawingObjectCollection> reorder)
        {
            DrawingObjectCollection objects = new DrawingObjectCollection();
            foreach (DesignFormDataItem item in this)
            {
                objects.Add(item.Object);
            }

            // The action sees only the shapes, so DrawingObjectCollection's ordering rules decide
            // the result.
            reorder(objects);

            // Each reordered shape is mapped back to the first pair holding it; First throws if
            // the shape is not in this collection.
            DesignFormDataItem[] ordered = objects.Select(o => this.First(i => i.Object == o)).ToArray();
            this.Clear();
            foreach (DesignFormDataItem item in ordered)
            {
                this.Add(item);
            }
        }
    }
}
