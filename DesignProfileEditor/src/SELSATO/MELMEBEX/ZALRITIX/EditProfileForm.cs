/*
 * A dialog for editing one design profile against the info catalogue of a selected app. Assigning
 * DesignProfile binds the ID and caption text boxes to the profile. Assigning SelectedApp fills
 * ClassList and selects the first class. Picking a class fills ItemList. Picking an item finds the
 * matching class and info entry in the profile by ID, shows that entry's input type, and passes
 * the entry to the ValueList grid, which does the adding, editing, deleting and reordering. The
 * buttons and context-menu items only forward to the grid and take their enabled state from its
 * CanExecute queries, while OK stays disabled until both ID and caption are non-empty.
 */
using System;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// デザインプロファイル編集ダイアログ（DesinProfileEdito内で使用）
    /// </summary>
    public partial class EditProfileForm : Form
    {
        /// <summary>
        /// 直接入力
        /// </summary>
        const string DirectInput = "直接入力";
        /// <summary>
        /// 変数リストから入力
        /// </summary>
        const string VerListInput = "変数リストから入力";
        
        /// <summary>
        /// デザインプロファイル情報
        /// </summary>
        private DesignProfile designProfile;
        
        /// <summary>
        /// 選択された情報区分
        /// </summary>
        private IO.MELMEBEXApp.InfoClass SelectClass;
        
        /// <summary>
        /// 選択された情報項目
        /// </summary>
        private IO.MELMEBEXApp.DesignInfo SelectItem;
        
        /// <summary>
        /// 選択されたデザインプロファイルの情報項目
        /// </summary>
        private IO.DesignProfile.DesignInfo Selectprofiledesigninfo;
        
        /// <summary>
        /// 選択されたアプリ
        /// </summary>
        private MELMEBEXApp selectApp;

        /// <summary>
        /// デザインプロファイル情報
        /// </summary>
        public DesignProfile DesignProfile 
        { 
            get => designProfile; 
            set
            {
                // Rebinding on every assignment points the text boxes at the current profile
                // object, so text typed into them is written back to its ID and Caption through
                // the bindings.
                designProfile = value;
                SetProfileBindings(designProfile);
            } 
        }

        /// <summary>
        /// 選択されたアプリ
        /// </summary>
        public MELMEBEXApp SelectedApp 
        { 
            get => selectApp; 
            set
            {
                // ClassList is not cleared here, so a second assignment appends the new app's
                // captions after the existing ones.
                selectApp = value;
                CreateClassList();
            }
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        public EditProfileForm()
        {
            InitializeComponent();

            // These texts are the same constants that SelectItemList and
            // InputType_SelectedIndexChanged compare against, so changing a constant changes every
            // side at once.
            this.InputType.Items.Add(DirectInput);
            this.InputType.Items.Add(VerListInput);
        }

        /// <summary>
        /// プロファイルのバインド
        /// </summary>
        /// <param name="profile">プロファイル</param>
        private void SetProfileBindings(DesignProfile profile)
        {
            // Clearing first detaches the previous profile; adding a second binding for the same
            // Text property would otherwise throw.
            this.ProfileID.DataBindings.Clear();
            this.ProfileName.DataBindings.Clear();

            Binding bind1 = new Binding("Text", profile, "ID");
            this.ProfileID.DataBindings.Add(bind1);

            Binding bind2 = new Binding("Text", profile, "Caption");
            this.ProfileName.DataBindings.Add(bind2);
        }
        
        /// <summary>
        /// 情報区分リストの作成
        /// </summary>
        private void CreateClassList()
        {
            // Captions are added in the same order as Classes, so a ClassList index is also an
            // index into Classes in SelectClassList.
            foreach (IO.MELMEBEXApp.InfoClass InfoClass in this.SelectedApp.DesignInfo.Classes)
            {
                this.ClassList.Items.Add(InfoClass.Caption);
                this.SetButtonEnabled();
                this.SetMenuEnabled();
            }

            // Setting index 0 raises SelectedIndexChanged, which fills ItemList for the first
            // class; with no classes nothing is selected and ItemList stays empty.
            if (this.ClassList.Items.Count != 0)
            {
                this.ClassList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 情報項目リストを作成する（情報区分リスト選択変更時に呼び出される）
        /// </summary>
        /// <param name="index"></param>
        private void SelectClassList(int index)
        {
            // -1 means ClassList has no selection; then only SelectClass is cleared and ItemList
            // keeps its old entries.
            if (index != -1)
            {
                this.ItemList.Items.Clear();
                // ItemList positions match positions in the class's Infos, which SelectItemList
                // relies on to map a selected index back to a DesignInfo.
                foreach (IO.MELMEBEXApp.DesignInfo DesignInfo in this.SelectedApp.DesignInfo.Classes[index].Infos)
                {
                    this.ItemList.Items.Add(DesignInfo.Caption);
                }
                this.SelectClass = this.SelectedApp.DesignInfo.Classes[index];
            }
            else
                this.SelectClass = null;
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditProfileForm_Load(object sender, EventArgs e)
        {
            // Rechecks the text the bindings put into the boxes, so a profile with an empty ID or
            // caption opens with OK disabled.
            CheckProcessClass(this.ProfileID.Text, this.ProfileName.Text);
        }

        /// <summary>
        /// 情報区分リスト選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClassList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SelectClassList(this.ClassList.SelectedIndex);
        }

        /// <summary>
        /// 情報項目リスト選択時
        /// </summary>
        /// <param name="index"></param>
        private void SelectItemList(int index)
        {
            // With no item chosen, InputType is only disabled.
            if (index < 0)
            {
                this.InputType.Enabled = false;
                return;
            }
            // The app's class and item IDs locate the matching entries in the profile. The profile
            // must contain both, since the results are dereferenced without a null check.
            SelectItem = this.SelectClass.Infos[index];
            IO.DesignProfile.InfoClass profileinfoclass = this.designProfile.GetClass(this.SelectClass.ID);
            IO.DesignProfile.DesignInfo profiledesigninfo = profileinfoclass.GetDesignInfo(this.SelectItem.ID);
            // Kept so that an input-type change can be written into this same profile entry.
            this.Selectprofiledesigninfo = profiledesigninfo;

            if (this.ItemList.SelectedIndex >= 0)
            {
                this.InputType.Enabled = true;
            }
            else
            {
                this.InputType.Enabled = false;
            }

            // Setting SelectedItem to a different entry raises InputType_SelectedIndexChanged,
            // which writes the type back and calls this method again. On that second pass the
            // entry is already selected, so no further event follows. A stored type other than the
            // two listed is shown as direct input; if the combo box was showing the other entry,
            // the resulting event writes Direct into the profile.
            switch (this.Selectprofiledesigninfo.InputType)
            {
                case InputTypes.Direct:
                    this.InputType.SelectedItem = DirectInput;
                    break;
                case InputTypes.FromValueList:
                    this.InputType.SelectedItem = VerListInput;
                    break;
                default:
                    this.InputType.SelectedItem = DirectInput;
                    break;

            }

            // Because input-type changes also call this method, the grid is rebuilt after each
            // switch as well as after each new item.
            this.ValueList.ownerForm = this;
            this.ValueList.profiledesigninfo = profiledesigninfo;

            this.ValueList.CreateGridView(profileinfoclass.ID, profiledesigninfo.ID);
        }

        /// <summary>
        /// 情報項目リスト選択変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectItemList(this.ItemList.SelectedIndex);
            // Buttons are refreshed after the grid is rebuilt so they reflect the new item's rows;
            // the menus are refreshed separately when their strip opens.
            this.SetButtonEnabled();
        }

        /// <summary>
        /// 入力タイプ選択変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selectprofiledesigninfo is already set at this point. SelectItemList assigns it
            // before it sets SelectedItem, and the user can only reach this combo box while an
            // item is selected.
            if (this.InputType.SelectedItem.ToString() == DirectInput)
            {
                this.Selectprofiledesigninfo.InputType = InputTypes.Direct;
            }
            else
            {
                this.Selectprofiledesigninfo.InputType = InputTypes.FromValueList;
            }
            SelectItemList(this.ItemList.SelectedIndex);
            this.SetButtonEnabled();
        }

        /// <summary>
        /// ボタン制御
        /// </summary>
        private void SetButtonEnabled()
        {
            // Each button mirrors one grid CanExecute query. SetMenuEnabled repeats the same
            // queries for the context menu, so a new command must be added in both places.
            this.MoveUpOneOrderButton.Enabled = this.ValueList.CanExecuteMoveUpOneOrder();
            this.MoveDownOneOrderButton.Enabled = this.ValueList.CanExetucteMoveDownOneOrder();
            this.AddInfoDataButton.Enabled = this.ValueList.CanExecuteAdd();
            this.EditInfoDataButton.Enabled = this.ValueList.CanExecuteEdit();
            this.DeleteInfoDataButton.Enabled = ValueList.CanExecuteDelete();
        }

        /// <summary>
        /// メニュー制御
        /// </summary>
        private void SetMenuEnabled()
        {
            this.MoveUpOneOrderMenu.Enabled = this.ValueList.CanExecuteMoveUpOneOrder();
            this.MoveDownOneOrderMenu.Enabled = this.ValueList.CanExetucteMoveDownOneOrder();
            this.AddInfoDataMenu.Enabled = this.ValueList.CanExecuteAdd();
            this.EditInfoDataMenu.Enabled = this.ValueList.CanExecuteEdit();
            this.DeleteInfoDataMenu.Enabled = ValueList.CanExecuteDelete();
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKbutton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog. The edits have already
            // reached the profile through the bindings and the grid.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelbutton_Click(object sender, EventArgs e)
        {
            // Only the result is set; this form does not restore values already written into the
            // profile.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 追加ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddInfoDataButton_Click(object sender, EventArgs e)
        {
            // Button states are not recomputed here; they update when the grid next raises
            // SelectionChanged.
            this.ValueList.ExecutedAdd();
        }

        /// <summary>
        /// 情報値リスト選択変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValueList_SelectionChanged(object sender, EventArgs e)
        {
            this.SetButtonEnabled();
        }

        /// <summary>
        /// 上に移動ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveUpOneOrderButton_Click(object sender, EventArgs e)
        {
            this.ValueList.ExecutedMoveUpOneOrder();
        }

        /// <summary>
        /// 下に移動ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveDownOneOrderButton_Click(object sender, EventArgs e)
        {
            this.ValueList.ExecutedMoveDownOneOrder();
        }

        /// <summary>
        /// 編集ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditInfoDataButton_Click(object sender, EventArgs e)
        {
            this.ValueList.ExecutedEdit();
        }

        /// <summary>
        /// 削除ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteInfoDataButton_Click(object sender, EventArgs e)
        {
            this.ValueList.ExecutedDelete();
        }

        /// <summary>
        /// プロファイルIDとプロファイル名称文字列チェック
        /// </summary>
        /// <param name="ProfileID">プロファイルID</param>
        /// <param name="ProfileName">プロファイル名称</param>
        public void CheckProcessClass(string ProfileID, string ProfileName)
        {
            // OK is enabled only when both strings are non-empty. For example, ID "A1" with an
            // empty caption takes the second branch and disables OK.
            if (string.IsNullOrEmpty(ProfileID) && string.IsNullOrEmpty(ProfileName))
            {
                this.OKbutton.Enabled = false;
            }
            else if (!string.IsNullOrEmpty(ProfileID) && string.IsNullOrEmpty(ProfileName))
            {
                this.OKbutton.Enabled = false;
            }
            else if (string.IsNullOrEmpty(ProfileID) && !string.IsNullOrEmpty(ProfileName))
            {
                this.OKbutton.Enabled = false;
            }
            else
                this.OKbutton.Enabled = true;

        }

        /// <summary>
        /// Either box re-runs the check with both current texts, so the state of OK follows every
        /// keystroke.
        /// </summary>
        private void ProfileID_TextChanged(object sender, EventArgs e)
        {
            CheckProcessClass(this.ProfileID.Text, this.ProfileName.Text);
        }

        private void ProfileName_TextChanged(object sender, EventArgs e)
        {
            CheckProcessClass(this.ProfileID.Text, this.ProfileName.Text);
        }

        /// <summary>
        /// Menu states are computed only as the strip opens, so they match the grid's selection at
        /// that moment.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.SetMenuEnabled();
        }

        private void MoveUpOneOrderMenu_Click(object sender, EventArgs e)
        {
            // Menu items reuse the button handlers so that both paths run the same grid command.
            this.MoveUpOneOrderButton_Click(sender, e);
        }

        private void MoveDownOneOrderMenu_Click(object sender, EventArgs e)
        {
            this.MoveDownOneOrderButton_Click(sender, e);
        }

        private void EditInfoDataMenu_Click(object sender, EventArgs e)
        {
            this.EditInfoDataButton_Click(sender, e);

        }

        private void AddInfoDataMenu_Click(object sender, EventArgs e)
        {
            this.AddInfoDataButton_Click(sender, e);
        }

        private void DeleteInfoDataMenu_Click(object sender, EventArgs e)
        {
            this.DeleteInfoDataButton_Click(sender, e);
        }

        private void PropertyMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the last item chosen in ItemList. SelectItem is kept when the list selection
            // is cleared, because SelectItemList returns before assigning it for negative indexes.
            new DesignInfoPropertyForm
            {
                SelectItem = SelectItem
            }.ShowDialog();
        }

        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // SelectItem is never reset to null in this form, so once any item has been chosen the
            // property entry stays enabled.
            if (SelectItem == null)
            {
                PropertyMenuItem.Enabled = false;
            }
            else
            {
                PropertyMenuItem.Enabled = true;

            }
        }
    }
}
