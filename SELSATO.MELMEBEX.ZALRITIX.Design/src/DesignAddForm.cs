/*
 * Runs a dialog that creates a new design from an app entry and a design profile. The constructor
 * loads both settings sources behind a progress dialog, and CanShowDialog is true only if both
 * loads succeed, so callers check it before showing the form. Choosing an app rebuilds the profile
 * list from profiles whose AppID matches. Choosing a profile fills the print-colour and paper-size
 * labels and re-checks the OK button, which needs a name and both labels non-empty. OK then
 * rejects names containing invalid file-name characters before closing with DialogResult.OK.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.Log;

namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    public partial class DesignAddForm : Form
    {
        /// <summary>
        /// Stays null until LoadApp succeeds and is set back to null on failure.
        /// </summary>
        MELMEBEXAppData apps = null;
        DesignProfileData designProfile = null;

        public string SelectedAppID
        {
            get
            {
                DataRowView item = this.AppIDs.SelectedItem as DataRowView;
                if (item == null)
                {
                    return string.Empty;
                }
                // The "Value" column holds the app ID written by SetAppIDsBinding. Empty is
                // returned when nothing is selected.
                return item["Value"].ToString();
            }
        }

        public MELMEBEXApp SelectedApp
        {
            get
            {
                int val = this.AppIDs.SelectedIndex;
                if (val == -1)
                {
                    return null;
                }
                // The combo index maps straight onto apps.Apps because SetAppIDsBinding adds rows
                // in the same order as the list.
                return this.apps.Apps[val];
            }
        }


        public string SelectedProfileID
        {
            get
            {
                DataRowView item = this.ProfileIDs.SelectedItem as DataRowView;
                if (item == null)
                {
                    return string.Empty;
                }
                return item["Value"].ToString();
            }
        }


        public DesignProfile SelectedProfile
        {
            get
            {
                // Null when profiles were not loaded; otherwise looks the profile up by the ID in
                // the selected profile row.
                if (this.designProfile != null)
                {
                    return this.designProfile.GetProfile(this.SelectedProfileID);
                }
                return null;
            }
        }

        public string NewDesignName
        {
            get
            {
                return this.DesignName.Text;
            }
        }

        /// <summary>
        /// Both tables use a "Display" column for the shown caption and a "Value" column for the
        /// ID.
        /// </summary>
        DataTable appsTable = null;
        DataTable profileTable = null;
        /// <summary>
        /// Set only after both loads succeed and the app list is bound.
        /// </summary>
        bool canShowDialog = false;

        public bool CanShowDialog
        {
            get
            {
                return this.canShowDialog;
            }
        }

        ProgressDialog progress = null;
        private void CloseProgressDialog()
        {
            // Setting the field to null makes repeated calls harmless. The load methods close the
            // dialog on failure, and the constructor closes it again.
            if (this.progress != null)
            {
                this.progress.Close();
                this.progress = null;
            }
        }

        public DesignAddForm()
        {
            InitializeComponent();

            this.progress = new ProgressDialog();
            progress.Caption = "設定ファイルの読み込み";
            progress.Message = "設定ファイルを読み込んでいます。";
            progress.Show(Owner);

            // The && short-circuits, so profiles are not loaded when the app load fails and only
            // one error box appears.
            if (!(this.LoadApp() && this.LoadProfile()))
            {
                this.CloseProgressDialog();
                return;
            }

            this.SetAppIDsBinding();
            this.canShowDialog = true;
            this.CloseProgressDialog();
        }

        private void SetAppIDsBinding()
        {
            this.appsTable = new DataTable("COMP_ITEMS");
            this.appsTable.Columns.Add("Display", typeof(string));
            this.appsTable.Columns.Add("Value", typeof(string));

            // Row order must match apps.Apps for SelectedApp's index lookup to stay correct.
            foreach (MELMEBEXApp app in this.apps.Apps)
            {
                JLogger.Logging(JLogger.LogLevel.DEBUG, string.Format("ID:{0}, Name:{1}", app.ID, app.Caption));
                this.appsTable.Rows.Add(new Object[] {
                    app.Caption,
                    app.ID
                });
            }

            this.AppIDs.DataSource = this.appsTable;
            this.AppIDs.DisplayMember = "Display";
            this.AppIDs.ValueMember = "Value";
        }

        private void SetDesignProfileIDsBinding()
        {
            // No app is selected, so the profile list is unbound instead of filtered.
            if (string.IsNullOrEmpty(this.SelectedAppID))
            {
                JLogger.Logging(JLogger.LogLevel.DEBUG, "種別の識別子が設定されていない");
                this.ProfileIDs.DataSource = null;
                return;
            }

            JLogger.Logging(JLogger.LogLevel.DEBUG, this.SelectedAppID);
            // A new table is built on each app change, so no rows from the previous app remain.
            this.profileTable = new DataTable("DESIGN_PROFILES");
            this.profileTable.Columns.Add("Display", typeof(string));
            this.profileTable.Columns.Add("Value", typeof(string));

            foreach (DesignProfile profile in this.designProfile.Profiles)
            {
                // The match is exact and case-sensitive. For example, with app "A" selected and
                // profiles whose AppIDs are "A", "B" and "A", two rows are added.
                if (string.Compare(profile.AppID, this.SelectedAppID) != 0)
                {
                    continue;
                }
                JLogger.Logging(JLogger.LogLevel.DEBUG, profile.Caption);
                this.profileTable.Rows.Add(new Object[] {
                    profile.Caption,
                    profile.ID
                });
            }

            if (this.profileTable.Rows.Count == 0)
            {
                JLogger.Logging(JLogger.LogLevel.DEBUG, "指定された識別子のプロファイルが見つからない");
                // With no matching profile, SelectedProfile finds nothing and the summary labels
                // are cleared.
                this.ProfileIDs.DataSource = null;
                this.DisplayDesignProfileSummary();
                return;
            }
            this.ProfileIDs.DataSource = this.profileTable;
            this.ProfileIDs.DisplayMember = "Display";
            this.ProfileIDs.ValueMember = "Value";
        }

        private void DisplayPlateType(DesignProfile profile)
        {
            string value = string.Empty;
            try
            {
                value = profile.GetDesignInfoValueOfTypeString(InfoClassID.DesignInfo.GetName(), DesignInfoID.PlateType.GetName());
                // Enum.Parse also accepts numeric strings that name no member, such as "99".
                // IsDefined rejects those so that they end in the catch.
                PlateTypes nType = (PlateTypes)Enum.Parse(typeof(PlateTypes), value);
                if (!Enum.IsDefined(typeof(PlateTypes), nType))
                {
                    throw new Exception();
                }
                // Any failure in this block, including a null or empty value, clears the label,
                // and that keeps OK disabled.
                this.PrintColor.Text = nType.GetName();
            }
            catch (Exception ex)
            {
                JLogger.Logging(JLogger.LogLevel.DEBUG, ex.Message);
                JLogger.Logging(JLogger.LogLevel.DEBUG, string.Format("有効でない値が設定されています > {0}", value));
                this.PrintColor.Text = string.Empty;
            }
        }

        private void DisplaySize(DesignProfile profile)
        {
            string wvalue = string.Empty;
            string hvalue = string.Empty;
            try
            {
                wvalue = profile.GetDesignInfoValueOfTypeString(InfoClassID.DesignInfo.GetName(), DesignInfoID.Width.GetName());
                hvalue = profile.GetDesignInfoValueOfTypeString(InfoClassID.DesignInfo.GetName(), DesignInfoID.Height.GetName());
                // Both dimensions must be present and parse as decimal.
                if (string.IsNullOrEmpty(wvalue) || string.IsNullOrEmpty(hvalue))
                {
                    throw new Exception();
                }

                decimal d1;
                decimal d2;
                if (!(decimal.TryParse(wvalue, out d1) && decimal.TryParse(hvalue, out d2)))
                {
                    throw new Exception();
                }

                // Shows the stored strings rather than the parsed numbers. For example, "210" and
                // "297" become "210×297 mm".
                this.FormSize.Text = string.Format("{0}×{1} mm", wvalue, hvalue);
            }
            catch (Exception ex)
            {
                JLogger.Logging(JLogger.LogLevel.DEBUG, ex.Message);
                JLogger.Logging(JLogger.LogLevel.DEBUG, string.Format("有効でない値が設定されています > Width:{0}, Height:{1}", wvalue, hvalue));
                this.FormSize.Text = string.Empty;
            }
        }

        private void DisplayDesignProfileSummary()
        {
            // Both branches finish by re-evaluating the OK button, because its state depends on
            // these labels.
            DesignProfile profile = this.SelectedProfile;
            if (profile == null)
            {
                JLogger.Logging(JLogger.LogLevel.DEBUG, "プロファイルが選択されていない");
                this.PrintColor.Text = string.Empty;
                this.FormSize.Text = string.Empty;
                this.DesignName_TextChanged(this, EventArgs.Empty);
                return;
            }
            DisplayPlateType(profile);
            DisplaySize(profile);
            this.DesignName_TextChanged(this, EventArgs.Empty);
        }

        private bool IsInputError()
        {
            // Checked only on OK. Typing is not blocked, so the message box is the only feedback.
            if (this.DesignName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show("デザイン名に、使用できない文字が含まれています。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                JLogger.Logging(JLogger.LogLevel.DEBUG, this.DesignName.Text);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 種別の設定ファイルを読み込む。
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        private bool LoadApp()
        {
            try
            {
                this.apps = MELMEBEXAppFile.Load();
                // An empty list is treated as a load failure by throwing, so its message reaches
                // the error box.
                if (this.apps.Apps.Count == 0) { throw new Exception("種別が設定されていません。"); }
            }
            catch (Exception ex)
            {
                // The progress dialog is closed before the message box is shown.
                this.CloseProgressDialog();
                this.apps = null;
                JLogger.Logging(JLogger.LogLevel.DEBUG, "種別設定ファイルの読み込みに失敗");
                // Only the inner exception is logged; the user sees the outer message.
                JLogger.Logging(JLogger.LogLevel.DEBUG, "{0}", ex.InnerException);
                MessageBox.Show(string.Format("種別設定ファイルの読み込みに失敗しました。\r\n\"{0}\"", ex.Message), "新規作成", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return this.apps != null;
        }

        /// <summary>
        /// デザインプロファイルを読み込む。
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        private bool LoadProfile()
        {
            try
            {
                // Handled the same way as LoadApp. An empty profile list counts as failure, and
                // designProfile is left null.
                this.designProfile = DesignProfileFile.Load();
                if (this.designProfile.Profiles.Count == 0) { throw new Exception("デザインプロファイルが設定されていません。"); }
            }
            catch (Exception ex)
            {
                this.CloseProgressDialog();
                this.designProfile = null;
                JLogger.Logging(JLogger.LogLevel.DEBUG, ex.Message);
                JLogger.Logging(JLogger.LogLevel.DEBUG, "{0}", ex.InnerException);
                MessageBox.Show(string.Format("デザインプロファイルファイルの読み込みに失敗しました。\r\n\"{0}\"", ex.Message), "新規作成", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return this.designProfile != null;
        }

        private void OKClose_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.INFO, string.Empty);
            // On error the dialog stays open. The button has no DialogResult of its own, so the
            // assignment below is what closes the form.
            if (IsInputError()) { return; }
            this.DialogResult = DialogResult.OK;
        }

        private void CancelClose_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.INFO, string.Empty);
            this.DialogResult = DialogResult.Cancel;
        }

        private void DesignName_TextChanged(object sender, EventArgs e)
        {
            // This is re-evaluated when the name text changes and when the selected profile
            // changes.
            this.OKClose.Enabled = (!string.IsNullOrEmpty(this.DesignName.Text) &&
                                    !string.IsNullOrEmpty(this.PrintColor.Text) &&
                                    !string.IsNullOrEmpty(this.FormSize.Text));
        }

        private void AppIDs_SelectedIndexChanged(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.INFO, this.AppIDs.SelectedIndex.ToString());
            // Rebuilds the profile list for the new app. The summary refresh follows from the
            // profile combo's own selection handling.
            this.SetDesignProfileIDsBinding();
        }

        private void ProfileIDs_SelectedIndexChanged(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.INFO, this.ProfileIDs.SelectedIndex.ToString());
            // Updates the summary labels and, through them, whether OK is enabled.
            this.DisplayDesignProfileSummary();
        }
    }
}
