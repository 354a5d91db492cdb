/*
 * Tests for DesignFormData: building a new design from a profile, saving it to disk and loading it
 * back with its items, images, areas and catalogue, parsing printable-area text, and checking
 * which image files are accepted. NewDesign sets App, Profile, AppSetting and DesignName and then
 * calls CreateDesignFormData, which derives the form size, template info and printable area from
 * the profile's TemplateInfo values. Every file the tests write goes into a fresh folder from
 * TestEnvironment.NewFolder, so no test reads another test's output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using SELSATO.Drawing;
using SELSATO.MELMEBEX.ZALRITIX.Design;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.IO.Setting;
using Xunit;

namespace ZALRITIX.Tests
{
    public class DesignModelTests
    {
        /// <summary>
        /// The app definition is looked up by ID "CARD" from MELMEBEXAppFile, and First throws if
        /// no app has that ID. The app's Caption is later used as the parent folder name for a
        /// saved design.
        /// </summary>
        private readonly MELMEBEXApp app = MELMEBEXAppFile.Load().Apps.First(a => a.ID == "CARD");

        /// <summary>A new design, as MainForm creates it from DesignAddForm's choices.</summary>
        private DesignFormData NewDesign(string name)
        {
            // Width 91 and Height 55 become FormSize 91×55. PrintableArea "1,2,30,40" is
            // x,y,width,height measured from the form's origin. It becomes a 30×40 rectangle at
            // FormLocation plus (1,2), as the first test asserts.
            var profile = new DesignProfile
            {
                ID = "P1", AppID = app.ID, Caption = "標準",
                Classes = new List<SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.InfoClass>
                {
                    new SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.InfoClass
                    {
                        ID = "TemplateInfo",
                        Infos = new List<SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.DesignInfo>
                        {
                            new SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.DesignInfo { ID = "Width", Value = "91" },
                            new SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.DesignInfo { ID = "Height", Value = "55" },
                            new SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.DesignInfo { ID = "PlateType", Value = "1" },
                            new SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.DesignInfo { ID = "PrintableArea", Value = "1,2,30,40" },
                        },
                    },
                },
            };
            var data = new DesignFormData { App = app, Profile = profile, AppSetting = Setting.LoadDefault(), DesignName = name };
            // CreateDesignFormData reads the properties set just above, so it has to run after
            // them.
            data.CreateDesignFormData();
            return data;
        }

        /// <summary>
        /// The item has one string variable, Value = "山田". The round-trip test checks that this
        /// value comes back through TemplateItem after load, and that the Caption "テキスト" becomes
        /// the drawing object's Text.
        /// </summary>
        private static CompItem TextItem()
        {
            var item = new CompItem { ID = "Text", Caption = "テキスト", Rule = "Text" };
            item.Variables.Add(new CompItemVariable { ID = "Value", Type = SELSATO.MELMEBEX.ZALRITIX.IO.Common.VariableTypes.String, Value = "山田" });
            return item;
        }

        [Fact]
        public void NewDesignIsSavedAndLoadedBackWithItemsAreasAndCatalogue()
        {
            DesignFormData data = NewDesign("D001");
            Assert.Equal(new SizeM(91, 55), data.FormSize);
            Assert.Equal("1", data.DesignTemplate.GetExtendedData("TemplateInfo").GetVariableValue("PlateType"));
            // Areas are stored relative to the form but exposed in absolute coordinates, so the
            // expected rectangle adds the profile offsets to FormLocation.
            Assert.Equal(new RectangleM(data.FormLocation.X + 1, data.FormLocation.Y + 2, 30, 40), data.PrintableAreas.Single().ClientRectangle);
            Assert.Equal("D001", data.CatalogInfo.DesignName);
            Assert.Same(data.CatalogInfo, data.Catalog.Catalogs.Single());
            // A design that has not been saved yet has no template file path.
            Assert.Equal(string.Empty, data.DesignTemplateFilePath);

            data.AddCompositionItem(TextItem(), new DrawingObject(new PointM(data.FormLocation.X + 10, data.FormLocation.Y + 5), new SizeM(20, 8)));
            var image = new DrawingObject(new PointM(data.FormLocation.X, data.FormLocation.Y), new SizeM(91, 55));
            string png = Path.Combine(TestEnvironment.NewFolder(), "back.png");
            // A real 4×4 PNG is written so that LoadImage has a decodable file. On save it is
            // copied into the design folder as back.png, which the assertion after Save confirms.
            new Bitmap(4, 4).Save(png, ImageFormat.Png);
            data.LoadImage(image, png, null);
            data.AddBackgroundImage(image);
            data.UnprintableAreas.Add(new DrawingObject(new PointM(data.FormLocation.X + 5, data.FormLocation.Y + 6), new SizeM(7, 8)));
            data.PhotoFrameButtonAreas.Add(new DrawingObject(new PointM(data.FormLocation.X + 3, data.FormLocation.Y + 3), new SizeM(10, 5)) { Text = "写真" });
            data.PhotoFrameClipAreas.Add(new DrawingObject(new PointM(data.FormLocation.X + 1, data.FormLocation.Y + 1), new SizeM(14, 9)));
            data.CatalogInfo.Summary1 = "説明";
            // IsEdited is set by hand here so that the assertion after Save shows that saving
            // clears it.
            data.IsEdited = true;

            // The design folder is nested under a folder named after the app's Caption. Load
            // depends on that layout, as its refusal of a bare folder further down shows.
            string dir = Path.Combine(TestEnvironment.NewFolder(), app.Caption, "D001");
            data.Save(dir, true);
            Assert.False(data.IsEdited);
            // After saving, the template path points at Design.xml inside the target folder.
            Assert.Equal(Path.Combine(dir, "Design.xml"), data.DesignTemplateFilePath);
            Assert.True(File.Exists(Path.Combine(dir, "back.png")));
            Assert.True(File.Exists(Path.Combine(dir, "Catalog.xml")));

            // Only AppSetting is supplied; Load restores the App, the design name and everything
            // else from the saved files.
            var loaded = new DesignFormData { AppSetting = Setting.LoadDefault() };
            Assert.True(loaded.Load(dir, true));
            Assert.Equal(app.ID, loaded.App.ID);
            Assert.Equal("D001", loaded.DesignName);
            DesignFormDataItem item = loaded.DesignedCompItems.Single();
            // Expected positions are built from the loaded design's own FormLocation, so the check
            // holds wherever the form origin lies.
            Assert.Equal(new RectangleM(loaded.FormLocation.X + 10, loaded.FormLocation.Y + 5, 20, 8), item.Object.ClientRectangle);
            Assert.Equal("山田", ((TemplateItem)item.Data).GetVariableValue("Value"));
            Assert.Equal("テキスト", item.Object.Text);
            Assert.NotNull(loaded.Images.Single().Image);
            Assert.Equal(data.PrintableAreas.Single().ClientRectangle, loaded.PrintableAreas.Single().ClientRectangle);
            Assert.Equal(data.UnprintableAreas.Single().ClientRectangle, loaded.UnprintableAreas.Single().ClientRectangle);
            Assert.Equal("写真", loaded.PhotoFrameButtonAreas.Single().Text);
            Assert.Equal(data.PhotoFrameClipAreas.Single().ClientRectangle, loaded.PhotoFrameClipAreas.Single().ClientRectangle);
            Assert.Equal("説明", loaded.CatalogInfo.Summary1);
            Assert.False(loaded.IsEdited);

            // Overwrite in place keeps the folder; a folder outside any app-type folder is refused.
            loaded.Save(string.Empty, false);
            Assert.True(File.Exists(Path.Combine(dir, "Design.xml")));
            // A fresh folder has no app-caption parent, so Load returns false instead of throwing.
            Assert.False(new DesignFormData().Load(TestEnvironment.NewFolder(), true));
        }

        [Fact]
        public void PrintableAreaTextIsReadAndWrittenBack()
        {
            DesignFormData data = NewDesign("D003");
            // These counters show that the updating and updated events each fire once per
            // UpdatePrintableArea call, not once per rectangle.
            int updating = 0, updated = 0;
            data.UpdatingPrintableArea += (s, e) => updating++;
            data.UpdatedPrintableArea += (s, e) => updated++;

            // A valid entry is exactly four comma-separated numbers, and decimals are allowed.
            // Three values, or a value that is not a number, fail the check.
            Assert.True(data.IsMatchPrintAreaFormat("0,0.5,10,20"));
            Assert.False(data.IsMatchPrintAreaFormat("0,0,10"));
            Assert.False(data.IsMatchPrintAreaFormat("a,0,10,20"));
            // Entries are separated by semicolons. The malformed entry "bad" is skipped while the
            // valid ones are kept, which leaves two rectangles.
            data.UpdatePrintableArea("0,0.5,10,20;bad;5,5,1,1");
            Assert.Equal(1, updating);
            Assert.Equal(1, updated);
            Assert.Equal(new[] { new RectangleM(data.FormLocation.X, data.FormLocation.Y + 0.5M, 10, 20), new RectangleM(data.FormLocation.X + 5, data.FormLocation.Y + 5, 1, 1) },
                data.PrintableAreas.Select(o => o.ClientRectangle));
            Assert.True(data.HasPrintableArea);

            // Moving the second area to offset (2.25, 3) and calling UpdateTemplatePrintableArea
            // writes all areas back as form-relative text. The first area stays 0,0.5,10,20 and
            // the second becomes 2.25,3,1,1.
            data.PrintableAreas[1].Location = new PointM(data.FormLocation.X + 2.25M, data.FormLocation.Y + 3);
            data.UpdateTemplatePrintableArea();
            Assert.Equal("0,0.5,10,20;2.25,3,1,1", data.DesignTemplate.GetExtendedData("TemplateInfo").GetVariableValue("PrintableArea"));

            // An empty string removes every printable area, so HasPrintableArea turns false.
            data.UpdatePrintableArea(string.Empty);
            Assert.False(data.HasPrintableArea);
        }

        [Fact]
        public void UnsupportedImageIsRefused()
        {
            // No App or Profile is set here; the image checks do not need them.
            var data = new DesignFormData();
            // The extension check ignores case: both .png and .PNG pass, while .bmp is rejected.
            Assert.True(data.IsSupportedImage("a.png"));
            Assert.True(data.IsSupportedImage("a.svg"));
            Assert.True(data.IsSupportedImage("a.PNG"));
            Assert.False(data.IsSupportedImage("a.bmp"));
            Assert.Contains("*.jpeg", data.GetImageFileFilter());
            var obj = new DrawingObject();
            // A path to a file that does not exist leaves Image null and does not throw.
            data.LoadImage(obj, Path.Combine(TestEnvironment.NewFolder(), "missing.png"), null);
            Assert.Null(obj.Image);

            string svg = Path.Combine(TestEnvironment.NewFolder(), "x.svg");
            // The SVG declares a width of 20 and a height of 10. It is rendered to a bitmap of
            // that pixel size, and ImagePath keeps the source path.
            File.WriteAllText(svg, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"10\"><rect width=\"20\" height=\"10\" fill=\"red\"/></svg>");
            data.LoadImage(obj, svg, null);
            Assert.Equal(new Size(20, 10), obj.Image.Size);
            Assert.Equal(svg, obj.ImagePath);
        }
    }
}
