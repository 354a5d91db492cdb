/*
 * Shows an editable list of ElementChoice objects in a ListBox, displaying each item's Caption.
 * Assigning Choices binds that list through a BindingSource. Drag-and-drop, move up/down, add,
 * edit and delete all change the same list in place and then call ResetBindings so the control
 * rereads it. Drag state is set on MouseDown, read by MouseMove, DragOver and DragDrop, and reset
 * by ClearDragging. The move, edit and delete methods index choices by SelectedIndex without
 * checking it, so callers should test the matching CanExecute method first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
  public class FormElementChoiceListBox : ListBox
  {
    #region フィールド
    /// <summary>
    /// The same list object becomes itemsBS.DataSource, so changes made through either reference
    /// are the same changes.
    /// </summary>
    private List<ElementChoice> choices;
    private BindingSource itemsBS = new BindingSource();
    private Form parentForm;
    /// <summary>
    /// Item pressed with the left button; null means no drag is pending, so MouseMove does nothing.
    /// </summary>
    private object mouseDownItem;
    /// <summary>
    /// Press location, compared against the cursor to decide when a drag starts.
    /// </summary>
    private Point mousedownPoint = Point.Empty;
    /// <summary>
    /// Index of the pressed item, or -1 when none.
    /// </summary>
    private int mouseDownIndex = -1;
    /// <summary>
    /// Index under the cursor during a drag, or -1 when the cursor is over no item.
    /// </summary>
    private int draggingIndex = -1;
    private Pen draggingItemBorderPen;
    #endregion

    #region プロパティ
    /// <summary>
    /// 選択肢を取得／設定します。
    /// </summary>
    public List<ElementChoice> Choices
    {
      get { return choices; }
      set
      {
        // Compares by reference, so assigning the same list again does not rebind or refresh the
        // display.
        if (choices != value)
        {
          choices = value;
          this.CreateListBox();
        }
      }
    }

    /// <summary>
    /// ラジオボタン選択肢リストかどうか
    /// </summary>
    public bool IsRadioChoice { get; set; }

    /// <summary>
    /// このリストボックスを持つ編集ダイアログ
    /// </summary>
    public Form ParentForm 
    {
      // Write-only; it becomes the Owner of the add and edit dialogs.
      set { this.parentForm = value; }
    }
    #endregion

    #region コンストラクタ
    public FormElementChoiceListBox()
    {
      InitializeComponent();
      // With formatting enabled the control calls OnFormat to get each item's display text.
      this.FormattingEnabled = true;

      draggingItemBorderPen = new Pen(Brushes.Black);
      draggingItemBorderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

      this.MouseDown += FormElementChoiceListBox_MouseDown;
      this.MouseMove += FormElementChoiceListBox_MouseMove;
      this.MouseUp += FormElementChoiceListBox_MouseUp;
      this.DragEnter += FormElementChoiceListBox_DragEnter;
      this.DragOver += FormElementChoiceListBox_DragOver;
      this.DragDrop += FormElementChoiceListBox_DragDrop;
      this.MouseDoubleClick += FormElementChoiceListBox_MouseDoubleClick;
    }
    #endregion

    #region イベント処理

    /// <summary>
    /// 表示フォーマット時の処理です。
    /// </summary>
    /// <param name="e"></param>
    protected override void OnFormat(ListControlConvertEventArgs e)
    {
      base.OnFormat(e);

      if (e.DesiredType == typeof(string))
      {
        // Assumes every bound item is an ElementChoice.
        e.Value = ((ElementChoice)e.ListItem).Caption;
      }
    }

    /// <summary>
    /// リストボックスを作成します。
    /// </summary>
    private void CreateListBox()
    {
      if (this.choices == null)
      {
        // The control keeps itemsBS as its DataSource, so a null list shows as empty.
        this.itemsBS.DataSource = null;
        return;
      }

      this.itemsBS.DataSource = this.choices;
      this.DataSource = itemsBS;
    }

    #endregion

    #region ドラッグアンドドロップ

    /// <summary>
    /// ドラッグア ドロップ対象変数を空にします。
    /// </summary>
    private void ClearDragging()
    {
      this.mouseDownItem = null;
      this.mouseDownIndex = -1;
      this.mousedownPoint = Point.Empty;
      this.draggingIndex = -1;
    }

    /// <summary>
    /// マウスボタンを離したときの処理です。
    /// </summary>
    private void FormElementChoiceListBox_MouseUp(object sender, MouseEventArgs e)
    {
      Log.JLogger.Logging(Log.JLogger.LogLevel.Trace,string.Empty);
      this.ClearDragging();
    }

    /// <summary>
    /// ドラッグ＆ドロップ開始処理
    /// </summary>
    private void FormElementChoiceListBox_MouseMove(object sender, MouseEventArgs e)
    {
      if (this.mouseDownItem == null)
      {
        return;
      }

      // Requires a selection before a drag can start.
      if (!CanExecuteEdit())
      {
        return;
      }

      // A drag starts only after a move of more than 2 pixels on either axis. For a press at
      // (10,10), moving to (13,10) starts it, but (12,12) does not.
      if ((Math.Abs(this.mousedownPoint.X - e.Location.X) > 2)
        || (Math.Abs(this.mousedownPoint.Y - e.Location.Y) > 2))
      {
        Log.JLogger.Logging(Log.JLogger.LogLevel.Debug, "ドラッグ > {0}", mouseDownIndex);

        ((ListBox)sender).DoDragDrop(this.mouseDownItem, DragDropEffects.Move);
        this.ClearDragging();
      }
    }

    /// <summary>
    /// マウスボタンを押したときのドラッグ＆ドロップ判定処理です。
    /// </summary>
    private void FormElementChoiceListBox_MouseDown(object sender, MouseEventArgs e)
    {
      // Only a left-button press arms a drag.
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
      {
        // IndexFromPoint returns -1 over empty space below the last item.
        int index = this.IndexFromPoint(e.X, e.Y);
        if (index >= 0)
        {
          Log.JLogger.Logging(Log.JLogger.LogLevel.Trace, index.ToString());

          this.mouseDownItem = this.Items[index];
          this.mousedownPoint = new Point(e.X, e.Y);
          this.mouseDownIndex = index;
        }
      }
    }

    /// <summary>
    /// ドロップ処理です。
    /// </summary>
    private void FormElementChoiceListBox_DragDrop(object sender, DragEventArgs e)
    {
      // Reorders only when the target differs from the source and both indexes are valid. For
      // [A,B,C] dragged from 0 to 2, removing A gives [B,C] and inserting at 2 gives [B,C,A].
      if ((this.draggingIndex != this.mouseDownIndex)
        && (this.draggingIndex != -1)
        && (this.mouseDownIndex != -1))
      {
        Log.JLogger.Logging(Log.JLogger.LogLevel.Debug, "ドロップ > {0}", draggingIndex);
        
        ElementChoice elementChoice = choices[this.mouseDownIndex];

        this.choices.Remove(elementChoice);
        this.choices.Insert(this.draggingIndex, elementChoice);

        // List<T> raises no change events, so the binding has to be told to reread the list.
        this.itemsBS.ResetBindings(false);

        // Reselects the moved item at its new position.
        this.SelectedItem = elementChoice;

      }
      this.ClearDragging();
    }

    /// <summary>
    /// ドラッグ中ボーダー処理です。
    /// </summary>
    private void FormElementChoiceListBox_DragOver(object sender, DragEventArgs e)
    {
      // Drag coordinates are in screen space, while IndexFromPoint needs client coordinates.
      Point pt = this.PointToClient(new Point(e.X, e.Y));
      int index = this.IndexFromPoint(pt.X, pt.Y);
      if (this.draggingIndex != index)
      {
        // Repainting erases the dashed border drawn for the previously hovered item.
        this.Refresh();
      }

      // No border is drawn over the dragged item itself.
      if (this.mouseDownIndex == index)
      {
        this.draggingIndex = index;
        return;
      }

      this.draggingIndex = index;
      if (index < 0)
      {
        return;
      }

      Rectangle rect = this.GetItemRectangle(index);
      // Draws straight onto the control, so the next Refresh removes the border.
      Graphics g = this.CreateGraphics();
      g.DrawRectangle(this.draggingItemBorderPen, rect);
    }

    /// <summary>
    /// ドラッグカーソル判定処理です。
    /// </summary>
    private void FormElementChoiceListBox_DragEnter(object sender, DragEventArgs e)
    {
      // Any drag data is accepted as a move; the drop uses only the stored indexes, never e.Data.
      e.Effect = DragDropEffects.Move;
    }
    #endregion

    #region コンテキストメニュー

    /// <summary>
    /// 選択肢を一段上に上げるコマンドの実行可否を判定する処理です。
    /// </summary> 
    public bool CanExecuteMoveUpOneOrder()
    {
      // The first item, or no selection (-1), cannot move up.
      if (this.SelectedIndex <= 0)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// 選択肢を一段上に上げる処理です。
    /// </summary> 
    public void ExecutedMoveUpOneOrder()
    {
      int index = this.SelectedIndex;
      ElementChoice elementChoice = choices[this.SelectedIndex];

      Log.JLogger.Logging(Log.JLogger.LogLevel.Trace,"ID:{0}, Caption:{1}",elementChoice.ID,elementChoice.Caption);

      this.choices.Remove(elementChoice);
      // For a selection at 2, the item is removed and reinserted at 1.
      this.choices.Insert(index - 1, elementChoice);

      this.itemsBS.ResetBindings(false);

      this.SelectedItem = elementChoice;
    }

    /// <summary>
    /// 選択肢を一段下に下げるコマンドの実行可否を判定する処理です。
    /// </summary> 
    public bool CanExecuteMoveDownOneOrder()
    {
      if (this.SelectedIndex < 0)
      {
        return false;
      }

      // The last item cannot move down.
      if (this.SelectedIndex >= this.Items.Count - 1)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// 選択肢を一段下に下げる処理です。
    /// </summary>
    public void ExecutedMoveDownOneOrder()
    {
      int index = this.SelectedIndex;
      ElementChoice elementChoice = choices[this.SelectedIndex];

      Log.JLogger.Logging(Log.JLogger.LogLevel.Trace, "ID:{0}, Caption:{1}", elementChoice.ID, elementChoice.Caption);

      this.choices.Remove(elementChoice);
      // After removal, index + 1 is at most the list's new count, so the insert stays in range.
      this.choices.Insert(index + 1, elementChoice);

      this.itemsBS.ResetBindings(false);

      this.SelectedItem = elementChoice;
    }

    /// <summary>
    /// 選択肢の編集コマンドの実行可否を判定する処理です。
    /// </summary> 
    public bool CanExecuteEdit()
    {
      if (this.SelectedIndex < 0)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// 選択肢の編集処理です。
    /// </summary> 
    public bool ExecutedEdit()
    {
      AddEditElementChoiceForm dlg = new AddEditElementChoiceForm();
      // The dialog edits a deep clone, so Cancel leaves the original entry untouched.
      dlg.Choice = ElementChoice.DeepClone(this.choices[this.SelectedIndex]);
      dlg.IsRadioChoice = this.IsRadioChoice;
      dlg.Owner = this.parentForm;

      Log.JLogger.Logging(Log.JLogger.LogLevel.Trace, "ID:{0}, Caption:{1}", dlg.Choice.ID, dlg.Choice.Caption);

      if (dlg.ShowDialog() == DialogResult.OK)
      {
        List<ElementChoice> list = (List<ElementChoice>)this.itemsBS.DataSource;
        // On OK the clone replaces the entry at the same index; itemsBS.DataSource is the same
        // list as choices.
        list[this.SelectedIndex] = dlg.Choice;

        this.itemsBS.ResetBindings(false);

        return true;
      }

      return false;
    }

    /// <summary>
    /// 選択肢の追加コマンドの実行可否を判定する処理です。
    /// </summary> 
    public bool CanExecuteAdd()
    {
      // Adding needs a bound list to append to, but no selection.
      if (this.Choices == null)
      {
        return false;
      }
      else
      {
        return true;
      }
    }

    /// <summary>
    /// 選択肢の追加処理です。
    /// </summary> 
    public bool ExecutedAdd()
    {
      AddEditElementChoiceForm dlg = new AddEditElementChoiceForm();
      dlg.Choice = new ElementChoice();
      dlg.IsRadioChoice = this.IsRadioChoice;
      dlg.Owner = this.parentForm;

      Log.JLogger.Logging(Log.JLogger.LogLevel.Trace,"ID:{0}, Caption:{1}", dlg.Choice.ID, dlg.Choice.Caption);

      if (dlg.ShowDialog() == DialogResult.OK)
      {
        List<ElementChoice> list = (List<ElementChoice>)this.itemsBS.DataSource;
        list.Add(dlg.Choice);

        this.itemsBS.ResetBindings(false);

        // Selects the new item, which is at the end of the list.
        this.SelectedItem = dlg.Choice;

        if (this.choices.Count == 1)
        {
          // When the new item is the only entry, SelectedIndexChanged is also raised explicitly.
          this.OnSelectedIndexChanged(EventArgs.Empty);
        }

        return true;
      }

      return false;
    }

    /// <summary>
    /// 選択肢の削除コマンドの実行可否を判定する処理です。
    /// </summary> 
    public bool CanExecuteDelete()
    {
      if (this.SelectedIndex < 0)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// 選択肢の削除処理です。
    /// </summary> 
    public bool ExecutedDelete()
    {
      ElementChoice elementChoice = choices[this.SelectedIndex];
      Log.JLogger.Logging(Log.JLogger.LogLevel.Trace,"ID:{0}, Caption:{1}",elementChoice.ID,elementChoice.Caption);

      this.choices.Remove(elementChoice);

      this.itemsBS.ResetBindings(false);

      // Leaves nothing selected after the removal; the method returns true in every case.
      this.SelectedItem = null;

      return true;
    }

    /// <summary>
    /// 選択肢ダブルクリック処理
    /// </summary>
    private void FormElementChoiceListBox_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      Log.JLogger.Logging(Log.JLogger.LogLevel.Debug, string.Empty);

      // Edits only when the double-click lands on an item and a selection exists.
      if ((this.IndexFromPoint(e.Location) != -1)
        && (CanExecuteEdit()))
      {
        this.ExecutedEdit();
      }
    }
    #endregion

    #region Windows Form デザイナーで生成されたコード
    private System.ComponentModel.IContainer components;
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container only on an explicit Dispose, not during finalization.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates an empty component container for Dispose to release.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
