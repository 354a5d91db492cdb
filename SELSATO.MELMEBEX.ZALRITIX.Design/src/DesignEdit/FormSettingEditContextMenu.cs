/*
 * Builds a right-click menu of editing commands in its constructor. Each CreateXxx helper makes
 * one ToolStripMenuItem, stores it in the matching public field and routes its Click to a single
 * handler. That handler re-raises MenuItemClick with the clicked item as sender, so a listener can
 * identify the command by comparing sender with these fields, which are set once the constructor
 * has run. The four image-order commands sit in a submenu, and separators group the top-level
 * items.
 */
using System;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// 区画線編集
    /// </summary>
    public partial class FormSettingEditContextMenu : ContextMenuStrip
    {
        /// <summary>
        /// 印刷可能領域追加メニュー
        /// </summary>
        public ToolStripMenuItem AddPrintableAreaMenu;

        /// <summary>
        /// 印刷不可能領域追加メニュー
        /// </summary>
        public ToolStripMenuItem AddUnprintableAreaMenu;

        /// <summary>
        /// 背景画像追加メニュー
        /// </summary>
        public ToolStripMenuItem AddBackgroundImageMenu;

        /// <summary>
        /// 素材由来画像追加メニュー
        /// </summary>
        public ToolStripMenuItem AddMaterialImageMenu;

        /// <summary>
        /// 案内画像追加メニュー
        /// </summary>
        public ToolStripMenuItem AddInfomationImageMenu;

        /// <summary>
        /// 写真フレーム用ボタン領域追加メニュー
        /// </summary>
        public ToolStripMenuItem AddPhotoFrameButtonAreaMenu;

        /// <summary>
        /// ボタン領域のプロパティ 
        /// </summary>
        public ToolStripMenuItem EditPhotoFrameButtonAreaPropertyMenu;

        /// <summary>
        /// オブジェクトを削除メニュー
        /// </summary>
        public ToolStripMenuItem RemoveObjectsMenu;
        
        /// <summary>
        /// 画像の順序メニュー
        /// </summary>
        public ToolStripMenuItem ImageOrderMenu;

        /// <summary>
        /// 最前面へ移動メニュー
        /// </summary>
        public ToolStripMenuItem BringToFrontMenu;

        /// <summary>
        /// 最背面へ移動メニュー
        /// </summary>
        public ToolStripMenuItem SendToBackMenu;

        /// <summary>
        /// 前面へ移動メニュー
        /// </summary>
        public ToolStripMenuItem BringToFrontOnceMenu;

        /// <summary>
        /// 背面へ移動メニュー
        /// </summary>
        public ToolStripMenuItem SendToBackOnceMenu;

        /// <summary>
        /// 表示保証領域・塗足しサイズの変更メニュー
        /// </summary>
        public ToolStripMenuItem EditEnsureDisplayAreaAndPaintAdditionSizeMenu;

        /// <summary>
        /// 印刷可能領域ロックメニュー
        /// </summary>
        public ToolStripMenuItem EnablePrintableAreaUnselectable;

        /// <summary>
        /// メニューアイテムをクリックされたときのイベント
        /// </summary>
        public event System.EventHandler MenuItemClick;

        /// <summary>
        /// メニューアイテムクリック時のイベント
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            // 呼び出し元へ，どのメニューが選択されているのかを知らせるためのイベント
            if (MenuItemClick != null)
            {
                // The clicked item is forwarded as sender while the original EventArgs are
                // replaced by EventArgs.Empty, so listeners learn nothing from e; the null check
                // skips the call when no one has subscribed.
                MenuItemClick(sender, EventArgs.Empty);
            }
        }

        #region ToolStripMenuItemの生成

        /// <summary>
        /// 印刷可能領域追加メニュー
        /// </summary>
        /// <returns>印刷可能領域追加メニュー</returns>
        private ToolStripMenuItem CreateAddPrintableAreaMenu()
        {
            // Every Create helper repeats the same steps: construct, label, attach MenuItem_Click,
            // then return the item so the constructor can add it. Assigning the public field is
            // what lets MenuItemClick listeners recognise the item. A new helper that skipped the
            // field would give an entry callers cannot match, and one that skipped the Click line
            // would give an entry that is never reported.
            AddPrintableAreaMenu = new ToolStripMenuItem();
            AddPrintableAreaMenu.Text = "印刷可能領域追加";
            AddPrintableAreaMenu.Click += new System.EventHandler(this.MenuItem_Click);
            return AddPrintableAreaMenu;
        }

        /// <summary>
        /// 印刷不可能領域追加メニュー
        /// </summary>
        /// <returns>印刷不可能領域追加メニュー</returns>
        private ToolStripMenuItem CreateAddUnprintableAreaMenu()
        {
            AddUnprintableAreaMenu = new ToolStripMenuItem();
            AddUnprintableAreaMenu.Text = "印刷不可能領域追加";
            AddUnprintableAreaMenu.Click += new System.EventHandler(this.MenuItem_Click);
            return AddUnprintableAreaMenu;
        }

        /// <summary>
        /// 背景画像追加メニュー
        /// </summary>
        /// <returns>背景画像追加メニュー</returns>
        private ToolStripMenuItem CreateAddBackgroundImageMenu()
        {
            AddBackgroundImageMenu = new ToolStripMenuItem();
            AddBackgroundImageMenu.Text = "背景画像追加";
            AddBackgroundImageMenu.Click += new System.EventHandler(this.MenuItem_Click);
            return AddBackgroundImageMenu;
        }

        /// <summary>
        /// 素材由来画像追加メニュー
        /// </summary>
        /// <returns>素材由来画像追加メニュー</returns>
		private ToolStripMenuItem CreateAddMaterialImageMenu()
		{
			AddMaterialImageMenu = new ToolStripMenuItem();
			AddMaterialImageMenu.Text = "素材由来画像追加";
			AddMaterialImageMenu.Click += new System.EventHandler(this.MenuItem_Click);
			return AddMaterialImageMenu;
        }

        /// <summary>
        /// 案内画像追加メニュー
        /// </summary>
        /// <returns>案内画像追加メニュー</returns>
		private ToolStripMenuItem CreateAddInfomationImageMenu()
		{
			AddInfomationImageMenu = new ToolStripMenuItem();
			AddInfomationImageMenu.Text = "案内画像追加(自由編集アプリ用)";
			AddInfomationImageMenu.Click += new System.EventHandler(this.MenuItem_Click);
			return AddInfomationImageMenu;
		}

        /// <summary>
        /// 写真フレーム用ボタン領域追加メニュー
        /// </summary>
        /// <returns>写真フレーム用ボタン領域追加メニュー</returns>
		private ToolStripMenuItem CreateAddPhotoFrameButtonAreaMenu()
		{
			AddPhotoFrameButtonAreaMenu = new ToolStripMenuItem();
			AddPhotoFrameButtonAreaMenu.Text = "写真フレーム用ボタン領域追加";
			AddPhotoFrameButtonAreaMenu.Click += new System.EventHandler(this.MenuItem_Click);
			return AddPhotoFrameButtonAreaMenu;
        }

        /// <summary>
        /// 写真フレーム用ボタン領域のプロパティメニュー
        /// </summary>
        /// <returns>写真フレーム用ボタン領域のプロパティメニュー</returns>
		private ToolStripMenuItem CreateEditPhotoFrameButtonAreaPropertyMenu()
		{
			// This item edits an existing button area rather than adding one, yet it is wired the
			// same way. Nothing here checks whether a button area is selected, so any enabling or
			// disabling is left to the menu's owner.
			EditPhotoFrameButtonAreaPropertyMenu = new ToolStripMenuItem();
			EditPhotoFrameButtonAreaPropertyMenu.Text = "写真フレーム用ボタン領域のプロパティ編集";
			EditPhotoFrameButtonAreaPropertyMenu.Click += new System.EventHandler(this.MenuItem_Click);
			return EditPhotoFrameButtonAreaPropertyMenu;
		}

        /// <summary>
        /// オブジェクト削除メニュー
        /// </summary>
        /// <returns>オブジェクト削除メニュー</returns>
        private ToolStripMenuItem CreateRemoveObjectsMenu()
        {
            RemoveObjectsMenu = new ToolStripMenuItem();
            RemoveObjectsMenu.Text = "削除";
            RemoveObjectsMenu.Click += new System.EventHandler(this.MenuItem_Click);
            return RemoveObjectsMenu;
        }

        /// <summary>
        /// 画像の順序メニュー
        /// </summary>
		private ToolStripMenuItem CreateImageOrderMenu()
		{
			// This parent item gets no Click handler, so selecting it never raises MenuItemClick;
			// it only hosts the four order commands.
			ImageOrderMenu = new ToolStripMenuItem();
			ImageOrderMenu.Text = "画像の順序";
			// The four child items are created here rather than directly in the constructor, so
			// their public fields are set only when CreateImageOrderMenu runs.
			ImageOrderMenu.DropDownItems.Add(CreateBringToFrontMenu());
			ImageOrderMenu.DropDownItems.Add(CreateSendToBackMenu());
			// The separator divides the moves to the very front or back from the two single-step
			// moves below it.
			ImageOrderMenu.DropDownItems.Add(new ToolStripSeparator());
			ImageOrderMenu.DropDownItems.Add(CreateBringToFrontOnceMenu());
			ImageOrderMenu.DropDownItems.Add(CreateSendToBackOnceMenu());
			return ImageOrderMenu;
		}

        /// <summary>
        /// 最前面へ移動メニュー
        /// </summary>
        /// <returns>最前面へ移動メニュー</returns>
		private ToolStripMenuItem CreateBringToFrontMenu()
		{
			BringToFrontMenu = new ToolStripMenuItem();
			BringToFrontMenu.Text = "最前面へ移動";
			BringToFrontMenu.Click += new System.EventHandler(this.MenuItem_Click);
			return BringToFrontMenu;
        }

        /// <summary>
        /// 最背面へ移動メニュー
        /// </summary>
        /// <returns>最背面へ移動メニュー</returns>
		private ToolStripMenuItem CreateSendToBackMenu()
		{
			SendToBackMenu = new ToolStripMenuItem();
			SendToBackMenu.Text = "最背面へ移動";
			SendToBackMenu.Click += new System.EventHandler(this.MenuItem_Click);
			return SendToBackMenu;
        }

        /// <summary>
        /// 前面へ移動メニュー
        /// </summary>
        /// <returns>前面へ移動メニュー</returns>
		private ToolStripMenuItem CreateBringToFrontOnceMenu()
		{
			BringToFrontOnceMenu = new ToolStripMenuItem();
			BringToFrontOnceMenu.Text = "前面へ移動";
			BringToFrontOnceMenu.Click += new System.EventHandler(this.MenuItem_Click);
			return BringToFrontOnceMenu;
        }

        /// <summary>
        /// 背面へ移動メニュー
        /// </summary>
        /// <returns>背面へ移動メニュー</returns>
		private ToolStripMenuItem CreateSendToBackOnceMenu()
		{
			SendToBackOnceMenu = new ToolStripMenuItem();
			SendToBackOnceMenu.Text = "背面へ移動";
			SendToBackOnceMenu.Click += new System.EventHandler(this.MenuItem_Click);
			return SendToBackOnceMenu;
		}

		/// <summary>
		/// 表示保証領域・塗足しサイズの変更メニュー
		/// </summary>
		/// <returns>表示保証領域・塗足しサイズの変更メニュー</returns>
		private ToolStripMenuItem CreateEditEnsureDisplayAreaAndPaintAdditionSizeMenu()
		{
			EditEnsureDisplayAreaAndPaintAdditionSizeMenu = new ToolStripMenuItem();
			EditEnsureDisplayAreaAndPaintAdditionSizeMenu.Text = "表示保証領域・塗足しサイズの変更";
			EditEnsureDisplayAreaAndPaintAdditionSizeMenu.Click += new System.EventHandler(this.MenuItem_Click);
			return EditEnsureDisplayAreaAndPaintAdditionSizeMenu;
		}

		/// <summary>
		/// 印刷可能領域ロックメニュー
		/// </summary>
		/// <returns>印刷可能領域ロックメニュー</returns>
		private ToolStripMenuItem CreasteEnablePrintableAreaUnselectable()
		{
			// Built like the other commands, with no CheckOnClick, so clicking it only raises
			// MenuItemClick. Any check mark in the margin that InitializeComponent turns on has to
			// be set by the listener.
			EnablePrintableAreaUnselectable = new ToolStripMenuItem();
			EnablePrintableAreaUnselectable.Text = "印刷可能領域ロック";
			EnablePrintableAreaUnselectable.Click += new System.EventHandler(this.MenuItem_Click);
			return EnablePrintableAreaUnselectable;
		}
		#endregion ToolStripMenuItemの生成

		/// <summary>
		/// 区画線編集
		/// </summary>
		public FormSettingEditContextMenu()
		{
			// Runs first to apply the designer settings, which turn the check margin on and the
			// image margin off before any items are added.
			InitializeComponent();
			// Turning the image margin off again after InitializeComponent keeps the menu
			// text-only even if the designer value changes.
			this.ShowImageMargin = false;

			// 操作メニュー
			this.Items.Add(CreasteEnablePrintableAreaUnselectable());
			// The lock item sits alone at the top, above the commands that add objects.
			this.Items.Add(new ToolStripSeparator());

			// オブジェクト追加メニュー
			this.Items.Add(CreateAddPrintableAreaMenu());
			this.Items.Add(CreateAddUnprintableAreaMenu());
			// The order of Add calls is the on-screen order from top to bottom, and separators
			// split the add commands into area, image and photo-frame-button groups.
			this.Items.Add(new ToolStripSeparator());
			this.Items.Add(CreateAddBackgroundImageMenu());
			this.Items.Add(CreateAddMaterialImageMenu());
			this.Items.Add(CreateAddInfomationImageMenu());
			this.Items.Add(new ToolStripSeparator());
			this.Items.Add(CreateAddPhotoFrameButtonAreaMenu());
			this.Items.Add(CreateEditPhotoFrameButtonAreaPropertyMenu());
			// Delete is kept in its own group between the add commands and the image-order
			// submenu.
			this.Items.Add(new ToolStripSeparator());

			// オブジェクト削除メニュー
			this.Items.Add(CreateRemoveObjectsMenu());
            // Every separator added in this constructor follows a non-empty group, so none appears
            // first or last in the menu.
            this.Items.Add(new ToolStripSeparator());

            // 画像の順序メニュー
            this.Items.Add(CreateImageOrderMenu());
            // The display-area and bleed-size command comes last, after the submenu, with no
            // separator following it.
            this.Items.Add(new ToolStripSeparator());

            // 表示保証領域・塗足しサイズの変更
            this.Items.Add(CreateEditEnsureDisplayAreaAndPaintAdditionSizeMenu());
        }
	}
}
