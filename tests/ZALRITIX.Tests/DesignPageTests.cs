/*
 * Drives the design window's three pages: the input-form definition, the design information and
 * the catalogue management info. Each test builds a design with NewDesign, gives it to the page
 * through DesignFormData, and shows the page in a form with Host. The test then works the page's
 * private controls and handlers through reflection with Field and Call. Modal dialogs the page
 * opens are answered ahead of time through WhenShown. The asserts read the design's data model,
 * not only the controls, so they show what the page wrote back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.Design;
using SELSATO.MELMEBEX.ZALRITIX.Design.CatalogManageInfo;
using SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo;
using SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.IO.Setting;
using Xunit;
using DesignInfoPage = SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo.DesignInfo;
using ProfileClass = SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.InfoClass;
using ProfileInfo = SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.DesignInfo;

namespace ZALRITIX.Tests
{
    /// <summary>
    /// The design window's input-form, design-information and catalogue pages, each hosted in a form
    /// on a new design built as MainForm builds it.
    /// </summary>
    public class DesignPageTests
    {
        /// <summary>A new design, as MainForm creates it from DesignAddForm's choices.</summary>
        private static DesignFormData NewDesign()
        {
            // The profile gives the TemplateInfo values Width, Height and PlateType and the
            // PreviewInfo BackColor. The single-value test deletes and replaces Width, PlateType
            // and BackColor, starting from these values.
            var profile = new SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.DesignProfile
            {
                ID = "P1", AppID = "CARD", Caption = "標準",
                Classes = new List<ProfileClass>
                {
                    new ProfileClass { ID = "TemplateInfo", Infos = new List<ProfileInfo>
                    {
                        new ProfileInfo { ID = "Width", Value = "91" },
                        new ProfileInfo { ID = "Height", Value = "55" },
                        new ProfileInfo { ID = "PlateType", Value = "0" },
                    } },
                    new ProfileClass { ID = "PreviewInfo", Infos = new List<ProfileInfo> { new ProfileInfo { ID = "BackColor", Value = "#FFFFFF" } } },
                },
            };
            // First throws InvalidOperationException when the loaded app file has no app with ID
            // "CARD", so every test here needs that app in the file.
            var data = new DesignFormData
            {
                App = MELMEBEXAppFile.Load().Apps.First(a => a.ID == "CARD"),
                Profile = profile,
                AppSetting = Setting.LoadDefault(),
                ProductInfo = new SELSATO.MELMEBEX.ZALRITIX.IO.ProductInfo.ProductInfo(),
                DesignName = "D001",
            };
            // Runs after every property above is set. The tests read DesignTemplate, CatalogInfo,
            // PrintableAreas and UnprintableAreas from the object once this call has run.
            data.CreateDesignFormData();
            return data;
        }

        /// <summary>
        /// Looks up a private instance field by exact name on the runtime type. Private fields
        /// declared on a base class are not returned with these flags. A wrong name makes GetField
        /// return null, so GetValue then throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Also finds protected members such as OnDragDrop. An exception thrown by the invoked
        /// method reaches the test wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Answers the next modal window of type T once it is up.</summary>
        private static void WhenShown<T>(Action<T> answer) where T : Form
        {
            // The f.Modal condition lets a window shown by Host, which is not modal, go
            // unanswered. Each answer is registered before the call that opens the dialog, because
            // ShowDialog does not return until the window closes.
            Dialogs.WhenShown(answer, f => f.Modal);
        }

        /// <summary>Types a text into a dialog's text box and closes it with OK.</summary>
        private static void WhenShownOK<T>(string box, string text) where T : Form
        {
            // The text is set before DialogResult, because setting DialogResult on a modal form
            // closes it.
            WhenShown<T>(f => { Field<TextBox>(f, box).Text = text; f.DialogResult = DialogResult.OK; });
        }

        /// <summary>Presses a button of the next modal window (Mono's common dialogs are forms).</summary>
        private static void WhenShownPress(string button, string comboText = null)
        {
            // comboText is passed on to Press: the background-image test uses it to carry the file
            // path into the open dialog.
            WhenShown<Form>(f => Dialogs.Press(f, button, comboText));
        }

        /// <summary>Hosts a page in a shown form, as the design window does.</summary>
        private static Form Host(Control page)
        {
            // Show followed by DoEvents lets the page create its handle and lay out before the
            // test touches its controls. The tests dispose the returned form with using, which
            // disposes the page as its child.
            var form = new Form { Size = new Size(900, 700) };
            page.Dock = DockStyle.Fill;
            form.Controls.Add(page);
            form.Show();
            Application.DoEvents();
            return form;
        }

        #region 入力フォーム定義

        /// <summary>
        /// Builds two first-level categories on the design's own template form. The first holds one
        /// second-level category with a single item, which has a text element followed by a select
        /// element with one choice. That second-level category has two third-level categories. The
        /// second first-level category is empty.
        /// </summary>
        private static FormDefinitionData TemplateForm(DesignFormData data)
        {
            FormDefinitionData form = data.DesignTemplate.TemplateForm;
            var second = new SecondClass { Caption = "氏名" };
            second.Items.Add(new FormItem { Caption = new FormCaption { Value = "姓" } });
            var select = new SelectElement { Name = "T1#kind", UICaption = "種類" };
            select.Choices.Add(new ElementChoice { ID = "1", Caption = "一" });
            second.Items[0].Elements.Elements.Add(new TextElement { Name = "T1#name" });
            second.Items[0].Elements.Elements.Add(select);
            second.Classes.Add(new ThirdClass { Caption = "かな" });
            second.Classes.Add(new ThirdClass { Caption = "ローマ字" });
            var first = new FirstClass { Caption = "基本" };
            first.Classes.Add(second);
            form.FirstClasses.Add(first);
            form.FirstClasses.Add(new FirstClass { Caption = "連絡先" });
            return form;
        }

        /// <summary>
        /// A breadth-first walk over the whole tree. When texts repeat, First returns the
        /// shallowest match. With no match at all, it throws InvalidOperationException.
        /// </summary>
        private static TreeNode Node(TreeView tree, string text)
        {
            var all = new List<TreeNode>();
            for (var queue = new Queue<TreeNode>(tree.Nodes.Cast<TreeNode>()); queue.Count > 0;)
            {
                TreeNode node = queue.Dequeue();
                all.Add(node);
                foreach (TreeNode child in node.Nodes) queue.Enqueue(child);
            }
            return all.First(n => n.Text == text);
        }

        /// <summary>Drops one tree node on another, at the point the mouse would be.</summary>
        private static void Drop(ClassTreeView tree, TreeNode source, TreeNode target)
        {
            // DragEventArgs takes screen coordinates, so the target's client bounds are converted.
            // The point is 2 pixels in and halfway down the row, so it falls on the target node
            // itself.
            Point p = tree.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + target.Bounds.Height / 2));
            // Key state 0 means no modifier keys are held. Calling OnDragDrop directly skips
            // DragEnter and DragOver.
            var args = new DragEventArgs(new DataObject(source), 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.Move);
            Call(tree, "OnDragDrop", args);
        }

        [Fact]
        public void CategoryIsAddedRenamedMovedByDragAndDeleted()
        {
            DesignFormData data = NewDesign();
            FormDefinitionData template = TemplateForm(data);
            var page = new FormDefinision();
            page.DesignFormData = data;
            using (Host(page))
            {
                var tree = Field<ClassTreeView>(page, "ClassTree");
                tree.SelectedNode = Node(tree, "基本");
                // ExecutedAddClass adds the new category under the selected first-level node,
                // after its existing second-level category.
                WhenShownOK<AddEditClassForm>("CaptionTextBox", "勤務先");
                tree.ExecutedAddClass();
                Assert.Equal(new[] { "氏名", "勤務先" }, template.FirstClasses[0].Classes.Select(c => c.Caption));
                Assert.True(data.IsEdited);

                // The add leaves the new node selected, as the check on SelectedNode below shows,
                // so this edit renames it.
                WhenShownOK<AddEditClassForm>("CaptionTextBox", "会社");
                tree.ExecutedEditClass();
                Assert.Equal("会社", template.FirstClasses[0].Classes[1].Caption);
                Assert.Equal("会社", tree.SelectedNode.Text);

                // A third-level category without items dropped on the root becomes first-level.
                Drop(tree, Node(tree, "かな"), tree.Nodes[0]);
                // The dropped category is appended after the existing first-level categories, and
                // its node is removed from under the second-level one.
                Assert.Equal(new[] { "基本", "連絡先", "かな" }, template.FirstClasses.Select(c => c.Caption));
                Assert.Equal("ローマ字", template.FirstClasses[0].Classes[0].Classes.Single().Caption);
                // A second-level one dropped on the root keeps its sub-categories, now second-level.
                Drop(tree, Node(tree, "ローマ字"), Node(tree, "会社"));
                Drop(tree, Node(tree, "会社"), tree.Nodes[0]);
                FirstClass company = template.FirstClasses.Last();
                Assert.Equal("会社", company.Caption);
                Assert.Single(template.FirstClasses[0].Classes);
                tree.SelectedNode = Node(tree, "ローマ字");
                WhenShownOK<AddEditClassForm>("CaptionTextBox", "英字");
                tree.ExecutedEditClass();
                Assert.Equal("英字", company.Classes.Single().Caption);

                // The confirmation box is answered Yes. The node still selected is the one renamed
                // just before, so its only sub-category is what gets deleted.
                WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                tree.ExecutedDeleteClass();
                Assert.Empty(company.Classes);
                Assert.Empty(Node(tree, "会社").Nodes);
            }
        }

        [Fact]
        public void ItemIsEditedMovedToAnotherCategoryAndDeleted()
        {
            DesignFormData data = NewDesign();
            FormDefinitionData template = TemplateForm(data);
            SecondClass second = template.FirstClasses[0].Classes[0];
            // A second item makes the category list two items, so index 1 can be edited and moved.
            second.Items.Add(new FormItem { Caption = new FormCaption { Value = "名" } });
            var page = new FormDefinision();
            page.DesignFormData = data;
            using (Host(page))
            {
                var tree = Field<ClassTreeView>(page, "ClassTree");
                var items = Field<FormItemListBox>(page, "ItemList");
                tree.SelectedNode = Node(tree, "氏名");
                Assert.Equal(2, items.Items.Count);

                items.SelectedIndex = 1;
                WhenShownOK<AddEditFormItemForm>("CaptionTextBox", "名前");
                items.ExecutedEdit();
                Assert.Equal("名前", second.Items[1].Caption.Value);
                Assert.Equal("名前", items.GetItemText(items.Items[1]));

                items.SelectedIndex = 1;
                // The move dialog opens with the item's current category selected and OK disabled.
                // The answer picks a different category before closing with OK.
                WhenShown<MoveFormItemForm>(f =>
                {
                    var classes = Field<TreeView>(f, "ClassTree");
                    Assert.Equal("氏名", classes.SelectedNode.Text);
                    Assert.False(Field<Button>(f, "OKButton").Enabled);
                    classes.SelectedNode = Node(classes, "かな");
                    f.DialogResult = DialogResult.OK;
                });
                items.ExecutedMove();
                // The item leaves its old category and becomes the only item of the chosen
                // third-level category.
                Assert.Equal(new[] { "姓" }, second.Items.Select(i => i.Caption.Value));
                Assert.Equal("名前", second.Classes[0].Items.Single().Caption.Value);

                // From the root node, which lists all items, an edit reaches the category and a
                // delete also leaves it.
                tree.SelectedNode = tree.Nodes[0];
                // The root lists the second-level category's item before the one now in its
                // third-level category.
                Assert.Equal(new[] { "姓", "名前" }, items.Items.Cast<FormItem>().Select(i => i.Caption.Value));
                items.SelectedIndex = 0;
                WhenShownOK<AddEditFormItemForm>("CaptionTextBox", "苗字");
                items.ExecutedEdit();
                Assert.Equal("苗字", second.Items[0].Caption.Value);
                // Index 1 is the moved item, so the delete removes it from the third-level
                // category, and the second-level category keeps its one item.
                items.SelectedIndex = 1;
                WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                items.ExecutedDelete();
                Assert.Empty(second.Classes[0].Items);
                Assert.Single(second.Items);
            }
        }

        [Fact]
        public void ElementOptionsAreEditedAndKeptOnlyOnOK()
        {
            DesignFormData data = NewDesign();
            FormItem item = TemplateForm(data).FirstClasses[0].Classes[0].Items[0];
            var page = new FormDefinision();
            page.DesignFormData = data;
            using (Host(page))
            {
                var tree = Field<ClassTreeView>(page, "ClassTree");
                var items = Field<FormItemListBox>(page, "ItemList");
                var elements = Field<FormElementListBox>(page, "ElementList");
                tree.SelectedNode = Node(tree, "氏名");
                items.SelectedIndex = 0;
                // The text element appears under a type label and the select element under its
                // UICaption, in the order they were added.
                Assert.Equal(new[] { "テキスト", "種類" }, elements.Items.Cast<object>().Select(elements.GetItemText));

                elements.SelectedIndex = 1;
                // The select element is at index 1, so moving it up puts it first in the item's
                // element list.
                Assert.True(elements.CanExecuteMoveUpOneOrder());
                elements.ExecutedMoveUpOneOrder();
                Assert.IsType<SelectElement>(item.Elements.Elements[0]);
                Assert.True(data.IsEdited);

                // Under auto-composition a text element made from an item cannot be deleted.
                elements.SelectedIndex = 1;
                Assert.False(elements.CanExecuteDelete());

                // The closure reads result when the dialog closes, so the same answer is used
                // first to cancel and then to accept.
                DialogResult result = DialogResult.Cancel;
                Action<EditFormElementForm> addChoice = f =>
                {
                    var choices = Field<FormElementChoiceListEdit>(f, "ChoiceListEdit");
                    WhenShown<AddEditElementChoiceForm>(c =>
                    {
                        Field<TextBox>(c, "IDTextBox").Text = "2";
                        Field<TextBox>(c, "CaptionTextBox").Text = "二";
                        c.DialogResult = DialogResult.OK;
                    });
                    // The choice dialog opens modally from inside the element dialog, so its
                    // answer is registered before the button click.
                    Field<Button>(choices, "AddChoiceButton").PerformClick();
                    f.DialogResult = result;
                };
                elements.SelectedIndex = 0;
                WhenShown(addChoice);
                elements.ExecutedEdit();
                // Cancel throws away the choice added in the dialog, leaving the one choice from
                // TemplateForm.
                Assert.Single(((SelectElement)item.Elements.Elements[0]).Choices);

                result = DialogResult.OK;
                WhenShown(addChoice);
                elements.ExecutedEdit();
                var select = (SelectElement)item.Elements.Elements[0];
                Assert.Equal(new[] { "1:一", "2:二" }, select.Choices.Select(c => c.ID + ":" + c.Caption));

                // The whole item's elements are set together, on copies kept on OK.
                WhenShown<EditFormElementForm>(f =>
                {
                    // Both elements of the item are shown in the grid at once.
                    Assert.Equal(2, Field<PropertyGrid>(f, "ElementGrid").SelectedObjects.Length);
                    ((TextElement)f.Elements[1]).UICaption = "氏名";
                    f.DialogResult = DialogResult.OK;
                });
                elements.ExecutedElementsSetting();
                // The list text follows the UICaption now set on the element at index 1.
                Assert.Equal("氏名", elements.GetItemText(elements.Items[1]));
                Assert.Equal("氏名", ((TextElement)item.Elements.Elements[1]).UICaption);
            }
        }

        [Fact]
        public void CautionScriptAndValidatorAreSet()
        {
            DesignFormData data = NewDesign();
            var page = new FormDefinision();
            page.DesignFormData = data;
            using (Host(page))
            {
                // Each private Edit method opens its own dialog. The last one is cancelled, so the
                // caution keeps its earlier value.
                WhenShownOK<AddEditCautionForm>("CautionTextBox", "注意");
                Call(page, "EditCaution");
                WhenShownOK<ScriptEditForm>("ScriptText", "init();");
                Call(page, "EditScript");
                WhenShownOK<ScriptEditForm>("ScriptText", "return true;");
                Call(page, "EditValidator");
                WhenShown<AddEditCautionForm>(f => { Field<TextBox>(f, "CautionTextBox").Text = "x"; f.DialogResult = DialogResult.Cancel; });
                Call(page, "EditCaution");
            }
            // The values are read after the form is disposed, showing they live in the design data
            // and not in the page's controls.
            FormDefinitionData form = data.DesignTemplate.TemplateForm;
            Assert.Equal("注意", form.Caution);
            Assert.Equal("init();", form.ScriptCode);
            Assert.Equal("return true;", form.Validator);
            Assert.True(data.IsEdited);
        }

        #endregion

        #region デザイン情報

        /// <summary>
        /// Selects the class, then the info, by matching the "Value" column of each list's
        /// DataTable. If no row matches, FindIndex returns -1 and the selection is cleared. The
        /// returned grid then shows the values of the selected info.
        /// </summary>
        private static DesignInfoGridView Show(DesignInfoPage page, string classID, string infoID)
        {
            var classes = Field<ComboBox>(page, "InfoClassList");
            classes.SelectedIndex = ((DataTable)classes.DataSource).Rows.Cast<DataRow>().ToList().FindIndex(r => (string)r["Value"] == classID);
            var infos = Field<ListBox>(page, "InfoList");
            infos.SelectedIndex = ((DataTable)infos.DataSource).Rows.Cast<DataRow>().ToList().FindIndex(r => (string)r["Value"] == infoID);
            return Field<DesignInfoGridView>(page, "InfoDataList");
        }

        /// <summary>
        /// Reads the stored string for the info. List values are joined with ';' in row order.
        /// </summary>
        private static string Value(DesignFormData data, string classID, string infoID)
        {
            return data.DesignTemplate.GetExtendedData(classID).GetVariableValue(infoID);
        }

        [Fact]
        public void ListValuesOfEachTypeAreAddedMovedAndDeleted()
        {
            DesignFormData data = NewDesign();
            var page = new DesignInfoPage();
            page.DesignFormData = data;
            // A 2×2 PNG in a new folder gives the image picker a real file to open.
            string png = System.IO.Path.Combine(TestEnvironment.NewFolder(), "back.png");
            new Bitmap(2, 2).Save(png, System.Drawing.Imaging.ImageFormat.Png);
            using (Host(page))
            {
                DesignInfoGridView grid = Show(page, "TemplateInfo", "PrintableArea");
                // Each add appends a row. Moving row 1 up gives "5,6,7,8;1,2,3,4", and both
                // entries are also parsed into PrintableAreas.
                grid.ExecutedAdd();
                grid[0, 0].Value = "1,2,3,4";
                grid.ExecutedAdd();
                grid[0, 1].Value = "5,6,7,8";
                grid.CurrentCell = grid[0, 1];
                grid.ExecutedMoveUpOneOrder();
                Assert.Equal("5,6,7,8;1,2,3,4", Value(data, "TemplateInfo", "PrintableArea"));
                Assert.Equal(2, data.PrintableAreas.Count);
                // The current cell moved with the row, so the delete removes "5,6,7,8" and leaves
                // "1,2,3,4".
                grid.ExecutedDelete();
                Assert.Equal("1,2,3,4", Value(data, "TemplateInfo", "PrintableArea"));
                Assert.Single(data.PrintableAreas);

                grid = Show(page, "PreviewInfo", "BackImage");
                WhenShownPress("Open", png);
                grid.ExecutedAdd();
                Assert.Equal(png, Value(data, "PreviewInfo", "BackImage"));
                // Cancelling the file dialog adds no row, so the grid keeps the one image row.
                WhenShownPress("Cancel");
                grid.ExecutedAdd();
                Assert.Equal(1, grid.Rows.Count);

                // Colours of a full-colour design: "all" alone, or a list of colours.
                grid = Show(page, "TemplateInfo", "PrintColor");
                // Choosing "all" stores the single value "all". While it is present, rows can be
                // neither added nor edited.
                WhenShown<ColorControlTypeSelectForm>(f => { Field<RadioButton>(f, "AllRadioButton").Checked = true; f.DialogResult = DialogResult.OK; });
                grid.ExecutedAdd();
                Assert.Equal("all", Value(data, "TemplateInfo", "PrintColor"));
                grid.CurrentCell = grid[0, 0];
                Assert.False(grid.CanExecuteAdd());
                Assert.False(grid.CanExecuteEdit());
                grid.ExecutedDelete();
                // Choosing a list opens a colour dialog, and each OK there adds a row.
                WhenShown<ColorControlTypeSelectForm>(f => { Field<RadioButton>(f, "ListRadioButton").Checked = true; f.DialogResult = DialogResult.OK; });
                WhenShownPress("OK");
                grid.ExecutedAdd();
                grid[0, 0].Value = "#FF0000";
                WhenShownPress("OK");
                grid.ExecutedAdd();
                grid.CurrentCell = grid[0, 0];
                // Moving the red row down puts it second, so the stored value is the other colour
                // first and then red.
                grid.ExecutedMoveDownOneOrder();
                Assert.Equal(new[] { "#FF0000" }, Value(data, "TemplateInfo", "PrintColor").Split(';').Skip(1));
                Assert.True(grid.CanExecuteAdd());
            }
        }

        [Fact]
        public void SingleValuesOfEachTypeAreReplaced()
        {
            DesignFormData data = NewDesign();
            var page = new DesignInfoPage();
            page.DesignFormData = data;
            using (Host(page))
            {
                DesignInfoGridView grid = Show(page, "TemplateInfo", "Width");
                // A single value with a row cannot take another one until that row is deleted.
                grid.CurrentCell = grid[0, 0];
                Assert.False(grid.CanExecuteAdd());
                grid.ExecutedDelete();
                Assert.True(grid.CanExecuteAdd());
                grid.ExecutedAdd();
                grid[0, 0].Value = "100";
                Assert.Equal("100", Value(data, "TemplateInfo", "Width"));

                grid = Show(page, "TemplateInfo", "DefaultFont");
                grid.ExecutedAdd();
                // Adding a font row with no dialog stores a default font name.
                Assert.Equal("MS ゴシック", Value(data, "TemplateInfo", "DefaultFont"));

                // After delete and add, the plate type is stored as "0".
                grid = Show(page, "TemplateInfo", "PlateType");
                grid.CurrentCell = grid[0, 0];
                grid.ExecutedDelete();
                grid.ExecutedAdd();
                Assert.Equal("0", Value(data, "TemplateInfo", "PlateType"));
                // A choice picked from the list is stored as its value, not its text.
                grid.CurrentCell = grid[0, 0];
                // Here, index 2 of the editing combo box is stored as "2".
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedIndex = 2;
                grid.EndEdit();
                Assert.Equal("2", Value(data, "TemplateInfo", "PlateType"));

                grid = Show(page, "PreviewInfo", "BackColor");
                grid.CurrentCell = grid[0, 0];
                grid.ExecutedDelete();
                // The colour dialog's OK stores a '#' followed by six uppercase hex digits. Add is
                // then disabled again.
                WhenShownPress("OK");
                grid.ExecutedAdd();
                Assert.Matches("^#[0-9A-F]{6}$", Value(data, "PreviewInfo", "BackColor"));
                Assert.False(grid.CanExecuteAdd());
            }
        }

        [Fact]
        public void PrintAreaInTheWrongFormatIsRefused()
        {
            DesignFormData data = NewDesign();
            var page = new DesignInfoPage();
            page.DesignFormData = data;
            using (Host(page))
            {
                DesignInfoGridView grid = Show(page, "TemplateInfo", "NotPrintableArea");
                grid.ExecutedAdd();
                // "1,1,2,2" is accepted as an area of four numbers.
                grid[0, 0].Value = "1,1,2,2";
                grid.CurrentCell = grid[0, 0];
                Assert.True(grid.BeginEdit(true));
                grid.EditingControl.Text = "1,1,2";
                // EndEdit returns false for only three numbers. CancelEdit then restores the cell,
                // so the stored value and the one parsed area stay as they were.
                Assert.False(grid.EndEdit());
                grid.CancelEdit();
                Assert.Equal("1,1,2,2", Value(data, "TemplateInfo", "NotPrintableArea"));
                Assert.Single(data.UnprintableAreas);
            }
        }

        #endregion

        #region カタログ管理情報

        [Fact]
        public void KeywordsAreAddedUpToThirtyEditedAndDeleted()
        {
            DesignFormData data = NewDesign();
            SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo.CatalogInfo info = data.CatalogInfo;
            SELSATO.Collections.AGArrayList stored = info.Keywords1;
            // Keywords k1 to k29 are stored, so one more add reaches thirty.
            for (int i = 1; i < 30; i++) stored.Add("k" + i);
            var page = new CatalogManageInfo();
            page.DesignFormData = data;
            using (Host(page))
            {
                // Clearing the flag first shows that the add itself sets IsEdited.
                data.IsEdited = false;
                WhenShown<AddEditKeywordForm>(f =>
                {
                    var box = Field<TextBox>(f, "KeywordTextBox");
                    // A text containing '$' disables OK, so the dialog can only close after the
                    // text is changed.
                    box.Text = "a$b";
                    Assert.False(Field<Button>(f, "OKButton").Enabled);
                    box.Text = "名刺";
                    f.DialogResult = DialogResult.OK;
                });
                Field<Button>(page, "AddKeywordButton").PerformClick();
                Assert.Equal(30, info.Keywords1.Count);
                Assert.Equal("名刺", info.Keywords1[29]);
                Assert.True(data.IsEdited);

                // The 31st is refused with a warning before any keyword is asked for.
                WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
                Field<Button>(page, "AddKeywordButton").PerformClick();
                Assert.Equal(30, info.Keywords1.Count);

                Field<ListBox>(page, "Keywords1").SelectedIndex = 0;
                WhenShownOK<AddEditKeywordForm>("KeywordTextBox", "はがき");
                Field<Button>(page, "EditKeywordButton").PerformClick();
                // The edit replaces k1 at index 0 in place.
                Assert.Equal("はがき", info.Keywords1[0]);
                // Mono drops the list's selection when the list is reset; the user selects again.
                Field<ListBox>(page, "Keywords1").SelectedIndex = 0;
                // The click handler is called directly. Deleting index 0 removes the edited
                // keyword, so k2 becomes the first.
                Call(page, "DeleteKeywordButton_Click", page, EventArgs.Empty);
                Assert.Equal(29, info.Keywords1.Count);
                Assert.Equal("k2", info.Keywords1[0]);

                // The second tab sends the add to Keywords2 and leaves Keywords1 at 29.
                Field<TabControl>(page, "Keywords").SelectedIndex = 1;
                WhenShownOK<AddEditKeywordForm>("KeywordTextBox", "年賀");
                Field<Button>(page, "AddKeywordButton").PerformClick();
                Assert.Equal(new object[] { "年賀" }, info.Keywords2.ToArray());
                Assert.Equal(29, info.Keywords1.Count);
            }
        }

        [Fact]
        public void SummariesPeriodIconAndStatusAreWrittenToTheCatalogue()
        {
            DesignFormData data = NewDesign();
            SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo.CatalogInfo info = data.CatalogInfo;
            var page = new CatalogManageInfo();
            page.DesignFormData = data;
            using (Host(page))
            {
                // Setting a summary's Text writes it to the catalogue at once, line break
                // included.
                Field<TextBox>(page, "Summary1").Text = "一行目\r\n二行目";
                Field<TabControl>(page, "Summaries").SelectedIndex = 1;
                Field<TextBox>(page, "Summary2").Text = "概要2";
                Assert.Equal("一行目\r\n二行目", info.Summary1);
                Assert.Equal("概要2", info.Summary2);

                // The start must stay before the end: an equal or later start is put back.
                var start = Field<DateTimePicker>(page, "ValidStartTime");
                var end = Field<DateTimePicker>(page, "ValidEndTime");
                end.Value = new DateTime(2030, 1, 1, 10, 0, 0);
                start.Value = new DateTime(2029, 12, 31);
                // This start equals the end, so the picker goes back to the earlier start, and the
                // catalogue keeps that earlier value too.
                start.Value = new DateTime(2030, 1, 1, 10, 0, 0);
                Assert.Equal(new DateTime(2029, 12, 31), start.Value);
                Assert.Equal(new DateTime(2029, 12, 31), info.ValidStartTime);
                Assert.Equal(new DateTime(2030, 1, 1, 10, 0, 0), info.ValidEndTime);

                // An icon code is empty or three digits.
                var icon = Field<TextBox>(page, "Icon1");
                var validating = new System.ComponentModel.CancelEventArgs();
                icon.Text = "07";
                WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
                // Two digits cancel validation and bring up a message, which is answered OK.
                Call(page, "IconN_Validating", icon, validating);
                Assert.True(validating.Cancel);
                validating = new System.ComponentModel.CancelEventArgs();
                icon.Text = "007";
                // Three digits pass validation and are stored as the icon code.
                Call(page, "IconN_Validating", icon, validating);
                Assert.False(validating.Cancel);
                Assert.Equal("007", info.Icon1);

                // Checking the invalid status clears IsValid on the catalogue.
                Field<RadioButton>(page, "StatusInvalid").Checked = true;
                Assert.False(info.IsValid);
            }
        }

        #endregion
    }
}
