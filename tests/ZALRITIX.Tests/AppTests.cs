using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using Xunit;

namespace ZALRITIX.Tests
{
    public class AppTests
    {
        public AppTests()
        {
            TestEnvironment.NewFolder();
            if (File.Exists(MELMEBEXAppFile.GetUserFilePath())) File.Delete(MELMEBEXAppFile.GetUserFilePath());
        }

        [Fact]
        public void ShippedFileDefinesWhatTheEditorsRead()
        {
            List<MELMEBEXApp> apps = MELMEBEXAppFile.Load().Apps;
            Assert.True(apps.Count >= 2);
            foreach (MELMEBEXApp app in apps)
            {
                InfoClass template = app.DesignInfo.GetClass(InfoClassID.TemplateInfo.GetName());
                Assert.All(new[] { "Width", "Height", "PlateType" }, id => Assert.NotNull(template.GetDesignInfo(id)));
                Assert.Equal(new[] { "0", "1", "2" }, template.GetDesignInfo("PlateType").Choices.Select(c => c.ValueMember));
                Assert.NotNull(app.DesignInfo.GetClass(InfoClassID.ThumbInfo.GetName()).GetDesignInfo("ThumbPattern"));
                Assert.Null(app.DesignInfo.GetClass("None"));
                Assert.NotEmpty(app.DesignInfo.Fonts);
                Assert.NotEmpty(app.DesignInfo.Variables);
                Assert.True(int.Parse(app.GetParameterValue(ParameterID.Thumb.GetName())) > 0);
                Assert.Equal(string.Empty, app.GetParameterValue(ParameterID.Thumb6.GetName()));
            }

            List<DesignInfo> items = apps.SelectMany(a => a.DesignInfo.Classes).SelectMany(c => c.Infos).ToList();
            Assert.All(new[] { ControlTypes.Text, ControlTypes.NUMERIC, ControlTypes.Image, ControlTypes.Color, ControlTypes.ColorAll, ControlTypes.COMBO_BOX, ControlTypes.Select },
                type => Assert.Contains(items, i => i.ControlType == type));
            Assert.Contains(items, i => i.Type == VariableTypes.Reference);
        }

        [Fact]
        public void UserFontsJoinEveryAppsFontList()
        {
            Assert.Null(MELMEBEXAppFile.UserFileLoad());
            int before = MELMEBEXAppFile.Load().Apps[1].DesignInfo.Fonts.Count;

            // Written as FontManager writes it.
            var user = new MELMEBEXAppUserData { Fonts = new List<Font> { new Font { ID = "MS 明朝", Value = "MS 明朝" }, new Font { ID = "Added", Value = "Added" } } };
            Directory.CreateDirectory(Path.GetDirectoryName(MELMEBEXAppFile.GetUserFilePath()));
            using (var fs = new FileStream(MELMEBEXAppFile.GetUserFilePath(), FileMode.Create))
            {
                var ns = new XmlSerializerNamespaces();
                ns.Add(string.Empty, string.Empty);
                new XmlSerializer(typeof(MELMEBEXAppUserData)).Serialize(fs, user, ns);
            }

            Assert.Equal(2, MELMEBEXAppFile.UserFileLoad().Fonts.Count);
            List<MELMEBEXApp> apps = MELMEBEXAppFile.Load().Apps;
            Assert.All(apps, app => Assert.Single(app.DesignInfo.Fonts, f => f.ID == "Added"));
            Assert.All(apps, app => Assert.Single(app.DesignInfo.Fonts, f => f.ID == "MS 明朝"));
            Assert.Equal(before + 1, apps[1].DesignInfo.Fonts.Count);
        }
    }
}
