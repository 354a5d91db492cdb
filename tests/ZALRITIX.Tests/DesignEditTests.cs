/*
 * Drives the design editor page in a shown form. EditPage builds a new design, reaches the page's
 * private members by reflection, and replays the mouse, drag-and-drop, menu and dialog events a
 * user would cause. Each test then reads the results back from DesignFormData, the template
 * variables, the drawing-object managers and the undo/redo manager. Dialogs open modally, so a
 * test registers its answer with WhenShown, WhenFileDialogShown or DismissMessages before the
 * action that opens them. Message boxes are closed from Application.Idle, and their captions are
 * kept for checking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SELSATO.Drawing;
using SELSATO.MELMEBEX.ZALRITIX.Design;
using SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using Setting = SELSATO.MELMEBEX.ZALRITIX.IO.Setting.Setting;
using DesignEdit = SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit.DesignEdit;
using Xunit;
using ProfileClass = SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.InfoClass;
using ProfileInfo = SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.DesignInfo;

namespace ZALRITIX.Tests
{
    /// <summary>
    /// The design window's editing page in a form, on a new 91 x 55 mm design made as MainForm
    /// makes one. Mouse and drag events go to the workspace as Windows Forms raises them; points
    /// are given in workspace millimetres and turned into pixels at the painted dpi and zoom.
    /// </summary>
    sealed class EditPage : IDisposable
    {
        public readonly Form Host = new Form { ClientSize = new Size(900, 650) };
        public readonly DesignEdit Edit = new DesignEdit { Dock = DockStyle.Fill };
        public readonly DesignFormData Data;
        public readonly WorkSpace Space;

        /// <summary>
        /// The profile's TemplateInfo values give the paper 91 by 55 mm. The tests' coordinates
        /// rely on this: the paper starts 20 mm into the workspace, so its centre is at (65.5,
        /// 47.5). The app is the CARD entry of the loaded app file, and First throws if there is
        /// none.
        /// </summary>
        public EditPage()
        {
            var profile = new DesignProfile
            {
                ID = "P1", AppID = "CARD", Caption = "標準",
                Classes = new List<ProfileClass> { new ProfileClass { ID = "TemplateInfo", Infos = new List<ProfileInfo>
                {
                    new ProfileInfo { ID = "Width", Value = "91" },
                    new ProfileInfo { ID = "Height", Value = "55" },
                    new ProfileInfo { ID = "PlateType", Value = "0" },
                } } },
            };
            Data = new DesignFormData
            {
                App = MELMEBEXAppFile.Load().Apps.First(a => a.ID == "CARD"),
                Profile = profile,
                AppSetting = Setting.LoadDefault(),
                ProductInfo = new SELSATO.MELMEBEX.ZALRITIX.IO.ProductInfo.ProductInfo
                {
                    TrimMarkLineHtmlColor = "#000000", PrintableAreaLineHtmlColor = "#0000FF",
                    UnprintableAreaLineHtmlColor = "#FF0000", FormHtmlColor = "#FFFFFF",
                },
                EnabledGrid = true,
                EnabledRuler = true,
                DesignName = "D001",
            };
            // The catalogue field is replaced after CreateDesignFormData, so row 0 of the page's
            // list is NameItem in each test.
            Data.CreateDesignFormData();
            // The catalogue (autocomp/comp_item.xml) holds one item.
            Set(Data, "allCompositionItems", new List<CompItem> { NameItem() });

            Host.Controls.Add(Edit);
            // The host is shown before the data is assigned, so the page's controls already have
            // window handles. The first Paint leaves the workspace drawn before any test acts.
            Host.Show();
            Edit.DesignFormData = Data;
            Space = (WorkSpace)Get(Edit, "WorkSpace");
            Paint();
        }

        /// <summary>
        /// Gives the dropped item a default size of 30 by 10 mm, so a drop centred at (x, y) puts
        /// its top-left at (x - 15, y - 5). Its first copy is named Name1 after the ID. Tests that
        /// need a variable call this again and get fresh objects, not the ones on the page.
        /// </summary>
        public static CompItem NameItem()
        {
            var item = new CompItem { ID = "Name", Caption = "氏名", Rule = "Text" };
            item.Variables.Add(new CompItemVariable { ID = "Value", Caption = "文字列", Type = VariableTypes.String, ControlType = ControlTypes.TEXT_BOX, Value = "山田" });
            item.Variables.Add(new CompItemVariable { ID = "Width", Caption = "幅", Type = VariableTypes.Length, ControlType = ControlTypes.NUMERIC, DefaultValue = "30", Value = "30" });
            item.Variables.Add(new CompItemVariable { ID = "Height", Caption = "高さ", Type = VariableTypes.Length, ControlType = ControlTypes.NUMERIC, DefaultValue = "10", Value = "10" });
            item.FormElements.Add(new TextElement { Name = "NAME" });
            return item;
        }

        /// <summary>
        /// GetField on a derived type does not return the private fields of a base class, so the
        /// search walks up the hierarchy. At each level a field wins over a property of the same
        /// name, and a name found nowhere throws MissingMemberException.
        /// </summary>
        public static object Get(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(target);
                PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (p != null) return p.GetValue(target);
            }
            throw new MissingMemberException(name);
        }

        /// <summary>
        /// Unlike Get, this looks only at the object's own type and only at non-public fields. A
        /// name not found there gives a null FieldInfo, and the SetValue call then throws
        /// NullReferenceException.
        /// </summary>
        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>
        /// Picks the first method with this name and argument count, so overloads with the same
        /// number of parameters are not told apart by type. An exception thrown by the method comes
        /// back wrapped in TargetInvocationException. Calling the protected On… methods this way
        /// raises the control's events.
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(target, args);
            }
            throw new MissingMethodException(name);
        }

        public DrawingObjectManager Items { get { return (DrawingObjectManager)Get(Space, "itemManager"); } }
        public DrawingObjectManager Paper { get { return (DrawingObjectManager)Get(Space, "formManager"); } }

        /// <summary>
        /// Refresh paints the workspace at once. DoEvents then runs queued messages and idle
        /// handlers, such as the one DismissMessages adds.
        /// </summary>
        public void Paint()
        {
            Space.Refresh();
            Application.DoEvents();
        }

        /// <summary>A workspace point in millimetres as client pixels.</summary>
        public Point Pixel(decimal x, decimal y)
        {
            // Millimetres are multiplied by the zoom, then by dpi / 25.4 mm per inch. At scale 1
            // and 96 dpi, 60 mm gives 60 × 96 / 25.4 = 226.8, rounded to 227 px. PageScale is a
            // float, so it is unboxed as one before widening to decimal.
            decimal scale = (decimal)(float)Get(Space, "PageScale");
            float dpi = (float)Get(Items, "dpiX");
            return new Point((int)Math.Round(x * scale * (decimal)dpi / 25.4M), (int)Math.Round(y * scale * (decimal)dpi / 25.4M));
        }

        void Mouse(string raise, decimal x, decimal y, int clicks = 1)
        {
            Point p = Pixel(x, y);
            // Each event is a left-button press with no wheel delta, at client pixels of the
            // workspace.
            Call(Space, raise, new MouseEventArgs(MouseButtons.Left, clicks, p.X, p.Y, 0));
        }

        // Windows Forms raises MouseClick before MouseUp.
        public void Click(decimal x, decimal y) { Mouse("OnMouseDown", x, y); Mouse("OnMouseClick", x, y); Mouse("OnMouseUp", x, y); Paint(); }

        /// <summary>
        /// Only the double-click event is raised, with no press, release or repaint. A dialog it
        /// opens is modal, so the call returns after that dialog has been answered.
        /// </summary>
        public void DoubleClick(decimal x, decimal y) { Mouse("OnMouseDoubleClick", x, y, 2); }

        /// <summary>
        /// One MouseMove takes the pointer straight to the end. What the drag does depends on where
        /// the press lands: on a selected item's body it moves the item, and just inside its
        /// bottom-right corner it resizes it, as the tests use.
        /// </summary>
        public void Drag(decimal x1, decimal y1, decimal x2, decimal y2)
        {
            Mouse("OnMouseDown", x1, y1);
            Mouse("OnMouseMove", x2, y2);
            Mouse("OnMouseClick", x2, y2);
            Mouse("OnMouseUp", x2, y2);
            Paint();
        }

        /// <summary>Drags the catalogue row under the pointer onto the workspace and drops it at (x, y).</summary>
        public void DropListItem(int row, decimal x, decimal y)
        {
            var list = (ListBox)Get(Edit, "CompositionItems");
            Rectangle r = list.GetItemRectangle(row);
            // The press goes 2 px inside the row so that it hits that row; the page records the
            // pressed item in mouseDownCompItem, which then becomes the drag data.
            Call(Edit, "CompositionItems_MouseDown", list, new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0));
            var data = new DataObject(Get(Edit, "mouseDownCompItem"));
            // DragEventArgs carry screen coordinates, unlike mouse events, so the drop point is
            // converted from client pixels.
            Point screen = Space.PointToScreen(Pixel(x, y));
            Call(Space, "OnDragEnter", new DragEventArgs(data, 1, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.None));
            Call(Space, "OnDragOver", new DragEventArgs(data, 1, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            Paint();
            Call(Space, "OnDragDrop", new DragEventArgs(data, 1, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            Paint();
        }

        /// <summary>The item's rectangle as written to the template, relative to the paper.</summary>
        public RectangleM Template(DesignFormDataItem item)
        {
            var t = (TemplateItem)item.Data;
            // The drawn object's rectangle is written into the template variables first, so the
            // values read here follow the latest move or resize. They are parsed with the current
            // culture.
            Data.UpdateTemplateObjectRectangle(t);
            return new RectangleM(decimal.Parse(t.GetVariableValue("X")), decimal.Parse(t.GetVariableValue("Y")),
                decimal.Parse(t.GetVariableValue("Width")), decimal.Parse(t.GetVariableValue("Height")));
        }

        /// <summary>Opens the workspace's context menu (its Opening sets what is enabled) and picks an entry.</summary>
        public void Menu(string entry)
        {
            var menu = (ContextMenuStrip)Space.ContextMenuStrip;
            // The strip set on the workspace decides which pair of handlers runs: a
            // CompItemContextMenu is the item menu, and any other strip the paper menu. Opening
            // runs first so that the entry's Enabled reflects the current selection. A disabled
            // entry then fails the test with its name instead of running its click handler. Entry
            // is the name of the menu item's field.
            bool items = menu is CompItemContextMenu;
            Call(Space, items ? "ItemContextMenu_Opening" : "FormSettingContextMenu_Opening", menu, new System.ComponentModel.CancelEventArgs());
            var item = (ToolStripMenuItem)Get(menu, entry);
            Assert.True(item.Enabled, entry);
            Call(Space, items ? "ItemContextMenu_MenuItemClick" : "formSettingContextMenu_MenuItemClick", item, EventArgs.Empty);
            Paint();
        }

        /// <summary>Answers the next dialog of type T once it shows.</summary>
        public static void WhenShown<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
        {
            Dialogs.WhenShown(answer, which);
        }

        /// <summary>Closes every message box shown until the returned handler is removed from Application.Idle.</summary>
        public static EventHandler DismissMessages(List<string> texts)
        {
            EventHandler idle = (s, e) =>
            {
                // Forms are matched by runtime type name. The list is copied first because closing
                // a form changes Application.OpenForms during the loop. A box's Text is its
                // caption, which the tests compare.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(box.Text);
                    box.Close();
                }
            };
            // The handler stays attached until the caller removes it, so each test removes it
            // right after the action, or it would keep closing later boxes.
            Application.Idle += idle;
            return idle;
        }

        /// <summary>Picks a file in the next open-file dialog.</summary>
        public void WhenFileDialogShown(string path)
        {
            // The filter takes the next shown form other than the host, so no other dialog may
            // open before the file dialog.
            WhenShown<Form>(f => Dialogs.Press(f, "Open", path), f => f != Host);
        }

        /// <summary>The workspace as painted into a bitmap at 96 dpi.</summary>
        public Bitmap Snapshot()
        {
            // DrawToBitmap paints the workspace afresh, so data changes show up without Paint; the
            // caller disposes the bitmap.
            var bitmap = new Bitmap(Space.Width, Space.Height);
            Space.DrawToBitmap(bitmap, new Rectangle(0, 0, Space.Width, Space.Height));
            return bitmap;
        }

        /// <summary>
        /// Disposing the host also disposes the page and the workspace it contains.
        /// </summary>
        public void Dispose() { Host.Dispose(); }
    }

    public class DesignEditTests
    {
        [Fact]
        public void ItemDraggedFromTheListLandsOnThePaperAndInTheTemplate()
        {
            using (var page = new EditPage())
            {
                // Drop at (60, 40): the 30 by 10 mm item is centred there, so its left is about 45
                // and its top about 35. Pixel rounding allows half a millimetre either way.
                page.DropListItem(0, 60, 40);

                DesignFormDataItem item = page.Data.DesignedCompItems.Single();
                RectangleM rect = item.Object.ClientRectangle;
                Assert.Equal(new SizeM(30, 10), rect.Size);
                Assert.InRange(rect.X + 15, 59.5M, 60.5M);
                Assert.InRange(rect.Y + 5, 39.5M, 40.5M);
                Assert.Equal("Name1", ((TemplateItem)item.Data).ID);
                // The template holds positions relative to the paper, which starts 20 mm into the
                // workspace: an object at (45, 35) is written as (25, 15).
                Assert.Equal(new RectangleM(rect.X - 20, rect.Y - 20, 30, 10), page.Template(item));
                Assert.Equal(1, page.Items.ObjectsCount);
                Assert.True(page.Data.IsEdited);

                // Undoing the drop removes both the designed item and its drawing object.
                page.Data.UndoRedoManager.Undo();
                Assert.Empty(page.Data.DesignedCompItems);
                Assert.Equal(0, page.Items.ObjectsCount);
            }
        }

        [Fact]
        public void MoveAndResizeChangeTheTemplateRectangleAndUndoRestoresIt()
        {
            using (var page = new EditPage())
            {
                page.DropListItem(0, 60, 40);
                DesignFormDataItem item = page.Data.DesignedCompItems.Single();
                RectangleM placed = page.Template(item);

                // The click selects the item, so the next press drags its body.
                page.Click(60, 40);
                page.Drag(60, 40, 70, 45);
                RectangleM moved = page.Template(item);
                Assert.InRange(moved.X - placed.X, 9.5M, 10.5M);
                Assert.InRange(moved.Y - placed.Y, 4.5M, 5.5M);
                Assert.Equal(placed.Size, moved.Size);

                RectangleM r = item.Object.ClientRectangle;
                // Pressing 0.1 mm inside the bottom-right corner resizes instead of moving.
                // Growing by 10 by 5 mm leaves the location as it was.
                page.Drag(r.Right - 0.1M, r.Bottom - 0.1M, r.Right + 10, r.Bottom + 5);
                RectangleM resized = page.Template(item);
                Assert.Equal(moved.Location, resized.Location);
                Assert.InRange(resized.Width - moved.Width, 9.5M, 10.5M);
                Assert.InRange(resized.Height - moved.Height, 4.5M, 5.5M);

                // IsEdited is cleared first, to show that Undo sets it again.
                page.Data.IsEdited = false;
                page.Data.UndoRedoManager.Undo();
                Assert.Equal(moved, page.Template(item));
                Assert.True(page.Data.IsEdited);
                page.Data.UndoRedoManager.Undo();
                Assert.Equal(placed, page.Template(item));
                page.Data.UndoRedoManager.Redo();
                Assert.Equal(moved, page.Template(item));

                // A new action drops what could have been redone.
                Assert.True(page.Data.UndoRedoManager.CanRedo);
                page.Drag(70, 45, 75, 50);
                Assert.False(page.Data.UndoRedoManager.CanRedo);
            }
        }

        [Fact]
        public void SelectAllAlignGroupAndDeleteActOnTheItemsAndDeleteIsUndone()
        {
            using (var page = new EditPage())
            {
                // Three drops give IDs numbered in drop order.
                page.DropListItem(0, 50, 30);
                page.DropListItem(0, 70, 50);
                page.DropListItem(0, 90, 40);
                Assert.Equal(new[] { "Name1", "Name2", "Name3" }, page.Data.DesignedCompItems.Select(i => ((TemplateItem)i.Data).ID));
                Assert.True((bool)EditPage.Call(page.Edit, "CanExecuteSelectAllCommand"));
                EditPage.Call(page.Edit, "ExecuteSelectAllCommand");
                Assert.Equal(3, page.Items.SelectedObjectCount);

                // Align left moves every selected item to the smallest left edge among them.
                page.Menu("AlignLeftMenu");
                decimal left = page.Data.DesignedCompItems.Min(i => i.Object.Location.X);
                Assert.All(page.Data.DesignedCompItems, i => Assert.Equal(left, i.Object.Location.X));
                page.Menu("AlignVerticalEqualSpaceMenu");
                page.Menu("GroupMenu");
                Assert.Equal(1, page.Items.GroupCount);
                // The rectangles are taken after aligning and grouping, so undoing the delete must
                // restore the arranged layout, not the dropped one.
                RectangleM[] before = page.Data.DesignedCompItems.Select(i => i.Object.ClientRectangle).ToArray();

                Assert.True((bool)EditPage.Call(page.Edit, "CanExecuteDeleteCommand"));
                EditPage.Call(page.Edit, "ExecuteDeleteCommand");
                Assert.Empty(page.Data.DesignedCompItems);
                Assert.Equal(0, page.Items.ObjectsCount);

                page.Data.UndoRedoManager.Undo();
                Assert.Equal(new[] { "Name1", "Name2", "Name3" }, page.Data.DesignedCompItems.Select(i => ((TemplateItem)i.Data).ID));
                Assert.Equal(before, page.Data.DesignedCompItems.Select(i => i.Object.ClientRectangle).ToArray());
                Assert.Equal(3, page.Items.ObjectsCount);
            }
        }

        [Fact]
        public void PrintableAreasCanBePickedOnlyWhenUnlocked()
        {
            using (var page = new EditPage())
            {
                // Switches the page to paper editing, where the lock box for printable areas is
                // enabled and checked.
                EditPage.Call(page.Edit, "FormEditTool_Click", page.Edit, EventArgs.Empty);
                var lockBox = (CheckBox)((ToolStripControlHost)EditPage.Get(page.Edit, "printableAreaCantSelectableByUser")).Control;
                Assert.True(lockBox.Enabled);
                Assert.True(lockBox.Checked);

                page.Menu("AddPrintableAreaMenu");
                DrawingObject area = page.Data.PrintableAreas.Single();
                // Adding a printable area also writes the TemplateInfo PrintableArea variable. The
                // area is centred across the paper and is a third of its width.
                Assert.NotEmpty(page.Data.DesignTemplate.GetExtendedData("TemplateInfo").GetVariableValue("PrintableArea"));
                Assert.Equal(page.Data.GetFormCenterPoint().X, area.Location.X + area.Size.Width / 2);
                Assert.Equal(area.Size.Width * 3, page.Data.FormSize.Width);
                page.Click(area.Location.X + 1, area.Location.Y + 1);
                // While the lock box is checked, a click on the area selects nothing in the paper
                // manager.
                Assert.Equal(0, page.Paper.SelectedObjectCount);

                // The user clicks the box, then the page.
                lockBox.Focus();
                // OnClick toggles Checked, as a real click on a CheckBox does.
                EditPage.Call(lockBox, "OnClick", EventArgs.Empty);
                Assert.False(lockBox.Checked);
                page.Click(area.Location.X + 1, area.Location.Y + 1);
                Assert.True(page.Space.EnablePrintableAreaSelectable);
                Assert.Equal(1, page.Paper.SelectedObjectCount);

                EditPage.Call(page.Edit, "ExecuteDeleteCommand");
                Assert.Empty(page.Data.PrintableAreas);
                // Deleting the last area leaves the variable as an empty string rather than
                // removing it.
                Assert.Equal(string.Empty, page.Data.DesignTemplate.GetExtendedData("TemplateInfo").GetVariableValue("PrintableArea"));
            }
        }

        [Fact]
        public void RulerAndGridAreDrawnWhileSwitchedOn()
        {
            using (var page = new EditPage())
            {
                // The ruler band runs along the left edge; a grid line lies 5 mm inside the paper.
                Func<Bitmap, Color> ruler = b => b.GetPixel(4, 300);
                // At 96 dpi, (int)(25 × 96 / 25.4) = 94 and (int)(40 × 96 / 25.4) = 151. Here 25
                // mm is the 20 mm paper offset plus one 5 mm step, and 40 mm is also on the grid.
                // The check looks at x from 93 to 95 to allow for rounding.
                int gridX = (int)(25 * 96 / 25.4), gridY = (int)(40 * 96 / 25.4);
                Func<Bitmap, bool> grid = b => Enumerable.Range(gridX - 1, 3).Any(x => b.GetPixel(x, gridY).ToArgb() != Color.White.ToArgb());

                using (Bitmap on = page.Snapshot())
                {
                    Assert.Equal(Color.WhiteSmoke.ToArgb(), ruler(on).ToArgb());
                    Assert.True(grid(on));
                }
                Assert.Equal("1目盛=5mm", ((ToolStripLabel)EditPage.Get(page.Edit, "GridInterval")).Text);

                // No Paint is needed, because Snapshot draws anew; turning the grid off also
                // clears the interval label.
                page.Data.EnabledRuler = false;
                page.Data.EnabledGrid = false;
                using (Bitmap off = page.Snapshot())
                {
                    Assert.NotEqual(Color.WhiteSmoke.ToArgb(), ruler(off).ToArgb());
                    Assert.False(grid(off));
                }
                Assert.Equal(string.Empty, ((ToolStripLabel)EditPage.Get(page.Edit, "GridInterval")).Text);
            }
        }

        [Fact]
        public void ZoomChangesThePageSize()
        {
            using (var page = new EditPage())
            {
                var zoom = (StatusTrackBar)EditPage.Get(page.Edit, "ZoomTool");
                // Trackbar value 11 shows as 200%.
                zoom.Value = 11;
                page.Paint();
                Assert.Equal("200%", ((ToolStripLabel)EditPage.Get(page.Edit, "ZoomPercent")).Text);
                // The trim-mark area ends at 20 + 91 + 10 mm across and 20 + 55 + 10 mm down; 10 mm more, doubled.
                Assert.Equal(new Size((int)(262 * 96 / 25.4), (int)(190 * 96 / 25.4)), page.Space.Size);

                // At 200%, 131 and 95 mm doubled give 262 and 190 mm, which at 96 dpi are 990 by
                // 718 px. The drop still lands at 60 mm because Pixel multiplies by PageScale.
                page.DropListItem(0, 60, 40);
                Assert.InRange(page.Data.DesignedCompItems.Single().Object.Location.X + 15, 59.5M, 60.5M);
            }
        }

        [Fact]
        public void PropertyDialogEditsAreWrittenBackToTheItem()
        {
            using (var page = new EditPage())
            {
                page.DropListItem(0, 60, 40);
                DesignFormDataItem item = page.Data.DesignedCompItems.Single();
                var messages = new List<string>();
                // The answer is registered before the double-click that opens the property dialog
                // modally; the lambda runs while the dialog is shown and closes it with OK.
                EditPage.WhenShown<CompItemPropEditForm>(form =>
                {
                    var grid = (DataGridView)EditPage.Get(form, "PropertyGrid");
                    // One row for each variable of NameItem: the text value, width and height.
                    Assert.Equal(3, grid.Rows.Count);
                    Assert.Equal("山田", grid.Rows[0].Cells["VALUE"].Value);

                    // 変数リストから指定 for the text, as the selector's drop-down commits it: the
                    // value then offers the app type's variables.
                    grid.CurrentCell = grid.Rows[0].Cells["SETTER_SELECTOR"];
                    grid.CurrentCell.Value = "変数リストから指定";
                    Type setter = grid.GetType().GetNestedType("SetterType", BindingFlags.NonPublic);
                    // The handler is called directly, with a fresh copy of the first variable and
                    // the VarList value of the grid's nested enum.
                    EditPage.Call(grid, "ChangeValueCell_SelectChanged", EditPage.NameItem().Variables[0], Enum.Parse(setter, "VarList"));
                    Assert.Equal("COMPANY", grid.Rows[0].Cells["VALUE"].Value);
                    // A variable picked from the list is stored as its value, not its caption.
                    grid.CurrentCell = grid.Rows[0].Cells["VALUE"];
                    grid.BeginEdit(true);
                    ((ComboBox)grid.EditingControl).SelectedIndex = 1;
                    grid.EndEdit();

                    // Lengths take a number with an optional mm or pt.
                    grid.CurrentCell = grid.Rows[2].Cells["VALUE"];
                    // The length rule accepts a number followed by mm or pt in either case, a
                    // negative number and an empty string. It rejects trailing text, a space
                    // before the unit and a bare decimal point. Each rejection also shows a box
                    // captioned as an input error.
                    foreach (string text in new[] { "12mmx", "12 mm", "5.", "12pt", "3MM", "-2.5", "" })
                    {
                        grid.CurrentCell.Value = text;
                        if (!(bool)EditPage.Call(grid, "ValidateValueCell")) messages.Add(text);
                    }
                    grid.CurrentCell.Value = "20";
                    ((Button)EditPage.Get(form, "OKClose")).PerformClick();
                });
                var shown = new List<string>();
                // The message boxes from the rejections are closed and their captions kept until
                // the dialog has been answered.
                EventHandler dismiss = EditPage.DismissMessages(shown);
                page.DoubleClick(60, 40);
                Application.Idle -= dismiss;

                Assert.Equal(new[] { "12mmx", "12 mm", "5." }, messages);
                Assert.Equal(new[] { "入力エラー", "入力エラー", "入力エラー" }, shown);
                var edited = (TemplateItem)item.Data;
                // Picking from the variable list turns Value into a Reference holding the chosen
                // entry.
                Assert.Equal(VariableTypes.Reference, edited.GetVariable("Value").Type);
                Assert.Equal("NAME", edited.GetVariableValue("Value"));
                Assert.Equal(VariableTypes.Length, edited.GetVariable("Height").Type);
                Assert.Equal("20", edited.GetVariableValue("Height"));
                // The height of 20 reaches the drawing object as 20 mm.
                Assert.Equal(20, item.Object.Size.Height);
            }
        }

        [Fact]
        public void TemplateImagePropertiesAreFoundAndWrittenBack()
        {
            using (var page = new EditPage())
            {
                string dir = TestEnvironment.NewFolder();
                string[] files = { Path.Combine(dir, "logo.png"), Path.Combine(dir, "frame.png") };
                foreach (string file in files)
                {
                    // The image file is written before its answer is registered, and the answer
                    // before the menu entry that opens the dialog.
                    using (var bitmap = new Bitmap(192, 96)) bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                    page.WhenFileDialogShown(file);
                    page.Menu("AddTemplateImageMenu");
                }
                var images = page.Data.DesignedCompItems.Select(i => (TemplateItem)i.Data).ToList();
                Assert.Equal(new[] { "Image1", "Image2" }, images.Select(i => i.ID));
                // Only the file name is kept, not its folder.
                Assert.Equal("logo.png", images[0].GetVariableValue("FileName"));
                DrawingObject logo = page.Data.DesignedCompItems[0].Object;
                Assert.Equal(page.Data.GetFormCenterPoint(), new PointM(logo.Location.X + logo.Size.Width / 2, logo.Location.Y + logo.Size.Height / 2));

                // Both images sit on the paper centre, so this click picks the top one, Image2,
                // which the dialog below edits.
                page.Click(page.Data.GetFormCenterPoint().X, page.Data.GetFormCenterPoint().Y);
                EditPage.WhenShown<EditTemplateImagePropertyForm>(form =>
                {
                    Assert.Equal(0, form.PlateNumber.Value);
                    Assert.False(form.PhotoFrame.Checked);
                    Assert.True(form.ItemMove.Checked);
                    form.PlateNumber.Value = 2;
                    form.PhotoFrame.Checked = true;
                    form.ItemCheck.Checked = true;
                    // Unchecking ItemMove is written as Move "true", as the check below expects.
                    form.ItemMove.Checked = false;
                    ((Button)EditPage.Get(form, "OKClose")).PerformClick();
                });
                page.Menu("EditTemplateImageProperty");
                TemplateItem edited = images.Single(i => i.ID == "Image2");
                Assert.Equal(new[] { "2", "true", "true", "true" },
                    new[] { "PlateNumber", "PhotoFrame", "ItemCheck", "Move" }.Select(id => edited.GetVariableValue(id)));

                // Only one image may be the photo frame; the other one is on top once this one goes back.
                page.Menu("SendToBackMenu");
                Assert.Equal("Image2", ((TemplateItem)page.Data.DesignedCompItems[0].Data).ID);
                // A click just inside the paper's corner clears the selection; the click at the
                // centre then selects Image1, now on top.
                page.Click(page.Data.FormLocation.X + 1, page.Data.FormLocation.Y + 1);
                page.Click(page.Data.GetFormCenterPoint().X, page.Data.GetFormCenterPoint().Y);
                var shown = new List<string>();
                EventHandler dismiss = EditPage.DismissMessages(shown);
                EditPage.WhenShown<EditTemplateImagePropertyForm>(form =>
                {
                    form.PhotoFrame.Checked = true;
                    ((Button)EditPage.Get(form, "OKClose")).PerformClick();
                    // OK is refused with one message box while Image2 is the photo frame. The
                    // dialog stays open and is cancelled, so Image1's PhotoFrame stays "false".
                    Application.DoEvents();
                    Assert.True(form.Visible);
                    ((Button)EditPage.Get(form, "CancelClose")).PerformClick();
                });
                page.Menu("EditTemplateImageProperty");
                Application.Idle -= dismiss;
                Assert.Single(shown);
                Assert.Equal("false", images.Single(i => i.ID == "Image1").GetVariableValue("PhotoFrame"));
            }
        }

        [Fact]
        public void NewDesignDialogRefusesAnEmptyOrInvalidName()
        {
            // The profile file goes into the real design profile folder. created records whether
            // that folder was new, so the cleanup removes only what the test made.
            string dir = SELSATO.MELMEBEX.ZALRITIX.Util.FileUtility.GetDesignProfilePath();
            bool created = !Directory.Exists(dir);
            string file = Path.Combine(dir, "design_profile_edittest.xml");
            Directory.CreateDirectory(dir);
            File.WriteAllText(file, "<profiles><profile id=\"EDIT1\" app=\"CARD\" name=\"標準\"><class id=\"TemplateInfo\">"
                + "<item id=\"Width\" type=\"direct\">90</item><item id=\"Height\" type=\"direct\">50</item>"
                + "<item id=\"PlateType\" type=\"direct\">0</item></class></profile></profiles>");
            try
            {
                using (var form = new DesignAddForm())
                {
                    Assert.True(form.CanShowDialog);
                    form.Show();
                    Assert.Equal("CARD", form.SelectedAppID);
                    ((ComboBox)EditPage.Get(form, "ProfileIDs")).SelectedValue = "EDIT1";
                    // Choosing the profile shows its paper size from the Width and Height items.
                    Assert.Equal("90×50 mm", ((Label)EditPage.Get(form, "FormSize")).Text);
                    var name = (TextBox)EditPage.Get(form, "DesignName");
                    var ok = (Button)EditPage.Get(form, "OKClose");
                    Assert.False(ok.Enabled);

                    // A slash is refused with an input-error box, and the dialog result stays
                    // None.
                    name.Text = "a/b";
                    var shown = new List<string>();
                    EventHandler dismiss = EditPage.DismissMessages(shown);
                    ok.PerformClick();
                    Application.Idle -= dismiss;
                    Assert.Equal(new[] { "入力エラー" }, shown);
                    Assert.Equal(DialogResult.None, form.DialogResult);

                    name.Text = string.Empty;
                    // An empty name disables OK again.
                    Assert.False(ok.Enabled);
                    name.Text = "D001";
                    ok.PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal("D001", form.NewDesignName);
                    Assert.Equal("EDIT1", form.SelectedProfile.ID);
                }
            }
            finally
            {
                File.Delete(file);
                if (created) Directory.Delete(dir);
            }
        }

        [Fact]
        public void ScriptAreaSizeAndButtonDialogsWriteTheirValues()
        {
            using (var page = new EditPage())
            {
                page.DropListItem(0, 60, 40);
                EditPage.WhenShown<ScriptEditForm>(form =>
                {
                    // The ScriptCode set in the dialog reaches the template on OK.
                    form.ScriptCode = "align();";
                    ((Button)EditPage.Get(form, "OKClose")).PerformClick();
                });
                page.Menu("EditCompositionItemScriptMenu");
                Assert.Equal("align();", page.Data.DesignTemplate.ScriptCode);

                // The area-size entry belongs to the paper menu, so the page is switched to paper
                // editing first.
                EditPage.Call(page.Edit, "FormEditTool_Click", page.Edit, EventArgs.Empty);
                EditPage.WhenShown<AreaSizeEditForm>(form =>
                {
                    form.EnsureDisplayArea = new EnsureDisplayArea { Top = 3, Bottom = 4, Left = 5, Right = 6 };
                    // Margins of 3 top, 4 bottom, 5 left and 6 right on the 91 by 55 mm paper at
                    // 20 mm give (20 + 5, 20 + 3, 91 − 5 − 6, 55 − 3 − 4) = (25, 23, 80, 48). The
                    // value 2.345 becomes 2.35, so the midpoint rounds up.
                    form.PaintAddtionSize = 2.345M;
                    ((Button)EditPage.Get(form, "OKClose")).PerformClick();
                });
                page.Menu("EditEnsureDisplayAreaAndPaintAdditionSizeMenu");
                // The bleed is rounded to 2 places.
                Assert.Equal(new RectangleM(25, 23, 80, 48), page.Data.EnsureDisplayAreaRect);
                Assert.Equal(2.35M, page.Data.PaintAdditionSize);
                ExtendedData info = page.Data.DesignTemplate.GetExtendedData("TemplateInfo");
                Assert.Equal(new[] { "3", "6", "2.35" }, new[] { "DisplayAreaTop", "DisplayAreaRight", "PaperOffset" }.Select(id => info.GetVariableValue(id)));

                page.Menu("AddPhotoFrameButtonAreaMenu");
                DrawingObject button = page.Data.PhotoFrameButtonAreas.Single();
                // The new button area is selected first, so that its property entry applies to it.
                page.Click(button.Location.X + 1, button.Location.Y + 1);
                EditPage.WhenShown<EditPhotoFrameButtonAreaPropertyForm>(form =>
                {
                    Assert.Equal("ここをクリックして画像を追加", form.ButtonCaption.Text);
                    form.ButtonCaption.Text = "写真を選ぶ";
                    ((Button)EditPage.Get(form, "OKClose")).PerformClick();
                });
                page.Menu("EditPhotoFrameButtonAreaPropertyMenu");
                // The caption edited in the dialog becomes the drawing object's Text.
                Assert.Equal("写真を選ぶ", button.Text);
            }
        }
    }
}
