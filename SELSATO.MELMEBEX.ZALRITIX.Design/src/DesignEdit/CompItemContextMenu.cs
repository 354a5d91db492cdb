/*
 * Builds a fixed right-click menu for editing layout items and funnels every leaf item's click
 * into one MenuItemClick event. The constructor calls the Create factories in display order. Each
 * factory stores its item in the matching public field and returns it for insertion, so the fields
 * are filled only once construction finishes. Subscribers tell actions apart by comparing the
 * event's sender with those fields. Parent entries that only open submenus get no Click handler,
 * so they never raise the event.
 */
using System;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    public class CompItemContextMenu : ContextMenuStrip
    {
        /// <summary>
        /// Public so subscribers can match the sender of MenuItemClick against a specific item.
        /// Each field stays null until the constructor has run its factory.
        /// </summary>
        public ToolStripMenuItem EditCompositionItemPropertyMenu;
        public ToolStripMenuItem RemoveCompositionItemMenu;
        /// <summary>
        /// A submenu parent holding GroupMenu and UngroupMenu; clicking it only opens the dropdown
        /// and raises no event.
        /// </summary>
        public ToolStripMenuItem GroupingMenu;
        public ToolStripMenuItem GroupMenu;
        public ToolStripMenuItem UngroupMenu;
        /// <summary>
        /// A submenu parent for the eight alignment and spacing items; it has no Click handler of
        /// its own.
        /// </summary>
        public ToolStripMenuItem AlignMenu;
        public ToolStripMenuItem AlignLeftMenu;
        public ToolStripMenuItem AlignHorizontalCenterMenu;
        public ToolStripMenuItem AlignRightMenu;
        public ToolStripMenuItem AlignTopMenu;
        public ToolStripMenuItem AlignVerticalCenterMenu;
        public ToolStripMenuItem AlignBottomMenu;
        public ToolStripMenuItem AlignHorizontalEqualSpaceMenu;
        public ToolStripMenuItem AlignVerticalEqualSpaceMenu;
        public ToolStripMenuItem EditCompositionItemScriptMenu;
        /// <summary>
        /// A submenu parent for the four stacking-order items; it has no Click handler of its own.
        /// </summary>
        public ToolStripMenuItem ItemOrderMenu;
        public ToolStripMenuItem BringToFrontMenu;
        public ToolStripMenuItem SendToBackMenu;
        public ToolStripMenuItem BringToFrontOnceMenu;
        public ToolStripMenuItem SendToBackOnceMenu;
        public ToolStripMenuItem AddTemplateImageMenu;
        public ToolStripMenuItem EditTemplateImageProperty;
        /// <summary>
        /// Created in InitializeComponent and released in Dispose; nothing is added to it in this
        /// class.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised for every leaf item. The sender is the clicked ToolStripMenuItem, and the
        /// arguments are always EventArgs.Empty, so the original click arguments are not passed on.
        /// </summary>
        public event EventHandler MenuItemClick;
        private void MenuItem_Click(object sender, EventArgs e)
        {
            // The null-conditional call makes a click with no subscribers a no-op instead of a
            // NullReferenceException.
            this.MenuItemClick?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Every factory follows the same pattern: create the item, set its label, attach
        /// MenuItem_Click, store it in the field, and return it. Each should run only once, from
        /// the constructor. A second call would point the field at a new item that is not in the
        /// menu, so comparisons against sender would fail.
        /// </summary>
        private ToolStripMenuItem CreateEditCompositionItemPropertyMenu()
        {
            this.EditCompositionItemPropertyMenu = new ToolStripMenuItem();
            this.EditCompositionItemPropertyMenu.Text = "組版アイテムのプロパティ編集";
            this.EditCompositionItemPropertyMenu.Click += MenuItem_Click;
            return this.EditCompositionItemPropertyMenu;
        }

        private ToolStripMenuItem CreateRemoveCompositionItemMenu()
        {
            this.RemoveCompositionItemMenu = new ToolStripMenuItem();
            this.RemoveCompositionItemMenu.Text = "削除";
            this.RemoveCompositionItemMenu.Click += MenuItem_Click;
            return this.RemoveCompositionItemMenu;
        }

        private ToolStripMenuItem CreateGroupingMenu()
        {
            // The parent shares its label text with the GroupMenu child, but only the child
            // forwards clicks.
            this.GroupingMenu = new ToolStripMenuItem();
            this.GroupingMenu.Text = "グループ化";
            // The order of these Add calls is the order of the dropdown: group first, then
            // ungroup.
            this.GroupingMenu.DropDownItems.Add(this.CreateGroupMenu());
            this.GroupingMenu.DropDownItems.Add(this.CreateUngroupMenu());
            return this.GroupingMenu;
        }

        private ToolStripMenuItem CreateGroupMenu()
        {
            this.GroupMenu = new ToolStripMenuItem();
            this.GroupMenu.Text = "グループ化";
            this.GroupMenu.Click += MenuItem_Click;
            return this.GroupMenu;
        }

        private ToolStripMenuItem CreateUngroupMenu()
        {
            this.UngroupMenu = new ToolStripMenuItem();
            this.UngroupMenu.Text = "グループ化解除";
            this.UngroupMenu.Click += MenuItem_Click;
            return this.UngroupMenu;
        }

        private ToolStripMenuItem CreateAlignMenu()
        {
            // The dropdown has three blocks split by separators: horizontal alignment (left,
            // center, right), vertical alignment (top, center, bottom), and the two equal-spacing
            // commands.
            this.AlignMenu = new ToolStripMenuItem();
            this.AlignMenu.Text = "揃え";
            this.AlignMenu.DropDownItems.Add(this.CreateAlignLeftMenu());
            this.AlignMenu.DropDownItems.Add(this.CreateAlignHorizontalCenterMenu());
            this.AlignMenu.DropDownItems.Add(this.CreateAlignRightMenu());
            // Separators are plain ToolStripSeparator instances with no field and no handler, so
            // they can never be the sender of MenuItemClick.
            this.AlignMenu.DropDownItems.Add(new ToolStripSeparator());
            this.AlignMenu.DropDownItems.Add(this.CreateAlignTopMenu());
            this.AlignMenu.DropDownItems.Add(this.CreateAlignVerticalCenterMenu());
            this.AlignMenu.DropDownItems.Add(this.CreateAlignBottomMenu());
            this.AlignMenu.DropDownItems.Add(new ToolStripSeparator());
            this.AlignMenu.DropDownItems.Add(this.CreateAlignHorizontalEqualSpaceMenu());
            this.AlignMenu.DropDownItems.Add(this.CreateAlignVerticalEqualSpaceMenu());
            return this.AlignMenu;
        }

        private ToolStripMenuItem CreateAlignLeftMenu()
        {
            this.AlignLeftMenu = new ToolStripMenuItem();
            this.AlignLeftMenu.Text = "左揃え";
            this.AlignLeftMenu.Click += MenuItem_Click;
            return this.AlignLeftMenu;
        }
        private ToolStripMenuItem CreateAlignHorizontalCenterMenu()
        {
            this.AlignHorizontalCenterMenu = new ToolStripMenuItem();
            this.AlignHorizontalCenterMenu.Text = "左右中央揃え";
            this.AlignHorizontalCenterMenu.Click += MenuItem_Click;
            return this.AlignHorizontalCenterMenu;
        }
        private ToolStripMenuItem CreateAlignRightMenu()
        {
            this.AlignRightMenu = new ToolStripMenuItem();
            this.AlignRightMenu.Text = "右揃え";
            this.AlignRightMenu.Click += MenuItem_Click;
            return this.AlignRightMenu;
        }
        private ToolStripMenuItem CreateAlignTopMenu()
        {
            this.AlignTopMenu = new ToolStripMenuItem();
            this.AlignTopMenu.Text = "上揃え";
            this.AlignTopMenu.Click += MenuItem_Click;
            return this.AlignTopMenu;
        }
        private ToolStripMenuItem CreateAlignVerticalCenterMenu()
        {
            this.AlignVerticalCenterMenu = new ToolStripMenuItem();
            this.AlignVerticalCenterMenu.Text = "上下中央揃え";
            this.AlignVerticalCenterMenu.Click += MenuItem_Click;
            return this.AlignVerticalCenterMenu;
        }
        private ToolStripMenuItem CreateAlignBottomMenu()
        {
            this.AlignBottomMenu = new ToolStripMenuItem();
            this.AlignBottomMenu.Text = "下揃え";
            this.AlignBottomMenu.Click += MenuItem_Click;
            return this.AlignBottomMenu;
        }
        private ToolStripMenuItem CreateAlignHorizontalEqualSpaceMenu()
        {
            this.AlignHorizontalEqualSpaceMenu = new ToolStripMenuItem();
            this.AlignHorizontalEqualSpaceMenu.Text = "左右に整列";
            this.AlignHorizontalEqualSpaceMenu.Click += MenuItem_Click;
            return this.AlignHorizontalEqualSpaceMenu;
        }
        private ToolStripMenuItem CreateAlignVerticalEqualSpaceMenu()
        {
            this.AlignVerticalEqualSpaceMenu = new ToolStripMenuItem();
            this.AlignVerticalEqualSpaceMenu.Text = "上下に整列";
            this.AlignVerticalEqualSpaceMenu.Click += MenuItem_Click;
            return this.AlignVerticalEqualSpaceMenu;
        }

        private ToolStripMenuItem CreateEditCompositionItemScriptMenu()
        {
            this.EditCompositionItemScriptMenu = new ToolStripMenuItem();
            this.EditCompositionItemScriptMenu.Text = "組版アイテムスクリプト";
            this.EditCompositionItemScriptMenu.Click += MenuItem_Click;
            return this.EditCompositionItemScriptMenu;
        }

        private ToolStripMenuItem CreateItemOrderMenu()
        {
            // Whole-stack moves (to front, to back) come first; a separator then sets off the
            // one-step moves.
            this.ItemOrderMenu = new ToolStripMenuItem();
            this.ItemOrderMenu.Text = "アイテムの順序";
            this.ItemOrderMenu.DropDownItems.Add(this.CreateBringToFrontMenu());
            this.ItemOrderMenu.DropDownItems.Add(this.CreateSendToBackMenu());
            this.ItemOrderMenu.DropDownItems.Add(new ToolStripSeparator());
            this.ItemOrderMenu.DropDownItems.Add(this.CreateBringToFrontOnceMenu());
            this.ItemOrderMenu.DropDownItems.Add(this.CreateSendToBackOnceMenu());
            return this.ItemOrderMenu;
        }
        private ToolStripMenuItem CreateBringToFrontMenu()
        {
            this.BringToFrontMenu = new ToolStripMenuItem();
            this.BringToFrontMenu.Text = "最前面へ移動";
            this.BringToFrontMenu.Click += MenuItem_Click;
            return this.BringToFrontMenu;
        }
        private ToolStripMenuItem CreateSendToBackMenu()
        {
            this.SendToBackMenu = new ToolStripMenuItem();
            this.SendToBackMenu.Text = "最背面へ移動";
            this.SendToBackMenu.Click += MenuItem_Click;
            return this.SendToBackMenu;
        }
        private ToolStripMenuItem CreateBringToFrontOnceMenu()
        {
            this.BringToFrontOnceMenu = new ToolStripMenuItem();
            this.BringToFrontOnceMenu.Text = "前面へ移動";
            this.BringToFrontOnceMenu.Click += MenuItem_Click;
            return this.BringToFrontOnceMenu;
        }
        private ToolStripMenuItem CreateSendToBackOnceMenu()
        {
            this.SendToBackOnceMenu = new ToolStripMenuItem();
            this.SendToBackOnceMenu.Text = "背面へ移動";
            this.SendToBackOnceMenu.Click += MenuItem_Click;
            return this.SendToBackOnceMenu;
        }

        private ToolStripMenuItem CreateAddTemplateImageMenu()
        {
            this.AddTemplateImageMenu = new ToolStripMenuItem();
            this.AddTemplateImageMenu.Text = "テンプレート画像追加";
            this.AddTemplateImageMenu.Click += MenuItem_Click;
            return this.AddTemplateImageMenu;
        }

        /// <summary>
        /// Unlike its neighbours, this factory and its field have no Menu suffix; callers must use
        /// the name as it stands.
        /// </summary>
        private ToolStripMenuItem CreateEditTemplateImageProperty()
        {
            this.EditTemplateImageProperty = new ToolStripMenuItem();
            this.EditTemplateImageProperty.Text = "テンプレート画像のプロパティ編集";
            this.EditTemplateImageProperty.Click += MenuItem_Click;
            return this.EditTemplateImageProperty;
        }

        /// <summary>
        /// InitializeComponent runs first so the components container exists before any other
        /// setup. That keeps Dispose consistent even if a later step throws.
        /// </summary>
        public CompItemContextMenu() : base()
        {
            InitializeComponent();
            // Turns off the left image column, which none of the items use.
            this.ShowImageMargin = false;

            // Items appear in the order they are added: property edit and delete, then grouping,
            // alignment, stacking order and script, each block split by a separator. The two
            // template-image items close the menu together.
            this.Items.Add(this.CreateEditCompositionItemPropertyMenu());
            this.Items.Add(this.CreateRemoveCompositionItemMenu());
            this.Items.Add(new ToolStripSeparator());
            this.Items.Add(this.CreateGroupingMenu());
            this.Items.Add(new ToolStripSeparator());
            this.Items.Add(this.CreateAlignMenu());
            this.Items.Add(new ToolStripSeparator());
            this.Items.Add(this.CreateItemOrderMenu());
            this.Items.Add(new ToolStripSeparator());
            this.Items.Add(this.CreateEditCompositionItemScriptMenu());
            this.Items.Add(new ToolStripSeparator());
            this.Items.Add(this.CreateAddTemplateImageMenu());
            this.Items.Add(this.CreateEditTemplateImageProperty());
        }

        /// <summary>
        /// When disposing is true, the container is released before the base ContextMenuStrip
        /// disposes its own items. When it is false, only the base runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only allocates the container; the menu items themselves are built by the constructor's
        /// factory calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
