/*
 * Drives the main program's MainForm through its non-public event handlers, called by reflection.
 * Dialogs.WhenShown registers answers for the modal windows each handler opens. The constructor
 * copies the thumb_text.xml seed into the local app-data folder and starts a watchdog timer;
 * Dispose stops the timer and fails the test if any modal window had to be cancelled. NewMainForm
 * builds a shown MainForm with default settings and a chosen save folder. CloseAll clears each
 * child's edited flag, so closing asks no questions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SELSATO.Drawing;
using SELSATO.MELMEBEX.ZALRITIX;
using SELSATO.MELMEBEX.ZALRITIX.Design;
using SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.IO.ProductInfo;
using SELSATO.MELMEBEX.ZALRITIX.IO.Setting;
using SELSATO.MELMEBEX.ZALRITIX.IO.ThumbText;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using SELSATO.MELMEBEX.ZALRITIX.Thumbnail;
using SELSATO.MELMEBEX.ZALRITIX.Util;
using Xunit;

namespace ZALRITIX.Tests
{
    /// <summary>
    /// The main program (006) through MainForm's own handlers, with its dialogs answered as a user would.
    /// </summary>
    public class MainProgramTests : IDisposable
    {
        /// <summary>
        /// These flags reach both private and public members, static or instance, of the forms
        /// under test.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private readonly List<string> unanswered = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread's message loop, and that loop keeps running
        /// inside a modal dialog, so the tick can close the dialog.
        /// </summary>
        private readonly Timer watchdog = new Timer { Interval = 20000 };

        public MainProgramTests()
        {
            // The shipped per-user seed (thumb_text.xml), as the program's first start copies it.
            string seed = Path.Combine(FileUtility.GetAssemblyFolderPath(), "appdata", "SELSATO", "ZALRITIX", "ZALRITIX", "thumb_text.xml");
            Directory.CreateDirectory(FileUtility.GetLocalAppDataFolderPath());
            // Overwriting replaces a copy that an earlier test edited, such as the sample-text
            // test below.
            File.Copy(seed, Path.Combine(FileUtility.GetLocalAppDataFolderPath(), "thumb_text.xml"), true);

            // A dialog nobody answers is closed, so the test fails instead of hanging.
            watchdog.Tick += (s, e) =>
            {
                // ToList takes a snapshot before any window is answered, since answering can
                // change OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    unanswered.Add(form.Text);
                    form.DialogResult = DialogResult.Cancel;
                }
            };
            watchdog.Start();
        }

        public void Dispose()
        {
            watchdog.Dispose();
            // Asserting here makes the test fail, listing the captions of the windows that were
            // cancelled.
            Assert.Empty(unanswered);
        }

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, Any).GetValue(o);
        }

        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>Answers the next modal window of type T once it is up.</summary>
        private static void WhenShown<T>(Action<T> answer) where T : Form
        {
            // The predicate limits the match to modal windows, so MainForm and its MDI children
            // are never taken for the dialog.
            Dialogs.WhenShown(answer, f => f.Modal);
        }

        private static void Click(Form form, string button)
        {
            ((Button)Field(form, button)).PerformClick();
        }

        private static MainForm NewMainForm(string saveDir)
        {
            Setting setting = Setting.LoadDefault();
            setting.Common.SaveDirectoryPath = saveDir;
            var main = new MainForm(new CommandLineArgs());
            // Setting and ProductInfo are private fields set by reflection before Show, so the
            // handlers find them filled.
            main.GetType().GetField("Setting", Any).SetValue(main, setting);
            main.GetType().GetField("ProductInfo", Any).SetValue(main, ProductInfo.Load());
            main.Show();
            return main;
        }

        private static void CloseAll(MainForm main)
        {
            foreach (DesignForm form in main.MdiChildren)
            {
                // With IsEdited cleared, Close goes through without the save prompt that the
                // window-menu test answers.
                form.DesignFormData.IsEdited = false;
            }
            main.Close();
        }

        /// <summary>A new business-card design from the shipped profile, as MainForm builds it.</summary>
        private static DesignFormData NewDesign(string name)
        {
            // Takes the CARD app type and the CARD_STANDARD profile from the shipped files.
            // CreateDesignFormData runs once these are set.
            var data = new DesignFormData
            {
                App = MELMEBEXAppFile.Load().Apps.First(a => a.ID == "CARD"),
                Profile = DesignProfileFile.Load().GetProfile("CARD_STANDARD"),
                AppSetting = Setting.LoadDefault(),
                DesignName = name,
            };
            data.CreateDesignFormData();
            return data;
        }

        [Fact]
        public void StartUpRefusesWithoutProductInfoAndWritesDefaultSettings()
        {
            Type program = typeof(MainForm).Assembly.GetType("SELSATO.MELMEBEX.ZALRITIX.Program");
            string productInfo = Path.Combine(FileUtility.GetAssemblyFolderPath(), "ProductInfo.xml");
            // With ProductInfo.xml moved aside, LoadProductInfo returns false and shows a message
            // box whose caption is checked. The finally block moves the file back even if an
            // assertion fails.
            File.Move(productInfo, productInfo + ".aside");
            try
            {
                string caption = null;
                WhenShown<Form>(box => { caption = box.Text; box.DialogResult = DialogResult.OK; });
                Assert.False((bool)program.GetMethod("LoadProductInfo", Any).Invoke(null, null));
                Assert.Equal("デザイン情報管理ツール", caption);
            }
            finally
            {
                File.Move(productInfo + ".aside", productInfo);
            }
            Assert.True((bool)program.GetMethod("LoadProductInfo", Any).Invoke(null, null));

            // With Setting.xml deleted, LoadSetting writes the default settings, whose log level
            // is ERROR.
            File.Delete(Path.Combine(FileUtility.GetLocalAppDataFolderPath(), "Setting.xml"));
            Assert.True((bool)program.GetMethod("LoadSetting", Any).Invoke(null, null));
            Assert.Contains("<LogLevel>ERROR</LogLevel>", File.ReadAllText(Path.Combine(FileUtility.GetLocalAppDataFolderPath(), "Setting.xml")));
            Assert.Equal(JLogger.LogLevel.Error, Setting.Load().Common.LogLevel);
        }

        [Fact]
        public void DesignIsCreatedSavedReopenedAndOpenedAsACopyUnderANewName()
        {
            string saveDir = TestEnvironment.NewFolder();
            // Used for both OpenEvent and CloneOpenEvent. The list entry is the app folder 名刺
            // joined with the design name.
            Action<SelectDesignForm> pickCard1 = select =>
            {
                ((ListBox)Field(select, "DesignList")).SelectedItem = Path.Combine("名刺", "card1");
                Click(select, "OKClose");
            };
            using (MainForm main = NewMainForm(saveDir))
            {
                WhenShown<DesignAddForm>(add =>
                {
                    ((TextBox)Field(add, "DesignName")).Text = "card1";
                    Click(add, "OKClose");
                });
                // NewEvent asks for a name in DesignAddForm, then opens the new design as the
                // active MDI child.
                Call(main, "NewEvent", main, EventArgs.Empty);
                var created = (DesignForm)main.ActiveMdiChild;
                Assert.Equal("card1", created.Text);
                Assert.Equal("CARD", created.DesignFormData.App.ID);

                // デザイン情報 > プレビュー情報 > 背景画像 > 追加, from the shipped profile.
                string png = Path.Combine(TestEnvironment.NewFolder(), "back.png");
                // A 2x2 PNG written to disk, for the open-file dialog to return.
                new System.Drawing.Bitmap(2, 2).Save(png, System.Drawing.Imaging.ImageFormat.Png);
                object info = Field(created, "DesignInfoPage");
                ((ComboBox)Field(info, "InfoClassList")).SelectedValue = "PreviewInfo";
                ((ListBox)Field(info, "InfoList")).SelectedValue = "BackImage";
                // The open-file dialog is answered by pressing Open with the PNG path.
                WhenShown<Form>(f => Dialogs.Press(f, "Open", png));
                Call(info, "AddInfoDataButton_Click", info, EventArgs.Empty);

                // No app-type folder yet: saved straight into it.
                Call(main, "SaveAsEvent", main, EventArgs.Empty);
                string card1 = Path.Combine(saveDir, "名刺", "card1");
                Assert.Contains(png, File.ReadAllText(Path.Combine(card1, "Design.xml")));
                created.Close();
                Assert.Empty(main.MdiChildren);

                WhenShown(pickCard1);
                Call(main, "OpenEvent", main, EventArgs.Empty);
                var reopened = (DesignForm)main.ActiveMdiChild;
                Assert.Equal("card1", reopened.Text);
                Assert.Equal(card1, reopened.DesignFormData.DesignTemplateDirPath);

                WhenShown(pickCard1);
                // Two dialogs come in order: first the design picker, then the name for the copy.
                WhenShown<DesignCloneForm>(clone =>
                {
                    ((TextBox)Field(clone, "NewName")).Text = "card2";
                    Click(clone, "OKClose");
                });
                Call(main, "CloneOpenEvent", main, EventArgs.Empty);
                var copy = (DesignForm)main.ActiveMdiChild;
                Assert.Equal("card2", copy.Text);
                // The copy opens marked as edited, and the SaveAsEvent below saves it.
                Assert.True(copy.DesignFormData.IsEdited);

                // The app-type folder exists now: the save folder is chosen in the dialog, here a folder under it.
                Directory.CreateDirectory(Path.Combine(saveDir, "名刺", "社員"));
                WhenShown<SaveAsForm>(saveAs =>
                {
                    var tree = (TreeView)Field(saveAs, "FolderTree");
                    // The tree's root node stands for the app-type folder, and 社員 is picked among
                    // its children.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "社員");
                    Click(saveAs, "OKClose");
                });
                Call(main, "SaveAsEvent", main, EventArgs.Empty);
                string card2 = Path.Combine(saveDir, "名刺", "社員", "card2");
                Assert.True(File.Exists(Path.Combine(card2, "Design.xml")));
                // Each folder's catalog file carries its own design name, so saving the copy left
                // card1's catalog unchanged.
                Assert.Equal("card2", CatalogInfoFile.Load(card2).Catalogs.Single().DesignName);
                Assert.Equal("card1", CatalogInfoFile.Load(card1).Catalogs.Single().DesignName);
                CloseAll(main);
            }
        }

        [Fact]
        public void WindowMenuListsEachDesignAndClosingOneSavesThatOne()
        {
            string saveDir = TestEnvironment.NewFolder();
            foreach (string name in new[] { "A", "B" })
            {
                // Two designs, A and B, are saved under 名刺 before MainForm starts.
                NewDesign(name).Save(Path.Combine(saveDir, "名刺", name), true);
            }
            using (MainForm main = NewMainForm(saveDir))
            {
                Call(main, "OpenDesign", Path.Combine(saveDir, "名刺", "A"));
                Call(main, "OpenDesign", Path.Combine(saveDir, "名刺", "B"));
                var menu = (ToolStripMenuItem)Field(main, "WindowTopMenu");
                // The per-design entries are told apart from the menu's other items by their type
                // name WindowMenu.
                Func<IEnumerable<ToolStripMenuItem>> listed = () => menu.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.GetType().Name == "WindowMenu");
                Assert.Equal(new[] { "A", "B" }, listed().Select(i => i.Text));
                // B was opened last, so it is the active window and its entry is the checked one.
                Assert.Equal(new[] { false, true }, listed().Select(i => i.Checked));

                // A is closed while B is the active window: the answer "save" saves A.
                DesignFormData a = main.MdiChildren.Cast<DesignForm>().Single(f => f.Text == "A").DesignFormData;
                DesignFormData b = ((DesignForm)main.ActiveMdiChild).DesignFormData;
                a.IsEdited = b.IsEdited = true;
                // Yes answers the save prompt that closing the edited design A raises.
                WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                main.MdiChildren.Single(f => f.Text == "A").Close();
                Assert.False(a.IsEdited);
                Assert.True(b.IsEdited);
                Assert.Equal(new[] { "B" }, listed().Select(i => i.Text));
                CloseAll(main);
            }
        }

        [Fact]
        public void SampleTextIsEditedPerServiceAndSaved()
        {
            using (MainForm main = NewMainForm(TestEnvironment.NewFolder()))
            {
                WhenShown<ThumbExportManageForm>(manage =>
                {
                    ((ListBox)Field(manage, "PatternList")).SelectedIndex = 0;
                    var grid = (DataGridView)Field(manage, "TextGrid");
                    // Each row keeps its form-link in Tag, and cell 1 holds the sample text.
                    DataGridViewRow name = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Tag == "NAME");
                    name.Cells[1].Value = "鈴木 一郎";
                    // CellEndEdit is called directly, because setting Value in code does not raise
                    // it.
                    Call(manage, "TextGrid_CellEndEdit", grid, new DataGridViewCellEventArgs(1, name.Index));
                    Click(manage, "OKClose");
                });
                Call(main, "ThumbExportMangeMenu_Click", main, EventArgs.Empty);
                CloseAll(main);
            }
            // After OK the edited pattern is in thumb_text.xml. CARD1's NAME holds the new text,
            // and COMPANY still has the seed's value.
            ThumbTextPattern card = ThumbTextFile.Load().GetPattern("CARD1");
            Assert.Equal("CARD", card.App);
            Assert.Equal("鈴木 一郎", card.Texts.Single(t => t.FromLink == "NAME").Value);
            Assert.Equal("株式会社サンプル", card.Texts.Single(t => t.FromLink == "COMPANY").Value);
        }

        [Fact]
        public void EnterNameXmlForThePreviewIsBuiltFromTheDesignsSampleText()
        {
            DesignFormData data = NewDesign("card");
            foreach (string id in new[] { "CARD_COMPANY", "CARD_NAME" })
            {
                // Placed as the editor places them: a numbered copy of the catalogue item.
                CompItem item = CompItem.DeepClone(data.AllCompositionItems.Single(c => c.ID == id));
                // Appending 1 gives the numbered ids CARD_COMPANY1 and CARD_NAME1.
                item.ID += "1";
                data.AddCompositionItem(item, new DrawingObject(data.FormLocation, item.DefaultSize));
            }
            data.AppSetting.Common.SaveDirectoryPath = TestEnvironment.NewFolder();
            string dir = Path.Combine(data.AppSetting.Common.SaveDirectoryPath, "名刺", "card");
            data.Save(dir, true);

            // As the preview reads a design opened from its folder.
            var opened = new DesignFormData { AppSetting = data.AppSetting };
            Assert.True(opened.Load(dir, true));
            string xml = ThumbManager.CreateEnterName(opened, ThumbManager.EnterNameSource.CompItem, false);
            // The sample texts appear in placement order, COMPANY before NAME. The next assertion
            // shows the design font written under three keys.
            Assert.Contains("<item key=\"COMPANY\">株式会社サンプル</item><item key=\"NAME\">山田 太郎</item>", xml);
            Assert.Contains("<item key=\"FontName\">MS ゴシック</item><item key=\"FONT_NAME\">MS ゴシック</item><item key=\"FONT\">MS ゴシック</item>", xml);
        }
    }
}
