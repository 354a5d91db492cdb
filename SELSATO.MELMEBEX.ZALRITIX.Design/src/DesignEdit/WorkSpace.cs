/*
 * Hosts the design editing surface as a scrollable panel that draws in millimetres at a zoom
 * factor. It switches between two editing modes: composition items, handled by itemManager, and
 * form settings, handled by formManager. Every mouse and key event goes to both managers, and the
 * Editable flags set here choose the active mode and its context menu. The shared DesignFormData
 * must be assigned before menu commands or the property dialogs are used. Painting draws the
 * managers, any drag preview and the hover popup, then resizes the panel and draws the ruler. The
 * cached current-object rectangle is refreshed on each paint, and a change is reported through
 * CurrentObjectRectangleChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System.IO;
using SELSATO.Drawing;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.Util;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
  /// <summary>
  /// 編集ワークスペース
  /// </summary>
  public class WorkSpace : System.Windows.Forms.Panel, System.ComponentModel.INotifyPropertyChanged
  {
    #region 編集ワークスペースのイベント

    /// <summary>
    /// Raised by the EnablePrintableAreaSelectable setter through the Raise extension, and only
    /// when the value actually changes.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    #endregion

    /// <summary>
    /// An undo or redo changes the data the managers draw, so the whole surface is repainted.
    /// </summary>
    private void UndoRedoManager_DoUndoRedoCommand(object sender, EventArgs e)
    {
      Invalidate();
    }

    private void DesignFormData_UpdatedSetting(object sender, EventArgs e)
    {
      Invalidate();
    }

    /// <summary>
    /// Copies the ruler flag into the RulerDrawing instance and repaints, so the ruler appears or
    /// disappears on the next OnPaint.
    /// </summary>
    private void DesignFormData_ChangedRulerEnabled(object sender, EventArgs e)
    {
      ruler.IsVisible = designFormData.EnabledRuler;
      this.Invalidate();
    }
    private void DesignFormData_ChangedGridEnabled(object sender, EventArgs e)
    {
      this.Invalidate();
    }

    #region プロパティ
    /// <summary>
    /// ドラッグ中の貼り込み部品
    /// </summary>
    private CompItem draggingItem;

    /// <summary>
    /// ドロップされた位置
    /// </summary>
    SELSATO.Drawing.PointM draggingPoint = SELSATO.Drawing.PointM.Empty;
    /// <summary>
    /// draggingPoint is the cursor position in unscaled page millimetres, updated by DragOver.
    /// dropPoint is the top-left corner of the preview box, computed in
    /// DrawDraggingNewCompositionItem by centring the item's default size on draggingPoint.
    /// DragDrop places the item at dropPoint, so the drop uses the position from the most recent
    /// paint. ClearNewCompositionItem resets both points to Empty.
    /// </summary>
    SELSATO.Drawing.PointM dropPoint = SELSATO.Drawing.PointM.Empty;

    /// <summary>
    /// ページのズーム倍率
    /// </summary>
    private float pageScale = 1.0F;
    /// <summary>
    /// Repaints only on a real change. OnPaint copies the value into Graphics.PageScale, and
    /// GetWorkSpaceSize multiplies the page extent by it, so a zoom of 2.0 doubles both the drawn
    /// content and the panel size on the next paint.
    /// </summary>
    internal float PageScale
    {
      get
      {
        return pageScale;
      }
      set
      {
        if (pageScale != value)
        {
          pageScale = value;

          this.Invalidate();
        }
      }
    }

    /// <summary>
    /// The 96 dpi defaults hold until the first paint, after which OnPaint replaces them with the
    /// Graphics DPI. Drag positions and the panel size are converted with these cached values.
    /// </summary>
    private float dpiX = 96.0F;

    private float dpiY = 96.0F;

    /// <summary>
    /// 入力用コントロールのマネージャ
    /// </summary>
    /// 
    CompositionItemControlManager itemManager;
    /// <summary>
    /// Both managers are created in the constructor before any handler can run. Mouse and key
    /// handlers forward to itemManager first and then formManager, but OnPaint draws formManager
    /// first so that items are drawn on top of form settings.
    /// </summary>
    FormSettingManager formManager;

    /// <summary>
    /// デザインの編集フォームのデータ
    /// </summary>
    private DesignFormData designFormData;
    /// <summary>
    /// On a new value, subscribes to its setting, grid, ruler and undo/redo events and passes the
    /// object to both managers. The value must not be null, because its events are subscribed
    /// straight away. Assigning the same instance again does nothing.
    /// </summary>
    public DesignFormData DesignFormData
    {
      get { return designFormData; }
      set
      {
        if (designFormData != value)
        {
          designFormData = value;
          designFormData.UpdatedSetting += DesignFormData_UpdatedSetting;
          designFormData.ChangedGridEnabled += DesignFormData_ChangedGridEnabled;
          designFormData.ChangedRulerEnabled += DesignFormData_ChangedRulerEnabled;
          itemManager.DesignFormData = designFormData;
          formManager.DesignFormData = designFormData;
          designFormData.UndoRedoManager.DoUndoRedoCommand += UndoRedoManager_DoUndoRedoCommand;
        }
      }
    }



    /// <summary>
    /// Always sets formManager.Editable to the opposite value, so exactly one mode is active.
    /// Setting it to false therefore switches to form-setting mode. It also swaps the context menu
    /// and repaints.
    /// </summary>
    internal bool EditableItem
    {
      get { return itemManager.Editable; }
      set
      {
        itemManager.Editable = value;
        formManager.Editable = !value;
        ChangeContextMenu();
        Invalidate();
      }
    }

    /// <summary>
    /// Mirror of EditableItem: form mode on means item mode off, followed by the same menu swap and
    /// repaint.
    /// </summary>
    internal bool EditableForm
    {
      get { return formManager.Editable; }
      set
      {
        itemManager.Editable = !value;
        formManager.Editable = value;
        ChangeContextMenu();
        Invalidate();
      }
    }

    /// <summary>
    /// Raised only from RefreshCurrentObjectRectangle during painting, never from the
    /// CurrentObjectRectangle setter.
    /// </summary>
    public event EventHandler CurrentObjectRectangleChanged;

    /// <summary>
    /// 現在のサイズと位置（mm)
    /// </summary>
    private SELSATO.Drawing.RectangleM currentObjectRectangle = SELSATO.Drawing.RectangleM.Empty;
    /// <summary>
    /// The setter goes through SetCurrentObjectRectangle, which pushes the rectangle to itemManager
    /// and repaints without raising CurrentObjectRectangleChanged.
    /// </summary>
    public SELSATO.Drawing.RectangleM CurrentObjectRectangle
    {
      get
      {
        return currentObjectRectangle;
      }
      set
      {
        SetCurrentObjectRectangle(value);
      }
    }

    #endregion //プロパティ

    #region メニュー
    /// <summary>
    /// Only one of these two menus is attached to ContextMenuStrip at a time, as chosen by
    /// ChangeContextMenu.
    /// </summary>
    CompItemContextMenu itemContextMenu = new CompItemContextMenu();
    FormSettingEditContextMenu formSettingContextMenu = new FormSettingEditContextMenu();
    #endregion //メニュー

    /// <summary>
    /// ルーラー描画用のクラス
    /// </summary>
    private RulerDrawing ruler = new RulerDrawing();

    /// <summary>
    /// EdiotWorkSpaceのコンストラクタ
    /// </summary>
    public WorkSpace()
    {
      // Double buffering is used because each paint redraws the whole surface, including the
      // managers' objects and the ruler.
      this.DoubleBuffered = true;

      // The workspace starts in item mode, which matches itemManager.Editable = true a few lines
      // below.
      this.ContextMenuStrip = itemContextMenu;
      this.itemContextMenu.Opening += ItemContextMenu_Opening;
      this.itemContextMenu.MenuItemClick += ItemContextMenu_MenuItemClick;

      this.formSettingContextMenu.Opening += FormSettingContextMenu_Opening;
      this.formSettingContextMenu.MenuItemClick += formSettingContextMenu_MenuItemClick;

      this.itemManager = new CompositionItemControlManager();
      this.formManager = new FormSettingManager();
      this.itemManager.Editable = true;
      this.formManager.Editable = false;

      this.DragEnter += WorkSpace_DragEnter;
      this.DragDrop += WorkSpace_DragDrop;
      this.DragLeave += WorkSpace_DragLeave;
      this.DragOver += WorkSpace_DragOver;

      this.MouseClick += WorkSpace_MouseClick;
      this.MouseDown += WorkSpace_MouseDown;
      this.MouseUp += WorkSpace_MouseUp;
      this.MouseMove += WorkSpace_MouseMove;
      this.MouseDoubleClick += WorkSpace_MouseDoubleClick;
      this.MouseLeave += WorkSpace_MouseLeave;

      this.PreviewKeyDown += WorkSpace_PreviewKeyDown;

      // The open timer shows the popup 2500 ms after it is started by MouseMove, and the close
      // timer hides it 5000 ms after that.
      popupOpenTimer.Tick += this.PopupOpenTimerTick;
      popupOpenTimer.Interval = 2500;

      popupCloseTimer.Tick += this.PopupCloseTimer_Tick;
      popupCloseTimer.Interval = 5000;
    }


    #region 枠命の指定の呼び出しポップアップ

    /// <summary>
    /// canPopup is true only between the open timer firing and the popup being closed, whether by
    /// the close timer or by any mouse move. While it is true, OnPaint draws the trim-mark popup at
    /// mouseMovingPoint, which is in client pixels.
    /// </summary>
    private bool canPopup = false;
    private System.Drawing.Point mouseMovingPoint = System.Drawing.Point.Empty;
    private System.Windows.Forms.Timer popupCloseTimer = new System.Windows.Forms.Timer();
    private System.Windows.Forms.Timer popupOpenTimer = new System.Windows.Forms.Timer();

    /// <summary>
    /// Called both by the close timer and by every MouseMove, so any pointer movement hides a
    /// visible popup. The open timer is left as it is, and MouseMove starts it again.
    /// </summary>
    private void ClosePopupTickProc()
    {
      canPopup = false;
      popupCloseTimer.Stop();
      mouseMovingPoint = System.Drawing.Point.Empty;
      Invalidate();
    }

    private void PopupCloseTimer_Tick(object sender, EventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.DEBUG, string.Empty);

      ClosePopupTickProc();
    }

    /// <summary>
    /// Stopping the open timer makes the popup open once per pause. For example, if the pointer
    /// rests at (120, 80), the popup is drawn there after 2.5 s and hidden 5 s later.
    /// </summary>
    private void StartClosePopupTimer()
    {
      popupOpenTimer.Stop();
      popupCloseTimer.Start();
      canPopup = true;
      Invalidate();
    }

    private void PopupOpenTimerTick(object sender, EventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.DEBUG, string.Empty);

      StartClosePopupTimer();
    }

    #endregion

    /// <summary>
    /// Follows the active mode. The result is false when nothing is selected in that mode, or when
    /// neither manager is editable.
    /// </summary>
    internal bool CanExecuteDeleteCommand()
    {
      if (itemManager.Editable)
      {
        return CanExecuteItemDeleteCommand();
      }
      else if (formManager.Editable)
      {
        return CanExecuteFormSettingDeleteCommand();
      }
      return false;
    }

    /// <summary>
    /// Checks the selection again before deleting, so calling this with nothing selected does
    /// nothing.
    /// </summary>
    internal void ExecuteDeleteCommand()
    {
      if (itemManager.Editable)
      {
        if (CanExecuteItemDeleteCommand())
        {
          ExecuteRemoveCompositionItems();
          return;
        }
      }
      else if (formManager.Editable)
      {
        if (CanExecuteFormSettingDeleteCommand())
        {
          ExecuteRemoveFormSettingObjects();
          return;
        }
      }
    }

    /// <summary>
    /// Select-all is offered only when the active manager holds at least one object.
    /// </summary>
    internal bool CanExecuteSelectAllCommand()
    {
      if (itemManager.Editable)
      {
        return (itemManager.ObjectsCount > 0);
      }
      else if (formManager.Editable)
      {
        return (formManager.ObjectsCount > 0);
      }
      return false;
    }

    internal void ExecuteSelectAllCommand()
    {
      if (itemManager.Editable)
      {
        itemManager.SelectAllObjects();
        Invalidate();
      }
      else if (formManager.Editable)
      {
        formManager.SelectAllObjects();
        Invalidate();
      }
    }

    /// <summary>
    /// If neither manager is editable, the current menu is left attached.
    /// </summary>
    private void ChangeContextMenu()
    {
      if (itemManager.Editable)
      {
        this.ContextMenuStrip = itemContextMenu;
      }
      else if (formManager.Editable)
      {
        this.ContextMenuStrip = formSettingContextMenu;
      }
    }

    #region 枠命の指定画面の編集メニュー

    private bool CanExecuteFormSettingDeleteCommand()
    {
      return (0 < formManager.SelectedObjectCount);
    }

    /// <summary>
    /// The image-order menu needs at least two images with some, but not all, of them selected.
    /// With 3 images and 1 selected it is enabled; with 3 of 3 selected it is disabled. Button-area
    /// properties need exactly one selected object that is one of the photo-frame button areas. The
    /// "unselectable" check mark shows the inverse of EnablePrintableAreaSelectable.
    /// </summary>
    private void FormSettingContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.TRACE, sender.ToString());

      int numberOfImages = formManager.ImagesCount;
      int numberOfSelectedImages = formManager.SelectedImagesCount;
      int numbersOfSelect = formManager.SelectedObjectCount;

      formSettingContextMenu.RemoveObjectsMenu.Enabled = CanExecuteFormSettingDeleteCommand();

      formSettingContextMenu.ImageOrderMenu.Enabled = false;
      if ((1 < numberOfImages) && (0 < numberOfSelectedImages) && (numberOfImages != numberOfSelectedImages))
      {
        formSettingContextMenu.ImageOrderMenu.Enabled = true;
      }

      formSettingContextMenu.EditPhotoFrameButtonAreaPropertyMenu.Enabled = false;
      if (numbersOfSelect == 1)
      {
        // The loop only inspects the first selected object and then breaks, since at this point
        // exactly one object is selected.
        foreach (var v in formManager.SelectedObjects)
        {
          if (formManager.DesignFormData.PhotoFrameButtonAreas.Contains(v))
          {
            formSettingContextMenu.EditPhotoFrameButtonAreaPropertyMenu.Enabled = true;
          }
          break;
        }
      }
      formSettingContextMenu.EnablePrintableAreaUnselectable.Checked = (!EnablePrintableAreaSelectable);
    }

    /// <summary>
    /// Picks the action by comparing the sender with each menu item instance. A sender that matches
    /// none of them is ignored.
    /// </summary>
    private void formSettingContextMenu_MenuItemClick(object sender, EventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.TRACE, sender.ToString());

      //仕上がり枠指定
      if (sender == formSettingContextMenu.AddPrintableAreaMenu)
      {
        AddPrintableArea();
      }
      //断ち落とし枠指定
      else if (sender == formSettingContextMenu.AddUnprintableAreaMenu)
      {
        AddUnprintableArea();
      }
      //背景画像
      else if (sender == formSettingContextMenu.AddBackgroundImageMenu)
      {
        AddBackgroundImage();
      }
      //素材画像
      else if (sender == formSettingContextMenu.AddMaterialImageMenu)
      {
        AddMaterialImage();
      }
      //案内画像
      else if (sender == formSettingContextMenu.AddInfomationImageMenu)
      {
        AddInfomationImage();
      }
      //注意表示領域とレイアウト連結余白サイズ)
      else if (sender == formSettingContextMenu.EditEnsureDisplayAreaAndPaintAdditionSizeMenu)
      {
        EditEnsureDisplayAreaAndPaintAdditionSize();
      }
      //オブジェクト削除
      else if (sender == formSettingContextMenu.RemoveObjectsMenu)
      {
        ExecuteRemoveFormSettingObjects();
      }
      //前面に移動
      else if (sender == formSettingContextMenu.BringToFrontMenu)
      {
        FormSettingBringToFrontProc();
      }
      //背面に移動
      else if (sender == formSettingContextMenu.SendToBackMenu)
      {
        FormSettingSendToBackProc();
      }
      //１つ前面に移動
      else if (sender == formSettingContextMenu.BringToFrontOnceMenu)
      {
        FormSettingBringToFrontOnceProc();
      }
      //１つ背面に移動
      else if (sender == formSettingContextMenu.SendToBackOnceMenu)
      {
        FormSettingSendToBackOnceProc();
      }
      //写真枠ボタンの指定
      else if (sender == formSettingContextMenu.AddPhotoFrameButtonAreaMenu)
      {
        AddPhotoFrameButtomArea();
      }
      //写真枠ボタンのプロパティ
      else if (sender == formSettingContextMenu.EditPhotoFrameButtonAreaPropertyMenu)
      {
        EditPhotoFrameButtonAreaProperty();
      }
      //仕上がりエリアを選択不可能にする
      else if (sender == formSettingContextMenu.EnablePrintableAreaUnselectable)
      {
        // Flips the flag, raising PropertyChanged, and then clears the current printable-area
        // selection whichever way the flag went.
        EnablePrintableAreaSelectable = (!EnablePrintableAreaSelectable);
        UnselectPrintableAreas();
      }
    }

    private void AddPrintableArea()
    {
      formManager.AddPrintableArea();
      Invalidate();
    }

    private void AddUnprintableArea()
    {
      formManager.AddUnprintableArea();
      Invalidate();
    }

    /// <summary>
    /// Returns the chosen path, or an empty string when the dialog is cancelled or designFormData
    /// reports the file as unsupported. In the unsupported case the user also sees a warning.
    /// Callers treat an empty string as "no image".
    /// </summary>
    private string ShowImageFileOpenDialog()
    {
      OpenFileDialog openFileDialog = new OpenFileDialog()
      {
        Filter = designFormData.GetImageFileFilter(),
      };

      if (DialogResult.OK == openFileDialog.ShowDialog())
      {
        JLogger.Logging(JLogger.LogLevel.DEBUG, "選択した画像ファイル > {0}", openFileDialog.FileName);

        if (false == designFormData.IsSupportedImage(openFileDialog.FileName))
        {
          JLogger.Logging(JLogger.LogLevel.DEBUG, "未サポートファイル > {0}", openFileDialog.FileName);

          MessageBox.Show(
              string.Format("選択されたファイルはサポートされていません。\r\n\"{0}\"", openFileDialog.FileName),
              "画像ファイルの設定",
              MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation);
          return string.Empty;
        }

        return openFileDialog.FileName;
      }
      JLogger.Logging(JLogger.LogLevel.TRACE, "画像の選択をキャンセル");

      return string.Empty;
    }

    /// <summary>
    /// Without a background path nothing happens. If the user declines a preview image, only the
    /// background is added. Otherwise the loop asks for a preview image: cancelling that dialog
    /// still adds the background alone, a matching extension adds both through AddPreviewImage, and
    /// a mismatch offers another try.
    /// </summary>
    private void AddBackgroundImage()
    {
      string filepath = ShowImageFileOpenDialog();
      if (!string.IsNullOrEmpty(filepath))
      {
        if (DialogResult.Yes == MessageBox.Show(
                  "続けてプレビュー用背景画像を選択しますか？",
                  "背景画像の追加",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question
                  ))
        {
          string previewFilepath;

          do
          {
            JLogger.Logging(JLogger.LogLevel.TRACE, @"プレビュー用背景画像を選択する");
            previewFilepath = ShowImageFileOpenDialog();
            if (string.IsNullOrEmpty(previewFilepath))
            {
              if (formManager.AddBackgroundImage(filepath))
              {
                Invalidate();
              }
              break;
            }

            // 拡張子の取得
            string fileExt1 = Path.GetExtension(filepath);
            string fileExt2 = Path.GetExtension(previewFilepath);

            // 拡張子の確認 確認時は拡張子をすべて大文字に変換して統一化して比較する
            if (fileExt1.ToUpper().CompareTo(fileExt2.ToUpper()) != 0)
            {
              // "Yes" reopens the preview dialog. "No" shows a cancellation message and adds
              // neither image.
              if (DialogResult.Yes ==
                MessageBox.Show(
                  "画像のフォーマット背景画像と同じでなければなりません。\r\nプレビュー用背景画像を選択しなおしますか？",
                  "プレビュー用背景画像の選択",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question
                  )) continue;
              // ユーザーが画像ファイルの選択をキャンセルした場合、キャンセルメッセージを表示して終了
              MessageBox.Show(
                  "背景画像の追加をキャンセルしました。");
            }
            else
            {
              if (formManager.AddPreviewImage(filepath, previewFilepath))
              {
                Invalidate();
              }
            }
            // Every outcome except the explicit continue ends the loop after a single pass.
            break;

          } while (true);

        }
        else if (formManager.AddBackgroundImage(filepath))
        {
          Invalidate();
        }
      }
    }

    /// <summary>
    /// Unlike AddBackgroundImage, the path is passed on even when it is empty, and the Boolean
    /// result returned by AddMaterialImage alone decides whether to repaint.
    /// </summary>
    private void AddMaterialImage()
    {
      string filepath = ShowImageFileOpenDialog();
      if (formManager.AddMaterialImage(filepath))
      {
        Invalidate();
      }
    }

    private void AddInfomationImage()
    {
      string filepath = ShowImageFileOpenDialog();
      if (formManager.AddGuideImage(filepath))
      {
        Invalidate();
      }
    }

    private void AddPhotoFrameButtomArea()
    {
      formManager.AddPhotoFrameButtonArea();
      Invalidate();
    }

    /// <summary>
    /// Edits only the first selected object: its Text is shown in the dialog and written back on
    /// OK, which also marks the design as edited.
    /// </summary>
    private void EditPhotoFrameButtonAreaProperty()
    {
      foreach (var v in formManager.SelectedObjects)
      {
        EditPhotoFrameButtonAreaPropertyForm form = new EditPhotoFrameButtonAreaPropertyForm();

        form.ButtonCaption.Text = v.Text;

        if (DialogResult.OK == form.ShowDialog())
        {
          v.Text = form.ButtonCaption.Text;
          designFormData.IsEdited = true;
        }
        break;
      }
    }

    /// <summary>
    /// Rounds to two decimals with midpoints rounded away from zero, so 1.225 becomes 1.23 where
    /// banker's rounding would give 1.22.
    /// </summary>
    private decimal RoundPaintAddSize(decimal org)
    {
      return Math.Round(org, 2, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// On OK, each value is stored and then pushed into the template by its Update call. The paint
    /// addition size is rounded on the way in and again on the way out, so the stored value never
    /// has more than two decimals.
    /// </summary>
    private void EditEnsureDisplayAreaAndPaintAdditionSize()
    {
      AreaSizeEditForm form = new AreaSizeEditForm();

      form.EnsureDisplayArea = designFormData.EnsureDisplayArea;
      form.FormSize = designFormData.FormSize;
      form.PaintAddtionSize = RoundPaintAddSize(designFormData.PaintAdditionSize);

      if (DialogResult.OK == form.ShowDialog())
      {
        designFormData.EnsureDisplayArea = form.EnsureDisplayArea;
        designFormData.UpdateTemplateEnsureDisplayArea();

        designFormData.PaintAdditionSize = RoundPaintAddSize(form.PaintAddtionSize);
        designFormData.UpdateTemplatePaintAdditionSize();

        designFormData.IsEdited = true;
        Invalidate();
      }
    }

    private void ExecuteRemoveFormSettingObjects()
    {
      formManager.RemoveObjects();
      Invalidate();
    }

    /// <summary>
    /// The z-order commands act on the current selection in formManager, and this workspace
    /// repaints so the new stacking order is visible.
    /// </summary>
    private void FormSettingBringToFrontProc()
    {
      formManager.BringToFront();
      Invalidate();
    }

    private void FormSettingSendToBackProc()
    {
      formManager.SendToBack();
      Invalidate();
    }

    private void FormSettingBringToFrontOnceProc()
    {
      formManager.BringToFrontOnce();
      Invalidate();
    }

    private void FormSettingSendToBackOnceProc()
    {
      formManager.SendToBackOnce();
      Invalidate();
    }
    #endregion

    #region 貼り込み部品の編集メニュー

    private bool CanExecuteItemDeleteCommand()
    {
      return (0 < itemManager.SelectedObjectCount);
    }

    /// <summary>
    /// Reads every selection count once, then enables each menu entry from those counts. Grouping
    /// needs no template image in the selection and at least two selected items. If exactly one
    /// group is selected, at least one selected item must also lie outside it: a lone group of 3
    /// gives 3 - 3 = 0 and stays disabled, while that group plus one loose item gives 4 - 3 = 1 and
    /// is enabled.
    /// </summary>
    private void ItemContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.TRACE, sender.ToString());

      //編集アイテムの表示状態設定
      int numberOfItem = itemManager.ObjectsCount;      //アイテムの数
      int numberOfSelectedItem = itemManager.SelectedObjectCount;  //選択しているアイテムの数
      int numberOfSelectedItemWithoutGroup = itemManager.SelectedObjectCountWithoutGroup;  //選択しているアイテムの数（グループアイテム内は除く）
      int numberOfGroup = itemManager.GroupCount;      //グループの数
      int numberOfSelectedItemsInGroup = itemManager.GroupedSelectedObjectCount; //グループアイテムで選択しているアイテムの数
      int numberOfSelectedGroup = itemManager.SelectedGroupCount;    //選択しているグループの数
      bool isAllSelectedObjectGrouped = itemManager.IsAllSelectedObjectGrouped;  //選択しているアイテムがすべてグループ化されているか
      int numberOfTemplateImages = itemManager.TemplateImagesCount;
      int numberOfSelectedTemplateImages = itemManager.SelectedTemplateImagesCount;

      //編集処理
      itemContextMenu.EditCompositionItemPropertyMenu.Enabled = false;
      // With exactly one item selected, requiring SelectedTemplateImagesCount to differ from 1
      // means that item is not a template image, which has its own property dialog.
      if ((1 == numberOfSelectedItem) && (1 != numberOfSelectedTemplateImages))
      {
        itemContextMenu.EditCompositionItemPropertyMenu.Enabled = true;
      }

      itemContextMenu.RemoveCompositionItemMenu.Enabled = CanExecuteItemDeleteCommand();

      itemContextMenu.GroupMenu.Enabled = false;
      if ((0 == numberOfSelectedTemplateImages) &&
          (1 < numberOfSelectedItem))
      {
        if (1 != numberOfSelectedGroup)
        {
          itemContextMenu.GroupMenu.Enabled = true;
        }
        else
        {
          int numberOfItemWithoutGroup = numberOfSelectedItem - numberOfSelectedItemsInGroup;
          if (0 < numberOfItemWithoutGroup)
          {
            itemContextMenu.GroupMenu.Enabled = true;
          }
        }
      }

      itemContextMenu.UngroupMenu.Enabled = false;
      if ((0 < numberOfSelectedItemsInGroup) && (0 == numberOfSelectedTemplateImages))
      {
        itemContextMenu.UngroupMenu.Enabled = true;
      }

      itemContextMenu.GroupingMenu.Enabled = (itemContextMenu.UngroupMenu.Enabled || itemContextMenu.GroupMenu.Enabled);

      // Alignment counts loose items and whole groups as units. Aligning needs at least 2 units,
      // and equal spacing needs at least 3, so one group plus one item can be aligned but not
      // spaced evenly.
      itemContextMenu.AlignMenu.Enabled = ((1 < (numberOfSelectedItemWithoutGroup + numberOfSelectedGroup)) ? true : false);

      itemContextMenu.AlignHorizontalEqualSpaceMenu.Enabled = ((2 < (numberOfSelectedItemWithoutGroup + numberOfSelectedGroup)) ? true : false);

      itemContextMenu.AlignVerticalEqualSpaceMenu.Enabled = ((2 < (numberOfSelectedItemWithoutGroup + numberOfSelectedGroup)) ? true : false);

      itemContextMenu.ItemOrderMenu.Enabled = false;
      // When every item is selected, changing the stacking order is not offered, just as with the
      // form-setting images.
      if ((1 < numberOfItem) && (0 < numberOfSelectedItem) && (numberOfItem != numberOfSelectedItem))
      {
        //全てが選択された状態の場合は配置順の変更は行わない
        itemContextMenu.ItemOrderMenu.Enabled = true;
      }

      itemContextMenu.EditCompositionItemScriptMenu.Enabled = (0 < numberOfItem) ? true : false;

      itemContextMenu.AddTemplateImageMenu.Enabled = true;

      itemContextMenu.EditTemplateImageProperty.Enabled = false;
      if ((1 == numberOfSelectedItem) && (1 == numberOfSelectedTemplateImages))
      {
        itemContextMenu.EditTemplateImageProperty.Enabled = true;
      }
    }

    /// <summary>
    /// Dispatches by menu-item identity, in the same way as the form-setting menu. A sender that
    /// matches none of the entries is ignored.
    /// </summary>
    private void ItemContextMenu_MenuItemClick(object sender, EventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.TRACE, sender.ToString());

      //コンポジションアイテムのプロパティ編集
      if (sender == itemContextMenu.EditCompositionItemPropertyMenu)
      {
        EditCompositionItemProperty();
      }
      //コンポジションアイテムの編集-削除
      else if (sender == itemContextMenu.RemoveCompositionItemMenu)
      {
        ExecuteRemoveCompositionItems();
      }
      //ユーザ用コンポジションアイテムの編集-グループ化
      else if (sender == itemContextMenu.GroupMenu)
      {
        Group();
      }
      //ユーザ用コンポジションアイテムの編集-グループ解除
      else if (sender == itemContextMenu.UngroupMenu)
      {
        UnGroup();
      }
      //整列-左揃え
      else if (sender == itemContextMenu.AlignLeftMenu)
      {
        AlignLeft();
      }
      //整列-横方向中央揃え
      else if (sender == itemContextMenu.AlignHorizontalCenterMenu)
      {
        AlignHorizontalCenter();
      }
      //整列-右揃え
      else if (sender == itemContextMenu.AlignRightMenu)
      {
        AlignRight();
      }
      //整列-天揃え
      else if (sender == itemContextMenu.AlignTopMenu)
      {
        AlignTop();
      }
      //整列-縦方向中央揃え
      else if (sender == itemContextMenu.AlignVerticalCenterMenu)
      {
        AlignVerticalCenter();
      }
      //整列-地揃え
      else if (sender == itemContextMenu.AlignBottomMenu)
      {
        AlignBottom();
      }
      //整列-横方向に等間隔にする
      else if (sender == itemContextMenu.AlignHorizontalEqualSpaceMenu)
      {
        AlignHorizontalEqualSpace();
      }
      //整列-縦方向に等間隔にする
      else if (sender == itemContextMenu.AlignVerticalEqualSpaceMenu)
      {
        AlignVerticalEqualSpace();
      }
      //デザインスクリプトの編集
      else if (sender == itemContextMenu.EditCompositionItemScriptMenu)
      {
        EditCompositionItemScript();
      }
      //前面に移動
      else if (sender == itemContextMenu.BringToFrontMenu)
      {
        ItemBringToFrontProc();
      }
      //背面に移動
      else if (sender == itemContextMenu.SendToBackMenu)
      {
        ItemSendToBackProc();
      }
      //１つ前面に移動
      else if (sender == itemContextMenu.BringToFrontOnceMenu)
      {
        ItemBringToFrontOnceProc();
      }
      //１つ背面に移動
      else if (sender == itemContextMenu.SendToBackOnceMenu)
      {
        ItemSendToBackOnceProc();
      }
      //版番号用画像を貼る
      else if (sender == itemContextMenu.AddTemplateImageMenu)
      {
        AddTemplateImageProc();
      }
      //版番号用画像のプロパティ
      else if (sender == itemContextMenu.EditTemplateImageProperty)
      {
        EditTemplateImageProperty();
      }
    }

    private void EditCompositionItemProperty()
    {
      EditCompositionItemProperty(itemManager.GetSelectedItemData());
    }

    private void ExecuteRemoveCompositionItems()
    {
      itemManager.RemoveObjects();
      Invalidate();
    }

    /// <summary>
    /// Grouping and alignment pass this workspace to itemManager and do not invalidate it here,
    /// unlike the z-order procedures below.
    /// </summary>
    private void Group()
    {
      itemManager.Group(this);
    }

    private void UnGroup()
    {
      itemManager.UnGroup(this);
    }

    private void AlignLeft()
    {
      itemManager.AlignObjects(this, Drawing.AlignType.Left);
    }

    private void AlignHorizontalCenter()
    {
      itemManager.AlignObjects(this, Drawing.AlignType.HorizontalCenter);
    }

    private void AlignRight()
    {
      itemManager.AlignObjects(this, Drawing.AlignType.Right);
    }

    private void AlignTop()
    {
      itemManager.AlignObjects(this, Drawing.AlignType.Top);
    }

    private void AlignVerticalCenter()
    {
      itemManager.AlignObjects(this, Drawing.AlignType.VertialCenter);
    }

    private void AlignBottom()
    {
      itemManager.AlignObjects(this, Drawing.AlignType.Bottom);
    }

    private void AlignHorizontalEqualSpace()
    {
      itemManager.AlignObjects(this, Drawing.AlignType.HorizontalEqualSpace);
    }

    private void AlignVerticalEqualSpace()
    {
      itemManager.AlignObjects(this, Drawing.AlignType.VerticalEqualSpace);
    }

    private void ItemBringToFrontProc()
    {
      itemManager.BringToFront();
      Invalidate();
    }

    private void ItemSendToBackProc()
    {
      itemManager.SendToBack();
      Invalidate();
    }

    private void ItemBringToFrontOnceProc()
    {
      itemManager.BringToFrontOnce();
      Invalidate();
    }

    private void ItemSendToBackOnceProc()
    {
      itemManager.SendToBackOnce();
      Invalidate();
    }

    /// <summary>
    /// The script is edited as a copy in the dialog and written back to the template only on OK.
    /// </summary>
    private void EditCompositionItemScript()
    {
      ScriptEditForm form = new ScriptEditForm();

      form.ScriptCode = designFormData.DesignTemplate.ScriptCode;

      if (DialogResult.OK == form.ShowDialog())
      {
        designFormData.DesignTemplate.ScriptCode = form.ScriptCode;
        designFormData.IsEdited = true;
      }
    }

    /// <summary>
    /// The dialog result is passed on directly, including an empty string after a cancel.
    /// AddTemplateImage's return value decides whether to repaint.
    /// </summary>
    private void AddTemplateImageProc()
    {
      if (itemManager.AddTemplateImage(ShowImageFileOpenDialog(), false))
      {
        Invalidate();
      }
    }

    /// <summary>
    /// Makes sure the item has the plate-number, photo-frame, overflow-check and move variables,
    /// adding any that are missing with the defaults "0", "false", "false" and "false". These are
    /// added to the item even if the dialog is later cancelled, or if the method returns because
    /// there is no file-path variable.
    /// </summary>
    private void EditTemplateImageProperty()
    {
      TemplateItem item = itemManager.GetSelectedItemData();
      if (null == item)
      {
        JLogger.Logging(JLogger.LogLevel.DEBUG, "ターゲットアイテムなし");
        return;
      }

      TemplateItemVariable plateNumber = item.GetVariable(VariableID.v_plate_number.GetName());
      if (null == plateNumber)
      {
        JLogger.Logging(JLogger.LogLevel.DEBUG, "版番号の変数設定なし");

        plateNumber = new TemplateItemVariable()
        {
          ID = VariableID.v_plate_number.GetName(),
          Type = VariableTypes.Str,
          Value = "0",
        };

        JLogger.Logging(JLogger.LogLevel.DEBUG, "版番号変数を追加して設定する");
        item.Variables.Add(plateNumber);
      }
      TemplateItemVariable photoFramePlate = item.GetVariable(VariableID.v_photo_frame_plate.GetName());
      if (null == photoFramePlate)
      {
        JLogger.Logging(JLogger.LogLevel.DEBUG, "写真フレーム用画像かどうかの変数設定なし");

        photoFramePlate = new TemplateItemVariable()
        {
          ID = VariableID.v_photo_frame_plate.GetName(),
          Type = VariableTypes.Str,
          Value = "false",
        };

        JLogger.Logging(JLogger.LogLevel.DEBUG, "写真フレーム用画像かどうかの変数を追加して設定する");
        item.Variables.Add(photoFramePlate);
      }

      TemplateItemVariable check = item.GetVariable(VariableID.v_item_check.GetName());
      if (null == check)
      {
        JLogger.Logging(JLogger.LogLevel.DEBUG, "はみ出しエラーチェックかどうかの変数設定なし");

        check = new TemplateItemVariable()
        {
          ID = VariableID.v_item_check.GetName(),
          Type = VariableTypes.Str,
          Value = "false",
        };

        JLogger.Logging(JLogger.LogLevel.DEBUG, "はみ出しエラーチェックかどうかの変数を追加して設定する");
        item.Variables.Add(check);
      }

      TemplateItemVariable move = item.GetVariable(VariableID.v_item_move.GetName());
      if (null == move)
      {
        JLogger.Logging(JLogger.LogLevel.DEBUG, "移動禁止かどうかの変数設定なし");

        move = new TemplateItemVariable()
        {
          ID = VariableID.v_item_move.GetName(),
          Type = VariableTypes.Str,
          Value = "false",
        };

        JLogger.Logging(JLogger.LogLevel.DEBUG, "移動禁止かどうかの変数を追加して設定する");
        item.Variables.Add(move);
      }

      TemplateItemVariable filePath = item.GetVariable(VariableID.p_file_path.GetName());

      if (null == filePath)
      {
        JLogger.Logging(JLogger.LogLevel.DEBUG, "画像ファイル名なし");
        return;
      }

      EditTemplateImagePropertyForm form = new EditTemplateImagePropertyForm();

      // The plate number must parse as a decimal under the current culture; its added default "0"
      // does.
      form.PlateNumber.Value = decimal.Parse(plateNumber.Value);
      // Only the exact lowercase string "true" counts as set, so a stored "True" shows as
      // unchecked.
      form.PhotoFrame.Checked = ((photoFramePlate.Value == "true") ? true : false);
      form.ItemCheck.Checked = ((check.Value == "true") ? true : false);
      // The move check box is the inverse of the stored variable: it is checked unless the value
      // is "true", and it is written back as "false" when checked.
      form.ItemMove.Checked = ((move.Value == "true") ? false : true);
      System.Globalization.CultureInfo culInfo = new System.Globalization.CultureInfo("en");

      // The extension test ignores case, so "a.JPEG" and "b.jfif" count as JPEG while "c.png" does
      // not.
      form.jpegType = ((filePath.Value.EndsWith(".jpg", true, culInfo)) || (filePath.Value.EndsWith(".jpeg", true, culInfo)) || (filePath.Value.EndsWith(".jpe", true, culInfo)) || (filePath.Value.EndsWith(".jfif", true, culInfo))) ? true : false;

      // When this item is not a photo-frame image, any image item whose variable is "true" must be
      // a different item, and that is reported to the form through photoFrameCheckedError.
      form.photoFrameCheckedError = false;
      if (false == form.PhotoFrame.Checked)
      {
        foreach (TemplateItem data in itemManager.GetImageItemDataList())
        {
          TemplateItemVariable tiv = data.GetVariable(VariableID.v_photo_frame_plate.GetName());
          if ((null != tiv) && ("true" == tiv.Value)) { form.photoFrameCheckedError = true; break; }
        }
      }

      if (DialogResult.OK == form.ShowDialog())
      {
        JLogger.Logging(JLogger.LogLevel.DEBUG, "版番号の設定変更 > [{0}]→[{1}]", plateNumber.Value, form.PlateNumber.Value);

        plateNumber.Value = form.PlateNumber.Value.ToString();
        photoFramePlate.Value = form.PhotoFrame.Checked ? "true" : "false";
        check.Value = form.ItemCheck.Checked ? "true" : "false";
        move.Value = form.ItemMove.Checked ? "false" : "true";

        designFormData.IsEdited = true;
      }
    }

    #endregion

    #region イベント・ハンドラー

    /// <summary>
    /// Preview キーが押されたときに発生するイベントです
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">Preview キー情報です</param>
    private void WorkSpace_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.DEBUG, string.Empty);

      // Setting this flag makes the following ProcessDialogKey skip forwarding the same key a
      // second time. Here the managers receive the full KeyData, including modifier bits.
      previewKeyDown = true;

      Keys keyData = e.KeyData;

      KeyEventArgs keyEventArgs = new System.Windows.Forms.KeyEventArgs(keyData);

      itemManager.KeyDown(this, keyEventArgs);

      formManager.KeyDown(this, keyEventArgs);

    }

    /// <summary>
    /// ProcessDialogKeyイベントをオーバーライドして、ダイアログボックスのナビゲーションキーを処理します
    /// </summary>
    /// <param name="keyData">キーの情報</param>
    /// <returns>キーを処理したらTrue 、されなければFalse</returns>
    protected override bool ProcessDialogKey(Keys keyData)
    {
      JLogger.Logging(JLogger.LogLevel.DEBUG, keyData.ToString());

      // This path forwards a key only when PreviewKeyDown did not, and it strips the modifiers
      // first, so Shift+Left arrives as plain Left.
      if (false == previewKeyDown)
      {
        Keys keyCode = keyData & System.Windows.Forms.Keys.KeyCode;
        KeyEventArgs keyEventArgs = new System.Windows.Forms.KeyEventArgs(keyCode);

        itemManager.KeyDown(this, keyEventArgs);

        formManager.KeyDown(this, keyEventArgs);
      }

      // Reset on every call so that the next key starts in a clean state.
      previewKeyDown = false;

      // The base handler can move focus on arrow or Tab keys. If this panel had focus before and
      // lost it, focus is taken back so that later keys keep reaching the editor.
      bool hasFocus = this.Focused;

      bool retVal = base.ProcessDialogKey(keyData);

      //矢印キーでペインが壊されたら対応
      if (hasFocus && (false == this.Focused)) this.Focus();

      return retVal;
    }

    /// <summary>
    /// MouseMove イベントを発生させます
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">MouseEventクラスのインスタンス</param>
    private void WorkSpace_MouseMove(object sender, MouseEventArgs e)
    {
      // After forwarding the move, hides any popup, starts the open timer and records the client
      // position where a popup would later be drawn.
      itemManager.MouseMove(this, e);
      formManager.MouseMove(this, e);

      ClosePopupTickProc();

      popupOpenTimer.Start();
      mouseMovingPoint = new System.Drawing.Point(e.X, e.Y);
    }

    /// <summary>
    /// マウスのボタンが解放されたときに発生するイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">MouseEvontクラスのインスタンス</param>
    private void WorkSpace_MouseUp(object sender, MouseEventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.DEBUG, string.Empty);

      itemManager.MouseUp(this, e);
      formManager.MouseUp(this, e);
    }

    /// <summary>
    /// MouseDownイベントを発生させます
    /// </summary>
    /// <param name="sender">レイヤーエディター、部品型枠で表される</param>
    /// <param name="e">MouseEventクラスのインスタンス</param>
    private void WorkSpace_MouseDown(object sender, MouseEventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.DEBUG, string.Empty);

      // Pressing a button cancels any pending or visible popup timing before the managers see the
      // press.
      mouseMovingPoint = System.Drawing.Point.Empty;
      popupCloseTimer.Stop();
      popupOpenTimer.Stop();

      itemManager.MouseDown(this, e);
      formManager.MouseDown(this, e);
    }

    /// <summary>
    /// クリックが発生したときに発生するイベント
    /// </summary>
    /// <param name="sender">マウスイベント</param>
    /// <param name="e">マウスでおこったことQ</param>
    private void WorkSpace_MouseClick(object sender, MouseEventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.DEBUG, string.Empty);

      // Taking focus on click lets subsequent keys reach PreviewKeyDown and ProcessDialogKey.
      this.Focus();

      itemManager.MouseClick(this, e);
      formManager.MouseClick(this, e);
    }

    /// <summary>
    /// マウスでダブルクリックしたときに発生するイベント
    /// </summary>
    /// <param name="sender">マウスのイベント</param>
    /// <param name="e">マウスで起こったイベント</param>
    private void WorkSpace_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.DEBUG, string.Empty);

      // When nothing is selected, itemManager handles the click first and the selection is read
      // again. EditCompositionItemProperty returns at once if it is still null. formManager takes
      // no part in this handler.
      TemplateItem data = itemManager.GetSelectedItemData();
      if (null == data)
      {
        itemManager.MouseClick(this, e);
        EditCompositionItemProperty(itemManager.GetSelectedItemData());
        return;
      }

      EditCompositionItemProperty(data);
    }

    private void WorkSpace_MouseLeave(object sender, EventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.DEBUG, string.Empty);

      mouseMovingPoint = System.Drawing.Point.Empty;
      popupCloseTimer.Stop();
      popupOpenTimer.Stop();
    }

    /// <summary>
    /// ドラッグが発生するとマウスカーソルがコントロールを通過するたびに発生するイベント
    /// </summary>
    /// <param name="sender">ドラッグドロップのイベント</param>
    /// <param name="e">ドラッグドロップで起こったことQ</param>
    private void WorkSpace_DragOver(object sender, DragEventArgs e)
    {
      // Converts the screen position to client pixels, then to millimetres at the cached DPI, and
      // divides by pageScale to get unscaled page coordinates. At pageScale 2 the same pixel gives
      // half the millimetre value it would at scale 1. Every move repaints the preview.
      System.Drawing.Point ptMousePos = this.PointToClient(new System.Drawing.Point(e.X, e.Y));
      draggingPoint = new Drawing.PointM(Drawing.DrawingUtility.PixToMM(ptMousePos.X, this.dpiX) / (decimal)this.pageScale,
          Drawing.DrawingUtility.PixToMM(ptMousePos.Y, this.dpiY) / (decimal)this.pageScale);
      this.Invalidate();
    }

    private void WorkSpace_DragLeave(object sender, EventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.DEBUG, string.Empty);

      ClearNewCompositionItem();
    }

    /// <summary>
    /// ドラッグドロップ操作中にマウスポインターがコントロール境界内に入ると発生するイベント
    /// </summary>
    /// <param name="sender">ドラッグドロップのイベント</param>
    /// <param name="e">DragEventArgsのインスタンス</param>
    private void WorkSpace_DragEnter(object sender, DragEventArgs e)
    {
      // Accepts only CompItem data, and only in item mode. The dragged item is kept for the
      // preview and the drop. Any other drag gets DragDropEffects.None, so the drop is refused.
      if ((true == e.Data.GetDataPresent(typeof(CompItem))) && (true == this.itemManager.Editable))
      {
        JLogger.Logging(JLogger.LogLevel.TRACE, string.Empty);

        e.Effect = DragDropEffects.Copy;
        draggingItem = (CompItem)e.Data.GetData(typeof(CompItem));
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }

    /// <summary>
    /// ドラッグしたオブジェクトがドロップされたときに発生する
    /// </summary>
    /// <param name="sender">ドラッグドロップのイベント</param>
    /// <param name="e">DragEventArgsのインスタンス</param>
    private void WorkSpace_DragDrop(object sender, DragEventArgs e)
    {
      JLogger.Logging(JLogger.LogLevel.TRACE, string.Empty);

      // Places the item at dropPoint, the top-left corner computed during the last paint, rather
      // than at the drop event's coordinates, and then clears the drag state.
      this.itemManager.AddItem(draggingItem, dropPoint, null);

      ClearNewCompositionItem();
    }

    #endregion

    #region 毎回呼ばれる処理

    /// <summary>
    /// Ends a drag whether it was dropped or left, and repaints so the preview box disappears.
    /// </summary>
    private void ClearNewCompositionItem()
    {
      draggingItem = null;
      draggingPoint = Drawing.PointM.Empty; ;
      dropPoint = Drawing.PointM.Empty; ;
      this.Invalidate();
    }

    /// <summary>
    /// Draws the preview box centred on the cursor: a cursor at (50, 30) mm with a default size of
    /// 20 x 10 gives dropPoint (40, 25). This paint step also updates dropPoint, which DragDrop
    /// relies on. A zero DPI skips drawing.
    /// </summary>
    private void DrawDraggingNewCompositionItem(System.Drawing.Graphics g)
    {
      if (null != g && null != this.draggingItem)
      {
        if (g.DpiX == 0 || g.DpiY == 0)
        {
          JLogger.Logging(JLogger.LogLevel.DEBUG, "DpiX:{0}, DpiY:{1}", g.DpiX, g.DpiY);
          return;
        }

        decimal width = this.draggingItem.DefaultSize.Width;
        decimal height = this.draggingItem.DefaultSize.Height;
        this.dropPoint = new SELSATO.Drawing.PointM(this.draggingPoint.X - width / 2, this.draggingPoint.Y - height / 2);

        g.FillRectangle(System.Drawing.Brushes.White,
                DrawingUtility.DecimalToFloat(this.dropPoint.X),
                DrawingUtility.DecimalToFloat(this.dropPoint.Y),
                DrawingUtility.DecimalToFloat(width),
                DrawingUtility.DecimalToFloat(height));

        // The pen is one pixel wide expressed in millimetres, and the width and height are reduced
        // by that amount so the border stays inside the filled area. The caption is offset by 2
        // pixels.
        decimal onePixed = DrawingUtility.MPixToMM(1, this.dpiX);
        System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.Black, (float)onePixed);
        g.DrawRectangle(pen,
                DrawingUtility.DecimalToFloat(this.dropPoint.X),
                DrawingUtility.DecimalToFloat(this.dropPoint.Y),
                DrawingUtility.DecimalToFloat(width - onePixed),
                DrawingUtility.DecimalToFloat(height - onePixed));

        decimal twoPixed = DrawingUtility.MPixToMM(2, this.dpiX);
        g.DrawString(
          draggingItem.Caption,
          System.Windows.Forms.Control.DefaultFont,
          System.Drawing.Brushes.Black,
          DrawingUtility.DecimalToFloat(this.dropPoint.X + twoPixed),
          DrawingUtility.DecimalToFloat(this.dropPoint.Y + twoPixed));
      }
    }

    /// <summary>
    /// ワークスペースのサイズを作り出すメソッドです
    /// </summary>
    /// <returns></returns>
    private System.Drawing.Size GetWorkSpaceSize()
    {
      // The grandparent must be a SplitterPanel, because the cast throws otherwise. Without design
      // data the panel simply fills that area.
      System.Windows.Forms.SplitterPanel pPanel = (System.Windows.Forms.SplitterPanel)this.Parent.Parent;

      if (null == this.designFormData)
        return pPanel.ClientSize;

      SELSATO.Drawing.SizeM trimSize = new Drawing.SizeM(this.designFormData.TrimMarkArea.Right, this.designFormData.TrimMarkArea.Bottom);
      SELSATO.Drawing.SizeM securitySize = new Drawing.SizeM(this.designFormData.EnsureDisplayAreaRect.Right, this.designFormData.EnsureDisplayAreaRect.Bottom);

      // Takes the larger of the trim-mark and display-area right and bottom edges, adds a 10 mm
      // margin and applies the zoom. For example, with a trim right edge of 210 mm, a display
      // right edge of 200 mm and scale 1.5, the width is (210 + 10) x 1.5 = 330 mm before
      // conversion to pixels.
      decimal scaledWidth = ((decimal)this.pageScale * (10 + ((trimSize.Width > securitySize.Width) ? trimSize.Width : securitySize.Width)));
      decimal scaledHeight = ((decimal)this.pageScale * (10 + ((trimSize.Height > securitySize.Height) ? trimSize.Height : securitySize.Height)));

      decimal displayWidth = Drawing.DrawingUtility.MMToPix(scaledWidth, this.dpiX);
      decimal displayHeight = Drawing.DrawingUtility.MMToPix(scaledHeight, this.dpiY);

      System.Drawing.Size size = new System.Drawing.Size((int)displayWidth, (int)displayHeight);

      // The result is never smaller than the splitter panel's client area, so the surface always
      // fills the visible space.
      if (size.Width < pPanel.ClientSize.Width)
        size.Width = pPanel.ClientSize.Width;

      if (size.Height < pPanel.ClientSize.Height)
        size.Height = pPanel.ClientSize.Height;

      return size;
    }

    /// <summary>
    /// Shared flag linking PreviewKeyDown and ProcessDialogKey so that a key is forwarded to the
    /// managers only once.
    /// </summary>
    private bool previewKeyDown = false;
    /// <summary>
    /// Switches the Graphics to millimetre units at the current zoom, so all managers draw in page
    /// millimetres, and caches any valid DPI for the pixel conversions. When disabled, only the
    /// base painting happens.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      if (this.pageScale != e.Graphics.PageScale)
        e.Graphics.PageScale = this.pageScale;
      if (e.Graphics.PageUnit != System.Drawing.GraphicsUnit.Millimeter)
        e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

      if (e.Graphics.DpiX != this.dpiX && e.Graphics.DpiX > 0)
      {
        JLogger.Logging(JLogger.LogLevel.DEBUG, e.Graphics.DpiX.ToString());
        this.dpiX = e.Graphics.DpiX;
      }

      if (e.Graphics.DpiY != this.dpiY && e.Graphics.DpiX > 0)
      {
        JLogger.Logging(JLogger.LogLevel.DEBUG, e.Graphics.DpiY.ToString());
        this.dpiY = e.Graphics.DpiY;
      }

      base.OnPaint(e);

      if (false == Enabled)
        return;

      // Draw order sets the stacking: form settings, then items, then the drag preview and the
      // popup on top.
      formManager.DrawObject(e.Graphics);
      itemManager.DrawObject(e.Graphics);
      this.DrawDraggingNewCompositionItem(e.Graphics);

      if (true == canPopup)
      {
        formManager.DrawTrimMarkPopup(e.Graphics, mouseMovingPoint);
      }

      // The panel is resized during paint, and the ruler is drawn with the new size. The rectangle
      // refresh comes last so that listeners see the state after this paint.
      this.Size = this.GetWorkSpaceSize();
      this.ruler.DrawRuler(e.Graphics, this.Size);
      RefreshCurrentObjectRectangle();
    }

    #endregion

    #region クラスの周りの部品
    /// <summary>
    /// Reads the active object rectangle from itemManager and reports it only when it differs from
    /// the cached value. With any group selected, or with more than one object selected, Empty is
    /// reported instead of a real rectangle.
    /// </summary>
    private void RefreshCurrentObjectRectangle()
    {
      Drawing.RectangleM currentRectangle = itemManager.GetCurrentObjectRectangle();

      if (currentRectangle != this.currentObjectRectangle)
      {
        if ((0 < itemManager.SelectedGroupCount) ||
            (1 < itemManager.SelectedObjectCount))
        {
          currentRectangle = Drawing.RectangleM.Empty;
        }

        this.currentObjectRectangle = currentRectangle;

        if (null != this.CurrentObjectRectangleChanged)
          this.CurrentObjectRectangleChanged(this, EventArgs.Empty);
      }
    }



    /// <summary>
    /// Used for changes coming from outside and from the property dialog. It stores the rectangle,
    /// applies it through itemManager and repaints, and does not raise
    /// CurrentObjectRectangleChanged.
    /// </summary>
    private void SetCurrentObjectRectangle(SELSATO.Drawing.RectangleM newRectangle)
    {
      if (currentObjectRectangle != newRectangle)
      {
        currentObjectRectangle = newRectangle;

        itemManager.SetCurrentObjectRectangle(this.currentObjectRectangle);

        Invalidate();
      }
    }

    /// <summary>
    /// Does nothing unless exactly one item is selected and it is not a template image. The item's
    /// rectangle values are updated first, and then a deep clone is edited, so cancelling leaves
    /// the original untouched. On OK the clone replaces the original in DesignedCompItems, and its
    /// parsed rectangle is pushed back.
    /// </summary>
    private void EditCompositionItemProperty(TemplateItem data)
    {
      if (null == data)
        return;

      int numberOfItem = itemManager.SelectedObjectCount;
      int numberOfImages = itemManager.SelectedTemplateImagesCount;

      if ((1 != numberOfItem) || (1 == numberOfImages))
      {
        //編集操作は不要
        return;
      }

      CompItemPropEditForm form = new CompItemPropEditForm();
      form.DesignFormData = designFormData;

      designFormData.UpdateTemplateObjectRectangle(data);
      form.TargetCompItem = TemplateItem.DeepClone(data);

      if (DialogResult.OK == form.ShowDialog())
      {
        designFormData.DesignedCompItems.ExchangeData(data, form.TargetCompItem);

        SELSATO.Drawing.RectangleM area = new Drawing.RectangleM(0, 0, 0, 0);
        if (true == designFormData.parseObjectRectangle(form.TargetCompItem, ref area))
        {
          SetCurrentObjectRectangle(area);
        }

        designFormData.IsEdited = true;
        Invalidate();
      }
    }
    #endregion

    /// <summary>
    /// 仕上がり枠をマウスで選択可能にするかどうか
    /// </summary>
    public bool EnablePrintableAreaSelectable
    {
      // Reads and writes formManager's printable-area pickup flag. Assigning the current value
      // returns early without raising PropertyChanged.
      get
      {
        return formManager.PickupAnyPrintableAreaByMouse;
      }
      set
      {
        if (formManager.PickupAnyPrintableAreaByMouse == value) return;
        formManager.PickupAnyPrintableAreaByMouse = value;

        PropertyChanged.Raise(() => this.EnablePrintableAreaSelectable);
      }
    }

    /// <summary>
    /// 仕上がり枠の選択状態を解除する
    /// </summary>
    public void UnselectPrintableAreas()
    {
      // Clears the printable-area selection in formManager and repaints.
      formManager.UnselectPrintableAreas();
      this.Invalidate();
    }

  }
}
