/*
 * Drives the profile list editor and the profile edit form through their private fields and event
 * handlers by reflection, checking both what the lists show and what gets saved. Each modal window
 * is answered by a handler that is queued with Dialogs before the click that opens the window, and
 * the answer runs from Application.Idle while the window's loop is going. The constructor copies
 * the shipped appdata seed into the per-user folder that TestEnvironment redirects, so the editor
 * finds its per-user data. Files are written into fresh scratch folders and read back either by a
 * new editor or by DesignProfileFile.Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DesignProfileEditor;
using SELSATO.MELMEBEX.ZALRITIX;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.Util;
using Xunit;

namespace ZALRITIX.Tests
{
    public class ProfileEditorTests
    {
        /// <summary>
        /// Two CARD profiles with a POSTCARD profile between them, so filtering by app and moving
        /// within one app can be seen in the full ID order.
        /// </summary>
        private const string ProfilesXml = "<profiles><profile id=\"A1\" app=\"CARD\" name=\"a1\"><class id=\"TemplateInfo\"/></profile><profile id=\"B1\" app=\"POSTCARD\" name=\"b1\"><class id=\"TemplateInfo\"/></profile><profile id=\"A2\" app=\"CARD\" name=\"a2\"><class id=\"TemplateInfo\"/></profile></profiles>";

        public ProfileEditorTests()
        {
            // The shipped per-user seed (thumb_text.xml), as the editor's first start copies it.
            FileUtility.CopyDirectory(Path.Combine(FileUtility.GetAssemblyFolderPath(), "appdata"), TestEnvironment.LocalAppData());
        }

        /// <summary>
        /// GetField returns null for a missing name, so a misspelt field gives a
        /// NullReferenceException here.
        /// </summary>
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Click(object o, string handler)
        {
            // Calls the handler with a null sender and EventArgs.Empty, as a click would; any
            // exception it throws comes back wrapped in TargetInvocationException.
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Answers the next modal window of type T once it is up.</summary>
        private static void WhenShown<T>(Action<T> answer) where T : Form
        {
            // The answer must be queued before the call that opens the window, because that call
            // does not return until the window closes.
            Dialogs.WhenShown(answer);
        }

        /// <summary>Picks a file in the next open-file dialog.</summary>
        private static void WhenFileDialogShown(string path)
        {
            // Press fills the first drop-down combo box with the path and then clicks the button
            // whose text contains "Open".
            WhenShown<Form>(f => Dialogs.Press(f, "Open", path));
        }

        private static List<string> Listed(ProfileListForm form)
        {
            // The list shows profile names and only those of the app selected in AppList.
            return ((ListBox)Field(form, "ProfileList")).Items.Cast<string>().ToList();
        }

        private static List<string> Profiles(ProfileListForm form)
        {
            // These are IDs in stored order across every app, so moves and deletes can be checked
            // beyond the visible filter.
            return ((DesignProfileData)Field(form, "designProfileData")).Profiles.Select(p => p.ID).ToList();
        }

        private static ProfileListForm OpenEditor(string file)
        {
            var form = new ProfileListForm();
            WhenFileDialogShown(file);
            // The answer is queued first, because the menu handler shows the open-file dialog
            // modally.
            Click(form, "OpentoolMenuItem_Click");
            return form;
        }

        [Fact]
        public void ListsEachAppTypeAndActsOnTheSelectedProfile()
        {
            string file = Path.Combine(TestEnvironment.NewFolder(), "design_profile_user.xml");
            File.WriteAllText(file, ProfilesXml);
            using (ProfileListForm form = OpenEditor(file))
            {
                var apps = (ComboBox)Field(form, "AppList");
                var list = (ListBox)Field(form, "ProfileList");
                Assert.Equal(new[] { "a1", "a2" }, Listed(form));
                apps.SelectedIndex = 1;
                Assert.Equal(new[] { "b1" }, Listed(form));
                apps.SelectedIndex = 0;

                // Index 1 is a2; moving it up puts A2 before A1 in the full list, and B1 stays
                // last.
                list.SelectedIndex = 1;
                Click(form, "MoveUpOneOrderButton_Click");
                Assert.Equal(new[] { "A2", "A1", "B1" }, Profiles(form));
                list.SelectedIndex = 0;
                Click(form, "MoveDownOneOrderButton_Click");
                Assert.Equal(new[] { "A1", "A2", "B1" }, Profiles(form));

                // After the move back, index 1 is a2 again; the confirmation box is answered Yes
                // so that the delete goes ahead.
                list.SelectedIndex = 1;
                WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                Click(form, "DeleteInfoDataButton_Click");
                Assert.Equal(new[] { "A1", "B1" }, Profiles(form));

                // Saved to the bound file, then read back by a fresh editor.
                form.SuperscriptionClass();
                // Right after the overwrite save, SuperscriptionMenu reports false.
                Assert.False(form.SuperscriptionMenu());
            }
            using (ProfileListForm form = OpenEditor(file))
            {
                Assert.Equal(new[] { "A1", "B1" }, Profiles(form));
            }
        }

        [Fact]
        public void AddBuildsAProfileOfTheSelectedAppAndSaveAsWritesIt()
        {
            using (var form = new ProfileListForm())
            {
                ((ComboBox)Field(form, "AppList")).SelectedIndex = 1;
                WhenShown<EditProfileForm>(edit =>
                {
                    ((TextBox)Field(edit, "ProfileID")).Text = "NEW";
                    ((TextBox)Field(edit, "ProfileName")).Text = "新規";
                    // Runs validation so that the typed ID and name are committed before OK is
                    // pressed.
                    edit.ValidateChildren();
                    Click(edit, "OKbutton_Click");
                });
                Click(form, "AddInfoDataButton_Click");
                // The list shows the caption that was typed, not the ID.
                Assert.Equal(new[] { "新規" }, Listed(form));

                string file = Path.Combine(TestEnvironment.NewFolder(), "p.xml");
                form.NameSaveClass(DialogResult.OK, file);
                DesignProfile saved = DesignProfileFile.Load(file).Profiles.Single();
                Assert.Equal("POSTCARD", saved.AppID);
                Assert.Equal("NEW", saved.ID);
                // The new profile has both classes even though the dialog filled in only its ID
                // and name.
                Assert.Equal(new[] { "TemplateInfo", "ThumbInfo" }, saved.Classes.Select(c => c.ID));
                Assert.NotNull(saved.GetClass("TemplateInfo").GetDesignInfo("PlateType"));

                // Save-as binds the file: after an edit and a cancelled save-as, overwrite save
                // writes the edit there.
                ((ListBox)Field(form, "ProfileList")).SelectedIndex = 0;
                WhenShown<Form>(box => box.DialogResult = DialogResult.Yes);
                Click(form, "DeleteInfoDataButton_Click");
                // The cancelled save-as leaves the earlier file bound, so the overwrite save below
                // writes the deletion into p.xml.
                form.NameSaveClass(DialogResult.Cancel, string.Empty);
                Assert.True(form.SuperscriptionMenu());
                form.SuperscriptionClass();
                Assert.Empty(DesignProfileFile.Load(file).Profiles);
            }
        }

        [Fact]
        public void GridEditsValuesPerControlType()
        {
            MELMEBEXApp app = MELMEBEXAppFile.Load().Apps[0];
            // Every class and item of the first app is copied with a null value, except Width,
            // which gets two values separated by ';'.
            var profile = new DesignProfile
            {
                ID = "P", Caption = "P", AppID = app.ID,
                Classes = app.DesignInfo.Classes.Select(c => new SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.InfoClass
                {
                    ID = c.ID,
                    Infos = c.Infos.Select(i => new SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.DesignInfo { ID = i.ID, Value = i.ID == "Width" ? "91;55" : null }).ToList()
                }).ToList()
            };
            using (var edit = new EditProfileForm { SelectedApp = app, DesignProfile = profile })
            {
                var classes = (ComboBox)Field(edit, "ClassList");
                var items = (ListBox)Field(edit, "ItemList");
                var grid = (DesignInfoGridView)Field(edit, "ValueList");
                Func<string, string> value = id => profile.Classes.SelectMany(c => c.Infos).Single(i => i.ID == id).Value;
                // Tries each class in turn until its item list holds the caption, selects that
                // item, and returns the type of the grid's single column.
                Func<string, string> column = caption =>
                {
                    for (int c = 0; c < classes.Items.Count; c++)
                    {
                        classes.SelectedIndex = c;
                        int index = items.Items.IndexOf(caption);
                        if (index < 0) continue;
                        items.SelectedIndex = index;
                        return grid.Columns[0].GetType().Name;
                    }
                    throw new ArgumentException(caption);
                };
                // Reads the "Value" column of the combo column's data source, which is the stored
                // value and not the shown text.
                Func<List<string>> choices = () => ((DataTable)((DataGridViewComboBoxColumn)grid.Columns[0]).DataSource).Rows.Cast<DataRow>().Select(r => r["Value"].ToString()).ToList();

                // Text: split on ';', edited, added, moved and deleted, joined back.
                Assert.Equal("DataGridViewTextBoxColumn", column("用紙サイズ(幅)"));
                // "91;55" splits into two rows; setting row 1 to 60 rewrites the joined value as
                // 91;60.
                Assert.Equal(2, grid.Rows.Count);
                grid[0, 1].Value = "60";
                Assert.Equal("91;60", value("Width"));
                // Add appends an empty row at index 2; moving it up gives 91, empty, 60, which
                // joins as "91;;60".
                grid.ExecutedAdd();
                grid.CurrentCell = grid[0, 2];
                grid.ExecutedMoveUpOneOrder();
                Assert.Equal("91;;60", value("Width"));
                grid.CurrentCell = grid[0, 0];
                // Moving 91 down puts the empty row first, ";91;60"; deleting that row gives back
                // "91;60".
                grid.ExecutedMoveDownOneOrder();
                Assert.Equal(";91;60", value("Width"));
                grid.CurrentCell = grid[0, 0];
                grid.ExecutedDelete();
                Assert.Equal("91;60", value("Width"));

                Assert.Equal("DataGridViewComboBoxColumn", column("版数(印刷色タイプ)"));
                Assert.Equal(new[] { "0", "1", "2" }, choices());
                // Adding to the empty item stores the first choice "0", and after that Add is no
                // longer offered for this item.
                grid.ExecutedAdd();
                Assert.Equal("0", value("PlateType"));
                Assert.False(grid.CanExecuteAdd());
                // A choice picked from the list is stored as its value, not its text.
                grid.CurrentCell = grid[0, 0];
                // The editing control is a ComboBox, and picking index 2 stores "2".
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedIndex = 2;
                grid.EndEdit();
                Assert.Equal("2", value("PlateType"));

                Assert.Equal("DataGridViewComboBoxColumn", column("デフォルトフォント"));
                Assert.Equal(app.DesignInfo.Fonts.Select(f => f.ID), choices());
                Assert.Equal("DataGridViewComboBoxColumn", column("サムネイル出力パターン"));
                Assert.Equal(new[] { "CARD1", "POSTCARD1" }, choices());
                // The profile was built with a null value here, yet CARD1 is read once the item is
                // shown.
                Assert.Equal("CARD1", value("ThumbPattern"));
                Assert.Equal("DataGridViewImageDataColumn", column("背景画像"));
                Assert.Equal("DataGridViewColorDataColumn", column("背景色"));
                // This item shows a text column that cannot be edited.
                Assert.True(column("印刷色") == "DataGridViewTextBoxColumn" && grid.Columns[0].ReadOnly);

                // Input from the variable list: the choices are the app's variables.
                column("タイトル");
                ((ComboBox)Field(edit, "InputType")).SelectedIndex = 1;
                Assert.Equal(InputTypes.Reference, profile.GetClass("ThumbInfo").GetDesignInfo("Title").InputType);
                Assert.Equal(app.DesignInfo.Variables.Select(v => v.Value), choices());

                // With the item unselected, the input type is switched off.
                items.SelectedIndex = -1;
                Assert.False(((ComboBox)Field(edit, "InputType")).Enabled);
            }
        }
    }
}
