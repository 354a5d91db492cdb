/*
 * Edits an ordered list of ElementChoice objects through a FormElementChoiceListBox, with five
 * side buttons and a context menu that offer the same actions. The Choices setter passes the list
 * to the list box, and the list box carries out each move, edit, add and delete. Every button and
 * menu handler logs a trace entry and then calls the matching Executed method on the list box. The
 * matching CanExecute method decides whether that button or menu item is enabled. Edit, add and
 * delete raise ItemsChanged only when the list box reports success, and the move handlers never
 * raise it.
 */
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
    /// <summary>
    /// 選択肢リスト表示・編集用コントロール
    /// </summary>
    public partial class FormElementChoiceListEdit : UserControl
    {
        /// <summary>
        /// Choices
        /// </summary>
        private List<ElementChoice> choices = null;

        /// <summary>
        /// Choices
        /// </summary>
        public List<ElementChoice> Choices
        {
            get { return choices; }
            set
            {
                // The check compares references, so assigning the same list again does nothing.
                // After changing that list in place, this setter does not rebind the list box or
                // refresh the button states.
                if (!object.ReferenceEquals(this.choices, value))
                {
                    this.choices = value;
                    // Null is passed on as well, which is the same value the designer code gives
                    // the list box at start-up.
                    ChoiceList.Choices = this.choices;
                    // Without this call, the buttons would keep the state worked out for the
                    // previous list until the selection next changes.
                    CheckButtonEnable();
                }
            }
        }

        /// <summary>
        /// ラジオボタンリストリストかどうか。
        /// </summary>
        private bool isRadioChoice = false;

        /// <summary>
        /// ラジオボタンリストリストかどうか。
        /// </summary>
        public bool IsRadioChoice
        {
            get { return this.isRadioChoice; }
            set
            {
                // The flag goes to the list box only when it actually flips. The starting value of
                // false matches the value the designer code sets on the list box.
                if (this.isRadioChoice != value)
                {
                    this.isRadioChoice = value;
                    this.ChoiceList.IsRadioChoice = value;
                }
            }
        }

        /// <summary>
        /// Locationを設定する祖父のフォーム
        /// </summary>
        public Form GrandParentForm
        {
            // This property is write-only and keeps no field of its own: the form goes straight to
            // the list box.
            set { ChoiceList.ParentForm = value; }
        }

        /// <summary>
        /// 選択肢が追加、編集、削除された
        /// </summary>
        public event EventHandler ItemsChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormElementChoiceListEdit()
        {
            // This call must come before the subscription below, because ChoiceList is created
            // inside InitializeComponent and is null until it runs.
            InitializeComponent();

            // ChoiceListの選択が変更されたら
            this.ChoiceList.SelectedIndexChanged += ChoiceList_SelectedIndexChanged;
        }

        //###################################################################
        // 以下イベント処理
        //###################################################################
        /// <summary>
        /// ChoiceListの選択が変更されたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChoiceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change re-checks all five buttons, because the possible moves, edits
            // and deletes depend on which item is selected.
            CheckButtonEnable();
        }

        /// <summary>
        /// ボタンの有効化制御
        /// </summary>
        private void CheckButtonEnable()
        {
            // Each button uses the list box's own CanExecute check, so the buttons and the context
            // menu items follow the same rules.
            this.MoveUpOrderChoiceButton.Enabled
                    = this.ChoiceList.CanExecuteMoveUpOneOrder();
            this.MoveDownOrderChoiceButton.Enabled
                    = this.ChoiceList.CanExecuteMoveDownOneOrder();
            this.EditChoiceButton.Enabled
                    = this.ChoiceList.CanExecuteEdit();
            this.AddChoiceButton.Enabled = this.ChoiceList.CanExecuteAdd();
            this.DeleteChoiceButton.Enabled
                    = this.ChoiceList.CanExecuteDelete();
        }

        /// <summary>
        /// 上へ ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveUpOrderChoiceButton_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
            // Reordering does not raise ItemsChanged, so listeners are not told about order
            // changes made through this control.
            ChoiceList.ExecutedMoveUpOneOrder();
        }

        /// <summary>
        /// 下へ ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveDownOrderChoiceButton_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
            ChoiceList.ExecutedMoveDownOneOrder();
        }

        /// <summary>
        /// 編集 ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditChoiceButton_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
            // When ExecutedEdit returns false, nothing is raised and listeners are not notified.
            if (ChoiceList.ExecutedEdit())
            {
                // The null check skips the call when nobody has subscribed, because invoking a
                // null delegate would throw.
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 追加 ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddChoiceButton_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
            // As with edit, listeners hear about an add only when the list box reports that it
            // succeeded.
            if (ChoiceList.ExecutedAdd())
            {
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 削除 ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteChoiceButton_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
            // ItemsChanged follows a delete only when ExecutedDelete returns true.
            if (ChoiceList.ExecutedDelete())
            {
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// コンテキストメニューが表示される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChoiceListContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The menu items have their own Enabled flags, separate from the buttons, so they are
            // re-checked each time the menu opens. Cancel is left untouched, so the menu still
            // opens even when every item is disabled.
            JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
            MoveUpOrderChoiceMenu.Enabled = ChoiceList.CanExecuteMoveUpOneOrder();
            MoveDownOrderChoiceMenu.Enabled = ChoiceList.CanExecuteMoveDownOneOrder();
            EditChoiceMenu.Enabled = ChoiceList.CanExecuteEdit();
            AddChoiceMenu.Enabled = ChoiceList.CanExecuteAdd();
            DeleteChoiceMenu.Enabled = ChoiceList.CanExecuteDelete();
        }

        /// <summary>
        /// 上に移動 コンテキストメニューアイテムがクリックされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveUpOrderChoiceMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
            // This is the same action as the up button and, like it, raises no ItemsChanged.
            ChoiceList.ExecutedMoveUpOneOrder();
        }

        /// <summary>
        /// 下に移動 コンテキストメニューアイテムがクリックされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveDownOrderChoiceMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
            // This is the same action as the down button, with no change notification.
            ChoiceList.ExecutedMoveDownOneOrder();
        }

        /// <summary>
        /// 編集 コンテキストメニューアイテムがクリックされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditChoiceMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
            // This follows the edit button: notification depends on the result of ExecutedEdit.
            if (ChoiceList.ExecutedEdit())
            {
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 追加 コンテキストメニューアイテムがクリックされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddChoiceMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
            // This follows the add button: a false result from ExecutedAdd means no notification.
            if (ChoiceList.ExecutedAdd())
            {
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 削除 コンテキストメニューアイテムがクリックされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteChoiceMenu_Click(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
            // This follows the delete button: listeners are notified only after a successful
            // delete.
            if (ChoiceList.ExecutedDelete())
            {
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
