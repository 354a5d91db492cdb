/*
 * Edits the catalog information of a design form through data binding. Assigning DesignFormData
 * takes its CatalogInfo, binds the controls to its properties and pushes each change back as soon
 * as the property changes. Tabs for summaries, icons and keyword lists are bound lazily:
 * SetBindings binds only the first tab of each, and the SelectedIndexChanged handlers bind the
 * others the first time they are shown. Keywords are added, edited and deleted through a modal
 * AddEditKeywordForm, and each change refreshes the matching BindingSource. Each start/end picker
 * pair is kept strictly ordered by putting back the last accepted value. The IsEdited subscription
 * made in Load happens only if DesignFormData was set before Load fired.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using SELSATO.Collections;
using SELSATO.MELMEBEX.ZALRITIX.Log;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.CatalogManageInfo
{
    /// <summary>
    /// カタログ管理情報コントロール
    /// </summary>
    public partial class CatalogManageInfo : UserControl
    {
        /// <summary>
        /// Backing field for DesignFormData; it stays null until the setter runs, so info and all
        /// bindings are absent until then.
        /// </summary>
        DesignFormData designFormData;
        public DesignFormData DesignFormData 
        {
            get { return designFormData; }
            set {
                // Only a different reference triggers rebinding; assigning the instance already
                // held does nothing.
                if (designFormData != value)
                {
                    designFormData = value;
                    // info must be set before SetBindings, because every bind method reads it as
                    // the binding source.
                    info = designFormData.CatalogInfo;
                    SetBindings();
                }
            }
        }

        // 検索キーワードバインディングソース一覧１
        BindingSource keywords1BindSrc = null;
        // 検索キーワードバインディングソース一覧２
        BindingSource keywords2BindSrc = null;

        // 検索キーワード最大登録数
        const int MaxKeywords = 30;

        /// <summary>
        /// 有効期限最終値
        /// </summary>
        DateTime validEndTimeLastValue;
        /// <summary>
        /// 有効期限開始最終値
        /// </summary>
        DateTime validStartTimeLastValue;
        /// <summary>
        /// アイコン1表示開始時間最終値
        /// </summary>
        DateTime icon1DispStartTimeLastValue;
        /// <summary>
        /// アイコン1表示終了時間最終値
        /// </summary>
        DateTime icon1DispEndTimeLastValue;
        /// <summary>
        /// アイコン2表示開始時間最終値
        /// </summary>
        DateTime icon2DispStartTimeLastValue;
        /// <summary>
        /// アイコン2表示終了時間最終値
        /// </summary>
        DateTime icon2DispEndTimeLastValue;
        /// <summary>
        /// アイコン3表示開始時間最終値
        /// </summary>
        DateTime icon3DispStartTimeLastValue;
        /// <summary>
        /// アイコン3表示終了時間最終値
        /// </summary>
        DateTime icon3DispEndTimeLastValue;
        /// <summary>
        /// アイコン4表示開始時間最終値
        /// </summary>
        DateTime icon4DispStartTimeLastValue;
        /// <summary>
        /// アイコン4表示終了時間最終値
        /// </summary>
        DateTime icon4DispEndTimeLastValue;

        /// <summary>
        /// カタログ管理情報
        /// </summary>
        SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo.CatalogInfo info;

        /// <summary>
        /// Raised by the catalog info whenever its data changes; it marks the owning form data as
        /// edited. It is attached in CatalogManageInfo_Load.
        /// </summary>
        void CatalogInfo_DataChanged(object sender, EventArgs e)
        {
            this.designFormData.IsEdited = true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CatalogManageInfo()
        {
            // Creates the controls and wires their handlers; no bindings exist yet, so the
            // controls show designer defaults until DesignFormData is assigned.
            InitializeComponent();
        }

        /// <summary>
        /// 選択中の検索キーワードを取得
        /// </summary>
        /// <returns>
        /// キーワード
        /// </returns>
        string GetCurrentSelectedKeyword()
        {
            // Reads the keyword from the info list at the ListBox's selected index. An index of -1
            // would be out of range, so callers reach this only while the edit button is enabled,
            // which CheckButtonEnabled allows only with a selection.
            if (Keywords.SelectedTab.Equals(Keywords1TabPage))
            {
                return this.info.Keywords1[this.Keywords1.SelectedIndex] as string;
            }
            else if (Keywords.SelectedTab.Equals(Keywords2TabPage))
            {
                return this.info.Keywords2[this.Keywords2.SelectedIndex] as string;
            }
            
            // Reached only if the selected tab is neither keyword page, so the dialog opens with
            // an empty keyword.
            return String.Empty;
        }

        /// <summary>
        /// 検索キーワードを追加
        /// </summary>
        /// <param name="value">
        /// 追加キーワード
        /// </param>
        void AddKeyword(string value)
        {
            // Appends to the list on the visible keyword tab only; nothing happens if neither page
            // is selected.
            if (Keywords.SelectedTab.Equals(Keywords1TabPage))
            {
                JLogger.Logging(JLogger.LogLevel.INFO, "検索キーワード１への追加 > {0}", value);

                // The list behind the BindingSource is info.Keywords1 itself (see
                // SetKeywords1Binding), so the catalog info gets the new keyword directly. The
                // value Add returns is used as the new item's position.
                int index = ((AGArrayList)keywords1BindSrc.DataSource).Add(value);
                // Makes the ListBox re-read the list so the new item appears; false means only
                // values changed, not the list's schema.
                keywords1BindSrc.ResetBindings(false);
                // Selects the new item so edit and delete act on it straight away.
                this.Keywords1.SelectedIndex = index;
            }
            else if (Keywords.SelectedTab.Equals(Keywords2TabPage))
            {
                JLogger.Logging(JLogger.LogLevel.INFO, "検索キーワード２への追加 > {0}", value);

                int index = ((AGArrayList)keywords2BindSrc.DataSource).Add(value);
                keywords2BindSrc.ResetBindings(false);
                this.Keywords2.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 検索キーワードの最大登録件数をチェック
        /// </summary>
        /// <returns>
        /// true:最大値オーバー
        /// </returns>
        bool CheckMaximumRegisteredKeyword()
        {
            bool retChk = false;

            if (Keywords.SelectedTab.Equals(Keywords1TabPage))
            {
                // With 30 items the check already fails, so each list holds at most MaxKeywords
                // keywords; 29 still allows one more.
                retChk = (this.Keywords1.Items.Count >= MaxKeywords);
            }
            else if (Keywords.SelectedTab.Equals(Keywords2TabPage))
            {
                retChk = (this.Keywords2.Items.Count >= MaxKeywords);
            }

            if (retChk)
            {
                // The warning is shown here, so callers only need to return when true comes back.
                MessageBox.Show(String.Format("検索キーワードの最大登録件数は {0}件です。\r\nこれ以上登録できません。"
                    , MaxKeywords), "検索キーワードの追加", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            return retChk;
        }

        /// <summary>
        /// 検索キーワードの追加処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AddKeywordButton_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.TRACE, sender.ToString());

            // The limit is checked before the dialog opens, so a full list never shows the input
            // form.
            if (CheckMaximumRegisteredKeyword())
                return;

            AddEditKeywordForm keywordForm = new AddEditKeywordForm();

            // Making the parent form the owner keeps the modal dialog tied to the window that
            // hosts this control.
            keywordForm.Owner = this.ParentForm;

            // Only OK adds; Cancel or closing the dialog leaves the list unchanged.
            if (keywordForm.ShowDialog() == DialogResult.OK)
            {
                AddKeyword(keywordForm.Keyword);
                
                // Selection moved to the new item, so the edit and delete buttons are recomputed.
                CheckButtonEnabled();
            }
        }

        /// <summary>
        /// 選択中の検索キーワード編集
        /// </summary>
        /// <param name="value">
        /// 編集値
        /// </param>
        void EditKeyword(string value)
        {
            if (Keywords.SelectedTab.Equals(Keywords1TabPage))
            {
                // The old value is read before it is overwritten so the log shows both the old and
                // the new value.
                string beforeKeyword = (string)((AGArrayList)keywords1BindSrc.DataSource)[this.Keywords1.SelectedIndex];

                JLogger.Logging(JLogger.LogLevel.INFO, "検索キーワード１の編集 > {0}→{1}", beforeKeyword, value);

                ((AGArrayList)keywords1BindSrc.DataSource)[this.Keywords1.SelectedIndex] = value;

                // Replacing an element in place does not move the selection; the reset only
                // redraws the changed text.
                keywords1BindSrc.ResetBindings(false);
            }
            else if (Keywords.SelectedTab.Equals(Keywords2TabPage))
            {
                string beforeKeyword = (string)((AGArrayList)keywords2BindSrc.DataSource)[this.Keywords2.SelectedIndex];

                JLogger.Logging(JLogger.LogLevel.INFO, "検索キーワード２の編集 > {0}→{1}", beforeKeyword, value);

                ((AGArrayList)keywords2BindSrc.DataSource)[this.Keywords2.SelectedIndex] = value;

                keywords2BindSrc.ResetBindings(false);
            }
        }

        /// <summary>
        /// Shared by the edit button and a double-click on a list item; the dialog opens prefilled
        /// with the selected keyword.
        /// </summary>
        void EditKeywordProc()
        {
            AddEditKeywordForm keywordForm = new AddEditKeywordForm();

            keywordForm.Owner = this.ParentForm;
            keywordForm.Keyword = GetCurrentSelectedKeyword();

            // Only OK writes the edited text back; Cancel keeps the original keyword.
            if (keywordForm.ShowDialog() == DialogResult.OK)
            {
                EditKeyword(keywordForm.Keyword);

                CheckButtonEnabled();
            }
        }
        
        /// <summary>
        /// 検索キーワードの編集処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void EditKeywordButton_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.TRACE, sender.ToString());
            
            EditKeywordProc();
        }

        /// <summary>
        /// 検索キーワードの削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DeleteKeywordButton_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.TRACE, sender.ToString());

            // Deletion depends on a selection: the delete button is enabled only when
            // SelectedIndex is not -1.
            if (Keywords.SelectedTab.Equals(Keywords1TabPage))
            {
                string removeKeyword = (string)((AGArrayList)keywords1BindSrc.DataSource)[this.Keywords1.SelectedIndex];

                JLogger.Logging(JLogger.LogLevel.INFO, "検索キーワード１の削除 > {0}", removeKeyword);

                // Removes through info.Keywords1, the same list object the BindingSource wraps, so
                // the source list and the displayed list stay the same.
                this.info.Keywords1.RemoveAt(this.Keywords1.SelectedIndex);

                // After the reset the ListBox may select a neighbouring item or none, depending on
                // what is left.
                keywords1BindSrc.ResetBindings(false);
            }
            else if (Keywords.SelectedTab.Equals(Keywords2TabPage))
            {
                string removeKeyword = (string)((AGArrayList)keywords2BindSrc.DataSource)[this.Keywords2.SelectedIndex];

                JLogger.Logging(JLogger.LogLevel.INFO, "検索キーワード２の削除 > {0}", removeKeyword);

                this.info.Keywords2.RemoveAt(this.Keywords2.SelectedIndex);

                keywords2BindSrc.ResetBindings(false);
            }

            // Recomputed after removal so deleting the last remaining item disables edit and
            // delete.
            CheckButtonEnabled();
        }

        /// <summary>
        /// ボタンの有効状態を確認
        /// </summary>
        void CheckButtonEnabled()
        {
            // Add is always enabled; the MaxKeywords limit is enforced when it is clicked instead.
            this.AddKeywordButton.Enabled = true;

            if (Keywords.SelectedTab.Equals(Keywords1TabPage))
            {
                // Edit and delete follow the selection of the visible list only; if neither page
                // is selected, both keep their previous state.
                this.EditKeywordButton.Enabled = this.Keywords1.SelectedIndex == -1 ? false : true;
                this.DeleteKeywordButton.Enabled = this.Keywords1.SelectedIndex == -1 ? false : true;
            }
            else if (Keywords.SelectedTab.Equals(Keywords2TabPage))
            {
                this.EditKeywordButton.Enabled = this.Keywords2.SelectedIndex == -1 ? false : true;
                this.DeleteKeywordButton.Enabled = this.Keywords2.SelectedIndex == -1 ? false : true;
            }
        }

        /// <summary>
        /// 概要１情報のバインド
        /// </summary>
        void SetSummary1Bindings()
        {
            // An existing binding means this tab was already bound; returning keeps a repeated tab
            // selection from adding a second binding to Text.
            if (this.Summary1.DataBindings.Count > 0)
            {
                return;
            }

            Binding binding;

            // No formatting is applied, and OnPropertyChanged writes each keystroke to
            // info.Summary1 rather than waiting for validation. Summaries 2 to 5 follow the same
            // pattern.
            binding = new Binding("Text", info, "Summary1", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary1.DataBindings.Add(binding);

            return;
        }

        /// <summary>
        /// 概要２情報のバインド
        /// </summary>
        void SetSummary2Bindings()
        {
            if (this.Summary2.DataBindings.Count > 0)
            {
                return;
            }

            Binding binding;

            binding = new Binding("Text", info, "Summary2", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary2.DataBindings.Add(binding);

            return;
        }

        /// <summary>
        /// 概要３情報のバインド
        /// </summary>
        void SetSummary3Bindings()
        {
            if (this.Summary3.DataBindings.Count > 0)
            {
                return;
            }

            Binding binding;

            binding = new Binding("Text", info, "Summary3", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary3.DataBindings.Add(binding);

            return;
        }

        /// <summary>
        /// 概要４情報のバインド
        /// </summary>
        void SetSummary4Bindings()
        {
            if (this.Summary4.DataBindings.Count > 0)
            {
                return;
            }

            Binding binding;

            binding = new Binding("Text", info, "Summary4", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary4.DataBindings.Add(binding);

            return;
        }

        /// <summary>
        /// 概要５情報のバインド
        /// </summary>
        void SetSummary5Bindings()
        {
            if (this.Summary5.DataBindings.Count > 0)
            {
                return;
            }

            Binding binding;

            binding = new Binding("Text", info, "Summary5", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary5.DataBindings.Add(binding);

            return;
        }

        /// <summary>
        /// アイコン１情報のバインド
        /// </summary>
        void SetIcon1Bindings()
        {
            // The guard checks only the code text box; both pickers are bound in the same call, so
            // their state matches it.
            if (this.Icon1.DataBindings.Count > 0)
            {
                return;
            }

            Binding binding;

            binding = new Binding("Text", info, "Icon1", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon1.DataBindings.Add(binding);

            // Binding Value loads the stored start time into the picker.
            binding = new Binding("Value", info, "Icon1DisplayStartTime", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon1DisplayStartTime.DataBindings.Add(binding);

            // The stored start time becomes the value to revert to, so the first rejected edit
            // returns to what info holds.
            icon1DispStartTimeLastValue = info.Icon1DisplayStartTime;

            binding = new Binding("Value", info, "Icon1DisplayEndTime", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon1DisplayEndTime.DataBindings.Add(binding);

            // Seeds the end-time revert value the same way; icons 2 to 4 repeat this with their
            // own fields.
            icon1DispEndTimeLastValue = info.Icon1DisplayEndTime;
        }

        /// <summary>
        /// アイコン２情報のバインド
        /// </summary>
        void SetIcon2Bindings()
        {
            if (this.Icon2.DataBindings.Count > 0)
            {
                return;
            }

            Binding binding;

            binding = new Binding("Text", info, "Icon2", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon2.DataBindings.Add(binding);

            binding = new Binding("Value", info, "Icon2DisplayStartTime", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon2DisplayStartTime.DataBindings.Add(binding);

            icon2DispStartTimeLastValue = info.Icon2DisplayStartTime;

            binding = new Binding("Value", info, "Icon2DisplayEndTime", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon2DisplayEndTime.DataBindings.Add(binding);

            icon2DispEndTimeLastValue = info.Icon2DisplayEndTime;
        }

        /// <summary>
        /// アイコン３情報のバインド
        /// </summary>
        void SetIcon3Bindings()
        {
            if (this.Icon3.DataBindings.Count > 0)
            {
                return;
            }

            Binding binding;

            binding = new Binding("Text", info, "Icon3", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon3.DataBindings.Add(binding);

            binding = new Binding("Value", info, "Icon3DisplayStartTime", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon3DisplayStartTime.DataBindings.Add(binding);

            icon3DispStartTimeLastValue = info.Icon3DisplayStartTime;

            binding = new Binding("Value", info, "Icon3DisplayEndTime", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon3DisplayEndTime.DataBindings.Add(binding);

            icon3DispEndTimeLastValue = info.Icon3DisplayEndTime;
        }

        /// <summary>
        /// アイコン４情報のバインド
        /// </summary>
        void SetIcon4Bindings()
        {
            if (this.Icon4.DataBindings.Count > 0)
            {
                return;
            }

            Binding binding;

            binding = new Binding("Text", info, "Icon4", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon4.DataBindings.Add(binding);

            binding = new Binding("Value", info, "Icon4DisplayStartTime", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon4DisplayStartTime.DataBindings.Add(binding);

            icon4DispStartTimeLastValue = info.Icon4DisplayStartTime;

            binding = new Binding("Value", info, "Icon4DisplayEndTime", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Icon4DisplayEndTime.DataBindings.Add(binding);

            icon4DispEndTimeLastValue = info.Icon4DisplayEndTime;
        }

        /// <summary>
        /// 検索キーワード情報のバインド１
        /// </summary>
        void SetKeywords1Binding()
        {
            // A non-null source means the list is already bound; the BindingSource is created only
            // once per list.
            if (keywords1BindSrc != null)
            {
                return;
            }

            keywords1BindSrc = new BindingSource();

            // The BindingSource wraps info.Keywords1 directly, which is why AddKeyword and
            // EditKeyword can cast DataSource back to AGArrayList.
            keywords1BindSrc.DataSource = info.Keywords1;
            this.Keywords1.DataSource = keywords1BindSrc;
        }
        
        /// <summary>
        /// 検索キーワード情報のバインド２
        /// </summary>
        void SetKeywords2Binding()
        {
            if (keywords2BindSrc != null)
            {
                return;
            }

            keywords2BindSrc = new BindingSource();

            keywords2BindSrc.DataSource = info.Keywords2;
            this.Keywords2.DataSource = keywords2BindSrc;
        }

        /// <summary>
        /// カタログ管理情報のバインディングをセットする
        /// </summary>
        void SetBindings()
        {
            // With no catalog info the controls stay unbound and editing has no effect on any
            // data.
            if (this.info == null)
            {
                JLogger.Logging(JLogger.LogLevel.INFO, "カタログ管理情報なし");
                
                return;
            }

            Binding binding;
            
            // The remaining fields have no tabs and are bound at once, all with OnPropertyChanged.
            binding = new Binding("Text", this.info, "DesignName", false, DataSourceUpdateMode.OnPropertyChanged);
            this.DesignName.DataBindings.Add(binding);

            // Only the first summary tab is bound here; the other summary tabs bind when
            // Summaries_SelectedIndexChanged first shows them.
            SetSummary1Bindings();

            binding = new Binding("Text", this.info, "UserAuthSource", false, DataSourceUpdateMode.OnPropertyChanged);
            this.UserAuthSource.DataBindings.Add(binding);

            binding = new Binding("Text", this.info, "UserCode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.UserCode.DataBindings.Add(binding);

            binding = new Binding("Text", this.info, "CompanyCode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.CompanyCode.DataBindings.Add(binding);

            binding = new Binding("Value", this.info, "ValidStartTime", false, DataSourceUpdateMode.OnPropertyChanged);
            this.ValidStartTime.DataBindings.Add(binding);

            // The revert values are seeded from info after binding, so StartDateTimeValidating and
            // EndDateTimeValidating start from the stored period.
            validStartTimeLastValue = info.ValidStartTime;

            binding = new Binding("Value", this.info, "ValidEndTime", false, DataSourceUpdateMode.OnPropertyChanged);
            this.ValidEndTime.DataBindings.Add(binding);

            validEndTimeLastValue = info.ValidEndTime;
            
            SetIcon1Bindings();

            // Status is not data-bound; the radio buttons are set by hand, and any CheckedChanged
            // this raises writes the same IsValid value back.
            StatusValid.Checked = info.IsValid;
            StatusInvalid.Checked = !info.IsValid;

            // Only the first keyword list is bound here; the second binds when its tab is first
            // selected.
            SetKeywords1Binding();

            // Sets the initial button state once the first list holds its items.
            CheckButtonEnabled();
        }

        /// <summary>
        /// Binds each summary tab the first time it is shown; selecting it again is a no-op thanks
        /// to the guards in the bind methods.
        /// </summary>
        void Summaries_SelectedIndexChanged(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.TRACE, "概要タブの選択 > {0}", this.Summaries.SelectedTab.Text);
            
            if (Summaries.SelectedTab.Equals(this.Summary1TabPage))
            {
                SetSummary1Bindings();
            }
            else if (Summaries.SelectedTab.Equals(this.Summary2TabPage))
            {
                SetSummary2Bindings();
            }
            else if (Summaries.SelectedTab.Equals(this.Summary3TabPage))
            {
                SetSummary3Bindings();
            }
            else if (Summaries.SelectedTab.Equals(this.Summary4TabPage))
            {
                SetSummary4Bindings();
            }
            else if (Summaries.SelectedTab.Equals(this.Summary5TabPage))
            {
                SetSummary5Bindings();
            }
        }

        /// <summary>
        /// Binds each icon tab lazily in the same way as the summaries.
        /// </summary>
        void Icons_SelectedIndexChanged(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.TRACE, "アイコンタブの選択 > {0}", this.Icons.SelectedTab.Text);
            
            if (Icons.SelectedTab.Equals(this.Icon1TabPage))
            {
                SetIcon1Bindings();
            }
            else if (Icons.SelectedTab.Equals(this.Icon2TabPage))
            {
                SetIcon2Bindings();
            }
            else if (Icons.SelectedTab.Equals(this.Icon3TabPage))
            {
                SetIcon3Bindings();
            }
            else if (Icons.SelectedTab.Equals(this.Icon4TabPage))
            {
                SetIcon4Bindings();
            }
        }

        /// <summary>
        /// Both radio buttons use this handler, and it reads StatusValid whatever the sender, so
        /// unchecking one and checking the other both store the same value.
        /// </summary>
        void Status_CheckedChanged(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.TRACE, "有効かどうか > {0}", this.StatusValid.Checked);
            this.info.IsValid = this.StatusValid.Checked;
        }
        
        /// <summary>
        /// The selection differs per list, so switching keyword tabs also recomputes the edit and
        /// delete buttons.
        /// </summary>
        void Keywords_SelectedIndexChanged(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.TRACE, "検索キーワードタブの選択 > {0}", this.Keywords.SelectedTab.Text);

            if (Keywords.SelectedTab.Equals(Keywords1TabPage))
            {
                SetKeywords1Binding();
            }
            else if (Keywords.SelectedTab.Equals(Keywords2TabPage))
            {
                SetKeywords2Binding();
            }
            
            CheckButtonEnabled();
        }

        void CatalogManageInfo_Load(object sender, EventArgs e)
        {
            // The DataChanged subscription happens only if info is already set when Load fires.
            if (info != null)
            {
                info.DataChanged += new EventHandler(CatalogInfo_DataChanged);
            }
        }

        void Keywords_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.TRACE, sender.ToString());

            bool isDoubleClick = false;

            if (Keywords.SelectedTab.Equals(Keywords1TabPage))
            {
                JLogger.Logging(JLogger.LogLevel.INFO, Keywords1.SelectedIndex.ToString());
                // The edit button is recomputed from the selection first, because it serves as the
                // gate for opening the editor below.
                this.EditKeywordButton.Enabled = this.Keywords1.SelectedIndex == -1 ? false : true;

                JLogger.Logging(JLogger.LogLevel.INFO, this.Keywords1.IndexFromPoint(e.Location).ToString());
                // IndexFromPoint gives -1 for a point that is not on an item, so a double-click on
                // empty space below the items does not start an edit.
                if (this.Keywords1.IndexFromPoint(e.Location) != -1)
                {
                    isDoubleClick = true;
                }

            }
            else if (Keywords.SelectedTab.Equals(Keywords2TabPage))
            {
                JLogger.Logging(JLogger.LogLevel.INFO, Keywords2.SelectedIndex.ToString());
                this.EditKeywordButton.Enabled = this.Keywords2.SelectedIndex == -1 ? false : true;
                
                JLogger.Logging(JLogger.LogLevel.INFO, this.Keywords2.IndexFromPoint(e.Location).ToString());
                if (this.Keywords2.IndexFromPoint(e.Location) != -1)
                {
                    isDoubleClick = true;
                }

            }

            // Editing needs both a hit on an item and a selection; either alone is ignored.
            if (isDoubleClick == true && this.EditKeywordButton.Enabled == true)
            {
                EditKeywordProc();
            }
        }

        /// <summary>
        /// Keeps start strictly before end, for example with end 10:00, choosing 10:00 or 10:30 as
        /// start is rejected. The ref parameter lets one method update whichever pair's revert
        /// field the caller passes.
        /// </summary>
        void StartDateTimeValidating(DateTimePicker startDateTime, DateTimePicker endDateTime, ref DateTime lastValue)
        {
            if (startDateTime.Value >= endDateTime.Value)
            {
                // Putting back the last accepted value raises ValueChanged again; that second pass
                // sees a valid start and stores the same value.
                startDateTime.Value = lastValue;
                return;
            }

            // Only accepted values are remembered, so the next rejection returns to the latest
            // valid start, not the original.
            lastValue = startDateTime.Value;
        }

        /// <summary>
        /// Mirrors StartDateTimeValidating for the end picker: end must be later than start, so an
        /// end equal to start is also put back.
        /// </summary>
        void EndDateTimeValidating(DateTimePicker startDateTime, DateTimePicker endDateTime, ref DateTime lastValue)
        {
            if (endDateTime.Value <= startDateTime.Value)
            {
                endDateTime.Value = lastValue;
                return;
            }

            lastValue = endDateTime.Value;
        }

        /// <summary>
        /// Each picker handler passes its own pair and its own revert field, so the five periods
        /// are checked independently.
        /// </summary>
        void ValidEndTime_ValueChanged(object sender, EventArgs e)
        {
            EndDateTimeValidating(this.ValidStartTime, this.ValidEndTime, ref validEndTimeLastValue);
        }

        void ValidStartTime_ValueChanged(object sender, EventArgs e)
        {
            StartDateTimeValidating(this.ValidStartTime, this.ValidEndTime, ref validStartTimeLastValue);
        }

        void Icon1DisplayStartTime_ValueChanged(object sender, EventArgs e)
        {
            StartDateTimeValidating(this.Icon1DisplayStartTime, this.Icon1DisplayEndTime, ref icon1DispStartTimeLastValue);
        }

        void Icon1DisplayEndTime_ValueChanged(object sender, EventArgs e)
        {
            EndDateTimeValidating(this.Icon1DisplayStartTime, this.Icon1DisplayEndTime, ref icon1DispEndTimeLastValue);
        }

        void Icon2DisplayStartTime_ValueChanged(object sender, EventArgs e)
        {
            StartDateTimeValidating(this.Icon2DisplayStartTime, this.Icon2DisplayEndTime, ref icon2DispStartTimeLastValue);
        }

        void Icon2DisplayEndTime_ValueChanged(object sender, EventArgs e)
        {
            EndDateTimeValidating(this.Icon2DisplayStartTime, this.Icon2DisplayEndTime, ref icon2DispEndTimeLastValue);
        }

        void Icon3DisplayStartTime_ValueChanged(object sender, EventArgs e)
        {
            StartDateTimeValidating(this.Icon3DisplayStartTime, this.Icon3DisplayEndTime, ref icon3DispStartTimeLastValue);
        }

        void Icon3DisplayEndTime_ValueChanged(object sender, EventArgs e)
        {
            EndDateTimeValidating(this.Icon3DisplayStartTime, this.Icon3DisplayEndTime, ref icon3DispEndTimeLastValue);
        }

        void Icon4DisplayStartTime_ValueChanged(object sender, EventArgs e)
        {
            StartDateTimeValidating(this.Icon4DisplayStartTime, this.Icon4DisplayEndTime, ref icon4DispStartTimeLastValue);
        }

        void Icon4DisplayEndTime_ValueChanged(object sender, EventArgs e)
        {
            EndDateTimeValidating(this.Icon4DisplayStartTime, this.Icon4DisplayEndTime, ref icon4DispEndTimeLastValue);
        }

        /// <summary>
        /// Shared by all four icon code boxes. An empty code is accepted; otherwise it must have
        /// exactly MaxLength characters, all ASCII digits. With MaxLength 3, "007" passes while
        /// "12" and "1a3" fail. If the sender is not a TextBox, nothing is checked.
        /// </summary>
        void IconN_Validating(object sender, CancelEventArgs e)
        {
            TextBox target = sender as TextBox;
            if (target != null && 0 < target.Text.Length)
            {
                Regex regNum = new Regex("^[0-9]+$");
                if (target.Text.Length != target.MaxLength || !regNum.IsMatch(target.Text))
                {
                    // 文字数もしくは数字の判定
                    MessageBox.Show("アイコン名は空欄か、数字" + target.MaxLength.ToString() + "文字にしてください。");
                    // Cancelling validation keeps focus in the box until the code is corrected or
                    // cleared.
                    e.Cancel = true;
                }
            }
        }
    }
}
