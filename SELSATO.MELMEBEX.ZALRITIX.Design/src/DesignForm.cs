/*
 * An MDI child window that shows one design on four tab pages and presents them to the parent as a
 * single form. Setting DesignFormData gives the same data object to every page and uses the design
 * name as the window title. Edit-mode changes from the design edit page and tab switches are
 * raised again as this form's own events, with the form as sender. The delete and select-all
 * commands and their availability checks go straight to the design edit page, whichever tab is
 * showing.
 */
using System;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    /// <summary>
    /// デザインを編集する MDI 子フォームです。
    /// デザイン編集、入力フォーム定義、デザイン情報、カタログ管理情報のページをタブで表示します。
    /// </summary>
    public partial class DesignForm : Form
    {
        /// <summary>
        /// Backing field for DesignFormData; stays null until the property is first set.
        /// </summary>
        private DesignFormData designFormData;

        /// <summary>
        /// 選択されているタブページが変更されたときに発生します。
        /// </summary>
        public event EventHandler ChangedTabPage;

        /// <summary>
        /// デザイン編集ページの編集モードが変更されたときに発生します。
        /// </summary>
        public event EventHandler ChangedEditMode;

        /// <summary>
        /// フォームの初期化
        /// </summary>
        public DesignForm()
        {
            InitializeComponent();

            // Raised again with this form as sender, so a parent subscribed here can tell which
            // child window changed without reaching into its pages. This can only be registered
            // after InitializeComponent, because DesignEditPage does not exist before then.
            this.DesignEditPage.ChangedEditMode += (sender, e) => ChangedEditMode?.Invoke(this, e);
        }

        /// <summary>
        /// 編集するデザイン。各ページに渡し、デザイン名をウィンドウのタイトルにします。
        /// </summary>
        public DesignFormData DesignFormData
        {
            get { return this.designFormData; }
            set
            {
                this.designFormData = value;
                // value must not be null: its DesignName is read before any page is updated.
                this.Text = value.DesignName;
                // Every page gets the same instance, so edits made on one page are seen by the
                // others through that shared object.
                this.DesignEditPage.DesignFormData = value;
                this.FormDefinitionPage.DesignFormData = value;
                this.DesignInfoPage.DesignFormData = value;
                this.CatalogManageInfoPage.DesignFormData = value;
            }
        }

        /// <summary>
        /// アクティブな MDI 子フォームか
        /// </summary>
        public bool IsActivated
        {
            // False for a form with no MDI parent, even if it is the focused window.
            get { return this.MdiParent != null && this.MdiParent.ActiveMdiChild == this; }
        }

        /// <summary>
        /// デザイン編集ページを表示しているか
        /// </summary>
        public bool IsDisplayDesignEditPage
        {
            get { return this.Pages.SelectedTab == this.DesignEditTab; }
        }

        /// <summary>
        /// デザイン編集ページが組版アイテムの編集モードか
        /// </summary>
        public bool IsEditingCompositionItem
        {
            get { return this.DesignEditPage.CurrentEditingType == DesignEdit.DesignEdit.EditingType.CompositionItem; }
        }

        /// <summary>
        /// 削除できるか
        /// </summary>
        public bool CanExecuteDeleteCommand()
        {
            // These checks and commands do not look at which tab is shown; combine them with
            // IsDisplayDesignEditPage where that matters.
            return this.DesignEditPage.CanExecuteDeleteCommand();
        }

        /// <summary>
        /// 選択している組版アイテムを削除します。
        /// </summary>
        public void ExecuteDeleteCommand()
        {
            this.DesignEditPage.ExecuteDeleteCommand();
        }

        /// <summary>
        /// すべて選択できるか
        /// </summary>
        public bool CanExecuteSelectAllCommand()
        {
            return this.DesignEditPage.CanExecuteSelectAllCommand();
        }

        /// <summary>
        /// 組版アイテムをすべて選択します。
        /// </summary>
        public void ExecuteSelectAllCommand()
        {
            this.DesignEditPage.ExecuteSelectAllCommand();
        }

        /// <summary>
        /// タブページ変更時
        /// </summary>
        private void Pages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raised with empty args; subscribers read IsDisplayDesignEditPage or other properties
            // to learn the new state.
            ChangedTabPage?.Invoke(this, EventArgs.Empty);
        }
    }
}
