/*
 * Tests loading and round-tripping the program's XML files: the catalog file, form definitions and
 * their deep copies, the validation and thumb-item definitions, the composition-item catalogue and
 * the design template file. AutoCompFile swaps a definition file in the autocomp folder for the
 * length of a using block, and its Dispose puts the earlier content back, so a loader sees the
 * test's version only inside that block. FormDefinitionTests.Category and
 * CompositionItemTests.CompItemXml are shared fixtures that DesignTemplateFileTests reuses. Save
 * calls write into fresh folders from TestEnvironment.NewFolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.IO.InputFormValidation;
using SELSATO.MELMEBEX.ZALRITIX.IO.ThumbItem;
using SELSATO.MELMEBEX.ZALRITIX.Util;
using Xunit;

namespace ZALRITIX.Tests
{
    /// <summary>Writes (or, with null, removes) a definition file in the autocomp folder beside the program for one test, then puts back the shipped one.</summary>
    internal sealed class AutoCompFile : IDisposable
    {
        private readonly string path;
        /// <summary>
        /// Holds the file's text from before the swap, or null when no file existed. Dispose uses
        /// it to choose between deleting and rewriting the file.
        /// </summary>
        private readonly string shipped;

        public AutoCompFile(string name, string xml)
        {
            path = Path.Combine(FileUtility.GetAutoCompFolderPath(), name);
            // The autocomp folder is created if it is absent, so the write below works in a fresh
            // output folder.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            shipped = File.Exists(path) ? File.ReadAllText(path) : null;
            // A null xml makes the file absent, so a test can check what a loader does without it.
            if (xml == null) File.Delete(path);
            else File.WriteAllText(path, xml);
        }

        public void Dispose()
        {
            if (shipped == null) File.Delete(path);
            else File.WriteAllText(path, shipped);
        }
    }

    public class CatalogInfoFileTests
    {
        [Fact]
        public void SaveWritesTheCatalogAndLoadReadsItBack()
        {
            // Summary1 contains a CRLF, which the file stores as an escaped <BR> marker (checked
            // below).
            var info = new CatalogInfo { CatalogID = "C1", DesignName = "桜", Summary1 = "一行目\r\n二行目", IsValid = true };
            info.ValidStartTime = new DateTime(2024, 4, 1, 9, 0, 0);
            info.ValidEndTime = new DateTime(2024, 5, 1, 18, 30, 0);
            info.Icon1DisplayStartTime = new DateTime(2024, 4, 2);
            info.Icon1DisplayEndTime = new DateTime(2024, 4, 3);
            info.Icon1 = "001";
            // The keywords are changed by adding, by setting an index and by removing: 春, 花見, 入学
            // becomes 桜, 入学, which Save joins with $ into one KEYWORDS item. Keywords2 gets an
            // item and is then cleared, so it ends empty.
            info.Keywords1.Add("春");
            info.Keywords1.Add("花見");
            info.Keywords1.Add("入学");
            info.Keywords1[1] = "桜";
            info.Keywords1.RemoveAt(0);
            info.Keywords2.Add("x");
            info.Keywords2.Clear();

            string dir = Path.Combine(TestEnvironment.NewFolder(), "export");
            CatalogInfoFile.Save(new CatalogInfoData { Catalogs = { info } }, dir);
            string xml = File.ReadAllText(Path.Combine(dir, CatalogInfoFile.FileName));
            Assert.Contains("<item key=\"KEYWORDS\">桜$入学</item>", xml);
            Assert.Contains("<item key=\"DESCRIPTION1\">一行目&lt;BR&gt;二行目</item>", xml);
            // ICON1 packs the icon id and both display times as yyyyMMddHHmmss: 001 followed by
            // 20240402000000 and 20240403000000.
            Assert.Contains("<item key=\"ICON1\">0012024040200000020240403000000</item>", xml);
            Assert.Contains("<item key=\"STATE\">1</item>", xml);
            // Icon2 was never set, and no ICON2 item is written.
            Assert.DoesNotContain("ICON2", xml);
            Assert.DoesNotContain("xmlns", xml);

            // Load reverses each encoding: <BR> becomes CRLF again, the $ list is split back into
            // keywords, and ICON1 is split back into the id and the two times.
            CatalogInfo loaded = CatalogInfoFile.Load(dir).Catalogs.Single();
            Assert.Equal("C1", loaded.CatalogID);
            Assert.Equal("桜", loaded.DesignName);
            Assert.Equal("一行目\r\n二行目", loaded.Summary1);
            Assert.Equal(new object[] { "桜", "入学" }, loaded.Keywords1.ToArray());
            Assert.Empty(loaded.Keywords2);
            Assert.Equal(new DateTime(2024, 5, 1, 18, 30, 0), loaded.ValidEndTime);
            Assert.Equal("001", loaded.Icon1);
            Assert.Equal(new DateTime(2024, 4, 3), loaded.Icon1DisplayEndTime);
            Assert.True(loaded.IsValid);
        }

        [Fact]
        public void ReadingKeywordsDoesNotMarkTheCatalogChanged()
        {
            var info = new CatalogInfo();
            info.Keywords1.Add("a");
            info.Keywords1.Add("b");
            int changes = 0;
            // The handler is attached after the first two adds, so only the third add can count.
            // Reading Count between them must not raise DataChanged.
            info.DataChanged += (s, e) => changes++;

            Assert.Equal(2, info.Keywords1.Count);
            Assert.Equal(0, changes);
            info.Keywords1.Add("c");
            Assert.Equal(1, changes);
        }
    }

    public class FormDefinitionTests
    {
        /// <summary>
        /// Builds the category 基本 with one item of five elements of different kinds, plus the
        /// subcategory 詳細, which holds a deep copy of that item. Element names have the form
        /// N1#..., and ContainsCompItemElement is later expected to find N1 in them but not N2.
        /// </summary>
        internal static SecondClass Category()
        {
            var item = new FormItem();
            item.Caption.Value = "お名前";
            item.Elements.Elements.Add(new TextElement { Name = "N1#name", FormLink = "NAME", MaxLength = 20 });
            item.Elements.Elements.Add(new SelectElement { Name = "N1#kind", Choices = { new ElementChoice { ID = "1", Caption = "個人" } } });
            item.Elements.Elements.Add(new RadioButtonElement { Name = "N1#sex", FormLink = "SEX", UICaption = "性別" });
            item.Elements.Elements.Add(new CheckBoxElement { Name = "N1#ok" });
            item.Elements.Elements.Add(new ZipButtonElement { Label = "住所検索" });
            var third = new ThirdClass { Caption = "詳細" };
            third.Items.Add(FormItem.DeepClone(item));
            var second = new SecondClass { Caption = "基本" };
            second.Items.Add(item);
            second.Classes.Add(third);
            return second;
        }

        [Fact]
        public void CategoriesWithItemsAreDeepCopied()
        {
            var first = new FirstClass { Caption = "入力" };
            first.Classes.Add(Category());

            // The copy must hold new objects all the way down; NotSame below compares the
            // original's first item with the copy's.
            FirstClass copy = FirstClass.DeepClone(first);
            SecondClass second = copy.Classes.Single();
            Assert.Equal("基本", second.Caption);
            FormItem item = second.Classes.Single().Items.Single();
            Assert.Equal("お名前", item.Caption.Value);
            Assert.Equal("個人", ((SelectElement)item.Elements.Elements[1]).Choices.Single().Caption);
            // The radio element's display name is its UICaption, 性別.
            Assert.Equal("性別", ((RadioButtonElement)item.Elements.Elements[2]).GetDisplayName());
            Assert.NotSame(first.Classes[0].Items[0], second.Items[0]);

            ThirdClass third = ThirdClass.DeepClone(first.Classes[0].Classes[0]);
            Assert.Equal("N1#name", ((TextElement)third.Items[0].Elements.Elements[0]).Name);
            // Five is the number of elements Category puts in the item.
            Assert.Equal(5, SecondClass.DeepClone(first.Classes[0]).Items[0].Elements.Elements.Count);
        }

        [Fact]
        public void ConvertingACategoryKeepsItsCaptionItemsAndSubcategories()
        {
            SecondClass second = Category();
            // Converting the second-level category to a first-level one keeps its caption, and its
            // subcategory 詳細 comes across with its one item.
            FirstClass first = FirstClass.ConvertClass(second);
            Assert.Equal("基本", first.Caption);
            Assert.Equal("詳細", first.Classes.Single().Caption);
            Assert.Single(first.Classes.Single().Items);

            var definition = new FormDefinitionData();
            definition.FirstClasses.Add(first);
            Assert.True(definition.ContainsCompItemElement("N1"));
            Assert.False(definition.ContainsCompItemElement("N2"));
        }
    }

    public class AutoCompDefinitionTests
    {
        [Fact]
        public void InputFormValidationFileLoadsTheRules()
        {
            // The tel rule has checkvalue="true" and two var children; the req rule has neither.
            using (new AutoCompFile("form-validation.xml",
                "<validations><validation id=\"tel\" caption=\"電話番号\" checkvalue=\"true\"><var/><var/></validation><validation id=\"req\" caption=\"必須\"/></validations>"))
            {
                InputFormValidationData data = InputFormValidationFile.Load();
                Assert.Equal(new[] { "tel", "req" }, data.Validations.Select(v => v.ID));
                // checkvalue="true" becomes CanEditValue, and each var element becomes one
                // argument.
                Assert.True(data.Validations[0].CanEditValue);
                Assert.Equal(2, data.Validations[0].Arguments.Count);
                Assert.Empty(data.Validations[1].Arguments);
            }
            // When the file is absent, this loader returns null.
            using (new AutoCompFile("form-validation.xml", null)) Assert.Null(InputFormValidationFile.Load());
        }

        [Fact]
        public void ThumbItemFileLoadsTheServices()
        {
            using (new AutoCompFile("thumb_item.xml",
                "<thumb-item><app name=\"年賀状\"><item form-link=\"NAME\" caption=\"氏名\"/><item form-link=\"ADDR\" caption=\"住所\"/></app></thumb-item>"))
            {
                ThumbItemApp app = ThumbItemFile.Load().Apps.Single();
                Assert.Equal("年賀状", app.Name);
                // Each item's form-link attribute is read into FromLink.
                Assert.Equal(new[] { "NAME", "ADDR" }, app.Items.Select(i => i.FromLink));
                Assert.Equal("住所", app.Items[1].Caption);
            }
            // Unlike the validation and composition-item loaders, the thumb-item loader throws
            // FileNotFoundException when its file is absent.
            using (new AutoCompFile("thumb_item.xml", null)) Assert.Throws<FileNotFoundException>(() => ThumbItemFile.Load());
        }
    }

    public class CompositionItemTests
    {
        /// <summary>
        /// App A has item N1 with four variables and a form of five elements. App B has B1, and the
        /// app Common has C1, which GetItems("A") returns after A's own item.
        /// </summary>
        internal const string CompItemXml =
            "<compitem><app id=\"A\"><item id=\"N1\" name=\"名前\" rule=\"text\"><thumb>n1.png</thumb><varlist>" +
            "<var id=\"Width\" caption=\"幅\" type=\"length\" controlType=\"numeric\" default=\"40\" selectType=\"direct\"/>" +
            "<var id=\"Height\" caption=\"高さ\" type=\"length\" controlType=\"numeric\" default=\"15\"/>" +
            "<var id=\"Font\" caption=\"書体\" type=\"font\" controlType=\"font\" selectType=\"design\"/>" +
            "<var id=\"Kind\" caption=\"種類\" type=\"string\" controlType=\"combobox\" selectType=\"form\" default=\"1\"><option id=\"1\">個人</option></var>" +
            "</varlist><form><text name=\"name\" form-link=\"NAME\"/><radio name=\"sex\" form-link=\"SEX\"/><checkbox name=\"ok\"/><zipbutton label=\"検索\"/><pre/></form></item></app>" +
            "<app id=\"B\"><item id=\"B1\" name=\"B\" rule=\"text\"/></app><app id=\"Common\"><item id=\"C1\" name=\"共通\" rule=\"text\"/></app></compitem>";

        [Fact]
        public void GetItemsGivesTheAppItemsAndTheCommonOnes()
        {
            using (new AutoCompFile("comp_item.xml", CompItemXml))
            {
                List<CompItem> items = CompositionItemFile.Load().GetItems("A");
                Assert.Equal(new[] { "N1", "C1" }, items.Select(i => i.ID));
                CompItem item = items[0];
                // DefaultSize comes from the default attributes of the Width and Height variables,
                // 40 and 15.
                Assert.Equal(40m, item.DefaultSize.Width);
                Assert.Equal(15m, item.DefaultSize.Height);
                // controlType="combobox" maps to COMBO_BOX and selectType="form" to
                // SelectTypes.Form. The option element becomes a choice displayed as 個人.
                Assert.Equal(ControlTypes.COMBO_BOX, item.Variables[3].ControlType);
                Assert.Equal(SelectTypes.Form, item.Variables[3].SelectType);
                Assert.Equal("個人", item.Variables[3].Choices[0].DisplayMember);
                // The form's child tags map in order, and the pre element becomes an HTMLElement.
                Assert.Equal(new[] { typeof(TextElement), typeof(RadioButtonElement), typeof(CheckBoxElement), typeof(ZipButtonElement), typeof(HTMLElement) },
                    item.FormElements.Select(e => e.GetType()));
            }
            using (new AutoCompFile("comp_item.xml", null)) Assert.Null(CompositionItemFile.Load());
        }
    }

    public class DesignTemplateFileTests
    {
        [Fact]
        public void SaveAndLoadKeepBlocksExtendedDataAndForm()
        {
            // ScriptCode contains '<', so it has to survive XML escaping on save and load.
            DesignTemplateData data = new DesignTemplateData { IsAutoComp = true, ScriptCode = "if (a < b) {}" };
            using (new AutoCompFile("comp_item.xml", CompositionItemTests.CompItemXml))
            {
                // The comp_item.xml swap only has to last while the catalogue is loaded; the item
                // added from it stays in data and is saved later.
                data.AddCompositionItem(CompositionItemFile.Load().GetItems("A")[0]);
            }
            // A form-setting image item whose file variable is saved as FileName with type string.
            var image = new TemplateItem { ID = "Image", Caption = "Image", Rule = TemplateInfo.TemplateImageRuleName };
            image.Variables.Add(new TemplateItemVariable { ID = VariableID.File.GetName(), Type = VariableTypes.Str, Value = "a.png" });
            data.FormSettingTemplateItems = new TemplateItems { Items = { image } };
            data.ExtendedDatas.Add(new ExtendedData { ID = InfoClassID.TemplateInfo.GetName(), Caption = "基本",
                Variables = { new ExtendedDataVariable { ID = DesignInfoID.Width.GetName(), Type = VariableTypes.Number, Value = "100" } } });
            var first = new FirstClass { Caption = "入力" };
            first.Classes.Add(FormDefinitionTests.Category());
            data.TemplateForm.FirstClasses.Add(first);
            data.TemplateForm.Validator = "check();";
            data.TemplateForm.Caution = "注意";

            // The loaded data is saved again into a second folder, and the two files must be
            // identical, so Save and Load lose nothing between them.
            string dir = TestEnvironment.NewFolder(), again = TestEnvironment.NewFolder();
            DesignTemplateFile.Save(data, dir);
            DesignTemplateData loaded = DesignTemplateFile.Load(dir);
            DesignTemplateFile.Save(loaded, again);
            string xml = File.ReadAllText(Path.Combine(dir, DesignTemplateFile.FileName));
            Assert.Equal(xml, File.ReadAllText(Path.Combine(again, DesignTemplateFile.FileName)));

            // Width keeps the catalogue default 40 with type length. Kind, a combobox variable, is
            // saved with type reference and its default value 1.
            Assert.Contains("<var id=\"Width\" type=\"length\">40</var>", xml);
            Assert.Contains("<var id=\"Kind\" type=\"reference\">1</var>", xml);
            Assert.Contains("<var id=\"FileName\" type=\"string\">a.png</var>", xml);
            // The extended data item has no caption set, so it is written with an empty caption
            // attribute.
            Assert.Contains("<item id=\"Width\" caption=\"\" type=\"number\">100</item>", xml);
            Assert.Equal("if (a < b) {}", loaded.ScriptCode);
            Assert.Equal("40", loaded.CompItemTemplateItems.Items[0].GetVariableValue("Width"));
            Assert.Equal("100", loaded.GetExtendedData("TemplateInfo").GetVariableValue("Width"));
            FormDefinitionData form = loaded.TemplateForm;
            Assert.Equal("注意", form.Caution);
            // The path runs through the FirstClass 入力, Category's 基本, its subcategory 詳細 and the
            // deep-copied item inside it.
            FormItem item = form.FirstClasses[0].Classes[0].Classes[0].Items[0];
            Assert.Equal("お名前", item.Caption.Value);
            Assert.IsType<RadioButtonElement>(item.Elements.Elements[2]);
            Assert.Equal("個人", ((SelectElement)item.Elements.Elements[1]).Choices[0].Caption);
        }

        [Fact]
        public void CreateFormItemGivesTheItemElementsUnderItsID()
        {
            using (new AutoCompFile("comp_item.xml", CompositionItemTests.CompItemXml))
            {
                var data = new DesignTemplateData();
                // AddCompositionItem returns the placed TemplateItem. It is compared below with
                // the one that comes back through Save and Load.
                TemplateItem placed = data.AddCompositionItem(CompositionItemFile.Load().GetItems("A")[0]);
                data.FormSettingTemplateItems = new TemplateItems();
                string dir = TestEnvironment.NewFolder();
                DesignTemplateFile.Save(data, dir);
                TemplateItem loaded = DesignTemplateFile.Load(dir).CompItemTemplateItems.Items[0];

                // A deep copy of the placed item and the loaded item must both build the same form
                // item.
                foreach (TemplateItem item in new[] { TemplateItem.DeepClone(placed), loaded })
                {
                    FormItem formItem = item.CreateFormItem();
                    Assert.Equal("名前", formItem.Caption.Value);
                    // Only the named elements of N1's form appear, each prefixed with the item id
                    // and #; the zipbutton and pre elements are left out.
                    Assert.Equal(new[] { "N1#name", "N1#sex", "N1#ok" }, formItem.Elements.Elements.Select(e => (string)((dynamic)e).Name));
                }
            }
        }
    }
}
