/*
 * Extends DrawingObjectManager to edit one design form. A DesignFormData instance holds the form
 * geometry, images, printable and unprintable areas, and photo-frame button areas paired with clip
 * areas; this manager mirrors those objects into the base class's object list so they can be
 * selected, moved, resized and removed. Assigning DesignFormData copies colours and grid settings,
 * registers the existing objects and subscribes to the data's events, which later rebuild the area
 * objects or re-read settings. The add methods insert each new object so the base list keeps the
 * block order images, printable areas, unprintable areas, clip areas, button areas, whose starts
 * the position properties compute from the data list counts. DrawObject paints the form layer by
 * layer and records the trim-mark hit bands that DrawTrimMarkPopup tests against a mouse point;
 * each add, remove, reorder, move and resize sets IsEdited on the data.
 */
using SELSATO.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.Design.Properties;
using SELSATO.MELMEBEX.ZALRITIX.Log;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// デザイン編集フォーム情報管理クラス
    /// </summary>
    public class FormSettingManager : DrawingObjectManager
    {
        /// <summary>
        /// 描画する要素のぶっとさデフォルト値
        /// </summary>
        private static readonly decimal EnsureDisplayAreaLineWidth = 1.0M;
        /// <summary>
        /// Widths are in screen pixels and are converted to millimetres with the DPI of the target
        /// Graphics; for trim marks, grid and the display area the width is also divided by
        /// PageScale so the line keeps its on-screen width at any zoom.
        /// </summary>
        private static readonly decimal TrimMarkLineWidth = 1.0M;
        private static readonly decimal PrintAreaBordarLineWidth = 1.0M;
        private static readonly decimal GridLineWidth = 1.0M;

        /// <summary>
        /// Backing field for DesignFormData; most edit and draw helpers read it without a null
        /// check and so need the property set first, while DrawObject returns early when it is
        /// null.
        /// </summary>
        private DesignFormData designFormData;

        /// <summary>
        /// グリッドを表示するか
        /// </summary>
        private bool enabledGrid;

        /// <summary>
        /// グリッドの間隔
        /// </summary>
        private decimal gridInterval;

        /// <summary>
        /// グリッドの線種
        /// </summary>
        private DashStyle gridDashStyle;

        /// <summary>
        /// デザインテンプレート編集フォームデータ
        /// </summary>
        public DesignFormData DesignFormData
        {
            // Returns the data the manager currently mirrors; the draw and edit methods read its
            // lists directly rather than keeping copies.
            get { return designFormData; }
            set
            {
                // Assigning the same instance again does nothing, so its objects are not
                // registered twice and its handlers are not subscribed twice.
                if (designFormData != value)
                {
                    designFormData = value;

                    // AppSettingDataから自身の設定値をリフレクションする
                    enabledGrid = designFormData.EnabledGrid;

                    // Product colours replace the constructor defaults; the unprintable colour
                    // stays a Color because DrawUnprintableArea builds a HatchBrush from it.
                    this.trimMarkLineColor = new SolidBrush(designFormData.ProductInfo.TrimMarkLineColor);
                    this.printableAreaBordarColor = new SolidBrush(designFormData.ProductInfo.PrintableAreaLineColor);
                    this.unprintableAreaGridColor = designFormData.ProductInfo.UnprintableAreaLineColor;
                    this.formColor = new SolidBrush(designFormData.ProductInfo.FormColor);

                    // 以降、通知情報に応じて処理を実行する.
                    ReflectFromAppSetting();
                    // Existing objects are registered in the block order the position properties
                    // assume: images, printable areas, unprintable areas, then clips and buttons
                    // inside SetPhotoFrameButtonAreasFromDesigned.
                    SetImagesFromDesigned();
                    SetPrintableAreasFromDesigned();
                    SetUnprintableAreasFromDesigned();
                    SetPhotoFrameButtonAreasFromDesigned();

                    // Handlers are attached only after the initial load, so the loading above does
                    // not trigger them; each Updating/Updated pair lets the manager drop the old
                    // area objects before the data changes and register the new ones afterwards.
                    designFormData.ChangedGridEnabled += new EventHandler(DesignFormData_ChangedGridEnabled);
                    designFormData.UpdatedSetting += new EventHandler(DesignFormData_UpdatedSetting);
                    designFormData.UpdatingPrintableArea += new EventHandler(DesignFormData_UpdatingPrintableArea);
                    designFormData.UpdatedPrintableArea += new EventHandler(DesignFormData_UpdatedPrintableArea);
                    designFormData.UpdatingUnprintableArea += new EventHandler(DesignFormData_UpdatingUnprintableArea);
                    designFormData.UpdatedUnprintableArea += new EventHandler(DesignFormData_UpdatedUnprintableArea);
                }
            }
        }

        /**
         * フォームに表示する色のオブジェクト
         */
        private Brush formColor { get; set; }

        /**
         * 印刷可能領域のラインを書き込む際の色オブジェクト
         */
        private Brush printableAreaBordarColor { get; set; }

        /**
         * 印刷不可能領域のグリッドオブジェクト
         */
        private Color unprintableAreaGridColor { get; set; }

        /**
         * 保証表示エリアの色
         */
        private Brush ensureDisplayAreaBordarColor = new SolidBrush(Color.FromArgb(255, 0, 0));

        /// <summary>
        /// トリムマーク
        /// </summary>
        private List<RectangleF> trimMarkAreas = new List<RectangleF>();

        /**
         * トリムマークの色
         */
        private Brush trimMarkLineColor { get; set; }

        /**
         * グリッドの色オブジェクト
         */
        private SolidBrush gridColor = new SolidBrush(Color.FromArgb(216, 216, 216));

        /// <summary>
        /// PhotoFrameクリア用の領域の色
        /// </summary>
        private Color photoFrameClipColor = Color.Orange;

        /// <summary>
        /// PhotoFrameクリア用の領域のハイライトの色
        /// </summary>
        private Color photoFrameClipHighlightColor = Color.Purple;

        /// <summary>
        /// 選択されている画像の数取得
        /// </summary>
        public int SelectedImagesCount
        {
            // Counts the selection flags on the data's image list only, so selected areas and
            // buttons are not included.
            get { return DesignFormData.Images.Count(i => i.IsSelected); }
        }

        /// <summary>
        /// 画像の数取得
        /// </summary>
        public int ImagesCount
        {
            // Number of objects in the image block, which is also where the printable block
            // starts.
            get { return DesignFormData.Images.Count; }
        }

        /// <summary>
        /// マウスでの選択時に印刷可能領域を優先させるか
        /// </summary>
        public bool PickupAnyPrintableAreaByMouse { get; set; }

        /// <summary>
        /// 印刷可能領域を作成する時のサイズの比
        /// </summary>
        private static readonly decimal PrintableAreaSizeRage = 3M;

        /// <summary>
        /// 印刷不可領域を作成する時のサイズの比
        /// </summary>
        private static readonly decimal UnprintableAreaSizeRate = 5M;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormSettingManager()
        {
            // 既定値
            formColor = Brushes.White;
            // Defaults used until DesignFormData is assigned; the setter and ReflectFromAppSetting
            // overwrite every colour set here and the grid interval, while gridDashStyle stays at
            // DashStyle.Solid until settings are read.
            gridInterval = 5.0M;
            printableAreaBordarColor = Brushes.Green;
            unprintableAreaGridColor = Color.Gray;
            ensureDisplayAreaBordarColor = Brushes.Red;
            // Trim marks default to grey until the product colour is applied.
            trimMarkLineColor = Brushes.Gray;

            // 印刷可能領域の制御無し
            PickupAnyPrintableAreaByMouse = false;
        }

        /// <summary>
        /// 設定ファイルと同期する
        /// </summary>
        private void DesignFormData_UpdatedSetting(object sender, EventArgs e)
        {
            // Raised when the app settings change; only the grid and display-area values are
            // re-read, the product colours stay as set at assignment.
            ReflectFromAppSetting();
        }

        /// <summary>
        /// 設定ファイルから内部状態を反映する
        /// </summary>
        private void ReflectFromAppSetting()
        {
            // Grid spacing is in the same millimetre units as FormLocation, since DrawGrid adds it
            // directly to the form coordinates.
            gridInterval = designFormData.AppSetting.DesignEdit.Grid.Span;
            gridDashStyle = designFormData.AppSetting.DesignEdit.Grid.LineType;
            // Color.FromArgb(int) takes a packed 32-bit ARGB value, so the setting stores the
            // colour, alpha included, as one integer.
            gridColor = new SolidBrush(Color.FromArgb(designFormData.AppSetting.DesignEdit.Grid.Color));
            ensureDisplayAreaBordarColor = new SolidBrush(Color.FromArgb(designFormData.AppSetting.DesignEdit.GuaranteedDisplayArea.Color));
        }

        /// <summary>
        /// グリッドの表示設定更新
        /// </summary>
        private void DesignFormData_ChangedGridEnabled(object sender, EventArgs e)
        {
            // Only the flag is copied; DrawForm checks it on the next paint.
            enabledGrid = designFormData.EnabledGrid;
        }

        /// <summary>
        /// 印刷不可能領域更新中
        /// </summary>
        private void DesignFormData_UpdatingUnprintableArea(object sender, EventArgs e)
        {
            // Runs before the data rebuilds its unprintable areas: each old object leaves the base
            // list so the Updated handler can register the new set without duplicates.
            JLogger.Logging(JLogger.LogLevel.DEBUG, String.Empty); // メソッド名を自動出力される

            foreach (DrawingObject obj in this.DesignFormData.UnprintableAreas)
            {
                RemoveObject(obj);
            }
            // Clearing empties the data's own list, so between the Updating and Updated events
            // UnprintableAreas holds no objects.
            this.DesignFormData.UnprintableAreas.Clear();
        }

        /// <summary>
        /// 印刷可能領域更新中
        /// </summary>
        private void DesignFormData_UpdatingPrintableArea(object sender, EventArgs e)
        {
            // Same removal for printable areas ahead of a rebuild by the data.
            JLogger.Logging(JLogger.LogLevel.DEBUG, String.Empty); // メソッド名を自動出力される

            foreach (DrawingObject obj in this.DesignFormData.PrintableAreas)
            {
                RemoveObject(obj);
            }
            this.DesignFormData.PrintableAreas.Clear();
        }

        /// <summary>
        /// 印刷不可能領域更新後
        /// </summary>
        private void DesignFormData_UpdatedUnprintableArea(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.DEBUG, String.Empty); // メソッド名を自動出力される

            // Registers whatever unprintable areas the data holds after its update, using the same
            // path as the initial load.
            SetUnprintableAreasFromDesigned();
        }

        /// <summary>
        /// 印刷可能領域更新後
        /// </summary>
        private void DesignFormData_UpdatedPrintableArea(object sender, EventArgs e)
        {
            JLogger.Logging(JLogger.LogLevel.DEBUG, String.Empty); // メソッド名を自動出力される

            // Registers the rebuilt printable areas after the data has filled its list again.
            SetPrintableAreasFromDesigned();
        }

        /// <summary>
        /// 最初に表示する位置
        /// </summary>
        int ImagePosition
        {
            // Images form the first block of the base object list; the z-order overrides rely on
            // them occupying indexes 0 to Images.Count - 1.
            get { return 0; }
        }

        /// <summary>
        /// 印刷可能領域の表示位置
        /// </summary>
        int PrintableAreaPosition
        {
            // Each block starts where the previous one ends. Example: 2 images, 1 printable, 3
            // unprintable and 1 clip area give starts 0, 2, 3, 6 and 7 for the image, printable,
            // unprintable, clip and button blocks.
            get { return this.ImagePosition + this.DesignFormData.Images.Count; }
        }

        /// <summary>
        /// 印刷不可能領域の表示位置
        /// </summary>
        int UnprintableAreaPosition
        {
            get { return this.PrintableAreaPosition + this.DesignFormData.PrintableAreas.Count; }
        }

        /// <summary>
        /// Start of the clip-area block; clips pair by index with the buttons in the block after
        /// them.
        /// </summary>
        int PhotoFrameClipAreaPosition
        {
            get { return this.UnprintableAreaPosition + this.DesignFormData.UnprintableAreas.Count; }
        }

        /// <summary>
        /// PhotoFrameボタンの表示位置
        /// </summary>
        int PhotoFrameButtonAreaPosition
        {
            // Start of the last block, so an insert at its end is the end of the whole list.
            get { return this.PhotoFrameClipAreaPosition + this.DesignFormData.PhotoFrameClipAreas.Count; }
        }

        /// <summary>
        /// 印刷可能領域追加
        /// </summary>
        public void AddPrintableArea()
        {
            // A new printable area is one third of the form in each dimension, centred on the
            // form. Example: form 90×60 with centre (45,30) gives size 30×20 at location (30,20).
            SizeM size = new SizeM(this.DesignFormData.FormSize.Width / PrintableAreaSizeRage, this.DesignFormData.FormSize.Height / PrintableAreaSizeRage);
            PointM location = this.DesignFormData.GetFormCenterPoint();
            DrawingObject obj = new DrawingObject(new PointM(location.X - size.Width / 2, location.Y - size.Height / 2), size);
            // Maximum size equals the form size, so resizing cannot make the area larger than the
            // form; the minimum is set by the data.
            obj.MaximumSize = new SizeM(this.designFormData.FormSize.Width, this.designFormData.FormSize.Height);
            this.DesignFormData.SetMinimumSize(obj);
            this.DesignFormData.PrintableAreas.Add(obj);

            // The area is already in the data list, so Count - 1 is the last slot of the printable
            // block, directly before the first unprintable area.
            int insertPosition = this.PrintableAreaPosition + this.DesignFormData.PrintableAreas.Count - 1;
            InsertObject(insertPosition, obj);
          
            // The template is refreshed after the insert so it includes the new area.
            this.DesignFormData.UpdateTemplatePrintableArea();
            // Marks the form as changed for any save logic that checks IsEdited.
            this.designFormData.IsEdited = true;
        }

        /// <summary>
        /// 印刷可能領域セット
        /// </summary>
        private void SetPrintableAreasFromDesigned()
        {
            // Designedで指定されている場合のみ.
            if (designFormData.PrintableAreas == null ||
                (designFormData.PrintableAreas != null &&
                designFormData.PrintableAreas.Count == 0))
            {
                // A null or empty list leaves nothing to register.
                JLogger.Logging(JLogger.LogLevel.DEBUG, "印刷可能領域のデータなし");
                return;
            }

            // Each area goes to AddObject in list order.
            foreach (DrawingObject obj in designFormData.PrintableAreas)
            {
                AddObject(obj);
            }
        }

        /// <summary>
        /// 印刷不可能領域追加
        /// </summary>
        public void AddUnprintableArea()
        {
            // Unprintable areas are one fifth of the form, centred the same way; unlike printable
            // areas no maximum size is set.
            SizeM size = new SizeM(this.DesignFormData.FormSize.Width / UnprintableAreaSizeRate, this.DesignFormData.FormSize.Height / UnprintableAreaSizeRate);
            PointM location = this.DesignFormData.GetFormCenterPoint();

            DrawingObject obj = new DrawingObject(new PointM(location.X - size.Width / 2, location.Y - size.Height / 2), size);
            this.DesignFormData.SetMinimumSize(obj);
            this.DesignFormData.UnprintableAreas.Add(obj);

            // Same index rule as printable areas: the last slot of the unprintable block, just
            // before the clip block.
            int insertPosition = this.UnprintableAreaPosition + this.DesignFormData.UnprintableAreas.Count - 1;
            InsertObject(insertPosition, obj);

            this.DesignFormData.UpdateTemplateUnprintableArea();
            // The template is refreshed so it includes the new unprintable area.
            designFormData.IsEdited = true;
        }

        /// <summary>
        /// 印刷不可能領域セット
        /// </summary>
        private void SetUnprintableAreasFromDesigned()
        {
            // Designedで指定されている場合のみ.
            if (designFormData.UnprintableAreas == null ||
                (designFormData.UnprintableAreas != null &&
                designFormData.UnprintableAreas.Count == 0))
            {
                // A null or empty list leaves nothing to register.
                JLogger.Logging(JLogger.LogLevel.DEBUG, "印刷不可能領域のデータなし");
                return;
            }

            foreach (DrawingObject obj in designFormData.UnprintableAreas)
            {
                AddObject(obj);
            }
        }

        /// <summary>
        /// 写真フレーム選択ボタン追加
        /// </summary>
        public void AddPhotoFrameButtonArea()
        {
            // The button is one fifth of the form and centred; the clip area built below surrounds
            // it with a margin of one fifth of the button width on every side.
            SizeM buttonSize = new SizeM(this.DesignFormData.FormSize.Width / UnprintableAreaSizeRate, this.DesignFormData.FormSize.Height / UnprintableAreaSizeRate);
            PointM location = this.DesignFormData.GetFormCenterPoint();
            PointM buttonLocation = new PointM(location.X - buttonSize.Width / 2, location.Y - buttonSize.Height / 2);
            DrawingObject btnObj = new DrawingObject(buttonLocation, buttonSize);
            this.DesignFormData.SetMinimumSize(btnObj);
            this.DesignFormData.PhotoFrameButtonAreas.Add(btnObj);
            // Label drawn inside the button by DrawPhotoFrameButtonArea.
            btnObj.Text = "ここをクリックして画像を追加";

            // The button is already in the data list, so this index is the end of the button
            // block, the end of the whole list.
            int insertPosition = this.PhotoFrameButtonAreaPosition + this.DesignFormData.PhotoFrameButtonAreas.Count - 1;
            InsertObject(insertPosition, btnObj);

            // The margin uses the button width for both X and Y, and Height is enlarged before
            // Width so both additions use the original width. Example: form 100×50 with centre
            // (50,25) gives a 20×10 button at (40,20); margin 20/5 = 4, so the clip is 28×18 at
            // (36,16).
            buttonLocation.X -= buttonSize.Width / UnprintableAreaSizeRate;
            buttonLocation.Y -= buttonSize.Width / UnprintableAreaSizeRate;
            buttonSize.Height += (buttonSize.Width / UnprintableAreaSizeRate) * 2;
            buttonSize.Width += (buttonSize.Width / UnprintableAreaSizeRate) * 2;

            DrawingObject clipObj = new DrawingObject(buttonLocation, buttonSize);
            // A zero minimum lets the clip shrink freely; the maximum is the form plus twice
            // PaintAdditionSizeSafe, so it may reach past the form edge on every side.
            clipObj.MinimumSize = new SizeM(0M, 0M);
            decimal maxAdd = this.DesignFormData.PaintAdditionSizeSafe * 2;
            clipObj.MaximumSize = new SizeM(this.designFormData.FormSize.Width + maxAdd, this.designFormData.FormSize.Height + maxAdd);
            // Button and clip are appended to their lists together, which keeps the two lists the
            // same length and paired by index, as SetPhotoFrameButtonAreasFromDesigned,
            // DrawPhotoFrameClipArea and RemoveObjects require.
            this.DesignFormData.PhotoFrameClipAreas.Add(clipObj);

            // Placing the clip at the end of the clip block shifts the buttons right by one. With
            // n pairs before the call, the layout becomes n+1 clips followed by n+1 buttons.
            insertPosition = this.PhotoFrameClipAreaPosition + this.DesignFormData.PhotoFrameClipAreas.Count - 1;
            InsertObject(insertPosition, clipObj);

            // Unlike the area methods, no template update is made for photo-frame objects.
            designFormData.IsEdited = true;
        }

        /// <summary>
        /// 写真フレーム選択ボタンセット
        /// </summary>
        private void SetPhotoFrameButtonAreasFromDesigned()
        {
            // Nothing is registered for a null or empty button list.
            if (designFormData.PhotoFrameButtonAreas == null ||
                (designFormData.PhotoFrameButtonAreas != null &&
                 designFormData.PhotoFrameButtonAreas.Count == 0))
            {
                JLogger.Logging(JLogger.LogLevel.DEBUG, "写真フレームボタン領域のデータなし");
                // Ends the load for forms without photo-frame buttons.
                return;
            }
            else
            {
                // Clips and buttons are registered only when both lists have the same length;
                // otherwise neither list is registered. Clips go first to match the block order.
                if (this.DesignFormData.PhotoFrameButtonAreas.Count == this.DesignFormData.PhotoFrameClipAreas.Count)
                {
                    for (int i = 0; i < this.DesignFormData.PhotoFrameClipAreas.Count; ++i)
                    {
                        AddObject(this.DesignFormData.PhotoFrameClipAreas[i]);
                    }
                    for (int i = 0; i < this.DesignFormData.PhotoFrameButtonAreas.Count; ++i)
                    {
                        AddObject(this.DesignFormData.PhotoFrameButtonAreas[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 画像を、ファイルパスから生成する
        /// </summary>
        /// <param name="imageFilePath">読み込む画像ファイルパス</param>
        /// <returns>生成した画像</returns>
        private DrawingObject AddImage(string imageFilePath)
        {
            // A missing file returns null with no message; the message box below appears only when
            // the file exists but no image was loaded.
            if (File.Exists(imageFilePath) == false)
            {
                return null;
            }

            DrawingObject image = new DrawingObject();
            JLogger.Logging(JLogger.LogLevel.DEBUG, "画像ファイルの読み込み > {0}", imageFilePath);
            // LoadImage fills image.Image; a null Image afterwards means the load failed.
            designFormData.LoadImage(image, imageFilePath, null);

            // 画像が読み込めたら中央に配置して追加
            if (image.Image != null)
            {
                // The pixel size is converted to millimetres with the manager's dpiX and dpiY, so
                // the image gets its natural size before being centred on the form.
                SizeM size = new SizeM(DrawingUtility.PixToMM(image.Image.Width, dpiX), DrawingUtility.PixToMM(image.Image.Height, dpiY));
                PointM formCenter = this.DesignFormData.GetFormCenterPoint();

                PointM location = new PointM(formCenter.X - size.Width / 2, formCenter.Y - size.Height / 2);

                image.Location = location;
                image.Size = size;

                return image;
            }

            // Logged before the message box, which blocks until the user closes it.
            JLogger.Logging(JLogger.LogLevel.DEBUG, "画像ファイルの読み込みに失敗: {0}", imageFilePath);

            // image load failed.
            MessageBox.Show(
                string.Format(Resources.PictureNothingMsg_Filename, imageFilePath),
                "画像ファイルの読み込みに失敗",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);

            // Null tells every caller to stop without touching the data or the base list.
            return null;
        }

        /// <summary>
        /// 背景画像作成
        /// </summary>
        /// <param name="imageFilePath">背景画像ファイルパス</param>
        /// <returns>背景画像</returns>
        private DrawingObject CreateBackgroundImage(string imageFilePath)
        {
            // AddImage does the loading; its natural size and centred location are then replaced
            // with the form rectangle enlarged by the paint margin.
            DrawingObject backgroundImage = AddImage(imageFilePath);
            if (backgroundImage == null)
            {
                // Null covers both a missing file and a failed load.
                return null;
            }

            // 実サイズは、入稿サイズ + 安全表示領域
            backgroundImage.Size = new SizeM(
                this.DesignFormData.FormSize.Width + this.DesignFormData.PaintAdditionSize * 2,
                this.DesignFormData.FormSize.Height + this.DesignFormData.PaintAdditionSize * 2);

            // 位置は、入稿位置 - 安全表示領域
            backgroundImage.Location = new PointM(
                this.DesignFormData.FormLocation.X - this.DesignFormData.PaintAdditionSize,
                this.DesignFormData.FormLocation.Y - this.DesignFormData.PaintAdditionSize);

            // Example: form 100×150 at (10,10) with PaintAdditionSize 3 gives a 106×156 image at
            // (7,7), covering the form plus the margin on every side.
            return backgroundImage;
        }

        /// <summary>
        /// 背景画像を追加
        /// </summary>
        /// <param name="imageFilePath">背景画像ファイルパス</param>
        /// <returns>背景画像を追加できたか、エラー時はfalseを返す</returns>
        public bool AddBackgroundImage(string imageFilePath)
        {
            // Failure is logged here in addition to any message box AddImage showed.
            DrawingObject backgroundImage = CreateBackgroundImage(imageFilePath);
            if (backgroundImage == null)
            {
                JLogger.Logging(JLogger.LogLevel.ERROR, "画像の読み込みに失敗しました: " + imageFilePath);
                // False leaves the data and the base list unchanged.
                return false;
            }

            // The base-list index is computed after the data has added the image: ImagePosition +
            // Images.Count - 1 is the last slot of the image block.
            this.DesignFormData.AddBackgroundImage(backgroundImage);

            int insertPosition = this.ImagePosition + this.DesignFormData.Images.Count - 1;
            InsertObject(insertPosition, backgroundImage);
            this.designFormData.IsEdited = true;

            // True once both the data and the manager hold the new image.
            return true;
        }

        /// <summary>
        /// プレビュー画像を追加
        /// </summary>
        /// <param name="mechanicalImgFilePath">マット画像ファイルパス</param>
        /// <param name="previewImgFilePath">プレビュー用画像ファイルパス</param>
        /// <returns>プレビュー画像を追加できたか、エラー時はfalseを返す</returns>
        public bool AddPreviewImage(string mechanicalImgFilePath, string previewImgFilePath)
        {
            // Both files are loaded before either is checked, so each one is attempted and each
            // may show its own error even when the other fails. Only the preview image is inserted
            // into the base list; the mechanical image is passed to the data alone.
            DrawingObject mechanicalImage = CreateBackgroundImage(mechanicalImgFilePath);
            DrawingObject previewImage = CreateBackgroundImage(previewImgFilePath);
            if ((mechanicalImage == null) || (mechanicalImage.Image == null))
            {
                // False when the mechanical image failed, even if the preview loaded.
                return false;
            }
            if ((previewImage == null) || (previewImage.Image == null))
            {
                return false;
            }

            // Both images go to the data; which of them lands in Images is decided there.
            this.DesignFormData.AddPreviewImage(mechanicalImage, previewImage);

            int insertPosition = this.ImagePosition + this.DesignFormData.Images.Count - 1;
            InsertObject(insertPosition, previewImage);
            this.designFormData.IsEdited = true;

            return true;
        }

        /// <summary>
        /// 材料画像を追加
        /// </summary>
        /// <param name="imageFilePath">材料画像ファイルパス</param>
        /// <returns>材料画像を追加できたか、エラー時はfalseを返す</returns>
        public bool AddMaterialImage(string imageFilePath)
        {
            // Material images keep AddImage's natural size and centred location instead of the
            // bleed rectangle.
            DrawingObject image = AddImage(imageFilePath);
            if (image == null)
            {
                return false;
            }

            // Inserted at the last slot of the image block once the data holds it.
            this.DesignFormData.AddMaterialImage(image);

            int insertPosition = this.ImagePosition + this.DesignFormData.Images.Count - 1;
            InsertObject(insertPosition, image);
            this.designFormData.IsEdited = true;

            return true;
        }

        /// <summary>
        /// ガイド画像を追加
        /// </summary>
        /// <param name="imageFilePath">ガイド画像ファイルパス</param>
        /// <returns>ガイド画像を追加できたか、エラー時はfalseを返す</returns>
        public bool AddGuideImage(string imageFilePath)
        {
            // Guide images keep AddImage's natural size and centred location.
            DrawingObject image = AddImage(imageFilePath);
            if (image == null)
            {
                return false;
            }

            // Inserted at the last slot of the image block once the data holds it.
            this.DesignFormData.AddGuideImage(image);

            int insertPosition = this.ImagePosition + this.DesignFormData.Images.Count - 1;
            InsertObject(insertPosition, image);
            this.designFormData.IsEdited = true;

            return true;
        }

        /// <summary>
        /// 通知情報に基づいて、画像をセットする
        /// </summary>
        private void SetImagesFromDesigned()
        {
            // Designedで指定されている場合のみ.
            if (designFormData.Images == null ||
                (designFormData.Images != null &&
                designFormData.Images.Count == 0))
            {
                // With no images the image block is empty and later blocks start at index 0.
                JLogger.Logging(JLogger.LogLevel.DEBUG, "画像オブジェクトなし");
                return;
            }

            foreach (DrawingObject obj in designFormData.Images)
            {
                // Each image goes to AddObject in list order, forming the first block.
                AddObject(obj);
            }
        }

        /// <summary>
        /// 保証表示エリアの描画
        /// </summary>
        private void DrawEnsureDisplayArea(Graphics graphics)
        {
            // Nothing is drawn when the display rectangle is empty.
            if (designFormData.EnsureDisplayAreaRect.IsEmpty)
            {
                return;
            }

            RectangleM rect = this.DesignFormData.EnsureDisplayAreaRect;

            // 線の太さを調整
            decimal ensureDisplayAreaLineWidth = DrawingUtility.MPixToMM(FormSettingManager.EnsureDisplayAreaLineWidth / (decimal)graphics.PageScale, graphics.DpiX);

            // 領域の描画
            Pen ensureDisplayAreaLine = new Pen(ensureDisplayAreaBordarColor, (float)ensureDisplayAreaLineWidth);
            // The outline colour comes from the app settings, and the pen width is one screen
            // pixel whatever the zoom.
            graphics.DrawRectangle(ensureDisplayAreaLine, DrawingUtility.DecimalToFloat(rect.X), DrawingUtility.DecimalToFloat(rect.Y), DrawingUtility.DecimalToFloat(rect.Width), DrawingUtility.DecimalToFloat(rect.Height));
        }

        /// <summary>
        /// トリムマークの描画
        /// </summary>
        private void DrawTrimMark(Graphics graphics)
        {
            // No trim marks and no hit bands are produced for an empty trim area; the previous
            // bands are kept.
            if (this.DesignFormData.TrimMarkArea.IsEmpty)
            {
                return;
            }

            RectangleM rect = this.DesignFormData.TrimMarkArea;

            // 線の太さを調整
            Pen trimMarkLine = new Pen(trimMarkLineColor, DrawingUtility.MPixToMMF(FormSettingManager.TrimMarkLineWidth / (decimal)graphics.PageScale, graphics.DpiX));

            // トリムマーク
            float aX = DrawingUtility.DecimalToFloat(rect.X),
                  aX2 = DrawingUtility.DecimalToFloat(rect.X + this.DesignFormData.TrimMarkLineLength),
                  aX3 = DrawingUtility.DecimalToFloat(rect.X + this.DesignFormData.TrimMarkLineLength + this.DesignFormData.PaintAdditionSize),
                  aY = DrawingUtility.DecimalToFloat(rect.Y),
                  aY2 = DrawingUtility.DecimalToFloat(rect.Y + this.DesignFormData.TrimMarkLineLength),
                  aY3 = DrawingUtility.DecimalToFloat(rect.Y + this.DesignFormData.TrimMarkLineLength + this.DesignFormData.PaintAdditionSize),
                  bX = DrawingUtility.DecimalToFloat(rect.Right),
                  bX2 = DrawingUtility.DecimalToFloat(rect.Right - this.DesignFormData.TrimMarkLineLength),
                  bX3 = DrawingUtility.DecimalToFloat(rect.Right - this.DesignFormData.TrimMarkLineLength - this.DesignFormData.PaintAdditionSize),
                  bY = DrawingUtility.DecimalToFloat(rect.Bottom),
                  bY2 = DrawingUtility.DecimalToFloat(rect.Bottom - this.DesignFormData.TrimMarkLineLength),
                  bY3 = DrawingUtility.DecimalToFloat(rect.Bottom - this.DesignFormData.TrimMarkLineLength - this.DesignFormData.PaintAdditionSize);

            // Bands are rebuilt on every paint so they follow the current trim settings;
            // DrawTrimMarkPopup reads whatever the last paint stored.
            this.trimMarkAreas.Clear();

            // a* values are measured from the top-left of TrimMarkArea and b* from its
            // bottom-right; suffix 2 is TrimMarkLineLength in, suffix 3 adds PaintAdditionSize.
            // Each corner draws two pairs of parallel lines and stores the band between each pair.
            // Example: rect.X = 0, length 10, addition 3 give aX = 0, aX2 = 10, aX3 = 13, so the
            // first band spans x 0 to 10 between aY2 and aY3.
            graphics.DrawLine(trimMarkLine, aX, aY2, aX3, aY2);
            graphics.DrawLine(trimMarkLine, aX, aY3, aX2, aY3);
            this.trimMarkAreas.Add(new RectangleF(aX, aY2, aX2 - aX, aY3 - aY2));

            // Vertical pair at the top-left; its band lies between aX2 and aX3 above aY2.
            graphics.DrawLine(trimMarkLine, aX2, aY, aX2, aY3);
            graphics.DrawLine(trimMarkLine, aX3, aY, aX3, aY2);
            this.trimMarkAreas.Add(new RectangleF(aX2, aY, aX3 - aX2, aY2 - aY));

            // Top-right corner mirrors the top-left using the b* x values.
            graphics.DrawLine(trimMarkLine, bX3, aY2, bX, aY2);
            graphics.DrawLine(trimMarkLine, bX2, aY3, bX, aY3);
            this.trimMarkAreas.Add(new RectangleF(bX2, aY2, bX - bX2, aY3 - aY2));

            graphics.DrawLine(trimMarkLine, bX2, aY, bX2, aY3);
            graphics.DrawLine(trimMarkLine, bX3, aY, bX3, aY2);
            this.trimMarkAreas.Add(new RectangleF(bX3, aY, bX2 - bX3, aY2 - aY));

            // Bottom corners mirror the top ones using the b* y values.
            graphics.DrawLine(trimMarkLine, aX, bY3, aX2, bY3);
            graphics.DrawLine(trimMarkLine, aX, bY2, aX3, bY2);
            this.trimMarkAreas.Add(new RectangleF(aX, bY3, aX2 - aX, bY2 - bY3));

            graphics.DrawLine(trimMarkLine, aX2, bY3, aX2, bY);
            graphics.DrawLine(trimMarkLine, aX3, bY2, aX3, bY);
            this.trimMarkAreas.Add(new RectangleF(aX2, bY2, aX3 - aX2, bY - bY2));

            graphics.DrawLine(trimMarkLine, bX2, bY3, bX, bY3);
            graphics.DrawLine(trimMarkLine, bX3, bY2, bX, bY2);
            this.trimMarkAreas.Add(new RectangleF(bX2, bY3, bX - bX2, bY2 - bY3));

            // The last band spans bX3 to bX2, below bY2.
            graphics.DrawLine(trimMarkLine, bX3, bY2, bX3, bY);
            graphics.DrawLine(trimMarkLine, bX2, bY3, bX2, bY);
            this.trimMarkAreas.Add(new RectangleF(bX3, bY2, bX2 - bX3, bY - bY2));
        }

        /// <summary>
        /// グリッドの描画
        /// </summary>
        private void DrawGrid(Graphics graphics)
        {
            // 線の太さを調整
            decimal mPix = DrawingUtility.MPixToMM(GridLineWidth, graphics.DpiX);
            // Width starts as GridLineWidth converted at DpiX, is divided by PageScale and
            // converted again; the dash style comes from the app settings.
            Pen gridPen = new Pen(gridColor, DrawingUtility.MPixToMMF(mPix / (decimal)graphics.PageScale, graphics.DpiX));
            gridPen.DashStyle = gridDashStyle;

            // グリッドの表示
            decimal fixedX = DesignFormData.FormLocation.X + DesignFormData.FormSize.Width;
            // Grid lines start one interval in from the left and top edges and stop before the far
            // edges, so none falls on the border. Example: width 12 with interval 5 draws
            // verticals at +5 and +10; +15 reaches the edge and ends the loop.
            decimal fixedY = DesignFormData.FormLocation.Y + DesignFormData.FormSize.Height;
            for (int i = 1; ; i++)
            {
                decimal lineX = DesignFormData.FormLocation.X + gridInterval * i;
                if (lineX >= fixedX)
                {
                    break;
                }
                // Each vertical line spans the full form height.
                graphics.DrawLine(gridPen, DrawingUtility.DecimalToFloat(lineX), DrawingUtility.DecimalToFloat(DesignFormData.FormLocation.Y), DrawingUtility.DecimalToFloat(lineX), DrawingUtility.DecimalToFloat(fixedY));
            }
            for (int i = 1; ; i++)
            {
                decimal lineY = DesignFormData.FormLocation.Y + gridInterval * i;
                if (lineY >= fixedY)
                {
                    break;
                }
                // Each horizontal line spans the full form width.
                graphics.DrawLine(gridPen, DrawingUtility.DecimalToFloat(DesignFormData.FormLocation.X), DrawingUtility.DecimalToFloat(lineY), DrawingUtility.DecimalToFloat(fixedX), DrawingUtility.DecimalToFloat(lineY));
            }
        }

        /// <summary>
        /// 入稿サイズの描画
        /// </summary>
        private void DrawForm(Graphics graphics)
        {
            // An empty form size skips both the fill and the grid.
            if (this.DesignFormData.FormSize.IsEmpty)
            {
                return;
            }

            PointM location = this.DesignFormData.FormLocation;
            SizeM size = this.DesignFormData.FormSize;
            RectangleF rect = new RectangleF(
                DrawingUtility.DecimalToFloat(location.X),
                DrawingUtility.DecimalToFloat(location.Y),
                DrawingUtility.DecimalToFloat(size.Width),
                DrawingUtility.DecimalToFloat(size.Height));
            // Drawn after the display area and trim marks, so the fill paints over any part of
            // them that lies inside the form.
            graphics.FillRectangle(formColor, rect);

            if (enabledGrid)
            {
                // The grid is drawn over the fill but under images and areas.
                DrawGrid(graphics);
            }
        }

        /// <summary>
        /// オブジェクトの領域・アンカーを表示
        /// </summary>
        /// <param name="graphics">グラフィックス</param>
        /// <param name="obj">対象オブジェクト</param>
        private void DrawObjectAreaAnchor(Graphics graphics, DrawingObject obj)
        {
            // No anchors from the base class means nothing is drawn, not even the bounding box.
            AnchorCollection anchors = GetObjectAnchors(obj);
            if (anchors.Count <= 0)
            {
                return;
            }

            // 線の太さを調整
            decimal lineWidth = DrawingUtility.MPixToMM(1, graphics.DpiX);
            // Unlike the trim-mark and grid pens, this width is not divided by PageScale.
            Pen linePen = new Pen(Brushes.Blue, (float)lineWidth);
            linePen.DashStyle = DashStyle.Dash;

            // Anchor squares use each anchor's ClientRectangle and the shared AnchorUtility
            // colour.
            foreach (Anchor anchor in anchors)
            {
                // 領域を描画
                graphics.DrawRectangle(linePen, DrawingUtility.DecimalToFloat(obj.Location.X), DrawingUtility.DecimalToFloat(obj.Location.Y), DrawingUtility.DecimalToFloat(obj.Size.Width), DrawingUtility.DecimalToFloat(obj.Size.Height));

                // アンカーを描画
                graphics.FillRectangle(
                    AnchorUtility.Color,
                    DrawingUtility.DecimalToFloat(anchor.ClientRectangle.X),
                    DrawingUtility.DecimalToFloat(anchor.ClientRectangle.Y),
                    DrawingUtility.DecimalToFloat(anchor.ClientRectangle.Width),
                    DrawingUtility.DecimalToFloat(anchor.ClientRectangle.Height));
            }
        }

        /// <summary>
        /// 印刷可能領域の描画
        /// </summary>
        private void DrawPrintableArea(Graphics graphics)
        {
            // With no printable areas nothing is drawn; each area gets a dashed outline, and only
            // selected ones get anchors.
            if (this.DesignFormData.PrintableAreas.Count <= 0)
            {
                return;
            }

            // 線の太さを調整
            decimal lineWidth = DrawingUtility.MPixToMM(PrintAreaBordarLineWidth, graphics.DpiX);
            // Not divided by PageScale, like the anchor pen.
            Pen linePen = new Pen(printableAreaBordarColor, (float)lineWidth);
            linePen.DashStyle = DashStyle.Dash;

            foreach (DrawingObject obj in this.DesignFormData.PrintableAreas)
            {
                // 領域を描画
                graphics.DrawRectangle(linePen, DrawingUtility.DecimalToFloat(obj.Location.X), DrawingUtility.DecimalToFloat(obj.Location.Y), DrawingUtility.DecimalToFloat(obj.Size.Width), DrawingUtility.DecimalToFloat(obj.Size.Height));

                // 選択中のオブジェクトならアンカーを描画
                if (obj.IsSelected == true)
                {
                    // Anchors are drawn inside the loop, so a later area's outline can cross an
                    // earlier area's anchors.
                    DrawObjectAreaAnchor(graphics, obj);
                }
            }
        }

        /// <summary>
        /// 印刷不可能領域の描画
        /// </summary>
        private void DrawUnprintableArea(Graphics graphics)
        {
            // サンプル用ブラシ
            HatchBrush hb = new HatchBrush(HatchStyle.OutlinedDiamond, unprintableAreaGridColor, Color.Transparent);

            // 線の太さを調整
            Pen linePen = new Pen(Brushes.Black, DrawingUtility.MPixToMMF(1, graphics.DpiX));

            // Each unprintable area gets a diamond hatch on a transparent background, so images
            // below stay visible, and then a black outline.
            foreach (DrawingObject obj in this.DesignFormData.UnprintableAreas)
            {
                // 印刷不可能領域を描画
                graphics.FillRectangle(hb, DrawingUtility.DecimalToFloat(obj.Location.X), DrawingUtility.DecimalToFloat(obj.Location.Y), DrawingUtility.DecimalToFloat(obj.Size.Width), DrawingUtility.DecimalToFloat(obj.Size.Height));
                graphics.DrawRectangle(linePen, DrawingUtility.DecimalToFloat(obj.Location.X), DrawingUtility.DecimalToFloat(obj.Location.Y), DrawingUtility.DecimalToFloat(obj.Size.Width), DrawingUtility.DecimalToFloat(obj.Size.Height));

                // 選択中のオブジェクトならアンカーを描画
                if (obj.IsSelected == true)
                {
                    DrawObjectAreaAnchor(graphics, obj);
                }
            }
        }

        /// <summary>
        /// PhotoFrame選択領域の描画
        /// </summary>
        /// <param name="graphics">グラフィックス</param>
        private void DrawPhotoFrameButtonArea(Graphics graphics)
        {
            // サンプル用ブラシ
            SolidBrush sb = new SolidBrush(Color.LightGray);

            // 線の太さを調整
            Pen linePen = new Pen(Brushes.Gray, DrawingUtility.MPixToMMF(1, graphics.DpiX));

            // Buttons are filled light grey, outlined grey, and their text is centred in corner
            // brackets.
            for (int i = 0; i < this.DesignFormData.PhotoFrameButtonAreas.Count; ++i)
            {
                DrawingObject obj = this.DesignFormData.PhotoFrameButtonAreas[i];

                // ボタン領域を描画
                RectangleF rect = new RectangleF(
                    DrawingUtility.DecimalToFloat(obj.Location.X),
                    DrawingUtility.DecimalToFloat(obj.Location.Y),
                    DrawingUtility.DecimalToFloat(obj.Size.Width),
                    DrawingUtility.DecimalToFloat(obj.Size.Height));
                graphics.FillRectangle(sb, rect);
                // The outline is drawn over the fill so the edge stays visible.
                graphics.DrawRectangle(linePen, rect.X, rect.Y, rect.Width, rect.Height);

                // 文字列
                if (!String.IsNullOrEmpty(obj.Text))
                {
                    // The default font size is multiplied by PageScale, so the text size follows
                    // the zoom.
                    Font font = new Font(SystemFonts.DefaultFont.FontFamily, SystemFonts.DefaultFont.Size * graphics.PageScale);

                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;

                    // 表示される文字列が枠を超えないようクリッピング
                    var s = graphics.Save();
                    // Clipping to the button rectangle keeps long text inside it; Restore puts
                    // back the previous clip so later drawing is not limited to this button.
                    graphics.SetClip(rect);

                    // Centre alignment on both axes places the text in the middle of the
                    // rectangle.
                    graphics.DrawString("「" + obj.Text + "」", font, Brushes.Black, rect, format);

                    //　元に戻す
                    graphics.Restore(s);
                }

                // 選択中のオブジェクトならアンカーを描画
                if (obj.IsSelected == true)
                {
                    DrawObjectAreaAnchor(graphics, obj);
                }
            }
        }

        /// <summary>
        /// PhotoFrameクリア用の領域描画
        /// </summary>
        /// <param name="graphics">グラフィックス</param>
        private void DrawPhotoFrameClipArea(Graphics graphics)
        {
            // Computed once and shared by every clip pen.
            decimal lineWidth = DrawingUtility.MPixToMM(1, graphics.DpiX);
            for (int i = 0; i < DesignFormData.PhotoFrameClipAreas.Count; ++i)
            {
                DrawingObject obj = this.DesignFormData.PhotoFrameClipAreas[i];

                // A zero width or height hides the clip. RemoveObjects sets a clip deleted on its
                // own to 0×0, so it stays in the list beside its button but is not drawn.
                if (obj.Size.Width == 0)
                {
                    continue;
                }
                if (obj.Size.Height == 0)
                {
                    continue;
                }

                Pen linePen = new Pen(photoFrameClipColor, (float)lineWidth);
                linePen.DashStyle = DashStyle.Dash;
                // The button list is indexed with the clip index, relying on the two lists being
                // paired; the clip turns purple while its button is selected.
                if (this.DesignFormData.PhotoFrameButtonAreas[i].IsSelected)
                {
                    linePen.Color = photoFrameClipHighlightColor;
                }
                // 枠を描画
                graphics.DrawRectangle(
                    linePen,
                    DrawingUtility.DecimalToFloat(obj.Location.X),
                    DrawingUtility.DecimalToFloat(obj.Location.Y),
                    DrawingUtility.DecimalToFloat(obj.Size.Width),
                    DrawingUtility.DecimalToFloat(obj.Size.Height));

                // Anchors appear only when the clip itself is selected, not its button.
                if (obj.IsSelected)
                {
                    DrawObjectAreaAnchor(graphics, obj);
                }
            }
        }

        /// <summary>
        /// 画像描画
        /// </summary>
        /// <param name="g">描画先オブジェクト</param>
        /// <param name="obj">描画する画像オブジェクト</param>
        private void DrawImage(Graphics g, DrawingObject obj)
        {
            // 描画
            obj.DrawImageMidMeet(g);

            // 選択アンカー描画
            if (obj.IsSelected)
            {
                // Anchors are drawn right after each image, so a later image can cover them.
                DrawObjectAreaAnchor(g, obj);
            }
        }

        /// <summary>
        /// すべての画像を描画
        /// </summary>
        /// <param name="g">描画先オブジェクト</param>
        private void DrawImages(Graphics g)
        {
            // Images are drawn in the order of the data's Images list, which the z-order overrides
            // keep in step with the base image block.
            foreach (DrawingObject obj in this.DesignFormData.Images)
            {
                DrawImage(g, obj);
            }
        }

        /// <summary>
        /// オブジェクトの描画
        /// </summary>
        public override void DrawObject(Graphics g)
        {
            // Layers are painted back to front: display area, trim marks, form with grid, images,
            // printable and unprintable areas, clips, and buttons last, so buttons appear above
            // everything else.
            base.DrawObject(g);

            if (designFormData == null)
            {
                return;
            }

            // Zero DPI stops the paint, since every pen width here is converted with DpiX.
            if (g.DpiX == 0f || g.DpiY == 0f)
            {
                JLogger.Logging(JLogger.LogLevel.DEBUG, "DpiX:{0}, DpiY:{1}", g.DpiX, g.DpiY);
                // Nothing from this class is drawn and the trim-mark bands keep their earlier
                // values.
                return;
            }

            // 保証表示エリアの描画
            DrawEnsureDisplayArea(g);

            // トリムマークの描画
            DrawTrimMark(g);

            // 入稿サイズの描画
            DrawForm(g);

            // 画像の描画
            DrawImages(g);

            // 印刷可能領域の描画
            DrawPrintableArea(g);

            // 印刷不可能領域の描画
            DrawUnprintableArea(g);

            // PhotoFrameクリア用の領域描画
            DrawPhotoFrameClipArea(g);

            // PhotoFrameボタン領域の描画
            DrawPhotoFrameButtonArea(g);
        }

        /// <summary>
        /// 前面へ移動
        /// </summary>
        /// <remarks>
        /// 画像を前面に持ってくる場合に、他のオブジェクトの後ろになるように前面へ移動する
        /// </remarks>
        public override void BringToFront()
        {
            // Limits the base operation to the image block: objects is swapped for a collection
            // holding only the first Images.Count entries, the base method reorders that, and the
            // remaining objects are appended back unchanged. Example: with [I0, I1, I2, P0, U0]
            // only I0 to I2 are reordered and P0, U0 follow them, so no image moves in front of an
            // area.
            DrawingObjectCollection temp = new DrawingObjectCollection();

            // 画像以外の最小のindexを書き出し
            int i;

            for (i = 0; i < this.DesignFormData.Images.Count; i++)
            {
                // Reads the full list before the swap below.
                temp.Add(objects[i]);
            }
            // Keeps the full list so the non-image objects can be appended after the base call.
            DrawingObjectCollection tempObjects = this.objects;

            this.objects = temp;
            base.BringToFront();

            // 画像の最大数まで飛ばし、それ以降のobjectを読み込み
            for (i = this.DesignFormData.Images.Count; i < tempObjects.Count; i++)
            {
                // Non-image objects return in their original order, after the images.
                this.objects.Add(tempObjects[i]);
            }

            // Applies the same reordering to the data's Images list, which DrawImages uses for
            // painting order.
            this.DesignFormData.Images.BringToFrontSelectedObjects();

            // Marked edited even when no image was selected.
            this.designFormData.IsEdited = true;
        }

        /// <summary>
        /// 前面へ移動(一つ)
        /// </summary>
        /// <remarks>
        /// 画像を前面に持ってくる場合に、他のオブジェクトの後ろになるように前面へ移動する
        /// </remarks>
        public override void BringToFrontOnce()
        {
            // Same swap as BringToFront, moving selected images one step forward within the image
            // block.
            DrawingObjectCollection temp = new DrawingObjectCollection();

            // 画像以外の最小のindexを書き出し
            int i;

            for (i = 0; i < this.DesignFormData.Images.Count; i++)
            {
                temp.Add(objects[i]);
            }
            DrawingObjectCollection tempObjects = this.objects;

            this.objects = temp;
            base.BringToFrontOnce();

            // 画像の最大数まで飛ばし、それ以降のobjectを読み込み
            for (i = this.DesignFormData.Images.Count; i < tempObjects.Count; i++)
            {
                this.objects.Add(tempObjects[i]);
            }

            // Mirrors the one-step move in the data's image list.
            this.DesignFormData.Images.BringToFrontOnceSelectedObjects();

            this.designFormData.IsEdited = true;
        }

        /// <summary>
        /// 背面へ移動
        /// </summary>
        /// <remarks>
        /// 画像を背面に持ってくる場合に、他のオブジェクトの前になるように背面へ移動する
        /// </remarks>
        public override void SendToBack()
        {
            // Same swap, sending selected images to the back of the image block, still in front of
            // nothing but other images.
            DrawingObjectCollection temp = new DrawingObjectCollection();

            // 画像以外の最小のindexを書き出し
            int i;

            for (i = 0; i < this.DesignFormData.Images.Count; i++)
            {
                temp.Add(objects[i]);
            }
            DrawingObjectCollection tempObjects = this.objects;

            this.objects = temp;
            base.SendToBack();

            // 画像の最大数まで飛ばし、それ以降のobjectを読み込み
            for (i = this.DesignFormData.Images.Count; i < tempObjects.Count; i++)
            {
                this.objects.Add(tempObjects[i]);
            }

            // Mirrors the move in the data's image list.
            this.DesignFormData.Images.SendToBackSelectedObjects();

            this.designFormData.IsEdited = true;
        }

        /// <summary>
        /// 背面へ移動(一つ)
        /// </summary>
        /// <remarks>
        /// 画像を背面に持ってくる場合に、他のオブジェクトの前になるように背面へ移動する
        /// </remarks>
        public override void SendToBackOnce()
        {
            // Same swap, moving selected images one step back within the image block.
            DrawingObjectCollection temp = new DrawingObjectCollection();

            // 画像以外の最小のindexを書き出し
            int i;

            for (i = 0; i < this.DesignFormData.Images.Count; i++)
            {
                temp.Add(objects[i]);
            }
            DrawingObjectCollection tempObjects = this.objects;

            this.objects = temp;
            base.SendToBackOnce();

            // 画像の最大数まで飛ばし、それ以降のobjectを読み込み
            for (i = this.DesignFormData.Images.Count; i < tempObjects.Count; i++)
            {
                this.objects.Add(tempObjects[i]);
            }

            // Mirrors the one-step move in the data's image list.
            this.DesignFormData.Images.SendToBackOnceSelectedObjects();

            this.designFormData.IsEdited = true;
        }

        /// <summary>
        /// 削除
        /// </summary>
        public override void RemoveObjects()
        {
            // 選択中のものでそれぞれの領域のリストに登録されているものがあるかをチェック
            bool isResetPrintableAreas = false;
            // Flags are taken before the data removes anything, while the selected areas are still
            // in their lists.
            bool isResetUnprintableAreas = false;
            foreach (DrawingObject o in SelectedObjects)
            {
                if (designFormData.PrintableAreas.Contains(o))
                {
                    // 印刷可能領域を削除するか
                    isResetPrintableAreas = true;
                }
                if (designFormData.UnprintableAreas.Contains(o))
                {
                    // 印刷不可能領域を削除するか
                    isResetUnprintableAreas = true;
                }
            }

            // The data drops its selected printable areas, unprintable areas and images;
            // base.RemoveObjects later removes the selected objects from the manager.
            this.DesignFormData.RemoveSelectedPrintableAreas();
            this.DesignFormData.RemoveSelectedUnprintableAreas();
            this.DesignFormData.RemoveSelectedImages();

            // ボタンエリアのアンカーが同時選択されていたらクリップも選択して同時に削除.
            if (this.DesignFormData.PhotoFrameButtonAreas.Count == this.DesignFormData.PhotoFrameClipAreas.Count)
            {
                // Button/clip pairs are handled together: a selected button pulls its clip into
                // the selection so both are removed and the lists stay paired by index. Runs only
                // when the counts already match.
                for (int i = 0; i < this.DesignFormData.PhotoFrameButtonAreas.Count; ++i)
                {
                    if (this.DesignFormData.PhotoFrameButtonAreas[i].IsSelected)
                    {
                        base.AddSelectedObject(this.DesignFormData.PhotoFrameClipAreas[i]);
                    }
                    else if (this.DesignFormData.PhotoFrameClipAreas[i].IsSelected)
                    {
                        // ボタンが選択されていないのにクリップの選択されたら.
                        // クリップは、描画やマウスアップ管理で.
                        // 操作勝手のためだけに管理に登録されている一時的なアイテムなので、削除したことにしないと再度描画されてしまう.
                        base.RemoveSelectedObject(this.DesignFormData.PhotoFrameClipAreas[i]);
                        // Zero size makes DrawPhotoFrameClipArea skip this clip while it stays in
                        // the list next to its button.
                        this.DesignFormData.PhotoFrameClipAreas[i].Size = new SizeM(0, 0);
                    }
                }
            }
            // Runs after the pairing step so clips selected above are removed with their buttons.
            this.DesignFormData.RemoveSelectedPhotoFrameButtonAreas();
            this.DesignFormData.RemoveSelectedPhotoFrameClipAreas();

            // Removes every object that is still selected from the base list.
            base.RemoveObjects();

            // 印刷可能領域を削除していたらテンプレート情報を更新する
            if (isResetPrintableAreas)
            {
                // Refreshed only after the objects are gone, so the template no longer includes
                // the deleted printable areas.
                this.DesignFormData.UpdateTemplatePrintableArea();
            }
            // 印刷不可能領域を削除していたらテンプレート情報を更新する			
            if (isResetUnprintableAreas)
            {
                // Same refresh for deleted unprintable areas.
                this.DesignFormData.UpdateTemplateUnprintableArea();
            }

            // Marked edited even when nothing was selected.
            designFormData.IsEdited = true;
        }

        /// <summary>
        /// 印刷可能領域を更新する必要性を判断して、更新する。
        /// </summary>
        private void CheckUpdatePrintArea(DrawingObjectCollection objects)
        {
            // Each template update runs at most once per call, at the first matching object,
            // however many areas were moved or resized.
            foreach (DrawingObject obj in objects)
            {
                if (designFormData.PrintableAreas.Contains(obj))
                {
                    designFormData.UpdateTemplatePrintableArea();
                    // One printable match is enough to refresh the whole template.
                    break;
                }
            }

            foreach (DrawingObject obj in objects)
            {
                if (designFormData.UnprintableAreas.Contains(obj))
                {
                    // One unprintable match is enough to refresh its template.
                    designFormData.UpdateTemplateUnprintableArea();
                    break;
                }
            }
        }

        /// <summary>
        /// オブジェクト移動完了イベント
        /// </summary>
        protected override void OnMovedObject(MoveObjectEventArgs e)
        {
            // Base handling runs after this log, and the templates are refreshed afterwards if any
            // moved object is a printable or unprintable area.
            JLogger.Logging(JLogger.LogLevel.INFO, "移動終了 > Location:{0}", e.BasisObjectLocation.ToString());

            base.OnMovedObject(e);

            // オブジェクト移動完了時のチェック
            CheckUpdatePrintArea(e.TargetObjects.GetObjects());

            // Every completed move marks the form edited, whatever was moved.
            this.designFormData.IsEdited = true;
        }

        /// <summary>
        /// オブジェクトリサイズ完了イベント
        /// </summary>
        protected override void OnResizedObject(ResizeObjectEventArgs e)
        {
            // Same order as a move: base handling, then the template check on the resized objects.
            JLogger.Logging(JLogger.LogLevel.INFO, "リサイズ終了 > Location:{0}, Size:{1}", e.BasisObjectLocation.ToString(), e.BasisObjectSize.ToString());

            base.OnResizedObject(e);

            // オブジェクトリサイズ完了時のチェック
            CheckUpdatePrintArea(e.TargetObjects.GetObjects());

            // Every completed resize marks the form edited.
            this.designFormData.IsEdited = true;
        }

        /// <summary>
        /// トリムマークの塗り重ね防止座標位置に数値を描画
        /// </summary>
        public void DrawTrimMarkPopup(Graphics g, System.Drawing.Point point)
        {
            // DpiXDpiYの元データがおかしい間のぼうぎょ処理置き場
            if (g.DpiX == 0f || g.DpiY == 0f)
            {
                // Returns without drawing a label.
                JLogger.Logging(JLogger.LogLevel.DEBUG, "DpiX:{0}, DpiY:{1}", g.DpiX, g.DpiY);
                return;
            }

            // The pixel point is converted to millimetres with the manager's dpiX and dpiY and
            // divided by scale, giving the coordinates of the trimMarkAreas stored by the last
            // DrawTrimMark.
            PointM pointM = new PointM(DrawingUtility.PixToMM(point.X, dpiX) / scale, DrawingUtility.PixToMM(point.Y, dpiY) / scale);
            PointF pointf = new PointF((float)pointM.X, (float)pointM.Y);

            foreach (RectangleF area in trimMarkAreas)
            {
                // Only the first band that contains the point is labelled; the label shows
                // PaintAdditionSize in mm on a white box just above the point.
                if (area.Contains(pointf))
                {
                    string addition = string.Format("{0}mm", designFormData.PaintAdditionSize);
                    SizeF strSize = g.MeasureString(addition, SystemFonts.DefaultFont);
                    g.FillRectangle(Brushes.White, pointf.X, pointf.Y - strSize.Height, strSize.Width, strSize.Height);
                    g.DrawString(addition, SystemFonts.DefaultFont, Brushes.Black, pointf.X, pointf.Y - strSize.Height);
                    // Stops after one label, so overlapping bands never draw two.
                    return;
                }
            }
        }

        /// <summary>
        /// オブジェクトがドキュメント(キャンパス)上にあるときに、選択できるか否か
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool IsSelectableObject(DrawingObject obj)
        {
            // 印刷可能領域優先の場合は印刷可能領域を選択可能とする
            if (PickupAnyPrintableAreaByMouse)
            {
                // With the flag on every object is selectable, printable and unprintable areas
                // included.
                return true;
            }

            // 任意の印刷可能領域以外は選択可能とする
            if (IsPrintableArea(obj))
            {
                // Otherwise both printable and unprintable areas are excluded, because
                // IsPrintableArea returns true for either.
                return false;
            }

            return true;
        }

        /// <summary>
        /// オブジェクトが印刷可能領域なのか否かを判断する
        /// </summary>
        /// <param name="obj"></param>
        protected bool IsPrintableArea(DrawingObject obj)
        {
            // Null counts as not an area; membership in either the printable or the unprintable
            // list returns true.
            if (obj == null) return false;

            if (DesignFormData.PrintableAreas.Contains(obj))
            {
                return true;
            }

            if (DesignFormData.UnprintableAreas.Contains(obj))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 印刷可能領域の選択を解除
        /// </summary>
        public void UnselectPrintableAreas()
        {
            // ToList takes a snapshot before iterating; printable and unprintable areas are both
            // taken out of the selection.
            designFormData.PrintableAreas.ToList().ForEach(o =>
            {
                // Only the selection changes; the areas stay in the data and in the base list.
                RemoveSelectedObject(o);
            });
            designFormData.UnprintableAreas.ToList().ForEach(o =>
            {
                RemoveSelectedObject(o);
            });
        }
    }
}
