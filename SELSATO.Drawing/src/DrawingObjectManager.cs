/*
 * Keeps an ordered list of drawing objects for a WinForms control and handles selecting, grouping,
 * stacking order, dragging, resizing, arrow-key moves and alignment. The host forwards its mouse,
 * key and paint calls here. DrawObject records dpi and page scale, and every mouse handler needs
 * those values to turn pixels into millimetres. A drag runs MouseDown, then MouseMove, then
 * MouseUp. MouseDown stores the press point and fresh baselines, MouseMove recomputes positions
 * from them, and MouseUp raises the after-events. Selection lives in two places, each object's
 * IsSelected flag and the selectedObjects list, and group membership is mirrored in each object's
 * IsGrouped flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace SELSATO.Drawing
{
    /// <summary>
    /// DrawingObjectの配置・操作を管理する
    /// </summary>
    public class DrawingObjectManager
    {
        #region イベントの定義

        #region オブジェクトをマウスで移動する前のイベントのハンドラ用デリゲート

        /// <summary>
        /// Handler shape for the before-move notification. It is raised when a mouse drag starts in
        /// MouseDown and before an arrow-key step in MoveObjectsByKey. The arguments carry the
        /// basis object, its location before the move, and a copy of the current selection taken
        /// with CopyTo.
        /// </summary>
        protected delegate void PreviewMoveObjectEventHander(object sender, MoveObjectEventArgs e);

        /// <summary>
        /// オブジェクトをマウスで移動する前のイベント
        /// </summary>
        protected event PreviewMoveObjectEventHander PreviewMoveObject;

        /// <summary>
        /// オブジェクトをマウスで移動する前のイベントのハンドラ
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPreviewMoveObject(MoveObjectEventArgs e)
        {
            // An event with no subscribers holds null, so it is tested before invoking. Calling it
            // directly with no handlers would throw a NullReferenceException. Subclasses can
            // override this virtual method to act before or instead of the handlers.
            if (this.PreviewMoveObject != null)
            {
                this.PreviewMoveObject(this, e);
            }
        }

        #endregion

        #region オブジェクトをマウスで移動した後のイベントのハンドラ用デリゲート

        /// <summary>
        /// Handler shape for the after-move notification. MouseUp raises it after a drag when the
        /// release point still hits a selected object. MoveObjectsByKey raises it after every
        /// arrow-key step, with the basis object's location already updated.
        /// </summary>
        protected delegate void MovedObjectEventHander(object sender, MoveObjectEventArgs e);

        /// <summary>
        /// オブジェクトをマウスで移動した後のイベント
        /// </summary>
        protected event MovedObjectEventHander MovedObject;

        /// <summary>
        /// オブジェクトをマウスで移動した後のイベントのハンドラ
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnMovedObject(MoveObjectEventArgs e)
        {
            // Same null guard as the other raisers: nothing is called when no handler is attached,
            // and overrides decide whether the base raise still happens.
            if (this.MovedObject != null)
            {
                this.MovedObject(this, e);
            }
        }

        #endregion

        #region オブジェクトのサイズを変更する前のイベントのハンドラ用デリゲート

        /// <summary>
        /// Handler shape for the before-resize notification. MouseDown raises it when a resize
        /// anchor is grabbed, and SetCurrentObjectRectangle raises it just before it applies a new
        /// rectangle. BasisObjectSize holds the size before the change.
        /// </summary>
        protected delegate void PreviewResizeObjectEventHandler(object sender, ResizeObjectEventArgs e);

        /// <summary>
        /// オブジェクトのサイズを変更する前のイベント
        /// </summary>
        protected event PreviewResizeObjectEventHandler PreviewResizeObject;

        /// <summary>
        /// オブジェクトのサイズを変更する前のイベントのハンドラ
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPreviewResizeObject(ResizeObjectEventArgs e)
        {
            // Raised only when at least one handler is attached. A subclass override can record
            // the old geometry first and still call base.
            if (this.PreviewResizeObject != null)
            {
                this.PreviewResizeObject(this, e);
            }
        }

        #endregion

        #region オブジェクトのサイズを変更した後のイベントのハンドラ用デリゲート

        /// <summary>
        /// Handler shape for the after-resize notification. It is raised from MouseUp after a mouse
        /// resize and from SetCurrentObjectRectangle after the new rectangle is applied.
        /// </summary>
        protected delegate void ResizedObjectEventHandler(object sender, ResizeObjectEventArgs e);

        /// <summary>
        /// オブジェクトのサイズを変更した後のイベント
        /// </summary>
        protected event ResizedObjectEventHandler ResizedObject;

        /// <summary>
        /// オブジェクトのサイズを変更した後のイベント
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnResizedObject(ResizeObjectEventArgs e)
        {
            // Null-guarded like the others. The arguments passed here already describe the
            // geometry after the change.
            if (this.ResizedObject != null)
            {
                this.ResizedObject(this, e);
            }
        }

        #endregion

        #region マウスのカーソルがアンカー範囲に入ったときのイベントのハンドラ用デリゲート

        /// <summary>
        /// Handler shape for anchor hover reports. MouseMove raises these through
        /// RaiseOnHoverAnchor on every idle mouse move and on every move during a resize.
        /// </summary>
        protected delegate void HoverAnchorEventHandler(object sender, HoverAnchorEventArgs e);

        /// <summary>
        /// マウスのカーソルがアンカー範囲に入ったときのイベント
        /// </summary>
        protected event HoverAnchorEventHandler HoverAnchor;

        /// <summary>
        /// マウスのカーソルがアンカー範囲に入ったときのイベントのハンドラ
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnHoverAnchor(HoverAnchorEventArgs e)
        {
            // Invoked only when subscribed. Because MouseMove calls it very often, handlers run
            // once per mouse move event.
            if (this.HoverAnchor != null)
            {
                this.HoverAnchor(this, e);
            }
        }
        /// <summary>
        /// 親クラスで HoverAnchor イベントを発生させる
        /// </summary>
        /// <param name="dir">アンカーの位置</param>
        /// <param name="location">カーソルの位置</param>
        private void RaiseOnHoverAnchor(AnchorDirection dir, PointM location)
        {
            // Builds the hover arguments from the anchor direction and the cursor position in
            // millimetres. The size comes from curentObject, which only GetCurrentObjectRectangle
            // assigns. So the reported size is that of whatever object or group that method last
            // wrapped, not necessarily the one under the cursor.
            HoverAnchorEventArgs arg = new HoverAnchorEventArgs();
            arg.Direction = dir;
            arg.MousePoint = location;
            // Until GetCurrentObjectRectangle has found a selection, curentObject is null and the
            // reported size falls back to SizeM.Empty.
            if (this.curentObject != null)
            {
                arg.ObjectSize = new SizeM(curentObject.Rectangle.Width, curentObject.Rectangle.Height);
            }
            else
            {
                arg.ObjectSize = SizeM.Empty;
            }
            // Raised through the virtual OnHoverAnchor, so subclass overrides see the arguments
            // before any handler does.
            this.OnHoverAnchor(arg);
        }
        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// DrawingObjectManagerクラスのコンストラクタ
        /// </summary>
        public DrawingObjectManager()
        {
        }

        #endregion

        #region フィールド変数

        /// <summary>
        /// 描画オブジェクトを管理するオブジェクト
        /// </summary>
        protected DrawingObjectCollection objects = new DrawingObjectCollection();

        /// <summary>
        /// 選択された描画オブジェクトのコレクションを格納するオブジェクト
        /// </summary>
        private SelectedDrawingObjectCollection selectedObjects = new SelectedDrawingObjectCollection();

        /// <summary>
        /// オブジェクトのグループを管理するオブジェクト
        /// </summary>
        private DrawingObjectGroupCollection groups = new DrawingObjectGroupCollection();

        /// <summary>
        /// 現在編集しているオブジェクト
        /// </summary>
        private CurrentObject curentObject;

        /// <summary>
        /// マウスのボタンを押したときの位置
        /// </summary>
        private PointM mouseDownLocation = PointM.Empty;

        /// <summary>
        /// 現在の操作方法
        /// </summary>
        private AnchorDirection operateDirection = AnchorDirection.Move;

        /// <summary>
        /// 現在編集可能かどうかを表す値
        /// </summary>
        private bool editable;

        /// <summary>
        /// マウスで描画オブジェクトを移動中かどうかを表す値
        /// </summary>
        private bool isMouseMoving = false;

        /// <summary>
        /// マウスで描画オブジェクトのサイズを変更中かどうかを表す値
        /// </summary>
        private bool isMouseResizing = false;

        /// <summary>
        /// マウスで描画オブジェクトを操作中かどうかを表す値
        /// </summary>
        private bool isOperatedMouse = false;

        /// <summary>
        /// 水平方向の解像度
        /// </summary>
        protected float dpiX;

        /// <summary>
        /// 垂直方向の解像度
        /// </summary>
        protected float dpiY;

        #endregion

        #region 追加・挿入メソッド

        /// <summary>
        /// 指定したオブジェクトをオブジェクト一覧の末尾に追加する
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        protected void AddObject(DrawingObject obj)
        {
            // Appends at the end of the list. The end is the front of the stacking order: hit
            // tests in GetContainsObjectFromObjectArea walk from the last index down, and
            // BringToFront moves objects to the last index.
            this.objects.Add(obj);
        }

        /// <summary>
        /// 指定したオブジェクトをオブジェクト一覧に指定した番号の位置に挿入する
        /// </summary>
        /// <param name="index">挿入する位置(0始まり)</param>
        /// <param name="obj">描画オブジェクト</param>
        protected void InsertObject(int index, DrawingObject obj)
        {
            // Lower indices sit further back. Inserting at 0 places the object behind every other
            // object, as SendToBack does for selected ones.
            this.objects.Insert(index, obj);
        }
        /// <summary>
        /// 描画オブジェクトの個数を取得する
        /// </summary>
        public int ObjectsCount
        {
            // Counts every managed object, whether or not it is selected or grouped.
            get { return this.objects.Count; }
        }
        #endregion

        #region 選択したオブジェクト一覧の編集（選択解除・選択）

        /// <summary>
        /// 選択が変更されたときのイベント
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// グループ化されていない選択したオブジェクトを取得する
        /// </summary>
        private IEnumerable<DrawingObject> UngroupedSelectedObjects
        {
            get
            {
                // Deferred LINQ query, rebuilt on each enumeration, so it reflects the selection
                // at the moment it is iterated. The alignment code uses it to treat loose objects
                // individually, while grouped members are moved as whole groups through
                // SelectedGroups.
                return from o in this.selectedObjects
                       where o.Object.IsGrouped == false
                       select o.Object;
            }
        }

        /// <summary>
        /// 選択されているオブジェクトを取得する
        /// </summary>
        public IEnumerable<DrawingObject> SelectedObjects
        {
            get
            {
                // Projects the selection entries to their objects, in the order the selection list
                // holds them. The sequence is deferred, so it tracks later selection changes.
                return this.selectedObjects.Select(o => o.Object);
            }
        }

        #endregion

        #region 現在編集しているオブジェクトの設定・取得

        /// <summary>
        /// 編集しているオブジェクトの矩形を設定する
        /// </summary>
        /// <param name="newRectangle"></param>
        public void SetCurrentObjectRectangle(RectangleM newRectangle)
        {
            // Applies an externally edited rectangle to the object or group wrapped by
            // curentObject. Call GetCurrentObjectRectangle first; while curentObject is null this
            // does nothing and raises no events. The preview event is built from the old rectangle
            // and the after event from the new one, and each gets its own selection copy.
            if (this.curentObject != null)
            {
                // 編集前のオブジェクト情報を取得する
                ResizeObjectEventArgs arg2Pre = new ResizeObjectEventArgs()
                {
                    BasisObject = this.curentObject.Object,
                    BasisObjectLocation = new PointM(
                        this.curentObject.Rectangle.X,
                        this.curentObject.Rectangle.Y),
                    BasisObjectSize = new SizeM(
                        this.curentObject.Rectangle.Width,
                        this.curentObject.Rectangle.Height),
                    TargetObjects = this.selectedObjects.CopyTo(),
                };
                // Raised before the assignment, so handlers see the old rectangle captured in
                // arg2Pre and can store it for undo.
                this.OnPreviewResizeObject(arg2Pre);

                // 編集する
                this.curentObject.Rectangle = newRectangle;

                // 編集後のオブジェクト情報を取得する
                ResizeObjectEventArgs arg2 = new ResizeObjectEventArgs()
                {
                    BasisObject = this.curentObject.Object,
                    BasisObjectLocation = new PointM(
                        this.curentObject.Rectangle.X,
                        this.curentObject.Rectangle.Y),
                    BasisObjectSize = new SizeM(
                        this.curentObject.Rectangle.Width,
                        this.curentObject.Rectangle.Height),
                    TargetObjects = this.selectedObjects.CopyTo(),
                };
                // Built after the assignment, so its location and size are read back from
                // curentObject and show the rectangle as it was applied.
                this.OnResizedObject(arg2);
            }
        }

        /// <summary>
        /// 現在の編集しているオブジェクトの矩形を取得する
        /// </summary>
        public RectangleM GetCurrentObjectRectangle()
        {
            // Not a pure getter: each call rebuilds curentObject from the last entry of the
            // selection. With an empty selection it returns RectangleM.Empty and leaves
            // curentObject unchanged.
            if (this.selectedObjects.Count > 0)
            {
                // The last entry of the selection list is the one whose rectangle is reported and
                // later edited by SetCurrentObjectRectangle.
                SelectedDrawingObject obj = this.selectedObjects.Last();

                // For a grouped object the whole group is wrapped, so the rectangle reported and
                // edited covers the group rather than the single member. For example, clicking one
                // of two grouped boxes yields the group's bounding rectangle.
                if (obj.Object.IsGrouped)
                {
                    // 選択されたオブジェクトがグループ化されていれば、グループを作る。

                    this.curentObject = new CurrentObject(this.GetContainsGroup(obj.Object));
                }
                else
                {
                    this.curentObject = new CurrentObject(obj.Object);
                }

                // Returns the wrapper's rectangle; the same wrapper stays in curentObject for
                // RaiseOnHoverAnchor and SetCurrentObjectRectangle.
                return this.curentObject.Rectangle;
            }
            // Empty selection: callers get RectangleM.Empty and must not expect curentObject to
            // have changed.
            return RectangleM.Empty;
        }
        #endregion

        #region オブジェクトを操作するメソッド

        #region 選択したオブジェクト一覧の編集（選択解除・選択）

        /// <summary>
        /// 選択したオブジェクトの一覧に対象のオブジェクトを追加する。
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        protected void AddSelectedObject(DrawingObject obj)
        {
            // Duplicates are ignored, and no SelectionChanged is raised for them, which keeps each
            // object in the list at most once. RemoveSelectedObject's Single() relies on that.
            // This method does not set IsSelected; callers set the flag themselves.
            if (this.selectedObjects.Select(o => o.Object).Contains(obj))
            {
                return;
            }

            // Only Object is filled here. The baseline Location, Size and Proportion are written
            // later by SelectObject or GetEditableObject before any drag or resize reads them.
            this.selectedObjects.Add(new SelectedDrawingObject() { Object = obj });
            // Raised once per object actually added, so adding an array of three new objects
            // raises three notifications.
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 選択したオブジェクトの一覧に対象のオブジェクト群を追加する
        /// </summary>
        /// <param name="objects"></param>
        protected void AddSelectedObject(DrawingObject[] objects)
        {
            // Each element goes through the single-object overload, so duplicates are skipped one
            // by one and every new entry raises its own SelectionChanged. An empty array does
            // nothing.
            foreach (DrawingObject objs in objects)
            {
                this.AddSelectedObject(objs);
            }
        }

        /// <summary>
        /// 選択したオブジェクトの一覧から対象のオブジェクトを解除する。
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        protected void RemoveSelectedObject(DrawingObject obj)
        {
            // Looks up the selection entry wrapping obj. An object that is not in the list leaves
            // its IsSelected flag untouched and raises no event.
            IEnumerable<SelectedDrawingObject> selectedObjects
                = this.selectedObjects.Where(o => o.Object == obj);

            // Nothing to remove: return before touching the flag or raising SelectionChanged.
            if (selectedObjects.Count() == 0)
            {
                return;
            }

            // Single() expects exactly one match. The duplicate check in AddSelectedObject keeps
            // that true; two entries for the same object would make it throw
            // InvalidOperationException.
            SelectedDrawingObject objs = selectedObjects.Single();

            // Unlike adding, removal clears the object's IsSelected flag itself, so callers need
            // not reset it.
            obj.IsSelected = false;

            // The entry is removed after the flag is cleared; SelectionChanged handlers therefore
            // see both the flag and the list in their new state.
            this.selectedObjects.Remove(objs);
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 選択したオブジェクトの一覧からすべてのオブジェクトを解除する。
        /// </summary>
        protected void ClearSelectedObjects()
        {
            // Clears each object's flag first, then empties the list, then raises
            // SelectionChanged. The event is raised even when the list was already empty.
            foreach (SelectedDrawingObject obj in this.selectedObjects)
            {
                obj.Object.IsSelected = false;
            }
            // After this, SelectedObjectCount is 0, and GetAnchorDirection returns None everywhere
            // except over a group whose first member still has IsSelected set.
            this.selectedObjects.Clear();
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region 描画オブジェクトの削除

        /// <summary>
        /// 描画オブジェクト一覧のうち、選択されているオブジェクトを削除する
        /// 継承クラスで使用する際に、継承クラスで処理を追加できる様にするために公開しておく
        /// </summary>
        public virtual void RemoveObjects()
        {
            // Called by KeyDown for the Delete key. Subclasses override it to add their own
            // handling and can call RemoveObjectsBase for the shared part.
            RemoveObjectsBase();
        }
        /// <summary>
        /// 描画オブジェクト一覧のうち、選択されているオブジェクトを削除する
        /// base として一部の処理だけを呼び出した際にも使用する
        /// 描画オブジェクト一覧からグループを削除可能
        /// </summary>
        protected void RemoveObjectsBase()
        {
            // Walks the selection from the last index down because RemoveSelectedObject shrinks
            // the list on each pass. Removing index i only shifts higher indices, so the lower
            // ones still to be visited stay valid. With three selected entries it visits 2, 1 and
            // 0.
            for (int i = this.selectedObjects.Count - 1; i >= 0; i--)
            {
                SelectedDrawingObject obj = this.selectedObjects[i];
                // 最後に選択したオブジェクトから削除する

                // 削除対象のオブジェクトが属しているグループを削除し、
                // そのグループに属しているオブジェクトも削除する
                if (obj.Object.IsGrouped)
                {
                    // RemoveGroup only takes this object out of its group and clears its IsGrouped
                    // flag. The other members remain grouped, and the group itself is dropped once
                    // its last member has left.
                    this.RemoveGroup(obj.Object);
                }

                // オブジェクト一覧から削除し
                this.objects.Remove(obj.Object);
                // 選択一覧からも削除する
                this.RemoveSelectedObject(obj.Object);
            }
        }

        /// <summary>
        /// 描画オブジェクト一覧から、対象のオブジェクトを削除する
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        public void RemoveObject(DrawingObject obj)
        {
            // Scans the selection for obj. If it is selected, it is detached from its group and
            // deselected. Group membership is only updated through this path, while removal from
            // the object list at the end happens whether or not obj was selected.
            foreach (SelectedDrawingObject so in this.selectedObjects)
            {
                // 選択一覧から削除対象のオブジェクトを探す
                if (so.Object.Equals(obj))
                {
                    // 削除対象のオブジェクトが属しているグループを削除し、
                    // そのグループに属しているオブジェクトも削除する
                    if (so.Object.IsGrouped)
                    {
                        this.RemoveGroup(so.Object);
                    }
                    // 選択一覧からも削除する
                    this.RemoveSelectedObject(so.Object);
                    // RemoveSelectedObject has just changed the list being enumerated, so the loop
                    // must stop here; continuing would advance an enumerator over a collection
                    // that was modified.
                    break;
                }
            }
            // オブジェクト一覧から削除対象のオブジェクトを削除する
            this.objects.Remove(obj);
        }
        #endregion

        #region 選択したオブジェクト一覧の取得

        /// <summary>
        /// 選択したオブジェクトの個数を取得する
        /// </summary>
        public int SelectedObjectCount
        {
            // Counts every selection entry, including group members that were added along with a
            // clicked group mate.
            get
            { return this.selectedObjects.Count; }
        }

        /// <summary>
        /// グループ化されていない選択したオブジェクトの個数を取得する
        /// </summary>
        public int SelectedObjectCountWithoutGroup
        {
            get
            {
                // Only entries whose object is not grouped. This plus GroupedSelectedObjectCount
                // always equals SelectedObjectCount.
                return this.selectedObjects.Count(o => o.Object.IsGrouped == false);
            }
        }

        /// <summary>
        /// 選択したオブジェクトが全てグループ化されているか取得する
        /// </summary>
        public bool IsAllSelectedObjectGrouped
        {
            get
            {
                // All() returns true for an empty selection, so with nothing selected this reports
                // true.
                return this.selectedObjects.All(o => o.Object.IsGrouped == true);
            }
        }

        /// <summary>
        /// グループ化されている選択したオブジェクトの個数を取得する
        /// </summary>
        public int GroupedSelectedObjectCount
        {
            get
            {
                // Counts selected entries that belong to a group, member by member rather than
                // group by group; a selected group of three adds 3.
                return this.selectedObjects.Count(o => o.Object.IsGrouped == true);
            }
        }

        #endregion

        #region オブジェクトの重なる位置を操作

        /// <summary>
        /// 選択しているオブジェクトを最前面にする
        /// </summary>
        public virtual void BringToFront()
        {
            // selectedObj remembers objects already moved to the front, so they are skipped when
            // the scan meets them again. The index only advances past objects that stay put,
            // because removing one slides the next into slot i. For example, [A*,B,C*,D] becomes
            // [B,D,A,C], so selected objects keep their relative order.
            DrawingObjectCollection selectedObj = new DrawingObjectCollection();

            // The last index is the front position. With no objects it is -1 and with one it is 0;
            // in both cases the loop does not run.
            int maxCount = this.objects.Count - 1;

            int i = 0;
            // The scan stops before the last slot; the object there is already at the front and
            // needs no move.
            while (i < maxCount)
            {
                DrawingObject obj = this.objects.ElementAt(i);

                // Unselected objects, and selected ones already moved, are stepped over; only this
                // branch advances i.
                if (obj.IsSelected == false || selectedObj.Contains(obj))
                {
                    i++;
                    continue;
                }

                // 一度コレクションから削除して、再度最前面に追加しなおす。

                this.objects.Remove(obj);
                // After Remove the list holds maxCount items, so inserting at maxCount appends to
                // the end, the front-most position.
                this.objects.Insert(maxCount, obj);

                // Recorded so that when the scan reaches this object again at the end of the list
                // it is not moved a second time.
                selectedObj.Add(obj);
            }
        }

        /// <summary>
        /// 選択しているオブジェクトを一つ前面にする
        /// </summary>
        public virtual void BringToFrontOnce()
        {
            // One-step raise of the selected objects is delegated entirely to the collection's own
            // method.
            this.objects.BringToFrontOnceSelectedObjects();
        }

        /// <summary>
        /// 選択しているオブジェクトを最背面に移動する。
        /// </summary>
        public virtual void SendToBack()
        {
            // Mirror of BringToFront that walks from the end toward index 1. Each selected object
            // is moved to index 0; i is not changed because the object that was at i-1 now sits at
            // i. For example, [A,B*,C,D*] becomes [B,D,A,C], keeping selected objects in their
            // relative order.
            DrawingObjectCollection selectedObj = new DrawingObjectCollection();

            // Starts at the last index. An empty or single-object list gives a start of -1 or 0,
            // so the loop does not run.
            int i = this.objects.Count - 1;

            // Index 0 is never examined: an object there is already at the back.
            while (i > 0)
            {
                DrawingObject obj = this.objects.ElementAt(i);

                // Skips unselected objects and ones already sent to the back; only here does i
                // move down.
                if (obj.IsSelected == false || selectedObj.Contains(obj))
                {
                    i--;
                    continue;
                }

                // 一度コレクションから削除して、再度最背面に追加しなおす。

                this.objects.Remove(obj);
                // Index 0 is the back of the stacking order, drawn first and hit last.
                this.objects.Insert(0, obj);

                selectedObj.Add(obj);
            }
        }

        /// <summary>
        /// 選択しているオブジェクトを一つ背面に移動する。
        /// </summary>
        public virtual void SendToBackOnce()
        {
            // One-step lowering of the selected objects is delegated to the collection.
            this.objects.SendToBackOnceSelectedObjects();
        }

        #endregion

        #region すべてのオブジェクトを選択する

        /// <summary>
        /// すべてのオブジェクトを選択する
        /// </summary>
        public void SelectAllObjects()
        {
            // Adds every object that is not yet flagged and that IsSelectableObject accepts. Each
            // addition raises SelectionChanged, so selecting n objects raises n events.
            foreach (DrawingObject obj in this.objects)
            {
                // Objects already flagged are not added again here, and a subclass can veto
                // objects through IsSelectableObject.
                if (obj.IsSelected == false
                    &&
                        // 選択可能なオブジェクトであれば
                        this.IsSelectableObject(obj))
                {
                    obj.IsSelected = true;
                    this.AddSelectedObject(obj);
                }
            }
        }

        #endregion

        #region 選択の変更

        /// <summary>
        /// 対象のオブジェクトを選択状態に変更する
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        private void SelectObject(DrawingObject obj)
        {
            // Selects obj together with all members of its group. It then refreshes the baselines
            // of every selection entry, not only the new ones, so a following drag or resize
            // starts from current positions.
            obj.IsSelected = true;

            // For an ungrouped object this is an empty array, and the flag loop and array add
            // below do nothing.
            DrawingObject[] drawingObject = this.GetContainsObjectsFromGroups(obj);
            foreach (DrawingObject containsObject in drawingObject)
            {
                // Copies obj's flag, which is true at this point, to each group member; obj itself
                // is also in the array and simply gets the same value again.
                containsObject.IsSelected = obj.IsSelected;
            }

            // Added first, so obj sits before its group mates in the selection; the array add
            // below skips obj as a duplicate.
            this.AddSelectedObject(obj);

            this.AddSelectedObject(drawingObject);

            // Baseline capture: MoveObjectsByMouse and ResizeSelectedObjects compute from these
            // stored values rather than from the live ones, so repeated mouse moves do not
            // accumulate.
            foreach (SelectedDrawingObject selectedObj in this.selectedObjects)
            {
                selectedObj.Location = selectedObj.Object.Location;
                selectedObj.Size = selectedObj.Object.Size;
                selectedObj.Proportion =
                    DrawingUtility.GetProportion(selectedObj.Size);
            }
        }

        /// <summary>
        /// 現在選択されているオブジェクトの選択を解除して対象のオブジェクトを選択状態にする
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        public void ReSelectObject(DrawingObject obj)
        {
            // Clearing raises SelectionChanged once, and each object added by SelectObject raises
            // it again, so listeners see at least two notifications.
            this.ClearSelectedObjects();
            this.SelectObject(obj);
        }

        /// <summary>
        /// 現在選択されているオブジェクトの選択を解除して対象のオブジェクトを選択状態にする
        /// </summary>
        /// <param name="objects">複数の描画オブジェクト</param>
        public void ReSelectObjects(DrawingObjectCollection objects)
        {
            // Starts from an empty selection. An empty collection therefore leaves nothing
            // selected, with one SelectionChanged from the clear.
            this.ClearSelectedObjects();

            // Each object goes through SelectObject, so group mates join as well, and all
            // baselines are refreshed once per object.
            foreach (DrawingObject obj in objects)
            {
                this.SelectObject(obj);
            }
        }

        #endregion

        #endregion

        #region グループ化

        #region グループ一覧の取得

        /// <summary>
        /// グループのコレクションを取得する
        /// </summary>
        protected DrawingObjectGroupCollection Groups
        {
            get
            {
                // Returns the live collection, not a copy, so subclass changes through it affect
                // hit testing and alignment directly.
                return this.groups;
            }
        }

        /// <summary>
        /// グループの個数を取得する
        /// </summary>
        public int GroupCount
        {
            // Number of groups currently registered. RemoveGroup drops a group once its last
            // member leaves, so empty groups created through that path are not counted.
            get { return this.groups.Count; }
        }

        /// <summary>
        /// 選択したグループの個数を取得する
        /// </summary>
        public int SelectedGroupCount
        {
            get
            {
                // A group counts as selected when its first member's IsSelected flag is set. This
                // relies on members sharing one flag, as CheckSelected and SelectObject set them
                // together. First() needs at least one member.
                return this.groups.Count(
                    g => g.Objects.First().IsSelected == true);
            }
        }


        /// <summary>
        /// 選択したグループ一覧を取得する
        /// </summary>
        private IEnumerable<DrawingObjectGroup> SelectedGroups
        {
            get
            {
                // Same first-member test as SelectedGroupCount, returned as a deferred query that
                // reflects flags at enumeration time.
                return this.groups.Where(
                    g => g.Objects.First().IsSelected == true);
            }
        }

        /// <summary>
        /// 対象のオブジェクトが属するグループのコレクションを取得する
        /// グループの矩形と選択したオブジェクトのサイズ・位置を比較するために使用する
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <returns>対象のオブジェクトが属する描画オブジェクトグループ</returns>
        protected DrawingObjectGroup GetContainsGroup(DrawingObject obj)
        {
            // Linear scan in registration order; the first group containing obj wins, and null
            // means obj belongs to no group.
            foreach (DrawingObjectGroup g in this.groups)
            {
                if (g.Objects.Contains(obj))
                {
                    return g;
                }
            }
            // No group contains obj, which callers such as GetContainsObjectsFromGroups and
            // RemoveGroup treat as ungrouped.
            return null;
        }

        /// <summary>
        /// 対象のオブジェクトが属するグループからオブジェクト一覧を取得する
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <returns>描画オブジェクト一覧</returns>
        private DrawingObject[] GetContainsObjectsFromGroups(DrawingObject obj)
        {
            // Returns the member array of obj's group, which includes obj itself.
            DrawingObjectGroup group = this.GetContainsGroup(obj);
            if (group != null)
            {
                return group.Objects;
            }
            // A fresh empty array instead of null, so callers can loop over the result without a
            // null check.
            return new DrawingObject[] { };
        }

        #endregion

        #region グループの追加・削除

        /// <summary>
        /// 対象のグループに現在選択しているオブジェクトを属するように設定する
        /// </summary>
        /// <param name="group">描画オブジェクトのグループ</param>
        private void AddGroup(DrawingObjectGroup group)
        {
            // Snapshots the selection into an array so the group's membership does not follow
            // later selection changes. The caller, Group, registers the group after this returns.
            DrawingObject[] objects
                = this.selectedObjects.Select(o => o.Object).ToArray();
            // Each selected object first leaves any group it was in; that old group is removed
            // from the list when this empties it.
            foreach (DrawingObject obj in objects)
            {
                // 対象のオブジェクトが別のグループに属した状態であれば、そのグループから対象のオブジェクトを削除する。
                if (obj.IsGrouped == true)
                {
                    // RemoveGroup clears IsGrouped, so the flag is set again right below for the
                    // new group.
                    this.RemoveGroup(obj);
                }

                // Marks the object as belonging to the group assigned on the next line.
                obj.IsGrouped = true;
            }
            // The whole selection becomes the member list. With nothing selected the group gets an
            // empty array.
            group.Objects = objects;
        }

        /// <summary>
        /// 対象のオブジェクトが属しているグループからオブジェクトを削除する
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        private void RemoveGroup(DrawingObject obj)
        {
            // Does nothing when obj is in no group, leaving its IsGrouped flag as it is. Otherwise
            // it rebuilds the member array without obj. For example, a group {A,B} losing A
            // becomes {B}, and A's IsGrouped becomes false.
            DrawingObjectGroup group = this.GetContainsGroup(obj);
            if (group != null)
            {
                // The member array is copied into a list, edited, and written back as a new array.
                List<DrawingObject> objects
                    = group.Objects.ToList();
                objects.Remove(obj);

                group.Objects = objects.ToArray();
                obj.IsGrouped = false;

                // When the last member leaves, the group is removed from the group list so it no
                // longer appears in hit testing or alignment. For example, {B} losing B is
                // dropped.
                if (group.Objects.Length == 0)
                {
                    this.groups.Remove(group);
                }
            }
        }

        #endregion

        #region グループ化する処理

        /// <summary>
        /// 現在選択しているオブジェクトをグループにする
        /// </summary>
        /// <param name="sender">発生元コントロール</param>
        public void Group(Control sender)
        {
            // Creates a group from the current selection. Objects already in other groups move to
            // the new one.
            DrawingObjectGroup group = new DrawingObjectGroup();

            // Filled before it is registered, so the RemoveGroup lookups inside AddGroup only see
            // groups that already existed.
            this.AddGroup(group);

            // From here on the group takes part in hit testing, anchor detection and alignment.
            this.groups.Add(group);

            DrawingObjectManager.Invalidate(sender);
        }

        /// <summary>
        /// 現在選択しているオブジェクトのグループを解除する
        /// </summary>
        /// <param name="sender">発生元コントロール</param>
        public void UnGroup(Control sender)
        {
            // Each selected object leaves its group; a group disappears once all of its members
            // have left. Selection flags and the selection list are left unchanged. Selected
            // objects that are not grouped pass through RemoveGroup without effect.
            foreach (SelectedDrawingObject obj in this.selectedObjects)
            {
                this.RemoveGroup(obj.Object);
            }

            DrawingObjectManager.Invalidate(sender);
        }

        #endregion

        #endregion

        #region 描画・再描画の抑止

        /// <summary>
        /// 編集可能かどうかを取得・設定する
        /// </summary>
        public bool Editable
        {
            // Gates every mouse and key handler. The field starts false, so input is ignored until
            // the host sets this to true.
            get { return this.editable; }
            set
            {
                // Only a real change has an effect, so setting the same value twice does not clear
                // the selection twice.
                if (this.editable != value)
                {
                    this.editable = value;
                    // Switching editing off also deselects everything and raises SelectionChanged.
                    // Switching it on selects nothing.
                    if (this.editable == false)
                    {
                        this.ClearSelectedObjects(); // 編集不可になるときは、選択されているオブジェクトの選択を解除する。
                    }
                }
            }
        }

        /// <summary>
        /// 描画オブジェクトを再描画する
        /// </summary>
        /// <param name="control">コントロール</param>
        private static void Invalidate(Control control)
        {
            // The null check lets the grouping and alignment methods be called with a null sender
            // when no repaint is wanted.
            if (control != null)
            {
                control.Invalidate();
            }
        }

        /// <summary>
        /// コントロール上のマウスの位置を実際のプリンターの位置(mm)に換算して取得する
        /// </summary>
        /// <param name="location">マウスの位置</param>
        /// <returns>描画オブジェクトの座標</returns>
        private PointM ConvertToMMLocation(Point location)
        {
            // Turns control pixels into page millimetres: PixToMM uses the dpi recorded by
            // DrawObject, and the result is divided by scale to undo page zoom. For example, a
            // point the helper converts to 20 mm maps to 10 mm at scale 2. A scale of 0 makes the
            // decimal division throw DivideByZeroException.
            return new PointM(
                DrawingUtility.PixToMM(location.X, this.dpiX) / this.scale,
                DrawingUtility.PixToMM(location.Y, this.dpiY) / this.scale);
        }

        #endregion

        #region アンカーを作る

        /// <summary>
        /// 対象のオブジェクトのアンカーを作る
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <returns></returns>
        protected AnchorCollection GetObjectAnchors(DrawingObject obj)
        {
            // Anchors are built fresh on every call from location, size, dpiX and scale; dpiY is
            // not passed. Hit tests therefore build a new anchor set per object on every mouse
            // event.
            return AnchorUtility.CreateAnchor(dpiX, this.scale, obj.Location, obj.Size);
        }


        /// <summary>
        /// 対象のオブジェクトのアンカーを作る
        /// </summary>
        /// <param name="group">描画オブジェクトグループ</param>
        /// <returns></returns>
        protected AnchorCollection GetGroupAnchors(DrawingObjectGroup group)
        {
            // Same construction for a group's bounding location and size, so a group shows one set
            // of handles around all its members.
            return AnchorUtility.CreateAnchor(dpiX, this.scale, group.Location, group.Size);
        }

        #endregion

        #region マウスのイベント用メソッド

        #region マウスのクリックイベント用メソッド

        /// <summary>
        /// マウスがクリックされた時に実行するメソッド
        /// 選択したオブジェクトを選択状態にする
        /// </summary>
        /// <param name="sender">マウスイベントが発生したコントロール</param>
        /// <param name="e">マウスイベントのデータ</param>
        public void MouseClick(Control sender, MouseEventArgs e)
        {
            // Click selection: it toggles or replaces the selection at the clicked point, then
            // repaints. All four guards below must pass first.
            if (this.Editable == false)
            {
                return;
            }

            // isOperatedMouse is set by MouseMove once a drag changes something and cleared by
            // MouseUp. WinForms raises MouseClick before MouseUp, so the click that ends a drag
            // still sees the flag and does not change the selection.
            if (this.isOperatedMouse)
            {
                return; // マウスの操作中（移動・リサイズ中）の場合は何も行わない。
            }

            // Both dpi values stay 0 until DrawObject has received a Graphics, and converting
            // pixel positions needs them.
            if (this.dpiX == 0f || this.dpiY == 0f)
            {
                return; // DPIを取得できていない場合は何もしない。
            }

            // Bitwise test: any press that includes the left button passes, even if another button
            // is also down.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return; // 左クリック以外は何もしない
            }

            // Converted once here; CheckSelected and every hit test below it work in page
            // millimetres.
            PointM location = this.ConvertToMMLocation(e.Location);

            // Changes the selection, then the control is repainted so the new selection is drawn.
            this.CheckSelected(location);
            DrawingObjectManager.Invalidate(sender);
        }

        #endregion

        #region マウスのボタンを押したときのイベント用メソッド

        /// <summary>
        /// マウスのボタンが押された時に実行するメソッド
        /// 選択したオブジェクトを移動やリサイズをする準備をする
        /// </summary>
        /// <param name="sender">マウスイベントが発生したコントロール</param>
        /// <param name="e">マウスイベントのデータ</param>
        public void MouseDown(Control sender, MouseEventArgs e)
        {
            // Prepares a drag. It records the press point and decides between move and resize from
            // the anchor under the cursor. Nothing starts unless the point hits an object that is
            // already selected; selecting happens in MouseClick.
            if (this.Editable == false)
            {
                return;
            }

            if (this.dpiX == 0f || this.dpiY == 0f)
            {
                return; // DPIを取得できていない場合は何もしない。
            }

            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return; // 左クリック以外は何もしない
            }

            // Stored for the whole drag: MoveObjectsByMouse and ResizeSelectedObjects measure
            // every later offset from this point.
            this.mouseDownLocation = this.ConvertToMMLocation(e.Location);

            // Read before GetEditableObject refreshes baselines. It is Move over a selected body
            // and a specific direction over one of its anchors.
            AnchorDirection dir = this.GetAnchorDirection(this.mouseDownLocation);

            // Besides finding the selected object under the cursor, this resets every selection
            // entry's baseline to the current geometry.
            DrawingObject obj = this.GetEditableObject(this.mouseDownLocation);
            if (obj != null)
            {
                // Kept until MouseUp resets it, so the whole drag uses the handle grabbed here
                // even if the cursor wanders.
                this.operateDirection = dir;

                // Move drags the selection; every other direction is treated as a resize and
                // handled by ResizeSelectedObjects.
                if (this.operateDirection == AnchorDirection.Move)
                {
                    this.isMouseMoving = true;

                    // Before-move arguments use the hit object's location as the press found it
                    // and a copy of the selection.
                    MoveObjectEventArgs arg = new MoveObjectEventArgs()
                    {
                        BasisObject = obj,
                        BasisObjectLocation = new PointM(
                            obj.Location.X,
                            obj.Location.Y),
                        TargetObjects = this.selectedObjects.CopyTo(),
                    };
                    this.OnPreviewMoveObject(arg);
                }
                else
                {
                    // Checked by MouseMove ahead of isMouseMoving, so resize takes priority if
                    // both flags were ever set.
                    this.isMouseResizing = true;

                    ResizeObjectEventArgs arg = new ResizeObjectEventArgs()
                    {
                        BasisObject = obj,
                        BasisObjectLocation = new PointM(
                            obj.Location.X,
                            obj.Location.Y),
                        BasisObjectSize = new SizeM(
                            obj.Size.Width,
                            obj.Size.Height),
                        TargetObjects = this.selectedObjects.CopyTo(),
                    };
                    this.OnPreviewResizeObject(arg);
                }
            }
        }

        #endregion

        #region マウスの移動イベント用メソッド

        /// <summary>
        /// マウスが移動した時に実行するメソッド
        /// 選択したオブジェクトを移動・リサイズ中なら、その操作を行う
        /// </summary>
        /// <param name="sender">マウスイベントが発生したコントロール</param>
        /// <param name="e">マウスイベントのデータ</param>
        public void MouseMove(Control sender, MouseEventArgs e)
        {
            // No button check here, so hover feedback runs even while no button is pressed; the
            // drag branches depend only on the flags set by MouseDown.
            if (this.Editable == false)
            {
                return;
            }

            if (this.dpiX == 0f || this.dpiY == 0f)
            {
                return; // DPIを取得できていない場合は何もしない。
            }

            // Converted every move; both the hover path and the drag paths use this millimetre
            // position.
            PointM location = this.ConvertToMMLocation(e.Location);

            // マウスの操作中（移動・リサイズ中）でない場合のマウスの動きの処理
            if (this.isMouseMoving == false &&
                this.isMouseResizing == false)
            {
                // Idle hover: work out which handle, body or nothing lies under the cursor among
                // selected items.
                AnchorDirection dir = this.GetAnchorDirection(location);

                // Cursor shape follows the hovered anchor, so users see resize arrows over handles
                // and the move cursor over bodies.
                DrawingObjectManager.SetCursor(sender, dir);

                // Hover reports are raised on every idle move, including when the result is None.
                this.RaiseOnHoverAnchor(dir, location);
            }

            // マウスの操作中（移動・リサイズ中）の場合の処理
            if (this.isMouseResizing)
            {
                // マウスがリサイズ中ならサイズ変更を行い
                this.ResizeSelectedObjects(location);
                // During a resize the report uses the direction fixed at MouseDown, not whatever
                // lies under the cursor, so listeners keep seeing the grabbed handle.
                this.RaiseOnHoverAnchor(this.operateDirection, location);
                DrawingObjectManager.Invalidate(sender);

                // Set only once a resize step has run, so a press and release without movement
                // leaves it false and MouseClick still toggles selection.
                this.isOperatedMouse = true;
            }
            else if (this.isMouseMoving)
            {
                // マウスが移動中なら移動させる。
                this.MoveObjectsByMouse(location);
                DrawingObjectManager.Invalidate(sender);

                // Same for moves: a real drag suppresses the click toggle that follows.
                this.isOperatedMouse = true;
            }
        }

        #endregion

        #region マウスのボタンを離した時のイベント用メソッド

        /// <summary>
        /// マウスのボタンを離した時に実行するメソッド
        /// 操作を終了するので、移動やリサイズをしている状態に設定されている値をfalseに設定する
        /// </summary>
        /// <param name="sender">マウスイベントが発生したコントロール</param>
        /// <param name="e">マウスイベントのデータ</param>
        public void MouseUp(Control sender, MouseEventArgs e)
        {
            // Ends a drag and raises the after-event for it. A release with editing disabled, dpi
            // unknown or the left button not involved leaves the drag flags as they were.
            if (this.Editable == false)
            {
                return;
            }

            if (this.dpiX == 0f || this.dpiY == 0f)
            {
                return; // DPIを取得できていない場合は何もしない。
            }

            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return; // 左クリック以外は何もしない
            }

            PointM location = this.ConvertToMMLocation(e.Location);

            // Looks up the selected object under the release point, which also rewrites every
            // entry's baseline to its new position. If the cursor ends outside all selected
            // objects, obj is null and no after-event is raised, though the flags are still
            // cleared.
            DrawingObject obj = this.GetEditableObject(location);
            // Resets to the default so hover and the next MouseDown start fresh.
            this.operateDirection = AnchorDirection.Move;

            // Clears the move flag even when obj is null, so MouseMove returns to hover mode.
            if (this.isMouseMoving)
            {
                this.isMouseMoving = false;
                if (obj != null)
                {
                    MoveObjectEventArgs arg = new MoveObjectEventArgs()
                    {
                        BasisObject = obj,
                        BasisObjectLocation = new PointM(
                            obj.Location.X,
                            obj.Location.Y),
                        TargetObjects = this.selectedObjects.CopyTo(),
                    };
                    this.OnMovedObject(arg);
                }
            }

            // Same for resizing: the after-resize event carries the object's size after the drag.
            if (this.isMouseResizing)
            {
                this.isMouseResizing = false;
                if (obj != null)
                {
                    ResizeObjectEventArgs arg = new ResizeObjectEventArgs()
                    {
                        BasisObject = obj,
                        BasisObjectLocation = new PointM(
                            obj.Location.X,
                            obj.Location.Y),
                        BasisObjectSize = new SizeM(
                            obj.Size.Width,
                            obj.Size.Height),
                        TargetObjects = this.selectedObjects.CopyTo(),
                    };
                    this.OnResizedObject(arg);
                }
            }

            // Cleared last and unconditionally once the guards pass, so the next click is handled
            // normally.
            this.isOperatedMouse = false;
        }

        #endregion

        #endregion

        #region キーのイベント用メソッド

        /// <summary>
        /// 矢印キーを押したときの移動距離を取得する
        /// </summary>
        /// <param name="dir">移動方向</param>
        /// <returns>移動距離（単位はmm）</returns>
        private static decimal GetMoveDistanceByKey(MoveDirection dir)
        {
            // Returns a signed step in millimetres. Up and Left are negative, so Y grows downward
            // and X grows rightward. For example, Left with Shift gives -1.0 and Down alone gives
            // 0.1.
            decimal distance;
            // Equality means Shift alone; Shift with Ctrl or Alt falls back to the small step.
            if (Control.ModifierKeys == Keys.Shift)
            {
                distance = DiscanceByShiftKey;
            }
            else
            {
                distance = DistanceByKey;
            }

            // 上・左方向は負の方向に移動する
            if (dir == MoveDirection.Up || dir == MoveDirection.Left)
            {
                // Negates the step for upward and leftward moves.
                distance *= decimal.MinusOne;
            }
            return distance;
        }

        /// <summary>
        /// キーボードを押したときに実行するメソッド
        /// 選択したオブジェクトを移動・削除・全選択する
        /// </summary>
        /// <param name="sender">キーイベントが発生したコントロール</param>
        /// <param name="e">キーイベントのデータ</param>
        public void KeyDown(Control sender, KeyEventArgs e)
        {
            if (this.Editable == false)
            {
                return;
            }

            // Arrow keys move the selection, Delete removes it, and Ctrl+A selects everything.
            // Other keys are ignored. Arrow handling does not check Ctrl or Alt, so those
            // combinations also move.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // Vertical moves pass 0 for X and the signed step for Y; Up yields a negative
                    // Y offset.
                    this.MoveObjectsByKey(0, DrawingObjectManager.GetMoveDistanceByKey(MoveDirection.Up), sender);
                    break;
                case Keys.Right:
                    // Horizontal moves pass the step as X and 0 for Y.
                    this.MoveObjectsByKey(DrawingObjectManager.GetMoveDistanceByKey(MoveDirection.Right), 0, sender);
                    break;
                case Keys.Down:
                    this.MoveObjectsByKey(0, DrawingObjectManager.GetMoveDistanceByKey(MoveDirection.Down), sender);
                    break;
                case Keys.Left:
                    this.MoveObjectsByKey(DrawingObjectManager.GetMoveDistanceByKey(MoveDirection.Left), 0, sender);
                    break;
                case Keys.Delete:
                    // Goes through the virtual RemoveObjects so subclass overrides run, then
                    // repaints.
                    this.RemoveObjects();
                    DrawingObjectManager.Invalidate(sender);
                    break;
                // A key alone does nothing; only Ctrl+A without Shift or Alt selects all.
                case Keys.A:
                    // Ctrlを押下していればすべてのオブジェクトを選択する
                    if (e.Control && e.Shift == false && e.Alt == false)
                    {
                        // Repaint after selecting so every newly selected object is drawn as
                        // selected.
                        this.SelectAllObjects();
                        DrawingObjectManager.Invalidate(sender);
                    }
                    break;
            }
        }

        #endregion

        #region カーソルを設定するメソッド

        /// <summary>
        /// コントロール上に表示するカーソルを変える
        /// </summary>
        /// <param name="control">カーソルを変えるコントロール</param>
        /// <param name="dir">アンカー位置</param>
        private static void SetCursor(Control control, AnchorDirection dir)
        {
            // Maps anchor directions to resize cursors: corners get diagonal arrows, top and
            // bottom get vertical arrows, left and right get horizontal arrows, and Move gets the
            // four-way cursor. Unlike Invalidate, this dereferences control without a null check.
            switch (dir)
            {
                case AnchorDirection.LeftTop:
                case AnchorDirection.RightBottom:
                    control.Cursor = Cursors.SizeNWSE;
                    break;
                case AnchorDirection.RightTop:
                case AnchorDirection.LeftBottom:
                    control.Cursor = Cursors.SizeNESW;
                    break;
                case AnchorDirection.Top:
                case AnchorDirection.Bottom:
                    control.Cursor = Cursors.SizeNS;
                    break;
                case AnchorDirection.Right:
                case AnchorDirection.Left:
                    control.Cursor = Cursors.SizeWE;
                    break;
                case AnchorDirection.Move:
                    control.Cursor = Cursors.SizeAll;
                    break;
                // None, and any direction not listed above, restore the normal pointer.
                default:
                    control.Cursor = Cursors.Default;
                    break;
            }
        }

        #endregion

        #region オブジェクトのサーチメソッド

        #region オブジェクト領域に対象の描画オブジェクトがあるか検索していいるメソッド

        /// <summary>
        /// 指定した位置にある描画オブジェクトを取得する
        /// </summary>
        /// <param name="location">指定した位置</param>
        /// <returns>指定した位置にある描画オブジェクト。見つからない場合は null。</returns>
        private DrawingObject GetContainsObjectFromObjectArea(PointM location)
        {
            // Walks from the last index down, so the front-most object that contains the point
            // wins. Anchor hit areas are tested as well as the body, so a point on a handle counts
            // as hitting the object even though it is not selected. Grouped objects are searched
            // here too.
            for (int i = this.objects.Count - 1; i >= 0; i--)
            {
                DrawingObject obj = this.objects[i];

                // The virtual filter lets a subclass make objects unclickable; the base accepts
                // all.
                if (this.IsSelectableObject(obj))
                {
                    // 新しい描画オブジェクトから順に検索し最初に見つかった描画オブジェクトを返す
                    if (this.GetObjectAnchors(obj).Where(a => a.ClientRectangle.Contains(location)).Count() > 0)
                    {
                        return obj;
                    }
                    if (obj.ClientRectangle.Contains(location))
                    {
                        return obj;
                    }
                }
            }
            // 指定の位置にある描画オブジェクトがないので、null を返す
            return null;
        }
        #endregion

        #region グループ化された範囲に対象の描画オブジェクトがあるか検索しているメソッド

        /// <summary>
        /// 指定した位置にある描画オブジェクトを取得する
        /// </summary>
        /// <param name="location">指定した位置</param>
        /// <returns>指定した位置にある描画オブジェクト。見つからない場合は null。</returns>
        private DrawingObject GetContainsObjectFromGroupArea(PointM location)
        {
            // Groups are searched from the last registered to the first. A hit returns the group's
            // first member as its representative, so the caller can place the group in the object
            // stacking order.
            for (int i = this.groups.Count - 1; i >= 0; i--)
            {
                DrawingObjectGroup group = this.groups[i];

                // A point on any of the group's handles counts as hitting the group.
                if (this.GetGroupAnchors(group)
                    .Where(a => a.ClientRectangle.Contains(location))
                    .Count() > 0)
                {
                    // アンカーの位置にカーソルがあれば、

                    // 先頭のオブジェクトを返す
                    return group.Objects.First();
                }

                // Otherwise a point inside the group's bounding rectangle counts, including empty
                // space between members.
                if (group.ClientRectangle.Contains(location))
                {
                    // グループの矩形の内部にカーソルがあれば

                    // 先頭のオブジェクトを返す
                    return group.Objects.First();
                }
            }

            // 対象となる描画オブジェクトがないので、nullを返す。
            return null;
        }
        #endregion

        #region 指定した位置に対象の描画オブジェクトがあるか検索しているメソッド

        /// <summary>
        /// 指定した位置にある描画オブジェクトを取得する
        /// </summary>
        /// <param name="location">指定した位置</param>
        /// <returns>指定した位置にある描画オブジェクト。見つからない場合は null。</returns>
        private DrawingObject GetContainsObject(PointM location)
        {
            // 範囲内にグループ化されたオブジェクトが存在するか
            DrawingObject groupObj = this.GetContainsObjectFromGroupArea(location);
            // 範囲内にグループ化していないオブジェクトが存在するか
            DrawingObject objectObj = this.GetContainsObjectFromObjectArea(location);

            // When both a group and a loose object are hit, the one higher in the object list
            // wins. For example, a group represented by index 2 and an object at index 5 gives the
            // object. Equal indices return objectObj; this happens when the same grouped object is
            // found both ways.
            if (groupObj != null && objectObj != null)
            {
                // 範囲内にグループ化されたオブジェクトとグループ化されていないオブジェクトが存在すれば

                int groupObjIndex = this.objects.IndexOf(groupObj);
                // Group stacking is judged by the first member's index only, not by its front-most
                // member.
                int objectObjIndex = this.objects.IndexOf(objectObj);

                // どちらのオブジェクトの方がより前面に表示されているか比較する
                // 前面に表示されている方のオブジェクトを返す
                if (groupObjIndex <= objectObjIndex)
                {
                    // Ties and higher object indices favour the object found by the per-object
                    // search.
                    return objectObj;
                }
                else
                {
                    return groupObj;
                }
            }
            else if (groupObj == null)
            {
                // Covers both "only the object search hit" and "nothing hit", in which case null
                // is returned.
                return objectObj;
            }
            else
            {
                return groupObj;
            }
        }
        #endregion

        #region マウスの状態を調べて、指定した位置に対象の描画オブジェクトがあるか検索しているメソッド

        /// <summary>
        /// 指定した位置で、マウスがどのような動作をできるか調べて、種類を返す
        /// </summary>
        /// <param name="location">指定した位置</param>
        /// <returns>指定した位置に描画オブジェクトがあるか</returns>
        private AnchorDirection GetAnchorDirection(PointM location)
        {
            // Decides what a press at this point would do. Selected groups are checked first, then
            // each selected object in selection order, each by handles before body, and the first
            // match wins. Unselected objects never produce a direction.
            foreach (DrawingObjectGroup group in this.groups)
            {
                // A group counts as selected when its first member is, as in SelectedGroupCount.
                if (group.Objects.First().IsSelected == false)
                {
                    continue;
                }

                IEnumerable<Anchor> anchor
                    = this.GetGroupAnchors(group).Where(a => a.ClientRectangle.Contains(location));

                // A handle hit returns that handle's direction, so group handles take priority
                // over member handles and bodies.
                if (anchor.Count() > 0)
                {
                    // オブジェクトにアンカーがあれば、その方向を返す
                    return anchor.First().Direction;
                }

                if (group.ClientRectangle.Contains(location))
                {
                    // オブジェクトの領域だったら、移動を返す
                    return AnchorDirection.Move;
                }
            }

            // Selected objects are checked in list order, so with overlapping selections the
            // earlier entry decides.
            foreach (SelectedDrawingObject obj in this.selectedObjects)
            {
                IEnumerable<Anchor> anchor
                    = this.GetObjectAnchors(obj.Object).Where(a => a.ClientRectangle.Contains(location));

                if (anchor.Count() > 0)
                {
                    // オブジェクトにアンカーがあれば、その方向を返す
                    return anchor.First().Direction;
                }

                if (obj.Object.ClientRectangle.Contains(location))
                {
                    // オブジェクトの領域だったら、移動を返す
                    return AnchorDirection.Move;
                }
            }
            // アンカーがとれず、描画オブジェクトが選択されていない状態
            // （何かあるけど、移動・リサイズできない状態
            return AnchorDirection.None;
        }
        #endregion

        #region 一覧のオブジェクトの選択を判定するメソッド

        /// <summary>
        /// 指定した場所のオブジェクトが属するかの情報から、選択したオブジェクトの一覧を編集する
        /// 右クリックされたときは対象のオブジェクトも解除する
        /// </summary>
        /// <param name="location">指定した位置</param>
        private void CheckSelected(PointM location)
        {
            //指定した位置の描画オブジェクトを取得する
            DrawingObject obj = this.GetContainsObject(location);

            // Clicking empty space deselects everything.
            if (obj == null)
            {
                // 指定した位置に描画オブジェクトがない状態

                // すべてのオブジェクトの選択を解除する
                this.ClearSelectedObjects();
                // 描画処理をここで中断する
                return;
            }

            // すでに選択状態であるなら、選択を解除し、選択状態でないなら、選択状態にする。
            obj.IsSelected = !obj.IsSelected;

            // The flag on obj has just been toggled, and each group member, obj included, gets the
            // same new value so the group is selected or released as one.
            foreach (DrawingObject containsObject
                in this.GetContainsObjectsFromGroups(obj))
            {
                // 同じグループの描画オブジェクトの選択状態を設定する。
                containsObject.IsSelected = obj.IsSelected;
            }


            // CTRL キー・SHIFT キーが押下されていれば別のオブジェクトの選択状態を保持する
            if (Control.ModifierKeys == Keys.Control ||
                Control.ModifierKeys == Keys.Shift)
            {
                // 対象のオブジェクトの選択状態を取得し
                if (obj.IsSelected)
                {
                    // オブジェクト一覧に追加して
                    this.AddSelectedObject(obj);
                    // Reached only when exactly Ctrl or exactly Shift is held. The clicked
                    // object's group mates join the selection too, and obj itself is skipped as a
                    // duplicate.
                    this.AddSelectedObject(this.GetContainsObjectsFromGroups(obj));
                }
                else
                {
                    // オブジェクト一覧から削除をする
                    this.RemoveSelectedObject(obj);
                    // Group mates leave together. For example, with group {A,B} selected,
                    // Ctrl+click on A clears both flags and removes both entries; A's second
                    // removal finds nothing.
                    foreach (DrawingObject containsObject
                        in this.GetContainsObjectsFromGroups(obj))
                    {
                        this.RemoveSelectedObject(containsObject);
                    }
                }
            }
            else
            {
                // 別のオブジェクトの選択状態をすべて解除する
                this.ClearSelectedObjects();
                // 対象のオブジェクトが選択状態であれば
                if (obj.IsSelected)
                {
                    // オブジェクト一覧に追加する
                    this.AddSelectedObject(obj);
                    // Without a modifier the selection is replaced. Clicking an already selected
                    // object toggles it off, the clear removes everything, and nothing is added,
                    // so the click deselects all.
                    this.AddSelectedObject(this.GetContainsObjectsFromGroups(obj));
                }
            }
        }

        #endregion

        #region すべての選択したオブジェクトを移動・リサイズさせる

        /// <summary>
        /// 選択したオブジェクトを指定した位置・大きさに移動・リサイズする
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="resizeLocation">変更後の位置</param>
        /// <param name="resizeSize">変更後のサイズ</param>
        private static void ResizeProcBoth(
            DrawingObject obj, PointM resizeLocation, SizeM resizeSize)
        {
            // Sets the size first, then the location. A dimension that reads back equal to a
            // non-empty MaximumSize or MinimumSize keeps its current location coordinate, so
            // dragging a left or top edge past a size limit stops moving that edge. For example,
            // with minimum width 5 at x=10, asking for width 3 at x=12 keeps x at 10 if the width
            // reads 5.
            ResizeProcSizeOnly(obj, resizeSize);

            // The maximum checks are skipped when MaximumSize is empty.
            if (obj.MaximumSize.IsEmpty == false)
            {
                if (obj.Size.Width == obj.MaximumSize.Width)
                {
                    resizeLocation.X = obj.Location.X;
                }
                if (obj.Size.Height == obj.MaximumSize.Height)
                {
                    resizeLocation.Y = obj.Location.Y;
                }
            }

            // The minimum checks are skipped when MinimumSize is empty.
            if (obj.MinimumSize.IsEmpty == false)
            {
                if (obj.Size.Width == obj.MinimumSize.Width)
                {
                    resizeLocation.X = obj.Location.X;
                }
                if (obj.Size.Height == obj.MinimumSize.Height)
                {
                    resizeLocation.Y = obj.Location.Y;
                }
            }
            // Assigned last, after the size, with any coordinates the limit checks replaced.
            obj.Location = resizeLocation;
        }

        /// <summary>
        /// 選択したオブジェクトを指定した大きさに変更する
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="resizeSize">変更後のサイズ</param>
        private static void ResizeProcSizeOnly(DrawingObject obj, SizeM resizeSize)
        {
            // Used where the top-left corner stays fixed, for the RightBottom handle and for plain
            // Right and Bottom edge drags.
            obj.Size = resizeSize;
        }

        /// <summary>
        /// 選択したオブジェクトを作る際に利用する
        /// 指定した位置、大きさの部分に合わせて大きさを変更する。
        /// </summary>
        /// <param name="locationFrom">変更前の位置</param>
        /// <param name="locationTo">変更後の位置</param>
        /// <param name="sizeFrom">変更前のサイズ</param>
        /// <param name="sizeTo">変更後のサイズ</param>
        protected void ResizeObjectsDirect(
            PointM locationFrom, PointM locationTo, SizeM sizeFrom, SizeM sizeTo)
        {
            // Turns a before and after pair into deltas and applies the same shift and growth to
            // every selected entry, grouped ones included. For example, sizeFrom 10x10 and sizeTo
            // 12x8 give deltas -2 and 2, so a 30x20 object becomes 32x18. Baselines are not
            // updated here.
            decimal distanceX = locationFrom.X - locationTo.X;
            decimal distanceY = locationFrom.Y - locationTo.Y;
            decimal distanceWidth = sizeFrom.Width - sizeTo.Width;
            decimal distanceHeight = sizeFrom.Height - sizeTo.Height;

            // Each entry starts from its current geometry and goes through ResizeProcBoth, so size
            // limits can hold a coordinate in place.
            foreach (SelectedDrawingObject obj in this.selectedObjects)
            {
                ResizeProcBoth(
                    obj.Object,
                    new PointM(
                        obj.Object.Location.X - distanceX,
                        obj.Object.Location.Y - distanceY),
                    new SizeM(
                        obj.Object.Size.Width - distanceWidth,
                        obj.Object.Size.Height - distanceHeight));
            }
        }

        #endregion

        #region マウスのクリック動作にあわせて描画オブジェクトを動かすメソッド

        /// <summary>
        /// 指定した位置にある描画オブジェクトを操作できるかどうかを指定する
        /// </summary>
        /// <param name="point">指定した位置</param>
        /// <returns></returns>
        private DrawingObject GetEditableObject(PointM point)
        {
            // Returns the object under the point only when it is selected, otherwise null. As a
            // side effect it resets every selection entry's baseline, which is why MouseDown and
            // MouseUp both call it.
            DrawingObject obj = this.GetContainsObject(point);
            if (obj != null)
            {
                // An unselected hit is neither operated on nor selected here.
                if (!obj.IsSelected)
                {
                    // 対象の描画オブジェクトが選択状態でない場合は、操作しない。
                    // 選択状態にはしない
                    obj = null;
                }
                else
                {
                    // 対象の描画オブジェクトが選択状態の場合は操作可能であると返す。

                    // 操作するときの初期値を設定し、基準値を入れておく
                    foreach (SelectedDrawingObject o in this.selectedObjects)
                    {
                        // Baselines: the current location, size and width-to-height proportion,
                        // read by the drag and resize code.
                        o.Location = o.Object.Location;
                        o.Size = o.Object.Size;
                        o.Proportion = DrawingUtility.GetProportion(o.Size);
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// マウスの挙動にあわせてオブジェクトを移動する
        /// </summary>
        /// <param name="nowLocation">変更後の位置</param>
        private void MoveObjectsByMouse(PointM nowLocation)
        {
            // Each entry's new location is its baseline plus the cursor's offset since the press.
            // For example, baseline (10,20), press (50,50) and now (53,48) give (13,18). Starting
            // from the baseline means repeated moves do not add up.
            foreach (SelectedDrawingObject obj in this.selectedObjects)
            {
                PointM location = new PointM(obj.Location.X - (this.mouseDownLocation.X - nowLocation.X),
                    obj.Location.Y - (this.mouseDownLocation.Y - nowLocation.Y));

                // Group members are in the selection list, so they move together with the rest.
                obj.Object.Location = location;
            }

        }

        #endregion

        #region 上下左右キーをした時のオブジェクトの移動処理

        /// <summary>
        /// オブジェクトを上下左右のいずれかに移動する
        /// </summary>
        /// <param name="moveDirectionX">水平方向の移動</param>
        /// <param name="moveDirectionY">垂直方向の移動</param>
        /// <param name="sender">入力したコントロール</param>
        private void MoveObjectsByKey(
            decimal moveDirectionX, decimal moveDirectionY, Control sender)
        {
            // With nothing selected, no events are raised and nothing is repainted.
            if (this.selectedObjects.Count == 0)
            {
                return;
            }

            // The first selection entry serves as the reference object for both events.
            SelectedDrawingObject basisObject = this.selectedObjects[0];

            MoveObjectEventArgs arg1 = new MoveObjectEventArgs()
            {
                BasisObject = basisObject.Object,
                BasisObjectLocation = new PointM(
                    basisObject.Object.Location.X,
                    basisObject.Object.Location.Y),
                TargetObjects = this.selectedObjects.CopyTo(),
            };
            this.OnPreviewMoveObject(arg1);

            // Steps from each object's current location, not its baseline. For example, Right with
            // Shift takes (10,5) to (11,5). Baselines stay unchanged until the next refresh.
            foreach (SelectedDrawingObject obj in this.selectedObjects)
            {
                PointM locationTo = new PointM(obj.Object.Location.X + moveDirectionX,
                       obj.Object.Location.Y + moveDirectionY);

                obj.Object.Location = locationTo;
            }

            if (this.selectedObjects.Count > 0)
            {
                DrawingObjectManager.Invalidate(sender);
            }

            // Built after the move, so the location it carries already includes the step.
            MoveObjectEventArgs arg2 = new MoveObjectEventArgs()
            {
                BasisObject = basisObject.Object,
                BasisObjectLocation = new PointM(
                    basisObject.Object.Location.X,
                    basisObject.Object.Location.Y),
                TargetObjects = this.selectedObjects.CopyTo(),
            };
            this.OnMovedObject(arg2);
        }

        #endregion

        #region アライメント処理時に描画オブジェクトを移動する

        /// <summary>
        /// アライメント処理時に対象オブジェクトの位置を変更する
        /// </summary>
        /// <param name="locationFrom">変更前の位置</param>
        /// <param name="locationTo">変更後の位置</param>
        protected void MoveObjectsDirect(PointM locationFrom, PointM locationTo)
        {
            // The distance is from minus to, so subtracting it adds the offset. Example: from (10,
            // 0) to (12, 0) gives distanceX -2, so an object at 5 moves to 7. Each object starts
            // from where it is, as in ResizeObjectsDirect, and its baseline is set to the result.
            decimal distanceX = locationFrom.X - locationTo.X;
            decimal distanceY = locationFrom.Y - locationTo.Y;

            // Every selection entry moves, including group members, whereas the alignment methods
            // move whole groups.
            foreach (SelectedDrawingObject obj in this.selectedObjects)
            {
                PointM newPoint = new PointM(obj.Object.Location.X - distanceX,
                    obj.Object.Location.Y - distanceY);

                obj.Object.Location = newPoint;

                // 基準値を変更後の値に設定しておく
                obj.Location = newPoint;
            }
        }

        #endregion

        #region マウスの操作に応じてオブジェクトをリサイズする

        /// <summary>
        /// マウス操作に合わせて選択したオブジェクトのサイズを変更する
        /// </summary>
        /// <param name="toLocation">変更後のサイズ</param>
        private void ResizeSelectedObjects(PointM toLocation)
        {
            // Offsets are measured from the press point and applied to the baselines stored at
            // MouseDown, so each mouse move recomputes the geometry from scratch. Only ungrouped
            // entries are resized.
            PointM resizeLocation = PointM.Empty;
            SizeM resizeSize = SizeM.Empty;
            // マウスを押したときの位置からの移動距離
            PointM diff = new PointM(toLocation.X - this.mouseDownLocation.X,
                                       toLocation.Y - this.mouseDownLocation.Y);

            foreach (SelectedDrawingObject obj
                in this.selectedObjects)
            {
                // Grouped entries are skipped, so members of a group are never resized by the
                // mouse.
                if (obj.Object.IsGrouped)
                {
                    continue;
                }

                // The handle grabbed at MouseDown decides which edges move; Move and None fall
                // through to the default case and do nothing.
                switch (this.operateDirection)
                {
                    // Top-left handle: the top-left corner follows the cursor while the
                    // bottom-right stays put. For example, baseline (10,10), size 20x10 and offset
                    // (3,-2) give location (13,8) and size 17x12, keeping the far corner at
                    // (30,20).
                    case AnchorDirection.LeftTop:
                        // Shift alone keeps the baseline proportion. The axis with the larger
                        // proportion component drives, and the other side is derived from it; the
                        // location is then pulled back by the growth so the opposite corner stays
                        // fixed.
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            // Shift キーが押下されていれば、比率を固定してリサイズする

                            if (obj.Proportion.Horizontal > obj.Proportion.Vertical)
                            {
                                // 横方向を基準にする
                                resizeSize = new SizeM(
                                    obj.Size.Width - diff.X,
                                    DrawingUtility.GetFixedProportionHeight(
                                        obj.Size.Width - diff.X,
                                        obj.Proportion));
                            }
                            else
                            {
                                // 縦方向を基準にする
                                resizeSize = new SizeM(
                                    DrawingUtility.GetFixedProportionWidth(
                                        obj.Size.Height - diff.Y,
                                        obj.Proportion),
                                    obj.Size.Height - diff.Y);
                            }

                            // Shifts the corner by the size change. For example, width growing
                            // from 20 to 24 moves x from 10 to 6, leaving the right edge at 30.
                            resizeLocation = new PointM(
                                obj.Location.X - (resizeSize.Width - obj.Size.Width),
                                obj.Location.Y - (resizeSize.Height - obj.Size.Height));
                        }
                        else
                        {
                            // Plain drag: the corner moves by the offset and the size shrinks by
                            // the same amount.
                            resizeLocation = new PointM(
                                obj.Location.X + diff.X,
                                obj.Location.Y + diff.Y);
                            resizeSize = new SizeM(
                                obj.Size.Width - diff.X,
                                obj.Size.Height - diff.Y);
                        }
                        // Goes through ResizeProcBoth because both location and size change.
                        ResizeProcBoth(obj.Object, resizeLocation, resizeSize);
                        break;

                    // Top-right handle: x stays, y and both sizes change. For example, baseline
                    // (10,10), size 20x10 and offset (4,2) give location (10,12) and size 24x8,
                    // keeping the bottom at 20.
                    case AnchorDirection.RightTop:
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            // Shift キーが押下されていれば、比率を固定してリサイズする
                            if (obj.Proportion.Horizontal > obj.Proportion.Vertical)
                            {
                                resizeSize = new SizeM(
                                    obj.Size.Width + diff.X,
                                    DrawingUtility.GetFixedProportionHeight(
                                        obj.Size.Width + diff.X,
                                        obj.Proportion));
                            }
                            else
                            {
                                resizeSize = new SizeM(
                                      DrawingUtility.GetFixedProportionWidth(
                                        obj.Size.Height - diff.Y,
                                        obj.Proportion),
                                      obj.Size.Height - diff.Y);
                            }

                            // In the proportional case only the top edge moves, by the height
                            // change; the left edge stays fixed.
                            resizeLocation = new PointM(
                                obj.Location.X,
                                obj.Location.Y - (resizeSize.Height - obj.Size.Height));

                        }
                        else
                        {
                            resizeLocation = new PointM(
                                obj.Location.X,
                                obj.Location.Y + diff.Y);
                            resizeSize = new SizeM(
                                obj.Size.Width + diff.X,
                                obj.Size.Height - diff.Y);
                        }
                        ResizeProcBoth(obj.Object, resizeLocation, resizeSize);
                        break;

                    // Bottom-right handle: the top-left corner never moves, so only the size is
                    // set. For example, 20x10 with offset (5,5) becomes 25x15.
                    case AnchorDirection.RightBottom:
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            // Shift キーが押下されていれば、比率を固定してリサイズする
                            if (obj.Proportion.Horizontal > obj.Proportion.Vertical)
                            {
                                resizeSize = new SizeM(
                                    obj.Size.Width + diff.X,
                                    DrawingUtility.GetFixedProportionHeight(
                                        obj.Size.Width + diff.X,
                                        obj.Proportion));
                            }
                            else
                            {
                                resizeSize = new SizeM(
                                  DrawingUtility.GetFixedProportionWidth(
                                    obj.Size.Height + diff.Y,
                                    obj.Proportion),
                                  obj.Size.Height + diff.Y);
                            }
                        }
                        else
                        {
                            resizeSize = new SizeM(
                                 obj.Size.Width + diff.X,
                                 obj.Size.Height + diff.Y);
                        }

                        // Size only, skipping the size-limit location checks, because the location
                        // stays as it is.
                        ResizeProcSizeOnly(obj.Object, resizeSize);
                        break;

                    // Bottom-left handle: x and width change, y stays. For example, baseline
                    // (10,10), size 20x10 and offset (-4,3) give location (6,10) and size 24x13.
                    case AnchorDirection.LeftBottom:
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            // Shift キーが押下されていれば、比率を固定してリサイズする
                            if (obj.Proportion.Horizontal > obj.Proportion.Vertical)
                            {
                                resizeSize = new SizeM(
                                    obj.Size.Width - diff.X,
                                    DrawingUtility.GetFixedProportionHeight(
                                        obj.Size.Width - diff.X,
                                        obj.Proportion));
                            }
                            else
                            {
                                resizeSize = new SizeM(
                                     DrawingUtility.GetFixedProportionWidth(
                                        obj.Size.Height + diff.Y,
                                        obj.Proportion),
                                    obj.Size.Height + diff.Y);
                            }

                            // Proportional case: x moves back by the width growth so the right
                            // edge stays fixed.
                            resizeLocation = new PointM(
                                obj.Location.X - (resizeSize.Width - obj.Size.Width),
                                obj.Location.Y);
                        }
                        else
                        {
                            resizeLocation = new PointM(
                                obj.Location.X + diff.X,
                                obj.Location.Y);
                            resizeSize = new SizeM(
                                obj.Size.Width - diff.X,
                                obj.Size.Height + diff.Y);
                        }
                        ResizeProcBoth(obj.Object, resizeLocation, resizeSize);
                        break;

                    #region ページのサイズの変更用のアンカーを選択したときの処理
                    // Left edge: a plain drag changes only x and width. With Shift the height
                    // follows the width, and y moves by half the height change so the object grows
                    // evenly above and below. For example, height 10 to 14 moves y from 10 to 8.
                    case AnchorDirection.Left:
                        if (Control.ModifierKeys == Keys.Shift)
                        {

                            // Shift キーが押下されていれば、比率を固定してリサイズする
                            resizeSize = new SizeM(
                                obj.Size.Width - diff.X,
                                DrawingUtility.GetFixedProportionHeight(obj.Size.Width - diff.X,
                                obj.Proportion));

                            // Halving the vertical change keeps the horizontal centreline in
                            // place.
                            resizeLocation = new PointM(
                                obj.Location.X - (resizeSize.Width - obj.Size.Width),
                                obj.Location.Y - (resizeSize.Height - obj.Size.Height) / 2);
                        }
                        else
                        {
                            resizeLocation = new PointM(
                                obj.Location.X + diff.X, obj.Location.Y);
                            resizeSize = new SizeM(
                                obj.Size.Width - diff.X,
                                obj.Size.Height);
                        }
                        ResizeProcBoth(obj.Object, resizeLocation, resizeSize);
                        break;

                    // Top edge: a plain drag changes only y and height. With Shift the width
                    // follows the height, and x moves by half the width change to keep the
                    // vertical centreline fixed.
                    case AnchorDirection.Top:
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            // Shift キーが押下されていれば、比率を固定してリサイズする
                            resizeSize = new SizeM(
                                DrawingUtility.GetFixedProportionWidth(
                                        obj.Size.Height - diff.Y,
                                        obj.Proportion), obj.Size.Height - diff.Y);

                            // Half the width growth goes to each side, and y moves by the full
                            // height growth so the bottom stays put.
                            resizeLocation = new PointM(
                                obj.Location.X - (resizeSize.Width - obj.Size.Width) / 2,
                                obj.Location.Y - (resizeSize.Height - obj.Size.Height));
                        }
                        else
                        {
                            resizeLocation = new PointM(
                                obj.Location.X, obj.Location.Y + diff.Y);
                            resizeSize = new SizeM(
                                obj.Size.Width,
                                obj.Size.Height - diff.Y);
                        }
                        ResizeProcBoth(obj.Object, resizeLocation, resizeSize);
                        break;

                    // Right edge: a plain drag changes width only. With Shift the height follows,
                    // and y must move by half the change, so the location-aware ResizeProcBoth is
                    // used there.
                    case AnchorDirection.Right:
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            // Shift キーが押下されていれば、比率を固定してリサイズする
                            resizeSize = new SizeM(
                                obj.Size.Width + diff.X,
                                DrawingUtility.GetFixedProportionHeight(
                                    obj.Size.Width + diff.X,
                                    obj.Proportion));

                            // Recentres vertically: for example, height growing by 4 moves y up by
                            // 2.
                            resizeLocation = new PointM(
                                obj.Location.X,
                                obj.Location.Y - (resizeSize.Height - obj.Size.Height) / 2);
                            ResizeProcBoth(obj.Object, resizeLocation, resizeSize);
                        }
                        else
                        {
                            // Width alone changes, so the size-only path is enough.
                            resizeSize = new SizeM(
                                obj.Size.Width + diff.X,
                                obj.Size.Height);
                            ResizeProcSizeOnly(obj.Object, resizeSize);
                        }
                        break;

                    // Bottom edge: a plain drag changes height only. With Shift the width follows,
                    // and x moves by half the width change to stay centred.
                    case AnchorDirection.Bottom:
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            // Shift キーが押下されていれば、比率を固定してリサイズする
                            resizeSize = new SizeM(
                                DrawingUtility.GetFixedProportionWidth(
                                    obj.Size.Height + diff.Y,
                                    obj.Proportion), obj.Size.Height + diff.Y);

                            resizeLocation = new PointM(
                                obj.Location.X - (resizeSize.Width - obj.Size.Width) / 2,
                                obj.Location.Y);
                            ResizeProcBoth(obj.Object, resizeLocation, resizeSize);
                        }
                        else
                        {
                            resizeSize = new SizeM(
                                obj.Size.Width,
                                obj.Size.Height + diff.Y);
                            ResizeProcSizeOnly(obj.Object, resizeSize);
                        }

                        break;
                    #endregion

                    // Move, None and any other direction leave the entry unchanged.
                    default:
                        break;
                }
            }
        }

        #endregion

        #region アライメント処理

        /// <summary>
        /// アライメント処理時に操作するオブジェクト一覧を取得する
        /// </summary>
        /// <param name="targetObjects">描画オブジェクト</param>
        /// <param name="targetGroups">描画オブジェクトグループ</param>
        /// <param name="targetRects">矩形一覧</param>
        private void GetAlignTargetObjects(
            ref IEnumerable<DrawingObject> targetObjects,
            ref IEnumerable<DrawingObjectGroup> targetGroups,
            ref List<RectangleM> targetRects)
        {
            // The alignment units are ungrouped selected objects plus selected groups, and their
            // rectangles are returned in that order. The object and group outputs remain deferred
            // queries. With an empty selection the rectangle list is empty.
            targetObjects = this.UngroupedSelectedObjects;
            targetGroups = this.SelectedGroups;

            // The rectangle list is materialised, so it holds the positions from before any unit
            // is moved.
            targetRects = new List<RectangleM>();
            foreach (DrawingObject obj in targetObjects)
            {
                targetRects.Add(obj.ClientRectangle);
            }
            foreach (DrawingObjectGroup group in targetGroups)
            {
                targetRects.Add(group.ClientRectangle);
            }
        }

        /// <summary>
        /// アライメント処理：左揃え
        /// </summary>
        private void AlignObjectsLeft()
        {
            IEnumerable<DrawingObject> targetObjects = null;
            IEnumerable<DrawingObjectGroup> targetGroups = null;
            List<RectangleM> targetRects = null;

            this.GetAlignTargetObjects(ref targetObjects, ref targetGroups, ref targetRects);

            // The rectangle with the smallest X is the reference. OrderBy is stable, so on ties
            // the first unit in list order wins. At least one unit is needed, otherwise First()
            // throws InvalidOperationException. For example, x values 12, 5 and 9 give 5.
            RectangleM baseRect = targetRects.OrderBy(r => r.X).First();

            decimal left = baseRect.X;

            // アライメント処理
            foreach (DrawingObject obj in targetObjects)
            {
                // The reference unit, and any unit with an identical rectangle, is left where it
                // is.
                if (obj.ClientRectangle.Equals(baseRect) == false)
                {
                    obj.Location = new PointM(left, obj.Location.Y);
                }
            }
            foreach (DrawingObjectGroup group in targetGroups)
            {
                if (group.ClientRectangle.Equals(baseRect) == false)
                {
                    group.Location = new PointM(left, group.Location.Y);
                }
            }
        }

        /// <summary>
        /// アライメント処理：右揃え
        /// </summary>
        private void AlignObjectsRight()
        {
            IEnumerable<DrawingObject> targetObjects = null;
            IEnumerable<DrawingObjectGroup> targetGroups = null;
            List<RectangleM> targetRects = null;

            this.GetAlignTargetObjects(ref targetObjects, ref targetGroups, ref targetRects);

            // The rectangle with the largest right edge is the reference; Last() on the stable
            // order picks the final one among ties.
            RectangleM baseRect = targetRects.OrderBy(r => r.Right).Last();

            // アライメント処理
            foreach (DrawingObject obj in targetObjects)
            {
                if (obj.ClientRectangle.Equals(baseRect) == false)
                {
                    // Places the right edge on the reference. For example, reference right 40 and
                    // width 15 give x=25.
                    decimal locationX = baseRect.Right - obj.Size.Width;
                    obj.Location = new PointM(locationX, obj.Location.Y);
                }
            }
            foreach (DrawingObjectGroup group in targetGroups)
            {
                if (group.ClientRectangle.Equals(baseRect) == false)
                {
                    decimal locationX = baseRect.Right - group.Size.Width;
                    group.Location = new PointM(locationX, group.Location.Y);
                }
            }
        }

        /// <summary>
        /// アライメント処理：上揃え
        /// </summary>
        private void AlignObjectsTop()
        {
            IEnumerable<DrawingObject> targetObjects = null;
            IEnumerable<DrawingObjectGroup> targetGroups = null;
            List<RectangleM> targetRects = null;

            this.GetAlignTargetObjects(ref targetObjects, ref targetGroups, ref targetRects);

            // The smallest Y is the reference; only the Y coordinate of other units changes.
            RectangleM baseRect = targetRects.OrderBy(r => r.Y).First();
            foreach (DrawingObject obj in targetObjects)
            {
                if (obj.ClientRectangle.Equals(baseRect) == false)
                {
                    obj.Location = new PointM(obj.Location.X, baseRect.Y);
                }
            }

            foreach (DrawingObjectGroup group in targetGroups)
            {
                if (group.ClientRectangle.Equals(baseRect) == false)
                {
                    group.Location = new PointM(group.Location.X, baseRect.Y);
                }
            }
        }

        /// <summary>
        /// アライメント処理：下揃え
        /// </summary>
        private void AlignObjectsBottom()
        {
            IEnumerable<DrawingObject> targetObjects = null;
            IEnumerable<DrawingObjectGroup> targetGroups = null;
            List<RectangleM> targetRects = null;

            this.GetAlignTargetObjects(ref targetObjects, ref targetGroups, ref targetRects);
            // The largest bottom edge is the reference; Last() needs at least one unit.
            RectangleM baseRect = targetRects.OrderBy(r => r.Bottom).Last();

            // アライメント処理
            foreach (DrawingObject obj in targetObjects)
            {
                if (obj.ClientRectangle.Equals(baseRect) == false)
                {
                    // Places the bottom edge on the reference. For example, reference bottom 50
                    // and height 20 give y=30.
                    decimal locationY = baseRect.Bottom - obj.Size.Height;
                    obj.Location = new PointM(obj.Location.X, locationY);
                }
            }

            foreach (DrawingObjectGroup group in targetGroups)
            {
                if (group.ClientRectangle.Equals(baseRect) == false)
                {
                    decimal locationY = baseRect.Bottom - group.Size.Height;
                    group.Location = new PointM(group.Location.X, locationY);
                }
            }
        }

        /// <summary>
        /// アライメント処理：左右中央揃え
        /// </summary>
        private void AlignObjectsLeftRightCenter()
        {
            IEnumerable<DrawingObject> targetObjects = null;
            IEnumerable<DrawingObjectGroup> targetGroups = null;
            List<RectangleM> targetRects = null;

            this.GetAlignTargetObjects(ref targetObjects, ref targetGroups, ref targetRects);

            // Finds the overall horizontal span of all units, then centres each unit on its
            // midpoint. Every unit moves, the outermost ones included. For example, spans [0,10]
            // and [30,50] give centre 25, and a 10-wide unit gets x=20.
            decimal minLeft = decimal.MaxValue; // 最小値に初期化
            decimal maxRight = decimal.MinValue;　// 最大値に初期化
            foreach (RectangleM rect in targetRects)
            {
                if (rect.X < minLeft)
                {
                    minLeft = rect.X;
                }

                if (rect.X + rect.Width > maxRight)
                {
                    maxRight = rect.X + rect.Width;
                }
            }

            // Midpoint of the span, written as the left plus half the width.
            decimal center = minLeft + (maxRight - minLeft) / 2m;

            // アライメント処理
            foreach (DrawingObject obj in targetObjects)
            {
                // Centres the unit by taking half its own width off the common centre.
                decimal locationX = center - obj.Size.Width / 2m;
                obj.Location = new PointM(locationX, obj.Location.Y);
            }

            foreach (DrawingObjectGroup group in targetGroups)
            {
                decimal locationX = center - group.Size.Width / 2m;
                group.Location = new PointM(locationX, group.Location.Y);
            }
        }

        /// <summary>
        /// アライメント処理：上下中央揃え
        /// </summary>
        private void AlignObjectsTopBottomCenter()
        {
            IEnumerable<DrawingObject> targetObjects = null;
            IEnumerable<DrawingObjectGroup> targetGroups = null;
            List<RectangleM> targetRects = null;

            this.GetAlignTargetObjects(ref targetObjects, ref targetGroups, ref targetRects);

            // Vertical counterpart: minimum top and maximum bottom over all units give the span
            // whose midpoint every unit is centred on.
            decimal minTop = decimal.MaxValue; // 最小値に初期化
            decimal maxBottom = decimal.MinValue; // 最大値に初期化
            foreach (RectangleM rect in targetRects)
            {
                if (rect.Y < minTop)
                {
                    minTop = rect.Y;
                }

                if (rect.Y + rect.Height > maxBottom)
                {
                    maxBottom = rect.Y + rect.Height;
                }
            }

            // Midpoint between the top-most top and bottom-most bottom; each unit's Y is then this
            // minus half its height.
            decimal center = minTop + (maxBottom - minTop) / 2m;

            // アライメント処理
            foreach (DrawingObject obj in targetObjects)
            {
                decimal locationY = center - obj.Size.Height / 2m;
                obj.Location = new PointM(obj.Location.X, locationY);
            }

            foreach (DrawingObjectGroup group in targetGroups)
            {
                decimal locationY = center - group.Size.Height / 2m;
                group.Location = new PointM(group.Location.X, locationY);
            }
        }

        /// <summary>
        /// アライメント処理：左右等間隔
        /// </summary>
        private void AlignObjectsLeftRightEqualSpace()
        {
            IEnumerable<DrawingObject> targetObjects = null;
            IEnumerable<DrawingObjectGroup> targetGroups = null;
            List<RectangleM> targetRects = null;

            this.GetAlignTargetObjects(ref targetObjects, ref targetGroups, ref targetRects);

            // At least three units are needed; with two or fewer nothing moves.
            if (targetObjects.Count() + targetGroups.Count() < 3)
            {
                // 対象オブジェクトが2つ以下の場合は等間隔で配置しない
                return;
            }

            decimal minLeft = decimal.MaxValue; // 最大値に初期化
            decimal maxRight = decimal.MinValue; // 最小値に初期化
            RectangleM leftMostRect = RectangleM.Empty;
            RectangleM rightMostRect = RectangleM.Empty;
            // Leftmost is found by smallest X and rightmost by largest right edge. Strict
            // comparisons mean the first unit in list order wins ties.
            foreach (RectangleM rect in targetRects)
            {
                if (rect.X < minLeft)
                {
                    minLeft = rect.X;
                    leftMostRect = rect;
                }

                if (rect.X + rect.Width > maxRight)
                {
                    maxRight = rect.X + rect.Width;
                    rightMostRect = rect;
                }
            }

            // Adds the widths of the inner units. A rectangle equal by value to the leftmost or
            // rightmost one is excluded as well.
            decimal centerWidth = 0; // 中央のオブジェクトの横幅の合計を初期化
            foreach (RectangleM rect in targetRects)
            {
                if (rect.Equals(leftMostRect) == false &&
                    rect.Equals(rightMostRect) == false)
                {
                    centerWidth += rect.Width;
                }
            }

            // The free span runs from the leftmost unit's right edge to the rightmost unit's left
            // edge.
            decimal beginRight = leftMostRect.Right;
            decimal diffRight = rightMostRect.X - beginRight;
            // Inner units are placed in order of their X so they keep their left-to-right
            // sequence.
            IEnumerable<RectangleM> alignRects =
                from r in targetRects
                orderby r.X ascending
                select r;

            bool isExecuted = false;
            // When the inner units fit, the leftover space is split into count-1 equal gaps. For
            // example, leftmost [0,10], rightmost starting at 70, and two inner units 15 wide give
            // gap 10, so they land at 20 and 45.
            if (diffRight > centerWidth)
            {
                // 対象オブジェクト群ぎっちり位置ではない場合

                decimal space = (diffRight - centerWidth)
                    / (decimal)(targetRects.Count() - 1);
                foreach (RectangleM rect in alignRects)
                {
                    if (rect.Equals(leftMostRect) == false &&
                        rect.Equals(rightMostRect) == false)
                    {
                        // The cursor first jumps one gap, then the unit is placed there, then the
                        // cursor moves past its width.
                        beginRight += space;

                        isExecuted = false;
                        // Rectangles are matched back to units by top-left location. Objects are
                        // tried before groups, and the first match wins.
                        for (int i = 0; i < targetObjects.Count(); i++)
                        {
                            DrawingObject obj = targetObjects.ElementAt(i);
                            if (obj.Location.Equals(rect.Location))
                            {
                                obj.Location = new PointM(beginRight, obj.Location.Y);
                                beginRight += obj.Size.Width;
                                isExecuted = true;
                                break;
                            }
                        }

                        // Only when no object matched is the rectangle looked up among the
                        // selected groups.
                        if (isExecuted == false)
                        {
                            for (int i = 0; i < targetGroups.Count(); i++)
                            {
                                DrawingObjectGroup group = targetGroups.ElementAt(i);
                                if (group.Location.Equals(rect.Location))
                                {
                                    group.Location = new PointM(beginRight, group.Location.Y);
                                    beginRight += group.Size.Width;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // 対象オブジェクト群ぎっちりの位置の場合

                decimal beginX = leftMostRect.X + leftMostRect.Width / 2m;
                // When the inner units do not fit, unit centres are spaced evenly between the
                // outer units' centres instead. For example, outer centres 5 and 65 with four
                // units give spacing 20 and inner centres 25 and 45.
                diffRight = rightMostRect.X + rightMostRect.Width / 2m - beginX;
                // count-1 intervals between the first and last centre.
                decimal space = diffRight / (decimal)(targetRects.Count() - 1);
                foreach (RectangleM rect in alignRects)
                {
                    if (rect.Equals(leftMostRect) == false &&
                        rect.Equals(rightMostRect) == false)
                    {
                        beginX += space;

                        isExecuted = false;
                        for (int i = 0; i < targetObjects.Count(); i++)
                        {
                            DrawingObject obj = targetObjects.ElementAt(i);
                            if (obj.Location.Equals(rect.Location))
                            {
                                // Turns the target centre into a left edge by subtracting half the
                                // unit's width.
                                decimal locationX = beginX - obj.Size.Width / 2m;
                                obj.Location = new PointM(locationX, rect.Location.Y);
                                isExecuted = true;
                                break;
                            }
                        }

                        if (isExecuted == false)
                        {
                            for (int i = 0; i < targetGroups.Count(); i++)
                            {
                                DrawingObjectGroup group = targetGroups.ElementAt(i);
                                if (group.Location.Equals(rect.Location))
                                {
                                    decimal locationX = beginX - group.Size.Width / 2m;
                                    group.Location = new PointM(locationX, group.Location.Y);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// アライメント処理：上下等間隔
        /// </summary>
        private void AlignObjectsTopBottomEqualSpace()
        {
            IEnumerable<DrawingObject> targetObjects = null;
            IEnumerable<DrawingObjectGroup> targetGroups = null;
            List<RectangleM> targetRects = null;

            this.GetAlignTargetObjects(ref targetObjects, ref targetGroups, ref targetRects);

            // Vertical counterpart of the horizontal equal spacing; fewer than three units leave
            // everything in place.
            if (targetObjects.Count() + targetGroups.Count() < 3)
            {
                // 対象オブジェクトが2つ以下の場合は等間隔で配置しない
                return;
            }

            decimal minTop = decimal.MaxValue; // 最大値に初期化
            decimal maxBottom = decimal.MinValue; // 最小値に初期化
            RectangleM topMostRect = RectangleM.Empty;
            RectangleM bottomMostRect = RectangleM.Empty;
            // Top-most by smallest Y, bottom-most by largest bottom edge; the first unit in list
            // order wins ties.
            foreach (RectangleM rect in targetRects)
            {
                if (rect.Y < minTop)
                {
                    minTop = rect.Y;
                    topMostRect = rect;
                }

                if (rect.Y + rect.Height > maxBottom)
                {
                    maxBottom = rect.Y + rect.Height;
                    bottomMostRect = rect;
                }
            }

            decimal centerHeight = 0; // 中央のオブジェクトの縦幅の合計を初期化
            foreach (RectangleM rect in targetRects)
            {
                if (rect.Equals(topMostRect) == false &&
                    rect.Equals(bottomMostRect) == false)
                {
                    centerHeight += rect.Height;
                }
            }


            decimal beginBottom = topMostRect.Bottom;
            // Free span from the top-most unit's bottom edge to the bottom-most unit's top edge.
            // Inner units are ordered by Y and spaced like the horizontal case.
            decimal diffBottom = bottomMostRect.Y - beginBottom;
            RectangleM[] alignRects =
                (from r in targetRects
                 orderby r.Y ascending
                 select r).ToArray();

            bool isExecuted = false;
            // If the inner heights fit, the leftover is split into equal gaps; otherwise centres
            // are spaced evenly between the outer centres.
            if (diffBottom > centerHeight)
            {
                // 対象オブジェクト群ぎっちり位置ではない場合

                decimal space = (diffBottom - centerHeight)
                    / (decimal)(targetRects.Count() - 1);

                foreach (RectangleM rect in alignRects)
                {
                    if (rect.Equals(topMostRect) == false &&
                        rect.Equals(bottomMostRect) == false)
                    {
                        beginBottom += space;

                        isExecuted = false;
                        for (int i = 0; i < targetObjects.Count(); i++)
                        {
                            DrawingObject obj = targetObjects.ElementAt(i);
                            if (obj.Location.Equals(rect.Location))
                            {
                                obj.Location = new PointM(obj.Location.X, beginBottom);
                                beginBottom += obj.Size.Height;
                                isExecuted = true;
                                break;
                            }
                        }

                        if (isExecuted == false)
                        {
                            for (int i = 0; i < targetGroups.Count(); i++)
                            {
                                DrawingObjectGroup group = targetGroups.ElementAt(i);
                                if (group.Location.Equals(rect.Location))
                                {
                                    group.Location = new PointM(group.Location.X, beginBottom);
                                    beginBottom += group.Size.Height;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // 対象オブジェクト群ぎっちりの位置の場合

                decimal beginY = topMostRect.Y + topMostRect.Height / 2m;
                // Vertical distance between the top-most and bottom-most centres, divided into
                // count-1 steps below.
                diffBottom = bottomMostRect.Y + bottomMostRect.Height / 2m - beginY;

                decimal space = diffBottom / (decimal)(targetRects.Count() - 1);
                foreach (RectangleM rect in alignRects)
                {
                    if (rect.Equals(topMostRect) == false &&
                        rect.Equals(bottomMostRect) == false)
                    {
                        beginY += space;

                        isExecuted = false;
                        for (int i = 0; i < targetObjects.Count(); i++)
                        {
                            DrawingObject obj = targetObjects.ElementAt(i);
                            if (obj.Location.Equals(rect.Location))
                            {
                                decimal locationY = beginY - obj.Size.Height / 2m;
                                obj.Location = new PointM(obj.Location.X, locationY);
                                isExecuted = true;
                                break;
                            }
                        }

                        if (isExecuted == false)
                        {
                            for (int i = 0; i < targetGroups.Count(); i++)
                            {
                                DrawingObjectGroup group = targetGroups.ElementAt(i);
                                if (group.Location.Equals(rect.Location))
                                {
                                    decimal locationY = beginY - group.Size.Height / 2m;
                                    group.Location = new PointM(group.Location.X, locationY);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// アライメント処理
        /// </summary>
        /// <param name="sender">発生元コントロール</param>
        /// <param name="type">種類</param>
        public void AlignObjects(Control sender, AlignType type)
        {
            // Dispatches to one alignment routine. An unrecognised type moves nothing.
            switch (type)
            {
                case AlignType.Left:
                    this.AlignObjectsLeft();
                    break;
                case AlignType.Right:
                    this.AlignObjectsRight();
                    break;
                case AlignType.Top:
                    this.AlignObjectsTop();
                    break;
                case AlignType.Bottom:
                    this.AlignObjectsBottom();
                    break;
                case AlignType.LeftRightCenter:
                    this.AlignObjectsLeftRightCenter();
                    break;
                case AlignType.TopBottomCenter:
                    this.AlignObjectsTopBottomCenter();
                    break;
                case AlignType.LeftRightEqualSpace:
                    this.AlignObjectsLeftRightEqualSpace();
                    break;
                case AlignType.TopBottomEqualSpace:
                    this.AlignObjectsTopBottomEqualSpace();
                    break;
            }
            // Repaints after any alignment, including the cases that returned early.
            DrawingObjectManager.Invalidate(sender);
        }

        #endregion

        #endregion

        #region 描画メソッド

        /// <summary>
        /// Graphicsに描画オブジェクトを描画する
        /// </summary>
        /// <param name="g">Graphics</param>
        public virtual void DrawObject(Graphics g)
        {
            // Records the Graphics' dpi and page scale; the mouse handlers and anchor builders
            // depend on these. With a null Graphics nothing changes, and the values stay at 0
            // until a real Graphics arrives. Overrides that draw have to call this base method.
            if (g != null)
            {
                if (this.dpiX != g.DpiX)
                {
                    this.dpiX = g.DpiX;
                }
                if (this.dpiY != g.DpiY)
                {
                    this.dpiY = g.DpiY;
                }
                // Each paint overwrites scale with PageScale, so a value set directly on the
                // public field only holds until the next DrawObject call.
                if (this.scale != (decimal)g.PageScale)
                {
                    this.scale = (decimal)g.PageScale;
                }
            }
        }
        #endregion

        /// <summary>
        /// 指定した描画オブジェクトが移動やリサイズなどの操作可能であるか判定するメソッド
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <returns>操作可能ならtrue、操作不可ならfalse</returns>
        public virtual bool IsSelectableObject(DrawingObject obj)
        {
            // Virtual filter used by the per-object hit test and SelectAllObjects; the base
            // accepts every object. The group-area hit test does not consult it.
            return true;
        }

        #region グローバル変数

        /// <summary>
        /// 矢印キーを押したときに移動する数値（単位はmm）
        /// </summary>
        private static decimal DistanceByKey = 0.1m;

        /// <summary>
        /// Shift キーと矢印キーを押したときに移動する数値（単位はmm）
        /// </summary>
        private static decimal DiscanceByShiftKey = 1.0m;

        /// <summary>
        /// 現在のページ領域に対する実際のページサイズの倍率
        /// </summary>
        public decimal scale = 1.0M;

        #endregion
    }
}
