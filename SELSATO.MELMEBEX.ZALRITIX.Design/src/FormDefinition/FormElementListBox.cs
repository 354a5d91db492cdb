/*
 * Shows the elements of one input form item as a list and lets the user reorder, edit, add and
 * delete them. The list is bound through a BindingSource straight to the item's own element list,
 * so each command changes that list in place. Every command comes as a CanExecute method that
 * checks the selection and a matching Executed method that assumes those checks passed. After a
 * change, Changed refreshes the binding, reselects the element and marks the design as edited, so
 * DesignFormData must be set before any command runs. Edits work on a deep clone and only replace
 * the live data when the dialog returns OK.
 */
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
  /// <summary>
  /// 入力フォームアイテムの要素(入力フォーム)一覧
  /// </summary>
  public class FormElementListBox : ListBox
  {
    /// <summary>
    /// 要素の表示名(GetDisplayNameを持たない要素は型名)
    /// </summary>
    internal static string GetElementDisplayName(object element)
    {
      // GetMethod with Type.EmptyTypes finds only a public parameterless instance method, so an
      // overload that takes arguments is ignored and the type name is used instead; element must
      // not be null.
      MethodInfo method = element.GetType().GetMethod("GetDisplayName", Type.EmptyTypes);
      return method != null ? (string)method.Invoke(element, null) : element.GetType().Name;
    }

    /// <summary>
    /// 自動組版で削除できる要素か(CanDeleteByAutoCompを持たない要素は削除できる)
    /// </summary>
    private static bool CanDeleteByAutoComp(object element)
    {
      // A type without this method counts as deletable, which is why the method returns true when
      // method is null.
      MethodInfo method = element.GetType().GetMethod("CanDeleteByAutoComp", Type.EmptyTypes);
      return method == null || (bool)method.Invoke(element, null);
    }

    public Form ParentForm { get; set; }
    public DesignFormData DesignFormData
    {
      set
      {
        // Changed and ExecutedElementsSetting write IsEdited on this field.
        designFormData = value;
        // FormItemListBox と同じく、入力フォーム定義も新しいデザインのものにする
        TemplateForm = value.DesignTemplate.TemplateForm;
      }
    }
    public FormDefinitionData TemplateForm { get; set; }
    public bool IsAutoComp { get; set; }
    public bool IsFormLink { get; set; }

    /// <summary>
    /// 要素を表示する入力フォームアイテム。nullのとき一覧は空
    /// </summary>
    public FormItem FormItem
    {
      get
      {
        return formItem;
      }
      set
      {
        formItem = value;
        CreateListBox();
      }
    }
    internal FormDefinision FormDefinision
    {
      set
      {
        formDefinision = value;
      }
    }
    private FormItem formItem;
    private DesignFormData designFormData;
    private BindingSource itemsBS = new BindingSource();
    private FormDefinision formDefinision;

    public FormElementListBox()
    {
      FormattingEnabled = true;
      MouseDoubleClick += FormElementListBox_MouseDoubleClick;
    }

    private void FormElementListBox_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // IndexFromPoint returns -1 when the click falls on empty space below the items, so such a
      // double-click opens no editor.
      if (IndexFromPoint(e.Location) != -1 && CanExecuteEdit())
      {
        ExecutedEdit();
      }
    }

    private List<object> Elements
    {
      // Throws when formItem is null, so every command reaches this only after its CanExecute
      // check has confirmed an item.
      get { return formItem.Elements.Elements; }
    }

    private void CreateListBox()
    {
      // A null item binds an empty list, which clears the display. Otherwise the live list itself
      // is bound, so in-place changes to Elements are what the user sees after a reset.
      itemsBS.DataSource = formItem == null ? new List<object>() : Elements;
      DataSource = itemsBS;
    }

    /// <summary>
    /// Without this override the ListBox would show each element's ToString, so the display name is
    /// put in whenever the control asks for a string.
    /// </summary>
    protected override void OnFormat(ListControlConvertEventArgs e)
    {
      base.OnFormat(e);
      if (e.DesiredType == typeof(string) && e.ListItem != null)
      {
        e.Value = GetElementDisplayName(e.ListItem);
      }
    }

    /// <summary>
    /// 一覧を作り直して、指定した要素を選択し、編集フラグを立てる
    /// </summary>
    private void Changed(object selected)
    {
      // List<object> raises no change notifications, so the binding is told to re-read its items
      // before the selection is restored; without this, moved or replaced elements would show
      // stale text.
      itemsBS.ResetBindings(false);
      SelectedItem = selected;
      designFormData.IsEdited = true;
    }

    /// <summary>
    /// 1つ上へ移動可能か確認
    /// </summary>
    public bool CanExecuteMoveUpOneOrder()
    {
      // Index 0 is already at the top, so moving up needs an index of at least 1.
      return formItem != null && SelectedIndex > 0;
    }
    /// <summary>
    /// 1つ上へ移動
    /// </summary>
    public void ExecutedMoveUpOneOrder()
    {
      int index = SelectedIndex;
      object element = Elements[index];
      JLogger.Logging(JLogger.LogLevel.Trace, "上に移動 > {0}", GetElementDisplayName(element));
      Elements.RemoveAt(index);
      // With index 2, the element is removed and reinserted at 1, so it swaps places with its
      // upper neighbour.
      Elements.Insert(index - 1, element);
      Changed(element);
    }

    /// <summary>
    /// 1つ下へ移動可能か確認
    /// </summary>
    public bool CanExecuteMoveDownOneOrder()
    {
      // With 3 items, indexes 0 and 1 can move down; index 2 is last (Count - 1 = 2) and cannot.
      return formItem != null && SelectedIndex >= 0 && SelectedIndex < Items.Count - 1;
    }
    /// <summary>
    /// 1つ下へ移動
    /// </summary>
    public void ExecutedMoveDownOneOrder()
    {
      int index = SelectedIndex;
      object element = Elements[index];
      JLogger.Logging(JLogger.LogLevel.Trace, "下に移動 > {0}", GetElementDisplayName(element));
      Elements.RemoveAt(index);
      Elements.Insert(index + 1, element);
      Changed(element);
    }

    public bool CanExecuteEdit()
    {
      return formItem != null && SelectedIndex >= 0;
    }

    /// <summary>
    /// 選択中の要素を編集する(複製を編集し、OKのとき置き換える)
    /// </summary>
    public void ExecutedEdit()
    {
      int index = SelectedIndex;
      // The whole item is cloned and the element at the same index is taken, so a cancelled dialog
      // leaves the live list untouched.
      object element = FormItem.DeepClone(formItem).Elements.Elements[index];
      if (ShowEditForm(new List<object> { element }))
      {
        JLogger.Logging(JLogger.LogLevel.Trace, "編集 > {0}", GetElementDisplayName(element));
        // Only on OK does the edited clone replace the original in the live list.
        Elements[index] = element;
        Changed(element);
      }
    }

    /// <summary>
    /// アイテムのすべての要素をまとめて設定する(複製を編集し、OKのとき置き換える)
    /// </summary>
    public void ExecutedElementsSetting()
    {
      // The dialog edits a cloned list for the whole item; on OK that list object replaces the old
      // one.
      List<object> elements = FormItem.DeepClone(formItem).Elements.Elements;
      if (ShowEditForm(elements))
      {
        JLogger.Logging(JLogger.LogLevel.Trace, "入力フォーム全体の設定 > {0}", FormItemListBox.GetFormItemCaption(formItem));
        formItem.Elements.Elements = elements;
        // ResetBindings would still point at the old list object, so the list is rebound to the
        // new one.
        CreateListBox();
        designFormData.IsEdited = true;
      }
    }

    private bool ShowEditForm(List<object> elements)
    {
      EditFormElementForm form = new EditFormElementForm
      {
        Owner = ParentForm,
        Elements = elements
      };
      return form.ShowDialog() == DialogResult.OK;
    }

    /// <summary>
    /// 要素は組版アイテムから追加する(自動組版で入力フォームと連動するとき)
    /// </summary>
    public bool CanExecuteAdd()
    {
      return formItem != null && IsAutoComp && IsFormLink;
    }

    /// <summary>
    /// 入力フォームに未登録の組版アイテムを1つ選び、その要素を追加する
    /// </summary>
    public void ExecutedAdd()
    {
      // A null result adds nothing and leaves the edited flag unchanged.
      List<TemplateItem> templateItems = formDefinision.GetCompItems(false);
      if (templateItems == null)
      {
        return;
      }
      object last = null;
      foreach (TemplateItem item in templateItems)
      {
        // Each selected template item is cloned before it is converted, so the added elements
        // share no objects with the template; one template item can add several elements.
        foreach (object element in TemplateItem.DeepClone(item).CreateFormItem().Elements.Elements)
        {
          JLogger.Logging(JLogger.LogLevel.Info, "追加(組版アイテム) > {0}", GetElementDisplayName(element));
          Elements.Add(element);
          last = element;
        }
      }
      // If nothing was added, Changed is skipped, so the design is not marked as edited.
      if (last != null)
      {
        Changed(last);
      }
    }

    /// <summary>
    /// 自動組版では、組版アイテムの要素(CanDeleteByAutoCompがfalse)は削除できない
    /// </summary>
    public bool CanExecuteDelete()
    {
      if (formItem == null || SelectedIndex < 0)
      {
        return false;
      }
      // Without auto composition any selected element can be deleted; with it, the element's own
      // CanDeleteByAutoComp decides.
      return !IsAutoComp || CanDeleteByAutoComp(Elements[SelectedIndex]);
    }

    /// <summary>
    /// 要素の削除
    /// </summary>
    public void ExecutedDelete()
    {
      object element = Elements[SelectedIndex];
      if (MessageBox.Show(string.Format("<{0}>を削除しますか？", GetElementDisplayName(element))
                          , "入力フォーム削除"
                          , MessageBoxButtons.YesNo
                          , MessageBoxIcon.Question) == DialogResult.Yes)
      {
        JLogger.Logging(JLogger.LogLevel.Info, "削除 > {0}", GetElementDisplayName(element));
        Elements.Remove(element);
        // Passing null leaves nothing selected after the removal.
        Changed(null);
      }
    }
  }
}
