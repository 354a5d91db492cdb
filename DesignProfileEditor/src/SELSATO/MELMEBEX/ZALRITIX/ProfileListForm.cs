/*
 * Edits a list of design profiles in a window. Every profile carries an app ID, and ProfileList
 * shows only the captions of profiles whose ID matches the app picked in AppList, in their order
 * within designProfileData.Profiles. GetProfileIndex maps a position in that filtered list back to
 * the full list. The add, edit, delete and move handlers change the full list, then call
 * CreateProfileList to rebuild ProfileList and refresh button and menu states. Pedit marks unsaved
 * changes and filePath holds the bound file; overwrite save needs both, and new, open and closing
 * ask to save first through CloseClass while Pedit is set. The decision flag selects whether
 * save-as first asks for the save type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.Util;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using InfoClass = SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.InfoClass;
using DesignInfo = SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile.DesignInfo;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    public partial class ProfileListForm : Form
    {
        /// <summary>
        /// アセンブリのタイトル属性からアプリケーションのタイトルを取得する
        /// </summary>
        /// <returns>アプリケーションのタイトル</returns>
        private static string GetApplicationTitle()
        {
            // Takes the first AssemblyTitleAttribute of the running assembly; indexing [0] throws
            // if the assembly has none. CloseClass uses it as the caption of the save prompt.
            return ((System.Reflection.AssemblyTitleAttribute)
            System.Reflection.Assembly.GetExecutingAssembly().
            GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false)[0]).Title;
        }
        //フィールド
        MELMEBEXAppData apps;
        /// <summary>
        /// Holds every profile of every app; NewCleateClass replaces it, and so does a successful
        /// open.
        /// </summary>
        DesignProfileData designProfileData;
        /// <summary>
        /// Last save-type form shown by DecisionClass, kept even when it was cancelled;
        /// NameSaveToolMenuItem_Click reads IsSystem from it only after an OK.
        /// </summary>
        DesignProfileSelectForm designProfileSelectForm;

        /// <summary>
        /// App chosen in AppList; its ID filters ProfileList and is stamped on new profiles.
        /// </summary>
        MELMEBEXApp SelectApp;
        /// <summary>
        /// SelectItem and RemoveItem are scratch references that each handler sets before reading,
        /// so no value carries from one handler to the next.
        /// </summary>
        DesignProfile SelectItem;
        DesignProfile RemoveItem;
        /// <summary>
        /// Unsaved-changes flag: add, edit, delete and move set it, while a successful save, a
        /// successful open or a reset clears it. While it is true, new, open and closing go through
        /// CloseClass.
        /// </summary>
        bool Pedit = false;
        /// <summary>
        /// Null means no file is bound; a successful open or save-as assigns it, and
        /// NewCleateClass clears it.
        /// </summary>
        string filePath = null;
        /// <summary>
        /// Suggested save-as names, picked by the IsSystem answer of the save-type form.
        /// </summary>
        private const string SystemProfileFileName = "design_profile_system.xml";
        private const string UserProfileFileName = "design_profile_user.xml";
        /// <summary>
        /// Filter used by every open and save dialog here: the label, then the pattern.
        /// </summary>
        private const string FilterType = "XMLファイル (*.xml)|*.xml";
        //コンストラクタ
        public ProfileListForm()
        {
            // Controls must exist first, because NewCleateClass fills AppList, and selecting its
            // first entry rebuilds ProfileList.
            InitializeComponent();
            FileUtility.PrepareAppData();
            NewCleateClass();

        }

        //AppList入力イベント作成
        private void AppList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // AppList entries were added in the order of apps.Apps, so the combo index is also the
            // index into apps.Apps.
            SelectApp = apps.Apps[AppList.SelectedIndex];
            CreateProfileList();
        }

        

        //クリエイトプロファイルリストメソッド
        public void CreateProfileList()
        {
            // Clearing drops the selection, so the LimitClass and LimitMenuClass calls below see
            // index -1 and leave only Add enabled; the user must reselect after every rebuild.
            ProfileList.Items.Clear();
            LimitClass();
            LimitMenuClass();
            // Refreshes the overwrite-save item from filePath and Pedit.
            SuperscriptionMenu();

            // Keeps the order of Profiles, so the n-th caption is the n-th profile with this app
            // ID, which GetProfileIndex relies on.
            foreach (var item in designProfileData.Profiles)
            {
                if (item.AppID == SelectApp.ID)
                {
                    ProfileList.Items.Add(item.Caption);
                }

            }
        }

        /// <summary>
        /// プロファイルリストでの位置（選択中の種別のプロファイルだけの位置）から、全プロファイルでの位置を取得する
        /// </summary>
        /// <param name="listIndex">プロファイルリストでの位置</param>
        /// <returns>designProfileData.Profiles での位置。見つからない場合は -1。</returns>
        private int GetProfileIndex(int listIndex)
        {
            // Starts at -1 so the first match makes it 0. Example with Profiles [A1,B1,A2], app A
            // and listIndex 1: A1 makes count 0; B1 fails the ID test and && skips the increment;
            // A2 makes count 1, so the method returns 2. A listIndex of -1 never matches, giving
            // -1.
            int count = -1;
            for (int i = 0; i < designProfileData.Profiles.Count; i++)
            {
                if (designProfileData.Profiles[i].AppID == SelectApp.ID && ++count == listIndex)
                {
                    return i;
                }
            }
            return -1;
        }

        //プロファイル追加メソッド
        private void AddInfoDataButton_Click(object sender, EventArgs e)
        {

            // Builds an empty profile shaped like the app's design info: one class per class ID
            // and one info per info ID, carrying only the IDs.
            DesignProfile TempDesignProfile = new DesignProfile { AppID = SelectApp.ID, Classes = new List<InfoClass>() }; 
            foreach (var item in SelectApp.DesignInfo.Classes)//アプリケーション初期化
            {
                InfoClass infoclass = new InfoClass() { Infos = new List<DesignInfo>(), ID = item.ID };

                foreach (var item1 in item.Infos)
                {
                    infoclass.Infos.Add(new DesignInfo { ID = item1.ID });

                }
                TempDesignProfile.Classes.Add(infoclass);

                                              
            }

            EditProfileForm form = new EditProfileForm { SelectedApp = SelectApp, DesignProfile = TempDesignProfile }; //編集フォームのインスタンス化

            form.ShowDialog(); //編集フォームを開く
            // Any result other than OK drops the new profile.
            if (form.DialogResult == DialogResult.OK)//編集フォームを閉じるとき閉じるボタンがOKの時
            {
                // Appended at the end of Profiles, so it shows as the last entry for its app.
                designProfileData.Profiles.Add(TempDesignProfile);//プロファイルデータに追加する
                // Set before the rebuild, so the overwrite-save refresh inside CreateProfileList
                // counts this change.
                Pedit = true;

                CreateProfileList();


            }



        }

        //プロファイル編集メソッド
        private void EditInfoDataButton_Click(object sender, EventArgs e)
        {
            // Needs a selected entry: with none, GetProfileIndex gives -1 and the indexer throws.
            // LimitClass and LimitMenuClass disable Edit in that state, and a double-click reaches
            // this only over an entry.
            int SelectedIndex = GetProfileIndex(ProfileList.SelectedIndex);
            SelectItem = designProfileData.Profiles[SelectedIndex];


            EditProfileForm form = new EditProfileForm(); //編集フォームのインスタンス化
            form.SelectedApp = SelectApp; //編集フォームSelectedに現在選択中のアプリケーション情報を渡す
            // The form edits a deep clone, so a cancelled edit leaves the stored profile
            // unchanged.
            form.DesignProfile = DesignProfile.DeepClone(SelectItem);//編集フォームDesignProfileに現在選択中のDesignProfile情報を渡す

            form.ShowDialog();//編集フォームを開く
            if (form.DialogResult == DialogResult.OK)//編集フォームを閉じるとき閉じるボタンがOKの時
            {
                // Removing and then inserting at the same index puts the edited profile in the old
                // one's place, keeping its order.
                designProfileData.Profiles.Remove(SelectItem);//現在選択中の表示名を削除
                designProfileData.Profiles.Insert(SelectedIndex, form.DesignProfile);//変更前の場所に変更した表示名を挿入    
                CreateProfileList();//プロファイルリスト作成
                Pedit = true;

            }


        }
        //プロファイル削除メソッド
        private void DeleteInfoDataButton_Click(object sender, EventArgs e)
        {
            int SelectedIndex = GetProfileIndex(ProfileList.SelectedIndex);
            SelectItem = designProfileData.Profiles[SelectedIndex];

            // Button2 makes No the default answer.
            DialogResult result = MessageBox.Show(string.Format("<{0}>を削除しますか？", SelectItem.Caption), "削除",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                designProfileData.Profiles.Remove(SelectItem);//現在選択中の表示名を削除
                CreateProfileList();
                Pedit = true;

            }

        }
        //１つ上に移動メソッド
        private void MoveUpOneOrderButton_Click(object sender, EventArgs e)
        {
            Pedit = true;
            LimitClass();
            // Both indexes are taken before the Remove below; the target lies before the selected
            // profile, so the removal doesn't shift the target's position.
            int SelectedIndex = GetProfileIndex(ProfileList.SelectedIndex);
            // 同じ種別で１つ上のプロファイルの位置
            int TargetIndex = GetProfileIndex(ProfileList.SelectedIndex - 1);

            SelectItem = designProfileData.Profiles[SelectedIndex];

            designProfileData.Profiles.Remove(SelectItem);
            RemoveItem = SelectItem;
            // Needs a list position of at least 1, which LimitClass and LimitMenuClass enforce.
            // For [A1,B1,A2] with A2 selected: after Remove the list is [A1,B1], and Insert at the
            // position of A1 gives [A2,A1,B1].
            designProfileData.Profiles.Insert(TargetIndex, RemoveItem);

            CreateProfileList();


        }

        //１つ下に移動メソッド
        private void MoveDownOneOrderButton_Click(object sender, EventArgs e)
        {
            Pedit = true;
            LimitClass();

            // Both indexes are taken before the Remove; the target lies after the selected
            // profile, so after removal the Insert at TargetIndex lands just past the profile that
            // was next.
            int SelectedIndex = GetProfileIndex(ProfileList.SelectedIndex);
            // 同じ種別で１つ下のプロファイルの位置
            int TargetIndex = GetProfileIndex(ProfileList.SelectedIndex + 1);
            SelectItem = designProfileData.Profiles[SelectedIndex];

            designProfileData.Profiles.Remove(SelectItem);
            RemoveItem = SelectItem;
            // Needs a list position of at most Count-2. For [A1,B1,A2] with A1 selected: after
            // Remove the list is [B1,A2], and Insert at A2's former position gives [B1,A2,A1].
            designProfileData.Profiles.Insert(TargetIndex, RemoveItem);

            CreateProfileList();


        }

        //ProfileList入力変更リミッター
        private void ProfileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            LimitClass();
        }

        //メソッド:ツールバーボタンリミッター
        public void LimitClass()
        {
            // SelectedIndex and Items.Count count only the selected app's entries, not all
            // profiles. Example: with three entries and index 2 selected, the bottom branch runs,
            // enabling Up but not Down.
            int SelectedIndex = ProfileList.SelectedIndex;

            // Profiles.Count covers all apps; an empty list or no selection leaves only Add
            // enabled.
            if (designProfileData.Profiles.Count == 0 || SelectedIndex == -1)
            {
                MoveUpOneOrderButton.Enabled = false;
                MoveDownOneOrderButton.Enabled = false;
                AddInfoDataButton.Enabled = true;
                EditInfoDataButton.Enabled = false;
                DeleteInfoDataButton.Enabled = false;
            }

            else if (SelectedIndex == 0 && SelectedIndex == ProfileList.Items.Count - 1)//項目が1つだけの時    
            {
                MoveUpOneOrderButton.Enabled = false;
                MoveDownOneOrderButton.Enabled = false;
                AddInfoDataButton.Enabled = true;
                EditInfoDataButton.Enabled = true;
                DeleteInfoDataButton.Enabled = true;


            }
            else if (SelectedIndex != 0 && SelectedIndex == ProfileList.Items.Count - 1)//一番下の情報のとき
            {
                MoveUpOneOrderButton.Enabled = true;
                MoveDownOneOrderButton.Enabled = false;
                AddInfoDataButton.Enabled = true;//ほかリミット解除
                EditInfoDataButton.Enabled = true;
                DeleteInfoDataButton.Enabled = true;

            }
            else if (SelectedIndex == 0 && SelectedIndex != ProfileList.Items.Count - 1)//一番上の情報のとき
            {
                MoveUpOneOrderButton.Enabled = false;
                MoveDownOneOrderButton.Enabled = true;
                AddInfoDataButton.Enabled = true;
                EditInfoDataButton.Enabled = true;
                DeleteInfoDataButton.Enabled = true;

            }

            else  //その他の中間情報のとき
            {
                MoveUpOneOrderButton.Enabled = true;
                MoveDownOneOrderButton.Enabled = true;
                AddInfoDataButton.Enabled = true;
                EditInfoDataButton.Enabled = true;
                DeleteInfoDataButton.Enabled = true;

            }
        }

        //メソッド:メニューバーボタンリミッター
        public void LimitMenuClass()
        {
            // Same cases as LimitClass, applied to the context menu items; it runs on rebuilds and
            // when the menu opens, not on selection changes.
            int SelectedIndex = ProfileList.SelectedIndex;

            if (designProfileData.Profiles.Count == 0 || SelectedIndex == -1)
            {
                MoveUpOneOrderMenu.Enabled = false;
                MoveDownOneOrderMenu.Enabled = false;
                AddInfoDataMenu.Enabled = true;
                EditInfoDataMenu.Enabled = false;
                DeleteInfoDataMenu.Enabled = false;
            }

            else if (SelectedIndex == 0 && SelectedIndex == ProfileList.Items.Count - 1)//項目が1つだけの時    
            {
                MoveUpOneOrderMenu.Enabled = false;
                MoveDownOneOrderMenu.Enabled = false;
                AddInfoDataMenu.Enabled = true;
                EditInfoDataMenu.Enabled = true;
                DeleteInfoDataMenu.Enabled = true;


            }
            else if (SelectedIndex != 0 && SelectedIndex == ProfileList.Items.Count - 1)//一番下の情報のとき
            {
                MoveUpOneOrderMenu.Enabled = true;
                MoveDownOneOrderMenu.Enabled = false;
                AddInfoDataMenu.Enabled = true;//ほかリミット解除
                EditInfoDataMenu.Enabled = true;
                DeleteInfoDataMenu.Enabled = true;

            }
            else if (SelectedIndex == 0 && SelectedIndex != ProfileList.Items.Count - 1)//一番上の情報のとき
            {
                MoveUpOneOrderMenu.Enabled = false;
                MoveDownOneOrderMenu.Enabled = true;
                AddInfoDataMenu.Enabled = true;
                EditInfoDataMenu.Enabled = true;
                DeleteInfoDataMenu.Enabled = true;

            }

            else  //その他の中間情報のとき
            {
                MoveUpOneOrderMenu.Enabled = true;
                MoveDownOneOrderMenu.Enabled = true;
                AddInfoDataMenu.Enabled = true;
                EditInfoDataMenu.Enabled = true;
                DeleteInfoDataMenu.Enabled = true;

            }
        }

        //新規作成ボタン
        private void NewToolMenuItem_Click(object sender, EventArgs e)
        {
            // With unsaved changes, the reset runs only if CloseClass reports that the user saved
            // or chose not to save.
            if (Pedit)
            {


                if (CloseClass())//編集中の内容の保存確認を行ってから
                {
                    NewCleateClass();//フォームを開きなおす処理をする処理（メソッド）
                    decision = true;

                }

            }
            else
            {
                {
                    NewCleateClass();
                }
            }

        }

        //ツールバー上書き保存ボタン
        private void SuperscriptiontoolMenuItem_Click(object sender, EventArgs e)
        {
            SuperscriptionClass();
        }

        bool decision = true;
        //名前を付けて保存メソッド
        private void NameSaveToolMenuItem_Click(object sender, EventArgs e)
        {
            // DecisionClass shows the save-type form only while decision is true; on OK the
            // suggested name follows its IsSystem answer.
            if (DecisionClass())
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = FilterType;
                if (designProfileSelectForm.IsSystem)
                {
                    save.FileName = SystemProfileFileName;
                }
                else
                {
                    save.FileName = UserProfileFileName;
                }

                DialogResult result = save.ShowDialog();

                NameSaveClass(result, save.FileName);
            }

            else if (!(filePath == null))
            {
                // Reached when the save-type form was cancelled or skipped and a file is bound;
                // the dialog then opens without a suggested name. With no bound file and no OK,
                // nothing is saved.
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = FilterType;

                DialogResult result = save.ShowDialog();

                NameSaveClass(result, save.FileName);//同じだからメソット化
            }
        }

        //終了ボタン
        private void ExitToolMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void ProfileListForm_FormClosing(object sender, FormClosingEventArgs e)//x押して閉じるフォーム
        {
            // Only unsaved changes prompt; cancelling the prompt or a failed save keeps the form
            // open through e.Cancel.
            if (Pedit)
            {
                if (CloseClass())
                {
                    e.Cancel = false; 

                }
                else {
                    e.Cancel = true;
                }
            }

        }
        //名前を置いて保存メソッド
        public void NameSaveClass(DialogResult result, string fileName)
        {

            // A written file makes the data clean and binds it to fileName, so later changes can
            // be overwritten there; a failed write keeps Pedit set.
            if (result == DialogResult.OK)
            {
                try
                {
                    DesignProfileFile.Save(designProfileData, fileName);
                    Pedit = false;
                    filePath = fileName;
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(string.Format("デザインプロファイルの保存に失敗しました。:{0}",
                        Ex.Message), "名前を付けて保存", MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1
                        );
                    Pedit = true;
                }

            }
            else {
                // A cancelled dialog keeps the changes marked as unsaved.
            }


        }

        //ファイルを場所へ保存する（拡張子込み）メソッド
        public bool SaveClass()
        {
            DecisionClass();
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = FilterType;

            // Returns true only when the file is written. A cancelled dialog or a failed write
            // returns false, which CloseClass passes on so the pending new, open or close stops.
            if ((save.ShowDialog() == DialogResult.OK))
            {
                try
                {
                    DesignProfileFile.Save(designProfileData, save.FileName);
                    Pedit = false;

                    return true;
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(string.Format("デザインプロファイルの保存に失敗しました。:{0}",
                        Ex.Message), "名前を付けて保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;

                }
            }
            else {
                return false;
            }
        }

        //上書き保存メソッド
        public void SuperscriptionClass()
        {
            // SuperscriptionMenu checks that a file is bound and changes exist, and refreshes the
            // menu item. After a successful write the second call disables the item, since Pedit
            // is now false; a failed write leaves Pedit set.
            if (SuperscriptionMenu())
            {
                try
                {

                    DesignProfileFile.Save(designProfileData, filePath);

                    Pedit = false;
                    SuperscriptionMenu();


                }
                catch (Exception Ex)
                {

                    MessageBox.Show(string.Format("デザインプロファイルの保存に失敗しました。:{0}",
                        Ex.Message), "名前を付けて保存", MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }

            }


        }

        //Close時のダイアログボックスメソッド
        public bool CloseClass()
        {
            // Yes saves through SaveClass and continues only if that wrote the file; No continues
            // without saving; Cancel or closing the box stops.
            DialogResult result = MessageBox.Show("編集中のデザインプロファイルを保存しますか？",
                                    GetApplicationTitle(),
                                    MessageBoxButtons.YesNoCancel,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes)
            {
                if (SaveClass())
                {
                    return true;
                }
                else { return false; }
            }
            if (result == DialogResult.No)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //フォーム作成メソッド
        public void NewCleateClass()
        {
            // Reloads the app list from its file on every reset.
            apps = MELMEBEXAppFile.Load();
            Pedit = false;
            filePath = null;

            // designProfileData must exist before AppList gets a selection, because setting
            // SelectedIndex raises AppList_SelectedIndexChanged, which rebuilds ProfileList from
            // it.
            designProfileData = new DesignProfileData(); //DesignProfileの変数の設定
            designProfileData.Profiles = new List<DesignProfile>();
            AppList.Items.Clear();

            foreach (var item in apps.Apps)
            {
                AppList.Items.Add(item.Caption);

            }
            // With no apps, nothing is selected and ProfileList is not rebuilt here.
            if (!(AppList.Items.Count == 0))
            {
                AppList.SelectedIndex = 0;
            }
            // A fresh document asks for the save type on its first save-as.
            decision = true;
        }

        //開くボタンの作成メソッド
        private void OpentoolMenuItem_Click(object sender, EventArgs e)
        {
            if (Pedit)
            {
                // Cancel or a failed save inside CloseClass aborts the open and keeps the current
                // data.
                if (CloseClass()) //キャンセル押したとき閉じないようにする
                {
                    OpenFileDialog open = new OpenFileDialog();
                    open.Filter = FilterType;
                    if (open.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // designProfileData is replaced only if Load returns, so a failed load
                            // leaves the current data in place. The list is rebuilt for the app
                            // already selected in AppList.
                            designProfileData = DesignProfileFile.Load(open.FileName);
                            CreateProfileList();
                            Pedit = false;
                            filePath = open.FileName;
                            // After a load, save-as skips the save-type form and goes straight to
                            // a plain dialog, because filePath is now bound.
                            decision = false;
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show(string.Format("デザインプロファイルの読み込みに失敗しました。:{0}",
                                Ex.Message), "開く", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            else
            {
                // Same load steps as above, without the save prompt.
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = FilterType;
                if (open.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        designProfileData = DesignProfileFile.Load(open.FileName);
                        CreateProfileList();
                        Pedit = false;
                        filePath = open.FileName;
                        decision = false;
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show(string.Format("デザインプロファイルの読み込みに失敗しました。:{0}",
                            Ex.Message), "開く", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }

        //保存種別選択フォームを表示するメソッド
        public bool DecisionClass()
        {
            // When decision is false, no form is shown and the result is false.
            if (decision)
            {
                DesignProfileSelectForm form = new DesignProfileSelectForm();
                form.ShowDialog();
                designProfileSelectForm = form;
                if (form.DialogResult == DialogResult.OK)
                {
                    return true;
                }
                else {
                    return false;
                }
            }
            else { return false; }

        }

        //上書き保存メニューの有効・無効切替メソッド
        public bool SuperscriptionMenu()
        {
            // Overwrite save needs both a bound file and unsaved changes; the return value lets
            // SuperscriptionClass use this as its check.
            if (filePath != null && Pedit)
            {
                SuperscriptiontoolMenuItem.Enabled = true;
                return true;
            }
            else
            {
                SuperscriptiontoolMenuItem.Enabled = false;
                return false;
            }
        }

        //contentStrip右クリック時イベント
        private void ContextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Selection changes refresh only the buttons, so the menu states are brought up to
            // date here before the menu shows.
            LimitMenuClass();
        }

        //contentStrip１つ上に移動イベント
        private void MoveUpOneOrderMenu_Click(object sender, EventArgs e)
        {
            // The context menu handlers forward to the button handlers, so both paths share the
            // same checks and updates.
            MoveUpOneOrderButton_Click(sender, e);//１つ上に移動イベントを呼び出す
        }

        //contentStrip１つ下に移動イベント
        private void MoveDownOneOrderMenu_Click(object sender, EventArgs e)
        {
            MoveDownOneOrderButton_Click(sender, e);//１つ下に移動イベントを呼び出す
        }

        //contentStrip編集イベント
        private void EditInfoDataMenu_Click(object sender, EventArgs e)
        {
            EditInfoDataButton_Click(sender, e);//編集イベントを呼び出す
        }

        //contentStrip追加イベント
        private void AddInfoDataMenu_Click(object sender, EventArgs e)
        {
            AddInfoDataButton_Click(sender, e);//追加イベントを呼び出す
        }

        //contentStrip削除イベント
        private void DeleteInfoDataMenu_Click(object sender, EventArgs e)
        {
            DeleteInfoDataButton_Click(sender, e);//削除イベントを呼び出す

        }

        //リストボックスをダブルクリックしたら編集フォームを開く
        private void ProfileList_MouseDoubleClick(object sender, MouseEventArgs e)
        {


            // IndexFromPoint gives NoMatches for a double-click below the last entry, so only a
            // double-click on an entry opens the editor; that click also selects the entry.
            if (ProfileList.IndexFromPoint(e.Location) != ListBox.NoMatches) //リストボックスに表示されているか否か
            {
                EditInfoDataButton_Click(sender,e);//編集イベントを呼び出す
            }
        }
    }
}
