/*
 * Lets the user edit the sample strings of the thumbnail text patterns for each service, then save
 * them. The constructor loads the pattern data and the service list. Choosing a service lists its
 * patterns through ShowPatterns. Choosing a pattern fills the grid through ShowTexts, with one row
 * per thumbnail item of that service. Grid edits, additions, renames and deletions all change the
 * loaded data in place, and only OKClose_Click writes that data back to the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.ThumbItem;
using SELSATO.MELMEBEX.ZALRITIX.IO.ThumbText;
using SELSATO.MELMEBEX.ZALRITIX.Log;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// サムネイル出力情報(thumb_text.xml のパターン)をサービスごとに管理するダイアログです。
    /// パターンの見本の文字列は、サービスのサムネイル項目(thumb_item.xml)ごとに入力します。
    /// OK で thumb_text.xml に保存します。
    /// </summary>
    public partial class ThumbExportManageForm : Form
    {
        private const string Title = "サムネイル出力情報管理";

        private ThumbTextData data;
        private List<ThumbItemApp> apps;
        /// <summary>
        /// Stays false when loading fails, so the caller checks CanShowDialog before showing the
        /// form; data and apps may then be unset.
        /// </summary>
        private bool canShowDialog = false;

        public ThumbExportManageForm()
        {
            InitializeComponent();

            try
            {
                data = ThumbTextFile.Load();
                apps = ThumbItemFile.Load().Apps ?? new List<ThumbItemApp>();
            }
            catch (Exception ex)
            {
                JLogger.Logging(JLogger.LogLevel.Error, "サムネイル出力情報の読み込みに失敗 > {0}", ex.Message);
                MessageBox.Show(
                    string.Format("サムネイル出力情報の読み込みに失敗しました。\r\n\"{0}\"", ex.Message),
                    Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A file without patterns gives a null list; an empty list lets the adding, filtering
            // and saving code run without null checks.
            if (data.Patterns == null)
            {
                data.Patterns = new List<ThumbTextPattern>();
            }
            ServiceList.DisplayMember = "Name";
            ServiceList.Items.AddRange(apps.ToArray());
            if (ServiceList.Items.Count > 0)
            {
                // Selecting the first service, if there is one, raises SelectedIndexChanged, whose
                // handler lists that service's patterns.
                ServiceList.SelectedIndex = 0;
            }
            canShowDialog = true;
        }

        /// <summary>
        /// サムネイル出力情報を読み込めたか
        /// </summary>
        public bool CanShowDialog
        {
            get { return canShowDialog; }
        }

        private ThumbItemApp SelectedService
        {
            get { return (ThumbItemApp)ServiceList.SelectedItem; }
        }

        private ThumbTextPattern SelectedPattern
        {
            get { return (ThumbTextPattern)PatternList.SelectedItem; }
        }

        /// <summary>
        /// 選んでいるサービスのパターンを一覧にします。
        /// </summary>
        private void ShowPatterns(ThumbTextPattern selected)
        {
            PatternList.Items.Clear();
            if (SelectedService != null)
            {
                // A pattern belongs to a service when its App equals the service Name under
                // string.Compare, which is case-sensitive. A pattern naming no listed service is
                // shown under none but is still kept and saved.
                PatternList.Items.AddRange(data.Patterns.Where(p => string.Compare(p.App, SelectedService.Name) == 0).ToArray());
            }
            // A null or unlisted pattern leaves nothing selected. ShowTexts is called directly so
            // that the grid and the edit and delete buttons follow the rebuilt list.
            PatternList.SelectedItem = selected;
            ShowTexts();
        }

        /// <summary>
        /// 選んでいるパターンの見本の文字列を、サービスのサムネイル項目ごとに表示します。
        /// </summary>
        private void ShowTexts()
        {
            TextGrid.Rows.Clear();
            EditPattern.Enabled = DeletePattern.Enabled = (SelectedPattern != null);
            if (SelectedPattern == null)
            {
                return;
            }
            // SelectedService is set here, because patterns are listed only while a service is
            // selected. The row's Tag keeps FromLink so that CellEndEdit can find the text to
            // update.
            foreach (ThumbItem item in SelectedService.Items ?? new List<ThumbItem>())
            {
                ThumbText text = (SelectedPattern.Texts ?? new List<ThumbText>()).FirstOrDefault(t => string.Compare(t.FromLink, item.FromLink) == 0);
                int index = TextGrid.Rows.Add(item.Caption, text == null ? string.Empty : text.Value);
                TextGrid.Rows[index].Tag = item.FromLink;
            }
        }

        private void ServiceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowPatterns(null);
        }

        private void PatternList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowTexts();
        }

        private void TextGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = TextGrid.Rows[e.RowIndex];
            string formLink = (string)row.Tag;
            // A cleared cell is stored as an empty string; the text entry itself is kept.
            string value = (string)row.Cells[e.ColumnIndex].Value ?? string.Empty;

            if (SelectedPattern.Texts == null)
            {
                SelectedPattern.Texts = new List<ThumbText>();
            }
            // Only the first text with this FromLink is updated. A missing one is added, so a new
            // pattern gains its entries as they are edited.
            ThumbText text = SelectedPattern.Texts.FirstOrDefault(t => string.Compare(t.FromLink, formLink) == 0);
            if (text == null)
            {
                text = new ThumbText() { FromLink = formLink };
                SelectedPattern.Texts.Add(text);
            }
            text.Value = value;
        }

        private void AddPattern_Click(object sender, EventArgs e)
        {
            var form = new AddEditThumbTextPatternForm();
            form.Owner = this;
            form.Patterns = data.Patterns;
            form.Apps = apps;
            if (form.ShowDialog() == DialogResult.OK && form.SelectedApp != null)
            {
                var pattern = new ThumbTextPattern()
                {
                    ID = form.PatternID,
                    Caption = form.PatternCaption,
                    App = form.SelectedApp.Name,
                    Texts = new List<ThumbText>(),
                };
                data.Patterns.Add(pattern);

                // The service is selected first, because its change handler rebuilds the list for
                // that service; only then can ShowPatterns select the new pattern in it.
                ServiceList.SelectedItem = form.SelectedApp;
                ShowPatterns(pattern);
            }
        }

        private void EditPattern_Click(object sender, EventArgs e)
        {
            ThumbTextPattern pattern = SelectedPattern;
            var form = new AddEditThumbTextPatternForm();
            form.Owner = this;
            form.Patterns = data.Patterns;
            form.EditPattern = pattern;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Only ID and Caption change, so the pattern stays under its service; the list is
                // rebuilt so that the renamed entry is redrawn and stays selected.
                pattern.ID = form.PatternID;
                pattern.Caption = form.PatternCaption;
                ShowPatterns(pattern);
            }
        }

        private void DeletePattern_Click(object sender, EventArgs e)
        {
            ThumbTextPattern pattern = SelectedPattern;
            if (MessageBox.Show(
                    string.Format("パターン\"{0}\"を削除しますか？", pattern.Caption),
                    Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                data.Patterns.Remove(pattern);
                ShowPatterns(null);
            }
        }

        private void OKClose_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so that CellEndEdit writes its value into data
            // before the save.
            TextGrid.EndEdit();
            try
            {
                ThumbTextFile.Save(data);
            }
            catch (Exception ex)
            {
                JLogger.Logging(JLogger.LogLevel.Error, "サムネイル出力情報の保存に失敗 > {0}", ex.Message);
                MessageBox.Show(
                    string.Format("サムネイル出力情報の保存に失敗しました。\r\n\"{0}\"", ex.Message),
                    Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the form stays open with the edits, so saving can be tried again.
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
