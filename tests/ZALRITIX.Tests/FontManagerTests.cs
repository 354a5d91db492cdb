using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FontManager;
using SELSATO.MELMEBEX.ZALRITIX;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using VGTFileLib;
using Xunit;

namespace ZALRITIX.Tests
{
    public class FontManagerTests : IDisposable
    {
        public FontManagerTests()
        {
            File.Delete(MELMEBEXAppFile.GetUserFilePath());
        }

        public void Dispose()
        {
            File.Delete(MELMEBEXAppFile.GetUserFilePath());
        }

        [Fact]
        public void VGTFileReadsEveryFontFamilyName()
        {
            string path = Path.Combine(TestEnvironment.NewFolder(), "font.vgt");
            File.WriteAllLines(path, new[] { "FontFamilyName:ゴシック", "GSUB.vert:1,2", "FontFamilyName:ゴシック Bold" });
            var vgt = new VGTFile();
            Assert.True(vgt.Load(path));
            Assert.Equal(new[] { "ゴシック", "ゴシック Bold" }, vgt.FontFamilyNames.Cast<string>());
        }

        [Fact]
        public void AddedFontIsWrittenOnceAndListedByTheEditors()
        {
            for (int i = 0; i < 2; i++)
            {
                var util = new MELMEBEXAppLibUtil();
                util.Load();
                util.AddToFontList("登録フォント");
                util.Save();
            }

            Assert.Single(MELMEBEXAppFile.UserFileLoad().Fonts, f => f.ID == "登録フォント" && f.Value == "登録フォント");
            using (var editor = new ProfileListForm())
            {
                var apps = (MELMEBEXAppData)typeof(ProfileListForm).GetField("apps", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
                Assert.All(apps.Apps, app => Assert.Single(app.DesignInfo.Fonts, f => f.ID == "登録フォント"));
            }
        }

        [Fact]
        public void SkipsFilesThatAreNotTrueTypeOrNotInTheWindowsFontFolder()
        {
            // Each message box is answered and its text kept.
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            EventHandler idle = (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm" && !seen.Contains(f));
                if (box == null) return;
                seen.Add(box);
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = DialogResult.OK;
            };
            Application.Idle += idle;
            try
            {
                typeof(VGTGenUtil).Assembly.GetType("FontManager.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new[] { "font.otf", @"C:\Windows\Fonts\font.ttf" } });
            }
            finally
            {
                Application.Idle -= idle;
            }

            Assert.Equal(3, texts.Count);
            Assert.StartsWith("対応しているフォントファイルではありません。", texts[0]);
            Assert.EndsWith("font.otf", texts[0]);
            // No %WINDIR% here: no file is in the folder where fonts are installed.
            Assert.StartsWith("フォントがインストールされていません。", texts[1]);
            Assert.Equal("登録したフォントはありません。", texts[2]);
            Assert.Null(MELMEBEXAppFile.UserFileLoad());
        }
    }
}
