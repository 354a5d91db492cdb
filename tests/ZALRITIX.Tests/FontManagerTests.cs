/*
 * Runs the FontManager program's Main through reflection with font file paths as arguments,
 * collects the text of each message box it shows, and checks which fonts end up in the user app
 * file and in the app types' design font lists. WINDIR is pointed at a temporary folder, so only
 * files under its Fonts subfolder count as installed. Prepared .vgt tables go in the fontvgt
 * folder under the autocomp folder. The constructor and Dispose both delete the user app file, so
 * each test starts and ends with no registered fonts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FontManager;
using SELSATO.MELMEBEX.ZALRITIX;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.Util;
using Xunit;

namespace ZALRITIX.Tests
{
    public class FontManagerTests : IDisposable
    {
        /// <summary>
        /// Folder for the per-font .vgt tables; Dispose deletes it with everything in it.
        /// </summary>
        private readonly string vgtFolder = Path.Combine(FileUtility.GetAutoCompFolderPath(), "fontvgt");

        public FontManagerTests()
        {
            File.Delete(MELMEBEXAppFile.GetUserFilePath());
        }

        public void Dispose()
        {
            File.Delete(MELMEBEXAppFile.GetUserFilePath());
            // Setting the variable to null removes the test's WINDIR from this process's
            // environment.
            Environment.SetEnvironmentVariable("WINDIR", null);
            if (Directory.Exists(vgtFolder)) Directory.Delete(vgtFolder, true);
        }

        /// <summary>Runs FontManager's Main, answering each message box and returning its text.</summary>
        private static List<string> RunFontManager(params string[] args)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            // Runs whenever the message loop pumped by Main's modal boxes goes idle. The seen set
            // stops a box that has been answered but is still open from being read and counted
            // again.
            EventHandler idle = (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm" && !seen.Contains(f));
                if (box == null) return;
                seen.Add(box);
                // The text comes from the box's private msgbox_text field. Setting DialogResult on
                // a modal form closes it, so Main carries on.
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = DialogResult.OK;
            };
            Application.Idle += idle;
            try
            {
                // Main is a non-public static method of FontManager.Program in the assembly that
                // holds VGTGenUtil. It runs on this thread and returns when it is done, so every
                // box has been answered by then.
                typeof(VGTGenUtil).Assembly.GetType("FontManager.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { args });
            }
            finally
            {
                Application.Idle -= idle;
            }
            return texts;
        }

        [Fact]
        public void RegistersTheFontsInTheWindowsFontFolderAndSkipsTheOthers()
        {
            Assert.Equal(new[] { "登録したフォントはありません。" }, RunFontManager());

            string windows = TestEnvironment.NewFolder();
            Environment.SetEnvironmentVariable("WINDIR", windows);
            string fonts = Path.Combine(windows, "Fonts");
            Directory.CreateDirectory(fonts);
            Directory.CreateDirectory(vgtFolder);
            // The table generator is gone: tables already beside the programs are read.
            File.WriteAllLines(Path.Combine(vgtFolder, "new.vgt"), new[] { "FontFamilyName:登録フォント Bold", "GSUB.vert:1,2", "FontFamilyName:登録フォント" });
            File.WriteAllLines(Path.Combine(vgtFolder, "mincho.vgt"), new[] { "FontFamilyName:MS 明朝" });
            string outside = Path.Combine(TestEnvironment.NewFolder(), "new.ttf");

            // The four arguments are an .otf file, a .ttf outside the Fonts folder and two .ttf
            // files inside it; the first two are refused with their path at the end of the
            // message.
            List<string> texts = RunFontManager("font.otf", outside, Path.Combine(fonts, "new.ttf"), Path.Combine(fonts, "mincho.ttf"));

            Assert.Equal(5, texts.Count);
            Assert.StartsWith("対応しているフォントファイルではありません。", texts[0]);
            Assert.EndsWith("font.otf", texts[0]);
            Assert.StartsWith("フォントがインストールされていません。", texts[1]);
            Assert.EndsWith(outside, texts[1]);
            Assert.StartsWith("フォントのマップファイル作成中にエラーが発生しました。", texts[2]);
            Assert.Equal("2個のフォントを登録しました。", texts[4]);
            // The registered names come from the two tables' family lines, in argument order. The
            // Bold line of new.vgt adds no entry.
            Assert.Equal(new[] { "登録フォント", "MS 明朝" }, MELMEBEXAppFile.UserFileLoad().Fonts.Select(f => f.Value));

            // Registered again, a font is not written twice; one the app types list already is listed once.
            Assert.Equal("1個のフォントを登録しました。", RunFontManager(Path.Combine(fonts, "new.ttf")).Last());
            Assert.Equal(2, MELMEBEXAppFile.UserFileLoad().Fonts.Count);
            using (var editor = new ProfileListForm())
            {
                // The app types come from the editor's private apps field.
                var apps = (MELMEBEXAppData)typeof(ProfileListForm).GetField("apps", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
                Assert.All(apps.Apps, app => Assert.Single(app.DesignInfo.Fonts, f => f.ID == "登録フォント"));
                Assert.All(apps.Apps, app => Assert.Single(app.DesignInfo.Fonts, f => f.ID == "MS 明朝"));
            }
        }
    }
}
