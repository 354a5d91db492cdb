/*
 * Tests for the thumbnail, preview and export paths of the main window, run against a local
 * `Server` started from a contract file. The constructor registers the application's resolver the
 * same way startup does and seeds `thumb_text.xml` into the local data folder. `SavedCard` writes
 * a design to disk, and `NewMainForm` opens a visible main window with test settings injected
 * through reflection. Each test starts the server before it calls a private handler. `Answer`
 * closes whatever modal window appears from `Application.Idle`, and an empty `Texts` list asserts
 * that nothing unexpected was shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Ionic.Zip;
using PreviewService;
using SELSATO.MELMEBEX.ZALRITIX;
using SELSATO.MELMEBEX.ZALRITIX.Design;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.IO.ProductInfo;
using SELSATO.MELMEBEX.ZALRITIX.IO.Setting;
using SELSATO.MELMEBEX.ZALRITIX.Thumbnail;
using SELSATO.MELMEBEX.ZALRITIX.Util;
using Xunit;

namespace ZALRITIX.Tests
{
    /// <summary>
    /// Preview, thumbnail export and registration export through the stand-in preview service.
    /// </summary>
    public class PreviewServiceTests
    {
        /// <summary>
        /// Binding flags broad enough to reach the private instance and static members of
        /// `MainForm`, `PreviewForm` and `CreateThumbForm` by name.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Contract read by `Server`; the refusal test copies it and changes only its password.
        /// </summary>
        private static readonly string ContractPath = Path.Combine(FileUtility.GetAutoCompFolderPath(), "Contract.xml");
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets an empty save
        /// folder.
        /// </summary>
        private readonly string saveDir = TestEnvironment.NewFolder();

        public PreviewServiceTests()
        {
            // As Program.Main registers the service before anything else runs.
            Type appResolve = typeof(MainForm).Assembly.GetType("SELSATO.MELMEBEX.ZALRITIX.AppResolve");
            // `CreateInstance(type, true)` allows a non-public constructor; `Regist` is then
            // invoked with no arguments.
            appResolve.GetMethod("Regist").Invoke(Activator.CreateInstance(appResolve, true), null);

            // The seed file ships beside the test assembly and is copied over any earlier copy, so
            // each test starts from the same text.
            string seed = Path.Combine(FileUtility.GetAssemblyFolderPath(), "appdata", "SELSATO", "ZALRITIX", "ZALRITIX", "thumb_text.xml");
            Directory.CreateDirectory(FileUtility.GetLocalAppDataFolderPath());
            File.Copy(seed, Path.Combine(FileUtility.GetLocalAppDataFolderPath(), "thumb_text.xml"), true);
        }

        /// <summary>A business card (91 x 55 mm) saved under the app type's folder.</summary>
        private string SavedCard(string name)
        {
            // The card comes from the `CARD` app and `CARD_STANDARD` profile with default
            // settings; `First` throws if no app has that ID.
            var data = new DesignFormData
            {
                App = MELMEBEXAppFile.Load().Apps.First(a => a.ID == "CARD"),
                Profile = DesignProfileFile.Load().GetProfile("CARD_STANDARD"),
                AppSetting = Setting.LoadDefault(),
                DesignName = name,
            };
            // Fills in the design data before it is written.
            data.CreateDesignFormData();
            // Saves under `<saveDir>/<app caption>/<name>`, the folder the other tests pass to
            // `OpenDesign` or `ExportProc`.
            string dir = Path.Combine(saveDir, data.App.Caption, name);
            data.Save(dir, true);
            return dir;
        }

        private static Size PngSize(string path)
        {
            // Disposing the image releases the PNG file once its size is read.
            using (var image = Image.FromFile(path))
            {
                return image.Size;
            }
        }

        /// <summary>
        /// Answers each modal window while alive: by answer where it returns true, else with OK,
        /// keeping the text of those.
        /// </summary>
        private sealed class Answer : IDisposable
        {
            /// <summary>
            /// Kept so that `Dispose` can unhook the same delegate.
            /// </summary>
            private readonly EventHandler idle;
            /// <summary>
            /// Titles of the windows closed with OK; the tests assert it is empty, meaning no
            /// unexpected window appeared.
            /// </summary>
            public readonly List<string> Texts = new List<string>();

            public Answer(Func<Form, bool> answer = null)
            {
                idle = (s, e) =>
                {
                    // Only a visible modal window with no result yet qualifies, so a window
                    // already answered is not handled twice.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.DialogResult == DialogResult.None);
                    // When the callback returns true it has handled the window itself, so nothing
                    // is recorded.
                    if (form == null || (answer != null && answer(form))) return;
                    Texts.Add(form.Text);
                    form.DialogResult = DialogResult.OK;
                };
                Application.Idle += idle;
            }

            public void Dispose() { Application.Idle -= idle; }
        }

        private MainForm NewMainForm()
        {
            Setting setting = Setting.LoadDefault();
            setting.Common.SaveDirectoryPath = saveDir;
            setting.Common.ShowNoFontAlertFlag = false;
            var main = new MainForm(new CommandLineArgs());
            // Replaces the settings the window loaded with ones that save into the test folder and
            // turn off the missing-font alert.
            main.GetType().GetField("Setting", Any).SetValue(main, setting);
            main.GetType().GetField("ProductInfo", Any).SetValue(main, ProductInfo.Load());
            main.Show();
            return main;
        }

        [Fact]
        public void ThumbnailExportWritesTheImageAtTheChosenLongEdgeIntoTheChosenFolder()
        {
            string dir = SavedCard("card");
            string folder = TestEnvironment.NewFolder();
            using (var server = new Server(ContractPath))
            using (MainForm main = NewMainForm())
            {
                server.Start();
                main.GetType().GetMethod("OpenDesign", Any).Invoke(main, new object[] { dir });
                // The folder chosen last time is offered again; the folder cannot be opened here.
                main.GetType().GetField("lastThumbExportDirPath", Any).SetValue(main, folder);
                using (var a = new Answer(form =>
                {
                    // Returning false hands a message box to `Answer`, which records its title and
                    // makes `Assert.Empty` fail.
                    if (form.GetType().Name == "MessageBoxForm") return false;
                    // The long-edge field is private, so it is reached by name and set to 300
                    // before export.
                    if (form is CreateThumbForm) ((NumericUpDown)form.GetType().GetField("LongEdge", Any).GetValue(form)).Value = 300;
                    // The export button on the thumbnail dialog, `OK` on any other modal window.
                    Dialogs.Press(form, form is CreateThumbForm ? "出力" : "OK");
                    return true;
                }))
                {
                    main.GetType().GetMethod("ThumbExportMenu_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
                    Assert.Empty(a.Texts);
                }
                // Clears every open design's edited flag before the window closes.
                foreach (DesignForm form in main.MdiChildren) form.DesignFormData.IsEdited = false;
                main.Close();
            }
            // A 91 x 55 mm card scaled to a long edge of 300 gives 300 × 55 / 91 ≈ 181.3, so the
            // expected image is 300 × 181.
            Assert.Equal(new Size(300, 181), PngSize(Path.Combine(folder, "card.png")));
        }

        [Fact]
        public void RefusedRequestsAreReportedAndLeaveNoFile()
        {
            string dir = SavedCard("card");
            string png = Path.Combine(TestEnvironment.NewFolder(), "card.png");
            // Writes a copy of the contract that differs only in its password; a server started
            // with it answers with `Unauthorized`.
            XElement otherPassword = XElement.Load(ContractPath);
            otherPassword.Element("password").Value = "other";
            string otherContract = Path.Combine(TestEnvironment.NewFolder(), "Contract.xml");
            otherPassword.Save(otherContract);

            // The zip holds the saved design plus a minimal `<autocomp/>` document and is reused
            // by both servers.
            using (var zip = new ThumbDataZipper(dir, "<autocomp/>"))
            {
                using (var server = new Server(otherContract))
                {
                    server.Start();
                    // A refused request surfaces as a plain `Exception` whose message starts with
                    // the API failure text and includes the server's reason.
                    Exception refused = Assert.Throws<Exception>(() => ThumbManager.CreateThumb(zip.ZipFile, 300, true, "CARD", png));
                    Assert.StartsWith("サムネイル作成APIが失敗しました", refused.Message);
                    Assert.Contains("Unauthorized", refused.Message);
                    Assert.False(File.Exists(png));
                }
                using (var server = new Server(ContractPath))
                {
                    server.Start();
                    // With the correct password, an unknown app type (`NONE`) still fails with the
                    // same message prefix and writes no file.
                    Exception noService = Assert.Throws<Exception>(() => ThumbManager.CreateThumb(zip.ZipFile, 300, true, "NONE", png));
                    Assert.StartsWith("サムネイル作成APIが失敗しました", noService.Message);
                    Assert.False(File.Exists(png));
                }
            }
        }

        [Fact]
        public void PreviewOpensOnTheAnswerAndZoomsByWheelAndClick()
        {
            string dir = SavedCard("card");
            using (var server = new Server(ContractPath))
            using (MainForm main = NewMainForm())
            {
                server.Start();
                main.GetType().GetMethod("OpenDesign", Any).Invoke(main, new object[] { dir });
                using (var a = new Answer())
                {
                    main.GetType().GetMethod("PreviewMenu_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
                    Assert.Empty(a.Texts);
                }

                PreviewForm preview = Application.OpenForms.OfType<PreviewForm>().Single();
                // The preview opens at its largest size: 1024 wide, and 1024 × 55 / 91 ≈ 618.9
                // gives 619 high for the card.
                Assert.Equal(new Size(1024, 619), preview.ClientSize);
                // Calls a private mouse handler by name, passing the preview as sender.
                Action<string, MouseEventArgs> send = (handler, e) => preview.GetType().GetMethod(handler, Any).Invoke(preview, new object[] { preview, e });

                // At the largest size a click cannot zoom in further; Ctrl+click zooms out a step.
                send("PreviewForm_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Assert.Equal(1024, preview.ClientSize.Width);
                // Control is held only for this one call; the width drops from 1024 to 921, about
                // nine tenths.
                using (new Held(Keys.Control)) send("PreviewForm_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Assert.Equal(921, preview.ClientSize.Width);

                // The wheel zooms only with Ctrl held.
                send("PreviewForm_MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
                Assert.Equal(921, preview.ClientSize.Width);
                // The same wheel step with Control zooms back to the largest size.
                using (new Held(Keys.Control)) send("PreviewForm_MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
                Assert.Equal(1024, preview.ClientSize.Width);

                preview.Close();
                foreach (DesignForm form in main.MdiChildren) form.DesignFormData.IsEdited = false;
                main.Close();
            }
        }

        [Fact]
        public void ExportWritesTheDesignZipsThumbnailsAndCatalogue()
        {
            string dir = SavedCard("card");
            string export = Path.Combine(TestEnvironment.NewFolder(), "export.zip");
            using (var server = new Server(ContractPath))
            using (MainForm main = NewMainForm())
            using (var a = new Answer())
            {
                server.Start();
                // The output folder cannot be opened here: no failure is reported for that.
                main.GetType().GetMethod("ExportProc", Any).Invoke(main, new object[] { export, new StringCollection { dir } });
                Assert.Empty(a.Texts);
                main.Close();
            }

            using (ZipFile zip = ZipFile.Read(export))
            {
                // Directory entries are dropped and names sorted, so the comparison does not
                // depend on their order in the archive.
                var names = zip.Entries.Where(e => !e.IsDirectory).Select(e => e.FileName).OrderBy(n => n).ToList();
                Assert.Equal(new[] { "Catalog.xml", "pv/card.zip", "thumb/thumb1/card.png", "thumb/thumb2/card.png", "thumb/thumb3/card.png" }, names);
                // Each thumbnail folder has a fixed long edge: `thumb1` 600, `thumb2` 300,
                // `thumb3` 120 pixels.
                foreach (var size in new[] { Tuple.Create("thumb1", 600), Tuple.Create("thumb2", 300), Tuple.Create("thumb3", 120) })
                {
                    var stream = new MemoryStream();
                    zip["thumb/" + size.Item1 + "/card.png"].Extract(stream);
                    using (var image = Image.FromStream(stream))
                    {
                        Assert.Equal(size.Item2, Math.Max(image.Width, image.Height));
                    }
                }
                var catalog = new MemoryStream();
                zip["Catalog.xml"].Extract(catalog);
                // The stream is rewound after extraction so that `XElement.Load` reads from its
                // start.
                catalog.Position = 0;
                // The catalogue records the design name under the item whose key is `DESIGNNM`;
                // `Single` also requires that key to appear exactly once.
                Assert.Equal("card", XElement.Load(catalog).Element("catalog").Elements("item").Single(i => (string)i.Attribute("key") == "DESIGNNM").Value);
            }
        }
    }
}
