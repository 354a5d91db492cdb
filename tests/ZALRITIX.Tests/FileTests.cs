/*
 * Reads and writes the program's data files: product info, design profiles, thumbnail text, the
 * name-entry XML and zip archives. Most tests write input where the loader looks for it, call
 * Load, and check the parsed model. Writer tests check the produced text or the archive's entries.
 * The product-info and design-profile tests overwrite shared files, so they set the existing ones
 * aside and restore them in finally.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Ionic.Zip;
using SELSATO.DotNetZipUtil;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.EnterNameFile;
using SELSATO.MELMEBEX.ZALRITIX.IO.ProductInfo;
using SELSATO.MELMEBEX.ZALRITIX.IO.ThumbText;
using SELSATO.MELMEBEX.ZALRITIX.Util;
using Xunit;

namespace ZALRITIX.Tests
{
    public class ProductInfoTests
    {
        /// <summary>
        /// The product info file is read from beside the test assembly.
        /// </summary>
        private static string FilePath() { return Path.Combine(FileUtility.GetAssemblyFolderPath(), "ProductInfo.xml"); }

        [Fact]
        public void LoadsTheFileBesideTheProgram()
        {
            // Keeps any existing file so it can be written back afterwards.
            string backup = File.Exists(FilePath()) ? File.ReadAllText(FilePath()) : null;
            try
            {
                File.WriteAllText(FilePath(), "<ProductInfo><DisplayVersion>1.0</DisplayVersion><HelpFileRelativePath>help.html</HelpFileRelativePath><FormColor>#FFFFFF</FormColor></ProductInfo>");
                ProductInfo info = ProductInfo.Load();
                Assert.Equal("1.0", info.DisplayVersion);
                // The relative help path is resolved against the assembly folder.
                Assert.Equal(Path.Combine(FileUtility.GetAssemblyFolderPath(), "help.html"), info.HelpFilePath);
                // FormColor is parsed from "#FFFFFF", so its blue part is 255.
                Assert.Equal(255, info.FormColor.B);

                File.Delete(FilePath());
                // Without the file, Load throws instead of returning defaults.
                Assert.Throws<FileNotFoundException>(() => ProductInfo.Load());
            }
            finally
            {
                if (backup != null) File.WriteAllText(FilePath(), backup);
            }
        }
    }

    public class DesignProfileFileTests
    {
        /// <summary>
        /// Both files define P1 with different classes, so loading has to merge them into one
        /// profile.
        /// </summary>
        private const string FirstFile = "<profiles><profile id=\"P1\" app=\"A\" name=\"first\"><class id=\"TemplateInfo\"><item id=\"Width\" type=\"direct\">100</item></class></profile></profiles>";
        private const string SecondFile = "<profiles><profile id=\"P1\" app=\"A\" name=\"other\"><class id=\"PreviewInfo\"><item id=\"Back\" type=\"reference\">x;y</item></class></profile><profile id=\"P2\" app=\"B\" name=\"second\"><class id=\"TemplateInfo\"/></profile></profiles>";

        [Fact]
        public void LoadMergesProfileFilesAndSaveWritesThemBack()
        {
            // The shipped profiles are set aside while the test uses the folder, then put back.
            string folder = FileUtility.GetDesignProfilePath();
            string shipped = folder + ".shipped";
            if (Directory.Exists(folder)) Directory.Move(folder, shipped);
            try
            {
                Directory.CreateDirectory(folder);
                // An empty profile folder makes the parameterless Load throw.
                Assert.Throws<FileNotFoundException>(() => DesignProfileFile.Load());

                File.WriteAllText(Path.Combine(folder, "design_profile_a.xml"), FirstFile);
                File.WriteAllText(Path.Combine(folder, "design_profile_b.xml"), SecondFile);
                // Load still succeeds with this file present, so the non-profile file is not read
                // as a profile.
                File.WriteAllText(Path.Combine(folder, "other.xml"), "not a profile");

                DesignProfileData data = DesignProfileFile.Load();
                // P1 from both files plus P2 gives two profiles.
                Assert.Equal(2, data.Profiles.Count);
                DesignProfile merged = data.GetProfile("P1");
                Assert.Equal(new[] { "PreviewInfo", "TemplateInfo" }, merged.Classes.Select(c => c.ID).OrderBy(id => id));
                Assert.Equal(100m, merged.GetDesignInfoValueOfTypeDecimal("TemplateInfo", "Width"));
                // The type attribute "reference" is read as InputTypes.Reference.
                Assert.Equal(InputTypes.Reference, merged.GetClass("PreviewInfo").GetDesignInfo("Back").InputType);

                string saved = Path.Combine(TestEnvironment.NewFolder(), "saved.xml");
                DesignProfileFile.Save(data, saved);
                // The saved file carries no namespace declarations.
                Assert.DoesNotContain("xmlns", File.ReadAllText(saved));
                DesignProfileData reloaded = DesignProfileFile.Load(saved);
                Assert.Equal("x;y", reloaded.GetProfile("P1").GetClass("PreviewInfo").GetDesignInfo("Back").Value);
                // Loading a missing path returns null, unlike the parameterless Load.
                Assert.Null(DesignProfileFile.Load(Path.Combine(folder, "missing.xml")));
            }
            finally
            {
                // The test folder is removed before the shipped folder is moved back to its name.
                Directory.Delete(folder, true);
                if (Directory.Exists(shipped)) Directory.Move(shipped, folder);
            }
        }
    }

    public class ThumbTextFileTests
    {
        [Fact]
        public void LoadReadsPatternsAndGetPatternFindsById()
        {
            Directory.CreateDirectory(FileUtility.GetLocalAppDataFolderPath());
            File.WriteAllText(Path.Combine(FileUtility.GetLocalAppDataFolderPath(), "thumb_text.xml"),
                "<thumb-text><pattern id=\"P1\" caption=\"one\" app=\"A\"><item form-link=\"NAME\">山田</item></pattern><pattern id=\"P2\" caption=\"two\" app=\"B\"/></thumb-text>");

            ThumbTextData data = ThumbTextFile.Load();
            ThumbTextPattern pattern = data.GetPattern("P1");
            Assert.Equal("A", pattern.App);
            // The item's form-link attribute is read into FromLink, and its text into Value.
            Assert.Equal("NAME", pattern.Texts[0].FromLink);
            Assert.Equal("山田", pattern.Texts[0].Value);
            Assert.Equal("two", data.GetPattern("P2").Caption);
            // An unknown pattern ID gives null.
            Assert.Null(data.GetPattern("P3"));
        }
    }

    public class EnterNameStreamTests
    {
        [Fact]
        public void WritesTheAutocompXml()
        {
            string xml = EnterNameStream.WriteToXml(new EnterNameData
            {
                TemplateFileName = "Design.xml",
                Items = new List<EnterNameItem> { new EnterNameItem { Key = "NAME", Value = "山田 & 子" } },
            });
            Assert.StartsWith("<?xml", xml);
            // The ampersand in the value is escaped as &amp; in the written XML.
            Assert.Contains("<autocomp><template>Design.xml</template><data><item key=\"NAME\">山田 &amp; 子</item></data></autocomp>", xml);
            Assert.DoesNotContain("xmlns", xml);
        }
    }

    public class ZipCompressTests
    {
        [Fact]
        public void ZipHoldsTheFolderFilesWithoutHiddenOnes()
        {
            string folder = Path.Combine(TestEnvironment.NewFolder(), "デザイン");
            Directory.CreateDirectory(Path.Combine(folder, "img"));
            File.WriteAllText(Path.Combine(folder, "Design.xml"), "<template/>");
            File.WriteAllText(Path.Combine(folder, "img", "a.png"), "png");
            File.WriteAllText(Path.Combine(folder, ".hidden"), "secret");
            // The Hidden attribute passed to Compress below keeps this file out of the archive.
            File.SetAttributes(Path.Combine(folder, ".hidden"), FileAttributes.Hidden);
            string zipPath = Path.Combine(TestEnvironment.NewFolder(), "out.zip");

            ZipCompress.Compress(new List<object> { new ZipCompress.ArchiveFile { Filepath = folder } }, zipPath, FileAttributes.Hidden);

            using (ZipFile zip = ZipFile.Read(zipPath))
            {
                // Directory entries are skipped. Entry names are relative to the folder and use
                // '/' as separator.
                var names = zip.Entries.Where(e => !e.IsDirectory).Select(e => e.FileName).OrderBy(n => n).ToList();
                Assert.Equal(new[] { "Design.xml", "img/a.png" }, names);
            }

            string folderZip = Path.Combine(TestEnvironment.NewFolder(), "folder.zip");
            // With the StringCollection overload, entry names start with the folder's own name.
            ZipCompress.Compress(new StringCollection { folder }, folderZip, 0);
            // Entries are read as Shift_JIS so the non-ASCII folder name compares equal.
            using (ZipFile zip = ZipFile.Read(folderZip, new ReadOptions { Encoding = System.Text.Encoding.GetEncoding("shift_jis") }))
            {
                Assert.Contains("デザイン/Design.xml", zip.Entries.Select(e => e.FileName));
            }
        }
    }
}
