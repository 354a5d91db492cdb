/*
 * Hosts the form design surface (WorkSpace) next to a list of composition items, with a status
 * strip for the edit mode, the zoom, the selected object's position and size, and the grid
 * interval. Assigning DesignFormData hands the data to WorkSpace, subscribes to its grid and
 * setting events, and rebuilds the grid label and the item list, so it must be set before any
 * other member reads it. The X/Y/W/H boxes and WorkSpace.CurrentObjectRectangle update each other
 * both ways, and a flag stops each update from echoing back. Items are dragged from the list onto
 * the workspace. Delete and select-all requests are checked and then passed to WorkSpace.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

using SELSATO.MELMEBEX.ZALRITIX.Design.Properties;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using SELSATO.MELMEBEX.ZALRITIX.Util;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// 編集 クラス
    /// </summary>
    public class DesignEdit : UserControl
    {
        #region プロパティ

        /// <summary>
        /// 編集対象を示す値を取得
        /// </summary>
        /// <returns>編集対象</returns>
        internal EditingType CurrentEditingType
        {
            // Derived on every read from WorkSpace.EditableItem: true gives CompositionItem, and
            // anything else gives FormSetting.
            get
            {
                if (WorkSpace.EditableItem) {
                    return EditingType.CompositionItem;
                }
                return EditingType.FormSetting;
            }
        }

        private DesignFormData designFormData;
        /// <summary>
        /// デザインファイルデータを 取得 / 書き込みする
        /// </summary>
        public DesignFormData DesignFormData
        {
            get { return designFormData; }
            // Does nothing when the same instance is assigned again, so handlers are not
            // subscribed twice for one object. WorkSpace receives the data before the label and
            // list are refreshed.
            set {
                if (designFormData != value) {
                    this.designFormData = value;
                    WorkSpace.DesignFormData = value;
                    this.designFormData.ChangedGridEnabled += new EventHandler(DesignFormData_ChangedGridEnabled);
                    this.designFormData.UpdatedSetting += new EventHandler(AppSetting_UpdatedSetting);

                    // Both refresh calls read designFormData, so they run only after the field has
                    // been assigned.
                    DisplayGridInterval();
                    SetCompositionItems();
                }
            }
        }

        /// <summary>
        /// Any setting update redraws the grid label, because the grid span lives in AppSetting.
        /// </summary>
        private void AppSetting_UpdatedSetting(object sender, EventArgs e)
        {
            DisplayGridInterval();
        }

        private void DesignFormData_ChangedGridEnabled(object sender, EventArgs e)
        {
            DisplayGridInterval();
        }

        /// <summary>
        /// グリッド線の間隔を表示
        /// </summary>
        private void DisplayGridInterval()
        {
            // With the grid enabled and Span 5, the label reads "1目盛=5mm". With the grid disabled,
            // it is cleared.
            this.GridInterval.Text = designFormData.EnabledGrid ? string.Format("1目盛={0}mm", designFormData.AppSetting.DesignEdit.Grid.Span) : string.Empty;
        }

        /// <summary>
        /// 組版アイテムの一覧の情報を取得
        /// </summary>
        private void SetCompositionItems()
        {
            // A new table is built on each call. Its rows follow the order of AllCompositionItems,
            // and CompositionItems_MouseDown relies on that to map a list index back to an item.
            System.Data.DataTable dataTable = new System.Data.DataTable("COMPOSITION_ITEM");
            dataTable.Columns.Add("Display", typeof(string));
            dataTable.Columns.Add("Value", typeof(string));

            // Returns before the binding, so with no items the list keeps whatever DataSource it
            // had.
            if (designFormData.AllCompositionItems == null) {
                JLogger.Logging(JLogger.LogLevel.Debug, "組版アイテムなし");
                return;
            }

            // Caption is shown and ID becomes the list value, one row per item.
            foreach (CompItem content in designFormData.AllCompositionItems) {
                JLogger.Logging(JLogger.LogLevel.Debug, string.Format("ID:{0}, Name:{1}", content.ID, content.Caption));
                dataTable.Rows.Add(new object[]{
                    content.Caption,
                    content.ID,
                });
            }

            // DisplayMember and ValueMember name the two columns added above.
            this.CompositionItems.DataSource = dataTable;
            this.CompositionItems.DisplayMember = "Display";
            this.CompositionItems.ValueMember = "Value";
        }
        #endregion

        #region フィールド
        /// <summary>
        /// 印刷可能領域ロックチェックボックスのコントロール
        /// </summary>
        private ToolStripCheckbox printableAreaCantSelectableByUser = new ToolStripCheckbox();

        /// <summary>
        /// 拡大率の目盛 配列
        /// </summary>
        private readonly float[] zoomPercentValues = {
            0.1F, 0.2F, 0.3F, 0.4F, 0.5F, 0.6F, 0.7F, 0.8F, 0.9F, 1.0F, 1.5F, 2.0F, 2.5F, 3.0F, 3.5F, 4.0F, 4.5F, 5.0F
        };

        /// <summary>
        /// 組版アイテム一覧 表示フラグ
        /// </summary>
        private bool isShowCompositionItems = true;

        /// <summary>
        /// 選択中の矩形変更イベント処理中かのフラグ
        /// </summary>
        private bool isCurrentObjectRectangleChangedEvent;

        /// <summary>
        /// 組版アイテム パネル幅用
        /// </summary>
        private int compositionItemsPanelWidth;

        /// <summary>
        /// 組版アイテム一覧の クリックされた位置を保持
        /// </summary>
        private Point compItemsListMouseDownPoint = Point.Empty;

        /// <summary>
        /// 組版アイテム一覧 クリックされた組版アイテム
        /// </summary>
        private CompItem mouseDownCompItem;

        /// <summary>
        /// 組版アイテム右クリック表示に表示するサムネイルイメージ
        /// </summary>
        ToolStripLabel compItemThumbnailMenu = new ToolStripLabel();

        #endregion

        #region コンストラクタ
        /// <summary>
        /// InitializeComponent must run first, because every control touched below is created
        /// there.
        /// </summary>
        public DesignEdit()
        {
            InitializeComponent();

            // 印刷可能領域ロック機能
            this.printableAreaCantSelectableByUser.Text = "印刷可能領域ロック";
            // The lock checkbox starts disabled because the control opens in composition item
            // mode, and only form mode enables it.
            this.printableAreaCantSelectableByUser.ToolTipText = "印刷可能/不可能領域を操作できないようにします";
            this.printableAreaCantSelectableByUser.Checked = true;
            this.printableAreaCantSelectableByUser.Enabled = false;
            // Index 3 places the checkbox after the two mode buttons and the zoom slider in the
            // strip's item order.
            this.StatusToolStrip.Items.Insert(3, this.printableAreaCantSelectableByUser);
            ((CheckBox)this.printableAreaCantSelectableByUser.Control).CheckedChanged += new EventHandler(this.printableAreacantSeleectableByUserCheckedCangedHandler);
            // Binds the checkbox to WorkSpace.EnablePrintableAreaSelectable, with formatting
            // enabled so the Parse and Format handlers run.
            var printableAreaLockDataBinding = new Binding("Checked", WorkSpace, "EnablePrintableAreaSelectable", true);
            // The checkbox means "locked" and the property means "selectable", so the value is
            // inverted in both directions: checked writes false, and false displays as checked.
            printableAreaLockDataBinding.Parse += (sender, e) => { e.Value = !(bool)e.Value; };
            printableAreaLockDataBinding.Format += (sender, e) => {  e.Value = !(bool)e.Value; };
            ((CheckBox)this.printableAreaCantSelectableByUser.Control).DataBindings.Add(printableAreaLockDataBinding);

            // C# では以下項目が「コントロール (プロパティ) で設定」していても反映されなくなるためここで追加
            EditSpaceContainer.Panel1MinSize = this.GlimpsesPin.Width + this.GlimpsesPin.Margin.Right;

            // C# では以下項目が「(コントロール) で設定」していても反映されなくなるためここで追加
            SelectedObjectLocationX.Minimum = int.MinValue;
            // The designer range of 0 to 100 is widened. Positions are relative to FormLocation
            // and can be negative or large, and NumericUpDown rejects a Value outside Minimum and
            // Maximum. Width and height stay at or above zero.
            SelectedObjectLocationX.Maximum = int.MaxValue;
            SelectedObjectLocationY.Minimum = int.MinValue;
            SelectedObjectLocationY.Maximum = int.MaxValue;
            SelectedObjectSizeWidth.Minimum = decimal.Zero;
            SelectedObjectSizeWidth.Maximum = int.MaxValue;
            SelectedObjectSizeHeight.Minimum = decimal.Zero;
            SelectedObjectSizeHeight.Maximum = int.MaxValue;

            // None shows the thumbnail at its file size instead of shrinking it to the menu's
            // image size.
            this.compItemThumbnailMenu.ImageScaling = ToolStripItemImageScaling.None;
            this.CompositionItemsContextMenuStrip.Items.Add(this.compItemThumbnailMenu);

            // Keeps the X/Y/W/H boxes in step whenever the selection's rectangle changes in
            // WorkSpace.
            this.WorkSpace.CurrentObjectRectangleChanged += new EventHandler(this.WorkSpace_CurrentObjectRectangleChanged);
            this.MouseWheel += new MouseEventHandler(this.DesignEdit_MouseWheel);
        }

        /// <summary>
        /// 選択中の内容が変更
        /// </summary>
        /// <param name="sender">応答元</param>
        /// <param name="e">イベントパラメータ</param>
        void WorkSpace_CurrentObjectRectangleChanged(object sender, EventArgs e)
        {
            // The flag is raised while the boxes are being written, so the ValueChanged events
            // this causes are ignored in SelectedObjectRectangle_ValueChanged instead of being
            // written back to WorkSpace.
            this.isCurrentObjectRectangleChangedEvent = true;
            this.UpadteCurrentObjectRectangle();
            this.isCurrentObjectRectangleChangedEvent = false;
        }

        /// <summary>
        /// 選択中の内容の矩形を更新
        /// </summary>
        private void UpadteCurrentObjectRectangle()
        {
            // An empty rectangle means nothing is selected: the boxes are disabled and reset to
            // zero.
            if (this.WorkSpace.CurrentObjectRectangle.IsEmpty) {
                //未選択状態
                this.SelectedObjectLocationX.Enabled = false;
                this.SelectedObjectLocationY.Enabled = false;
                this.SelectedObjectSizeWidth.Enabled = false;
                this.SelectedObjectSizeHeight.Enabled = false;
                this.SelectedObjectLocationX.Value = decimal.Zero;
                this.SelectedObjectLocationY.Value = decimal.Zero;
                this.SelectedObjectSizeWidth.Value = decimal.Zero;
                this.SelectedObjectSizeHeight.Value = decimal.Zero;
                return;
            }

            // The boxes show coordinates relative to the form origin. With a rectangle X of 30 and
            // FormLocation.X of 10, the X box shows 20. Width and height are copied unchanged.
            this.SelectedObjectLocationX.Enabled = true;
            this.SelectedObjectLocationY.Enabled = true;
            this.SelectedObjectSizeWidth.Enabled = true;
            this.SelectedObjectSizeHeight.Enabled = true;

            //Xが用紙（仕上がり矩形）からX値で見た場合の、選択中の内容の相対位置
            this.SelectedObjectLocationX.Value = this.WorkSpace.CurrentObjectRectangle.X - this.designFormData.FormLocation.X;
            //Yが用紙（仕上がり矩形）からY値で見た場合の、選択中の内容の相対位置
            this.SelectedObjectLocationY.Value = this.WorkSpace.CurrentObjectRectangle.Y - this.designFormData.FormLocation.Y;
            this.SelectedObjectSizeWidth.Value = this.WorkSpace.CurrentObjectRectangle.Width;
            this.SelectedObjectSizeHeight.Value = this.WorkSpace.CurrentObjectRectangle.Height;
        }

        /// <summary>
        /// (矩形の) 値変更
        /// </summary>
        /// <param name="sender">応答元</param>
        /// <param name="e">イベントパラメータ</param>
        private void SelectedObjectRectangle_ValueChanged(object sender, EventArgs e)
        {
            // Shared by all four boxes, so sender identifies which one changed.
            JLogger.Logging(JLogger.LogLevel.Trace, sender.ToString());

            // Skips changes this control made itself while mirroring WorkSpace, which would
            // otherwise feed back into it.
            if (this.isCurrentObjectRectangleChangedEvent) {
                return;
            }

            //用紙原点からの位置から、メイン画面ウィンドウから見たX,Y座標に変換するで設定する
            var r = new SELSATO.Drawing.RectangleM(
                this.SelectedObjectLocationX.Value + this.designFormData.FormLocation.X,
                this.SelectedObjectLocationY.Value + this.designFormData.FormLocation.Y,
                this.SelectedObjectSizeWidth.Value,
                this.SelectedObjectSizeHeight.Value
            );
            // The rectangle built above converts form-relative values back to workspace
            // coordinates: an X box of 20 with FormLocation.X of 10 gives 30. All four boxes are
            // read each time, so editing one keeps the other three as shown.
            JLogger.Logging(JLogger.LogLevel.Debug, "ステータスバーでの座標・サイズ変更 > From:{0}", this.WorkSpace.CurrentObjectRectangle);
            JLogger.Logging(JLogger.LogLevel.Debug, "ステータスバーでの座標・サイズ変更 > To  :{0}", r);
            // Changing a box here is how the user moves or resizes the selected object.
            this.WorkSpace.CurrentObjectRectangle = r;
        }
        #endregion
        
        #region 編集モードの切り替え
        /// <summary>
        /// 編集モードが切り替わるときに発生
        /// </summary>
        internal event ChangedEditModeEventHandler ChangedEditMode;
        internal delegate void ChangedEditModeEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Raises ChangedEditMode with this control as sender, and does nothing when no handler is
        /// attached.
        /// </summary>
        internal void OnChangedEditMode(System.EventArgs e)
        {
            if (ChangedEditMode != null) {
                ChangedEditMode(this, e);
            }
        }

        /// <summary>
        /// The value reported by CurrentEditingType.
        /// </summary>
        internal enum EditingType : int
        {
            CompositionItem,
            FormSetting
        }

        /// <summary>
        /// 編集モードを組版アイテム編集モードに切り替え
        /// </summary>
        /// <param name="sender">応答元</param>
        /// <param name="e">イベントパラメータ</param>
        private void CompositionItemEditTool_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, sender.ToString());
            JLogger.Logging(JLogger.LogLevel.Debug, "組版アイテム編集モードへの切り替え");
            // The two mode buttons act as a pair: checking one unchecks the other.
            this.CompositionItemEditTool.Checked = true;
            this.FormEditTool.Checked = !this.CompositionItemEditTool.Checked;
            // Item mode disables the printable area lock, which only applies in form mode.
            this.WorkSpace.EditableItem = true;
            this.printableAreaCantSelectableByUser.Enabled = false;
            this.OnChangedEditMode(EventArgs.Empty);
        }

        /// <summary>
        /// 編集モードを用紙設定モードに切り替え
        /// </summary>
        /// <param name="sender">応答元</param>
        /// <param name="e">イベントパラメータ</param>
        private void FormEditTool_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, sender.ToString());
            JLogger.Logging(JLogger.LogLevel.Debug, "用紙設定モードへの切り替え");
            this.FormEditTool.Checked = true;
            this.CompositionItemEditTool.Checked = !this.FormEditTool.Checked;
            // Form mode sets WorkSpace.EditableForm, while CurrentEditingType reads EditableItem,
            // so it reports FormSetting only if WorkSpace clears EditableItem in response.
            this.WorkSpace.EditableForm = true;
            this.printableAreaCantSelectableByUser.Enabled = true;
            this.OnChangedEditMode(EventArgs.Empty);
        }
        #endregion
        #region 作業環境のズーム
        /// <summary>
        /// マウスホイールイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">マウスイベント</param>
        private void DesignEdit_MouseWheel(object sender, MouseEventArgs e)
        {
            // Reacts only when Ctrl alone is held, so Ctrl+Shift with the wheel does not zoom.
            if (ModifierKeys == Keys.Control) {
                JLogger.Logging(JLogger.LogLevel.Trace, sender.ToString());
                //CTRLキーによる拡大率変更
                if (e.Delta > 0) {
                    this.ZoomTool.Value++;
                } else {
                    this.ZoomTool.Value--;
                }
            }
        }

        /// <summary>
        /// 作業環境の拡大率変更
        /// </summary>
        /// <param name="sender">応答元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ZoomTool_ValueChanged(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, sender.ToString());
            // The slider value is an index into zoomPercentValues (range 0 to 17). The default
            // index 9 gives 1.0, shown as 100%, and index 10 gives 150%.
            float zoomValue = (zoomPercentValues[this.ZoomTool.Value] * 100);
            JLogger.Logging(JLogger.LogLevel.Debug, "拡大率変更 > {0}", zoomValue);
            this.ZoomPercent.Text = string.Format("{0}%", zoomValue.ToString());
            // WorkSpace receives the raw factor, not the percentage.
            this.WorkSpace.PageScale = zoomPercentValues[this.ZoomTool.Value];
        }
        #endregion
        #region 組版アイテム一覧表示
        /// <summary>
        /// ピンのクリックイベント
        /// </summary>
        /// <param name="sender">応答元</param>
        /// <param name="e">イベントパラメータ</param>
        private void GlimpsesPin_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, sender.ToString());
            // If the list was hidden by other means, the flag is corrected so this click shows it
            // again.
            if (!this.CompositionItems.Visible)
            {
                this.isShowCompositionItems = false;
            }

            if (isShowCompositionItems)
            {
                //非表示にする
                JLogger.Logging(JLogger.LogLevel.Debug, "組版アイテム一覧非表示");
                // The current width is saved before collapsing, so a later click can restore it.
                this.compositionItemsPanelWidth = this.EditSpaceContainer.Panel1.Width;
                // Collapses the panel to Panel1MinSize, which keeps the pin button visible.
                this.EditSpaceContainer.SplitterDistance = this.EditSpaceContainer.Panel1MinSize;
            }
            else
            {
                //表示する
                JLogger.Logging(JLogger.LogLevel.Debug, "組版アイテム一覧表示");
                // Restores the width saved at the last collapse.
                this.EditSpaceContainer.SplitterDistance = compositionItemsPanelWidth;
            }

            this.isShowCompositionItems = !this.isShowCompositionItems;
            this.CompositionItems.Visible = this.isShowCompositionItems;
            // The splitter is fixed while the list is collapsed, so the panel cannot be dragged
            // open with the list hidden.
            this.EditSpaceContainer.IsSplitterFixed = !this.isShowCompositionItems;
        }

        /// <summary>
        /// 組版アイテム一覧の オブジェクトをクリックした際の動作
        /// </summary>
        /// <param name="sender">応答元</param>
        /// <param name="e">マウスイベント</param>
        private void CompositionItems_MouseDown(object sender, MouseEventArgs e)
        {
            // Runs for every button, so a right-click also selects the item that the context menu
            // will show.
            this.compItemsListMouseDownPoint = e.Location;
            // IndexFromPoint returns a negative value when the point is below the last item, which
            // clears the pending item.
            int idx = ((ListBox)sender).IndexFromPoint(e.Location);
            if (idx >= 0)
            {
                // A list index equals an AllCompositionItems index only because
                // SetCompositionItems adds rows in that order.
                this.mouseDownCompItem = this.designFormData.AllCompositionItems[idx];
            } else
            {
                this.mouseDownCompItem = null;
            }
        }

        /// <summary>
        /// 組版アイテム 左クリックドラッグ
        /// </summary>
        /// <param name="sender">応答元</param>
        /// <param name="e">マウスイベント</param>
        private void CompositionItems_MouseMove(object sender, MouseEventArgs e)
        {
            // 組版アイテム上でマウスの左ボタンが押されているときの処理
            if (this.compItemsListMouseDownPoint != Point.Empty &&
                this.mouseDownCompItem != null &&
                e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // A drag starts only after the pointer moves more than 2 pixels on either axis:
                // from (10,10), moving to (13,10) starts it, but (12,11) does not.
                if (Math.Abs(this.compItemsListMouseDownPoint.X - e.Location.X) > 2 ||
                    Math.Abs(this.compItemsListMouseDownPoint.Y - e.Location.Y) > 2)
                {
                    // DoDragDrop returns only when the drag ends. Clearing the start point
                    // afterwards prevents a second drag until the next MouseDown.
                    JLogger.Logging(JLogger.LogLevel.Trace, "組版アイテムドラッグ");
                    ((ListBox)sender).DoDragDrop(this.mouseDownCompItem, DragDropEffects.Copy);
                    this.compItemsListMouseDownPoint = Point.Empty;
                }
            }
        }

        /// <summary>
        /// 組版アイテム ドラッグ継続確認時の処理
        /// </summary>
        /// <param name="sender">応答元</param>
        /// <param name="e">ドラッグイベント</param>
        private void CompositionItems_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // On a drop or a cancel, the pending drag state is cleared, so a later mouse move
            // cannot restart a drag.
            if (e.Action != DragAction.Continue)
            {
                compItemsListMouseDownPoint = Point.Empty;
                this.mouseDownCompItem = null;
            }
        }

        /// <summary>
        /// The menu carries only the thumbnail label, so it is cancelled when no item lies under
        /// the last click, including after a finished drag has cleared the item.
        /// </summary>
        private void CompositionItemsContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, sender.ToString());

            if (this.mouseDownCompItem == null)
            {
                e.Cancel = true;
                return;
            }

            // The thumbnail path is the item's ThumbRelativePath under the auto composition
            // folder.
            string thumbnailPath = FileUtility.GetAutoCompFolderPath();
            thumbnailPath = Path.Combine(thumbnailPath, mouseDownCompItem.ThumbRelativePath);
            JLogger.Logging(JLogger.LogLevel.Debug, "組版アイテムのサムネイル > {0}", thumbnailPath);
            // When the file is missing, the label keeps whatever image it had before.
            if (File.Exists(thumbnailPath))
            {
                int index = CompositionItemsContextMenuStrip.Items.IndexOf(compItemThumbnailMenu);
                this.compItemThumbnailMenu.Image = new Bitmap(thumbnailPath);
                // The label is sized to the bitmap, matching the unscaled display set in the
                // constructor.
                compItemThumbnailMenu.Size = this.compItemThumbnailMenu.Image.Size;
                CompositionItemsContextMenuStrip.Items.Insert(index, compItemThumbnailMenu);
            }
        }
        
        #endregion
        #region 編集領域コンテキストメニュー
        /// <summary>
        /// オブジェクトをデリートキーで削除可能な状態か
        /// </summary>
        /// <returns>操作できたかの真偽値</returns>
        internal bool CanExecuteDeleteCommand()
        {
            // Whether Delete applies is decided entirely by WorkSpace.
            return this.WorkSpace.CanExecuteDeleteCommand();
        }

        /// <summary>
        /// デリートキーで削除可能な状態の際、削除
        /// </summary>
        /// <remarks>CanExecuteDeleteCommand で確認した後に実装するため あえて EventHandler 形式にせず定義してあります</remarks>
        internal void ExecuteDeleteCommand()
        {
            // Checks again before deleting, so a caller that skipped CanExecuteDeleteCommand
            // cannot delete in the wrong state.
            if (this.CanExecuteDeleteCommand()) {
                this.WorkSpace.ExecuteDeleteCommand();
            }
        }

        /// <summary>
        /// 全て選択可能な状態か
        /// </summary>
        /// <returns>操作できたかの真偽値</returns>
        internal bool CanExecuteSelectAllCommand()
        {
            return this.WorkSpace.CanExecuteSelectAllCommand();
        }

        /// <summary>
        /// 全て選択可能な状態の際、全て選択
        /// </summary>
        internal void ExecuteSelectAllCommand()
        {
            // Select-all follows the same check-then-run pattern as delete.
            if (this.CanExecuteSelectAllCommand()) {
                this.WorkSpace.ExecuteSelectAllCommand();
            }
        }
        #endregion

        #region 印刷可能領域ロック機能の処理
        /// <summary>
        /// 印刷可能領域ロック切り替え時のイベントハンドラー
        /// </summary>
        /// <param name="sender">応答元</param>
        /// <param name="e">イベントパラメータ</param>
        private void printableAreacantSeleectableByUserCheckedCangedHandler(object sender, EventArgs e)
        {
            // The binding has already pushed the inverted value to WorkSpace. This handler only
            // clears any selection of printable areas, in either direction.
            JLogger.Logging(JLogger.LogLevel.Trace, sender.ToString());
            JLogger.Logging(JLogger.LogLevel.Debug, "印刷可能/不可能領域可能操作モード切り替え: {0}", printableAreaCantSelectableByUser.Checked.ToString());
            this.WorkSpace.UnselectPrintableAreas();
        }
        #endregion

        #region コンポーネントデザイナーで生成されたコード
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components such as the context menu before the base control is
            // torn down.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: the status strip on top, and the split container below with the item
        /// list on the left and the scrollable WorkSpace on the right. The designer gives the zoom
        /// slider a range of 0 to 17 starting at 9, which matches zoomPercentValues. The four boxes
        /// get two decimals and a 0.1 increment, and the constructor later widens their 0 to 100
        /// range. Panel1MinSize starts at 0 and is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StatusToolStrip = new System.Windows.Forms.ToolStrip();
            this.CompositionItemEditTool = new System.Windows.Forms.ToolStripButton();
            this.FormEditTool = new System.Windows.Forms.ToolStripButton();
            this.ZoomTool = new ZALRITIX.Design.DesignEdit.StatusTrackBar();
            this.SelectedObjectSizeHeight = new ZALRITIX.Design.DesignEdit.StatusNumericUpDown();
            this.ZoomPercent = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.SelectedObjectLocationX = new ZALRITIX.Design.DesignEdit.StatusNumericUpDown();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.SelectedObjectLocationY = new ZALRITIX.Design.DesignEdit.StatusNumericUpDown();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.SelectedObjectSizeWidth = new ZALRITIX.Design.DesignEdit.StatusNumericUpDown();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.GridInterval = new System.Windows.Forms.ToolStripLabel();
            this.EditSpaceContainer = new System.Windows.Forms.SplitContainer();
            this.CompositionItems = new System.Windows.Forms.ListBox();
            this.CompositionItemsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GlimpsesPin = new System.Windows.Forms.Button();
            this.CompositionItemsHeader = new System.Windows.Forms.Label();
            this.scrollAdjustPane = new ZALRITIX.Design.DesignEdit.ScrollAdjustPane();
            this.WorkSpace = new ZALRITIX.Design.DesignEdit.WorkSpace();
            this.StatusToolStrip.SuspendLayout();
            this.EditSpaceContainer.Panel1.SuspendLayout();
            this.EditSpaceContainer.Panel2.SuspendLayout();
            this.EditSpaceContainer.SuspendLayout();
            this.scrollAdjustPane.SuspendLayout();
            this.SuspendLayout();
            // StatusToolStrip
            this.StatusToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.StatusToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.StatusToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CompositionItemEditTool,
            this.FormEditTool,
            this.ZoomTool,
            this.ZoomPercent,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.SelectedObjectLocationX,
            this.toolStripLabel3,
            this.SelectedObjectLocationY,
            this.toolStripLabel4,
            this.SelectedObjectSizeWidth,
            this.toolStripLabel5,
            this.SelectedObjectSizeHeight,
            this.GridInterval});
            this.StatusToolStrip.Location = new System.Drawing.Point(0, 0);
            this.StatusToolStrip.Name = "StatusToolStrip";
            this.StatusToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.StatusToolStrip.Size = new System.Drawing.Size(640, 29);
            this.StatusToolStrip.TabIndex = 0;
            this.StatusToolStrip.Text = "toolStrip1";
            // CompositionItemEditTool
            this.CompositionItemEditTool.Checked = true;
            this.CompositionItemEditTool.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CompositionItemEditTool.Image = Resources.BringForwardHS;
            this.CompositionItemEditTool.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CompositionItemEditTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CompositionItemEditTool.Name = "CompositionItemEditTool";
            this.CompositionItemEditTool.Size = new System.Drawing.Size(76, 26);
            this.CompositionItemEditTool.Text = "アイテム";
            this.CompositionItemEditTool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CompositionItemEditTool.ToolTipText = "組版アイテム編集モード";
            this.CompositionItemEditTool.Click += new System.EventHandler(this.CompositionItemEditTool_Click);
            // FormEditTool
            this.FormEditTool.Image = Resources.SendBackwardHS;
            this.FormEditTool.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FormEditTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FormEditTool.Name = "FormEditTool";
            this.FormEditTool.Size = new System.Drawing.Size(52, 26);
            this.FormEditTool.Text = "用紙";
            this.FormEditTool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.FormEditTool.ToolTipText = "用紙設定モード";
            this.FormEditTool.Click += new System.EventHandler(this.FormEditTool_Click);
            // ZoomTool
            this.ZoomTool.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ZoomTool.AutoSize = false;
            this.ZoomTool.Maximum = 17;
            this.ZoomTool.Minimum = 0;
            this.ZoomTool.Name = "ZoomTool";
            this.ZoomTool.Size = new System.Drawing.Size(104, 26);
            this.ZoomTool.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ZoomTool.Value = 9;
            this.ZoomTool.ValueChanged += new System.EventHandler(this.ZoomTool_ValueChanged);
            // SelectedObjectSizeHeight
            this.SelectedObjectSizeHeight.AutoSize = false;
            this.SelectedObjectSizeHeight.DecimalPlaces = 2;
            this.SelectedObjectSizeHeight.Enabled = false;
            this.SelectedObjectSizeHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.SelectedObjectSizeHeight.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.SelectedObjectSizeHeight.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SelectedObjectSizeHeight.Name = "SelectedObjectSizeHeight";
            this.SelectedObjectSizeHeight.Size = new System.Drawing.Size(63, 19);
            this.SelectedObjectSizeHeight.Text = "0.00";
            this.SelectedObjectSizeHeight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SelectedObjectSizeHeight.ValueChanged += new System.EventHandler(this.SelectedObjectRectangle_ValueChanged);
            // ZoomPercent
            this.ZoomPercent.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ZoomPercent.Name = "ZoomPercent";
            this.ZoomPercent.Size = new System.Drawing.Size(41, 26);
            this.ZoomPercent.Text = "100％";
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // toolStripLabel2
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(21, 25);
            this.toolStripLabel2.Text = "X:";
            // SelectedObjectLocationX
            this.SelectedObjectLocationX.AutoSize = false;
            this.SelectedObjectLocationX.DecimalPlaces = 2;
            this.SelectedObjectLocationX.Enabled = false;
            this.SelectedObjectLocationX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.SelectedObjectLocationX.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.SelectedObjectLocationX.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SelectedObjectLocationX.Name = "SelectedObjectLocationX";
            this.SelectedObjectLocationX.Size = new System.Drawing.Size(63, 19);
            this.SelectedObjectLocationX.Text = "0.00";
            this.SelectedObjectLocationX.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SelectedObjectLocationX.ValueChanged += new System.EventHandler(this.SelectedObjectRectangle_ValueChanged);
            // toolStripLabel3
            this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(20, 25);
            this.toolStripLabel3.Text = "Y:";
            // SelectedObjectLocationY
            this.SelectedObjectLocationY.AutoSize = false;
            this.SelectedObjectLocationY.DecimalPlaces = 2;
            this.SelectedObjectLocationY.Enabled = false;
            this.SelectedObjectLocationY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.SelectedObjectLocationY.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.SelectedObjectLocationY.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SelectedObjectLocationY.Name = "SelectedObjectLocationY";
            this.SelectedObjectLocationY.Size = new System.Drawing.Size(63, 19);
            this.SelectedObjectLocationY.Text = "0.00";
            this.SelectedObjectLocationY.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SelectedObjectLocationY.ValueChanged += new System.EventHandler(this.SelectedObjectRectangle_ValueChanged);
            // toolStripLabel4
            this.toolStripLabel4.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(25, 25);
            this.toolStripLabel4.Text = "W:";
            // SelectedObjectSizeWidth
            this.SelectedObjectSizeWidth.AutoSize = false;
            this.SelectedObjectSizeWidth.DecimalPlaces = 2;
            this.SelectedObjectSizeWidth.Enabled = false;
            this.SelectedObjectSizeWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.SelectedObjectSizeWidth.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.SelectedObjectSizeWidth.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SelectedObjectSizeWidth.Name = "SelectedObjectSizeWidth";
            this.SelectedObjectSizeWidth.Size = new System.Drawing.Size(63, 19);
            this.SelectedObjectSizeWidth.Text = "0.00";
            this.SelectedObjectSizeWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SelectedObjectSizeWidth.ValueChanged += new System.EventHandler(this.SelectedObjectRectangle_ValueChanged);
            // toolStripLabel5
            this.toolStripLabel5.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(22, 25);
            this.toolStripLabel5.Text = "H:";
            // GridInterval
            this.GridInterval.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.GridInterval.Name = "GridInterval";
            this.GridInterval.Size = new System.Drawing.Size(78, 18);
            this.GridInterval.Text = "GridInternal";
            // EditSpaceContainer
            this.EditSpaceContainer.BackColor = System.Drawing.SystemColors.Control;
            this.EditSpaceContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditSpaceContainer.Location = new System.Drawing.Point(0, 29);
            this.EditSpaceContainer.Name = "EditSpaceContainer";
            // EditSpaceContainer.Panel1
            this.EditSpaceContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.EditSpaceContainer.Panel1.Controls.Add(this.CompositionItems);
            this.EditSpaceContainer.Panel1.Controls.Add(this.GlimpsesPin);
            this.EditSpaceContainer.Panel1.Controls.Add(this.CompositionItemsHeader);
            this.EditSpaceContainer.Panel1MinSize = 0;
            // EditSpaceContainer.Panel2
            this.EditSpaceContainer.Panel2.AllowDrop = true;
            this.EditSpaceContainer.Panel2.AutoScroll = true;
            this.EditSpaceContainer.Panel2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.EditSpaceContainer.Panel2.Controls.Add(this.scrollAdjustPane);
            this.EditSpaceContainer.Panel2MinSize = 0;
            this.EditSpaceContainer.Size = new System.Drawing.Size(640, 451);
            this.EditSpaceContainer.SplitterDistance = 200;
            this.EditSpaceContainer.TabIndex = 1;
            // CompositionItems
            this.CompositionItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CompositionItems.ContextMenuStrip = this.CompositionItemsContextMenuStrip;
            this.CompositionItems.FormattingEnabled = true;
            this.CompositionItems.ItemHeight = 12;
            this.CompositionItems.Location = new System.Drawing.Point(3, 35);
            this.CompositionItems.Name = "CompositionItems";
            this.CompositionItems.Size = new System.Drawing.Size(194, 400);
            this.CompositionItems.TabIndex = 1;
            this.CompositionItems.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.CompositionItems_QueryContinueDrag);
            this.CompositionItems.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CompositionItems_MouseMove);
            this.CompositionItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CompositionItems_MouseDown);
            // CompositionItemsContextMenuStrip
            this.CompositionItemsContextMenuStrip.Name = "CompositionItemsContextMenuStrip";
            this.CompositionItemsContextMenuStrip.ShowImageMargin = false;
            this.CompositionItemsContextMenuStrip.Size = new System.Drawing.Size(36, 4);
            this.CompositionItemsContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.CompositionItemsContextMenuStrip_Opening);
            // GlimpsesPin
            this.GlimpsesPin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GlimpsesPin.BackgroundImage = Resources.PushpinHS;
            this.GlimpsesPin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.GlimpsesPin.Location = new System.Drawing.Point(174, 3);
            this.GlimpsesPin.Name = "GlimpsesPin";
            this.GlimpsesPin.Size = new System.Drawing.Size(23, 23);
            this.GlimpsesPin.TabIndex = 1;
            this.GlimpsesPin.UseVisualStyleBackColor = true;
            this.GlimpsesPin.Click += new System.EventHandler(this.GlimpsesPin_Click);
            // CompositionItemsHeader
            this.CompositionItemsHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CompositionItemsHeader.AutoEllipsis = true;
            this.CompositionItemsHeader.Location = new System.Drawing.Point(3, 8);
            this.CompositionItemsHeader.Name = "CompositionItemsHeader";
            this.CompositionItemsHeader.Size = new System.Drawing.Size(165, 12);
            this.CompositionItemsHeader.TabIndex = 0;
            this.CompositionItemsHeader.Text = "組版アイテム一覧";
            // scrollAdjustPane
            this.scrollAdjustPane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollAdjustPane.AutoScroll = true;
            this.scrollAdjustPane.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.scrollAdjustPane.Controls.Add(this.WorkSpace);
            this.scrollAdjustPane.Location = new System.Drawing.Point(0, 0);
            this.scrollAdjustPane.Name = "scrollAdjustPane";
            this.scrollAdjustPane.Size = new System.Drawing.Size(436, 451);
            this.scrollAdjustPane.TabIndex = 0;
            this.scrollAdjustPane.TabStop = false;
            // 
            // WorkSpace
            // 
            this.WorkSpace.AllowDrop = true;
            this.WorkSpace.DesignFormData = null;
            this.WorkSpace.Location = new System.Drawing.Point(0, 0);
            this.WorkSpace.Name = "WorkSpace";
            this.WorkSpace.Size = new System.Drawing.Size(436, 451);
            this.WorkSpace.TabIndex = 0;
            this.WorkSpace.TabStop = true;
            // DesignEdit
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.EditSpaceContainer);
            this.Controls.Add(this.StatusToolStrip);
            this.Name = "DesignEdit";
            this.Size = new System.Drawing.Size(640, 480);
            this.StatusToolStrip.ResumeLayout(false);
            this.StatusToolStrip.PerformLayout();
            this.EditSpaceContainer.Panel1.ResumeLayout(false);
            this.EditSpaceContainer.Panel2.ResumeLayout(false);
            this.EditSpaceContainer.ResumeLayout(false);
            this.scrollAdjustPane.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Controls created in InitializeComponent. The handlers above assume they exist, so they
        /// are used only after the constructor has run.
        /// </summary>
        private System.Windows.Forms.ToolStrip StatusToolStrip;
        private System.Windows.Forms.ToolStripButton CompositionItemEditTool;
        private System.Windows.Forms.ToolStripButton FormEditTool;
        private StatusTrackBar ZoomTool;
        private System.Windows.Forms.ToolStripLabel ZoomPercent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private StatusNumericUpDown SelectedObjectLocationX;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private StatusNumericUpDown SelectedObjectLocationY;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private StatusNumericUpDown SelectedObjectSizeWidth;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private StatusNumericUpDown SelectedObjectSizeHeight;
        private System.Windows.Forms.ToolStripLabel GridInterval;
        private System.Windows.Forms.SplitContainer EditSpaceContainer;
        private System.Windows.Forms.Button GlimpsesPin;
        private System.Windows.Forms.Label CompositionItemsHeader;
        /// <summary>
        /// The design surface that holds the selection, the edit mode, the page scale and the form
        /// data.
        /// </summary>
        private WorkSpace WorkSpace;
        private System.Windows.Forms.ListBox CompositionItems;
        private ScrollAdjustPane scrollAdjustPane;
        private System.Windows.Forms.ContextMenuStrip CompositionItemsContextMenuStrip;
        #endregion
    }
}
