/*
 * Shows a list of form items in a ListBox, bound to a List<FormItem> through a BindingSource, and
 * lets the user reorder, edit, add, move and delete them. Every change edits the list in place,
 * then calls ResetBindings so the display catches up, then sets IsEdited on the design data. When
 * ContainsClass is null, edit and delete also update the class in the template form that holds the
 * item. When ContainsClass is set, moves, drags and adds are enabled instead. DesignFormData must
 * be assigned before any change, because every change writes to it.
 */
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
  public class FormItemListBox : ListBox
  {
    /// <summary>
    /// Caption shown for an item whose own caption is null or empty.
    /// </summary>
    private const string DefaultItemCaption = "[入力フォームアイテム]";

    /// <summary>
    /// Used both for the list display and for the delete prompt. The item and its Caption must be
    /// non-null.
    /// </summary>
    internal static string GetFormItemCaption(FormItem item)
    {
      if (!string.IsNullOrEmpty(item.Caption.Value))
      {
        return item.Caption.Value;
      }
      return DefaultItemCaption;
    }
    public Form ParentForm { get; set; }
    /// <summary>
    /// The setter also copies the template form out of the given data, so value must not be null.
    /// </summary>
    public DesignFormData DesignFormData
    {
      set
      {
        designFormData = value;
        TemplateForm = value.DesignTemplate.TemplateForm;
      }
    }
    /// <summary>
    /// The template form is searched by GetClassContained and ExecutedDelete and is passed to the
    /// move dialog.
    /// </summary>
    public FormDefinitionData TemplateForm
    {
      get
      {
        return templateForm;
      }
      set
      {
        if (templateForm != value)
        {
          templateForm = value;
        }
      }
    }
    public bool IsAutoComp
    {
      get; set;
    }
    public bool IsFormLink
    {
      get; set;
    }
    /// <summary>
    /// When non-null, this object is returned as the containing class for every item, and it
    /// enables moving, dragging and adding. When null, edit and delete also rewrite the matching
    /// class in the template form.
    /// </summary>
    public object ContainsClass
    {
      get; set;
    }
    /// <summary>
    /// A null value is replaced by a new empty list. The list is rebound only when a different
    /// reference is assigned, so assigning the same list again does not refresh the display.
    /// </summary>
    public List<FormItem> FormItems
    {
      get
      {
        return formItems;
      }
      set
      {
        if (formItems != value)
        {
          if (value == null)
          {
            formItems = new List<FormItem>();
          }
          else
          {
            formItems = value;
          }
          CreateListBox();
        }
      }
    }
    /// <summary>
    /// Read only by ExecutedAddByItemList, so it must be set before an add in auto-complete plus
    /// form-link mode.
    /// </summary>
    internal FormDefinision FormDefinision
    {
      set
      {
        formDefinision = value;
      }
    }
    private List<FormItem> formItems = new List<FormItem>();
    private DesignFormData designFormData;
    private BindingSource itemsBS = new BindingSource();
    private FormDefinitionData templateForm;
    private FormDefinision formDefinision;
    /// <summary>
    /// Drag state. mouseDownIndex is the pressed item and draggingIndex is the item under the
    /// cursor during a drag. -1 means none, and ClearDragging resets all four fields.
    /// </summary>
    private Point mousedownPoint = Point.Empty;
    private int mouseDownIndex = -1;
    private int draggingIndex = -1;
    private object mouseDownItem;
    /// <summary>
    /// Dashed black outline drawn around the current drop target.
    /// </summary>
    private Pen draggingItemBorderPen;
    private IContainer components;
    public FormItemListBox()
    {
      InitializeComponent();
      FormattingEnabled = true;

      draggingItemBorderPen = new Pen(Brushes.Black);
      draggingItemBorderPen.DashStyle = DashStyle.Dash;

      DragEnter += FormItemListBox_DragEnter;
      DragOver += FormItemListBox_DragOver;
      DragDrop += FormItemListBox_DragDrop;
      MouseDown += FormItemListBox_MouseDown;
      MouseMove += FormItemListBox_MouseMove;
      MouseUp += FormItemListBox_MouseUp;
      MouseDoubleClick += FormItemListBox_MouseDoubleClick;
    }

    /// <summary>
    /// IndexFromPoint returns -1 when the double-click lands on empty space below the items, so no
    /// edit opens there.
    /// </summary>
    private void FormItemListBox_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (IndexFromPoint(e.Location) == -1)
        return;

      if (!CanExecuteEdit())
        return;

      ExecutedEdit();
    }

    private void ClearDragging()
    {
      mouseDownItem = null;
      mouseDownIndex = -1;
      mousedownPoint = Point.Empty;
      draggingIndex = -1;
    }
    private void FormItemListBox_MouseUp(object sender, MouseEventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
      ClearDragging();
    }

    /// <summary>
    /// A drag starts only after a left press on an item, with a selection present and at least one
    /// move direction allowed. Both move checks require ContainsClass. The cursor must move more
    /// than 2 pixels on either axis: a press at (10,10) then a move to (13,10) gives 3 &gt; 2 and
    /// starts a drag.
    /// </summary>
    private void FormItemListBox_MouseMove(object sender, MouseEventArgs e)
    {
      if (mouseDownItem == null)
      {
        return;
      }
      if (!CanExecuteEdit())
      {
        return;
      }

      if (!(CanExecuteMoveDownOneOrder() || CanExecuteMoveUpOneOrder()))
      {
        return;
      }

      if (Math.Abs(mousedownPoint.X - e.Location.X) > 2
        || Math.Abs(mousedownPoint.Y - e.Location.Y) > 2)
      {
        JLogger.Logging(JLogger.LogLevel.Info, "ドラッグ > {0}", mouseDownIndex);
        ((ListBox)sender).DoDragDrop(mouseDownItem, DragDropEffects.Move);
        ClearDragging();
      }
    }

    private void FormItemListBox_MouseDown(object sender, MouseEventArgs e)
    {
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
      {
        int index = IndexFromPoint(e.X, e.Y);
        if (index >= 0)
        {
          JLogger.Logging(JLogger.LogLevel.Trace, string.Empty);
          mouseDownItem = Items[index];
          mousedownPoint = new Point(e.X, e.Y);
          mouseDownIndex = index;
        }
      }
    }

    private void FormItemListBox_DragDrop(object sender, DragEventArgs e)
    {
      // This moves an item from the pressed index to the hovered index. With [A,B,C], dragging A
      // (0) onto C (2) removes A, giving [B,C], then inserts at 2, giving [B,C,A]. Dragging C (2)
      // onto A (0) gives [C,A,B].
      if (draggingIndex != mouseDownIndex && draggingIndex != -1)
      {
        JLogger.Logging(JLogger.LogLevel.Info, "ドロップ > {0}", draggingIndex);

        FormItem item = formItems[mouseDownIndex];
        _ = formItems.Remove(item);

        formItems.Insert(draggingIndex, item);
        itemsBS.ResetBindings(false);
        SelectedItem = item;
        designFormData.IsEdited = true;
      }

      ClearDragging();
    }

    private void FormItemListBox_DragOver(object sender, DragEventArgs e)
    {
      if (e.Effect == DragDropEffects.Move)
      {
        Point point = PointToClient(new Point(e.X, e.Y));
        int index = IndexFromPoint(point.X, point.Y);
        // Refresh runs only when the hovered index changes. It erases the outline drawn for the
        // previous item, since CreateGraphics drawing is not kept.
        if (draggingIndex != index)
        {
          Refresh();
        }

        // Hovering over the pressed item records it as the target, so a drop there leaves the
        // order unchanged.
        if (mouseDownIndex == index)
        {
          draggingIndex = index;
          return;
        }

        draggingIndex = index;
        // Outside any item the index is -1. draggingIndex is then -1, so a drop there does
        // nothing.
        if (index == -1)
        {
          return;
        }

        Rectangle rect = GetItemRectangle(index);
        CreateGraphics().DrawRectangle(draggingItemBorderPen, rect);
      }
    }

    private void FormItemListBox_DragEnter(object sender, DragEventArgs e)
    {
      // Only FormItem data sets a Move effect. Anything else gets None, so DragOver draws nothing.
      if (e.Data.GetDataPresent(typeof(FormItem)))
      {
        e.Effect = DragDropEffects.Move;
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }
    private void CreateListBox()
    {
      // The list is bound by reference, so later in-place changes to formItems reach the control
      // only through itemsBS.ResetBindings.
      itemsBS.DataSource = formItems;
      DataSource = itemsBS;
    }
    protected override void OnFormat(ListControlConvertEventArgs e)
    {
      base.OnFormat(e);

      // Only string formatting is replaced, with the caption or the default caption.
      if (e.DesiredType == typeof(string))
      {
        FormItem item = e.ListItem as FormItem;
        if (item != null)
        {
          e.Value = GetFormItemCaption(item);
        }
      }
    }

    /// <summary>
    /// 指定した入力フォームアイテムの分類を取得する。ただしContainsClassの指定があるとき、取得しない。
    /// </summary>
    private object GetClassContained(FormItem item)
    {
      if (ContainsClass != null)
      {
        return ContainsClass;
      }

      // Search order: within each FirstClass, each SecondClass's own items are checked before its
      // ThirdClasses, and the first class containing the item wins. If no class contains it, the
      // method logs this and returns null.
      foreach (FirstClass first in templateForm.FirstClasses)
      {
        foreach (SecondClass second in first.Classes)
        {
          if (second.Items.Contains(item))
          {
            return second;
          }
          foreach (ThirdClass third in second.Classes)
          {
            if (third.Items.Contains(item))
            {
              return third;
            }
          }
        }
      }

      JLogger.Logging(JLogger.LogLevel.Trace, "[Fatal] 分類に属していない");
      return null;
    }
    /// <summary>
    /// 1つ上へ移動可能か確認
    /// </summary>
    public bool CanExecuteMoveUpOneOrder()
    {
      // Index 0 is already at the top, so moving up needs an index of at least 1.
      if (SelectedIndex <= 0) return false;
      return ContainsClass != null;
    }
    /// <summary>
    /// 1つ上へ移動
    /// </summary>
    public void ExecutedMoveUpOneOrder()
    {
      int index = SelectedIndex;
      FormItem item = formItems[SelectedIndex];

      JLogger.Logging(JLogger.LogLevel.Trace, "上に移動 > {0}", item.Caption.Value);

      _ = formItems.Remove(item);
      // With [A,B,C] and B selected (1), B is removed, giving [A,C], then inserted at 0, giving
      // [B,A,C]. Setting SelectedItem after the rebind keeps B selected.
      formItems.Insert(index - 1, item);
      itemsBS.ResetBindings(false);
      SelectedItem = item;
      designFormData.IsEdited = true;
    }

    /// <summary>
    /// 1つ下へ移動可能か確認
    /// </summary>
    public bool CanExecuteMoveDownOneOrder()
    {
      if (SelectedIndex < 0) return false;
      // The last item cannot move down. With 3 items, index 2 is rejected.
      if (SelectedIndex >= Items.Count - 1) return false;
      return ContainsClass != null;
    }
    /// <summary>
    /// 1つ下へ移動
    /// </summary>
    public void ExecutedMoveDownOneOrder()
    {
      int index = SelectedIndex;
      FormItem item = formItems[SelectedIndex];

      JLogger.Logging(JLogger.LogLevel.Trace, "下に移動 > {0}", item.Caption.Value);

      _ = formItems.Remove(item);
      // With [A,B,C] and B selected (1), removal gives [A,C] and insertion at 2 gives [A,C,B].
      formItems.Insert(index + 1, item);
      itemsBS.ResetBindings(false);
      SelectedItem = item;
      designFormData.IsEdited = true;
    }

    public bool CanExecuteEdit()
    {
      return SelectedIndex >= 0;
    }

    public void ExecutedEdit()
    {
      // The dialog edits a deep clone, so Cancel leaves the original untouched. On OK, the clone
      // replaces the original at the same index. SelectedIndex is read again after the dialog,
      // which assumes the selection has not changed while it was open.
      AddEditFormItemForm editForm = new AddEditFormItemForm
      {
        Owner = ParentForm,
        Item = FormItem.DeepClone(formItems[SelectedIndex]),
        Mode = FormMode.Edit
      };

      JLogger.Logging(JLogger.LogLevel.Trace, "編集元 > {0}", editForm.Item.Caption.Value);

      if (editForm.ShowDialog() == DialogResult.OK)
      {
        FormItem original = formItems[SelectedIndex];
        if (ContainsClass == null)
        {
          // The class must be looked up before the list entry is overwritten, because the lookup
          // searches for the original item.
          ReplaceInClass(GetClassContained(original), original, editForm.Item);
        }
        ((List<FormItem>)itemsBS.DataSource)[SelectedIndex] = editForm.Item;
        itemsBS.ResetBindings(false);
        designFormData.IsEdited = true;
      }
    }

    /// <summary>
    /// Only the first matching position is replaced. If the item is not found, or cls is neither
    /// class type (including null), nothing changes.
    /// </summary>
    private static void ReplaceInClass(object cls, FormItem original, FormItem edited)
    {
      if (cls is SecondClass second)
      {
        int i = second.Items.IndexOf(original);
        if (i >= 0) second.Items[i] = edited;
      }
      else if (cls is ThirdClass third)
      {
        int i = third.Items.IndexOf(original);
        if (i >= 0) third.Items[i] = edited;
      }
    }

    public bool CanExecuteMove()
    {
      if (SelectedIndex < 0)
      {
        return false;
      }

      // Moving to another class is offered only when ContainsClass is set.
      return ContainsClass != null;
    }

    /// <summary>
    /// The item is removed from this list and appended to the end of the target class's Items. Type
    /// checks use exact type equality, so derived types match neither branch.
    /// </summary>
    private void MoveItem(object targetClass)
    {
      FormItem item = formItems[this.SelectedIndex];
      _ = formItems.Remove(item);

      if (targetClass.GetType() == typeof(SecondClass))
      {
        JLogger.Logging(JLogger.LogLevel.Trace, "移動 > アイテム:{0} 移動先:{1}", item.Caption.Value, ((SecondClass)targetClass).Caption);
        ((SecondClass)targetClass).Items.Add(item);
      }
      else if (targetClass.GetType() == typeof(ThirdClass))
      {
        JLogger.Logging(JLogger.LogLevel.Trace, "移動 > アイテム:{0} 移動先:{1}", item.Caption.Value, ((ThirdClass)targetClass).Caption);
        ((ThirdClass)targetClass).Items.Add(item);
      }
    }

    /// <summary>
    /// 入力フォームアイテムの移動操作
    /// </summary>
    public void ExecutedMove()
    {
      // The dialog receives the item's current class, from ContainsClass when set, and returns the
      // chosen target in SelectedFormClass.
      MoveFormItemForm moveItemForm = new MoveFormItemForm
      {
        Owner = ParentForm,
        TemplateForm = templateForm,
        FormClass = GetClassContained(formItems[this.SelectedIndex]),
        FormItem = SelectedItem as FormItem
      };

      if (moveItemForm.ShowDialog() == DialogResult.OK)
      {
        MoveItem(moveItemForm.SelectedFormClass);
        itemsBS.ResetBindings(false);
        // The selection is cleared because the moved item is no longer in this list.
        SelectedItem = null;
        designFormData.IsEdited = true;
      }
    }

    public bool CanExecuteAdd()
    {
      return ContainsClass != null;
    }

    /// <summary>
    /// Returns true when an element of one of the five listed types has a Name that starts with
    /// targetID. For example, with targetID "abc", "abc_1" matches (IndexOf is 0) while "x_abc"
    /// (IndexOf is 3) moves on to the next element. The first element of any other type ends the
    /// search with false, without checking later elements.
    /// </summary>
    private bool ExistsItem(FormItem item, string targetID)
    {
      if (item.Elements == null)
      {
        return false;
      }
      if (item.Elements.Elements == null)
      {
        return false;
      }

      foreach (object element in item.Elements.Elements)
      {
        if (element.GetType() == typeof(TextElement))
        {
          if (((TextElement)element).Name.IndexOf(targetID) != 0) continue;
          return true;
        }
        if (element.GetType() == typeof(TextAreaElement))
        {
          if (((TextAreaElement)element).Name.IndexOf(targetID) != 0) continue;
          return true;
        }
        if (element.GetType() == typeof(SelectElement))
        {
          if (((SelectElement)element).Name.IndexOf(targetID) != 0) continue;
          return true;
        }
        if (element.GetType() == typeof(RadioButtonElement))
        {
          if (((RadioButtonElement)element).Name.IndexOf(targetID) != 0) continue;
          return true;
        }
        if (element.GetType() == typeof(CheckBoxElement))
        {
          if (((CheckBoxElement)element).Name.IndexOf(targetID) != 0) continue;
          return true;
        }
        return false;
      }
      return false;
    }

    /// <summary>
    /// True if any item directly in this class has a matching element.
    /// </summary>
    private bool ExistsItem(ThirdClass cls, string targetID)
    {
      foreach (FormItem item in cls.Items)
      {
        if (ExistsItem(item, targetID))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Checks the class's own items first, then each of its ThirdClasses.
    /// </summary>
    private bool ExistsItem(SecondClass cls, string targetID)
    {
      foreach (FormItem item in cls.Items)
      {
        if (ExistsItem(item, targetID))
        {
          return true;
        }
      }
      foreach (ThirdClass third in cls.Classes)
      {
        if (ExistsItem(third, targetID))
        {
          return true;
        }
      }
      return false;
    }

    private void ExecutedAddByItemList()
    {
      // Each template item is deep-cloned before conversion so the template's own items are not
      // shared. A null result adds nothing.
      var templateItem = formDefinision.GetCompItems(true);
      if (templateItem != null)
      {
        foreach (var item in templateItem)
        {
          FormItem formItemClone = TemplateItem.DeepClone(item).CreateFormItem();
          JLogger.Logging(JLogger.LogLevel.Info, "追加(組版アイテム) > {0}",
            formItemClone.Caption.Value);
          AddList(formItemClone);
        }
      }
    }

    /// <summary>
    /// 入力フォームアイテムを新規に追加する操作
    /// </summary>
    private FormItem ExecutedAddByForm()
    {
      AddEditFormItemForm addForm = new AddEditFormItemForm
      {
        Owner = ParentForm,
        Item = new FormItem(),
        Mode = FormMode.Add
      };

      if (addForm.ShowDialog() == DialogResult.OK)
      {
        JLogger.Logging(JLogger.LogLevel.Info, "追加 > {0}",
          addForm.Item.Caption.Value);
        return addForm.Item;
      }

      return null;
    }

    /// <summary>
    /// アイテムを追加して、情報の選択を更新する
    /// </summary>
    private void AddList(FormItem item)
    {
      if (item != null)
      {
        ((List<FormItem>)itemsBS.DataSource).Add(item);
        itemsBS.ResetBindings(false);
        SelectedItem = item;
        // When the add leaves exactly one item, SelectedIndexChanged is also raised explicitly, on
        // top of setting the selection.
        if (Items.Count == 1)
        {
          OnSelectedIndexChanged(EventArgs.Empty);
        }
        designFormData.IsEdited = true;
      }
    }

    public void ExecutedAdd()
    {
      // Both flags must be set to add from the template item list. Otherwise the add dialog is
      // used.
      if (IsAutoComp && IsFormLink) ExecutedAddByItemList();
      else AddList(ExecutedAddByForm());
    }

    public bool CanExecuteDelete()
    {
      return SelectedIndex >= 0;
    }

    /// <summary>
    /// アイテムの削除
    /// </summary>
    public void ExecutedDelete()
    {
      // SelectedItem must be a FormItem, because the prompt reads its caption.
      FormItem item = SelectedItem as FormItem;

      if (MessageBox.Show(string.Format("<{0}>を削除しますか？", GetFormItemCaption(item))
                          , "アイテム削除"
                          , MessageBoxButtons.YesNo
                          , MessageBoxIcon.Question) == DialogResult.Yes)
      {
        JLogger.Logging(JLogger.LogLevel.Info, "削除 > {0}",
          item.Caption.Value);

        _ = formItems.Remove(item);
        itemsBS.ResetBindings(false);
        SelectedItem = null;

        // Only the first class found to contain the item loses it. Each break leaves only the loop
        // it sits in, so the search goes on to the remaining classes after a removal.
        if (item != null && ContainsClass == null)
        {
          // 指定されたアイテムを含む分類から該当アイテムを削除する
          foreach (FirstClass first in templateForm.FirstClasses)
          {
            foreach (SecondClass second in first.Classes)
            {
              if (second.Items.Contains(item))
              {
                _ = second.Items.Remove(item);
                break;
              }
              foreach (ThirdClass third in second.Classes)
              {
                if (third.Items.Contains(item))
                {
                  _ = third.Items.Remove(item);
                  break;
                }
              }
            }
          }
        }
        // Set only after a confirmed delete. Cancelling just logs.
        designFormData.IsEdited = true;
      }
      else
      {
        JLogger.Logging(JLogger.LogLevel.Info, "削除をキャンセル");
      }
    }
    protected override void Dispose(bool disposing)
    {
      // Frees the designer container, but only on an explicit dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }

    #endregion
  }
}
