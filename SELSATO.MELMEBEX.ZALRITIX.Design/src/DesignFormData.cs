/*
 * Holds one design being edited: the template data (Design.xml), the catalog info (Catalog.xml)
 * and the drawing objects shown on the workspace, and converts between them. Objects use workspace
 * millimetres with the paper's top-left at FormLocation (20, 20), while the template stores
 * millimetres from the paper's top-left, so reads add FormLocation and writes subtract it,
 * rounding to two decimals. Load and CreateDesignFormData replace the template, clear every object
 * collection and rebuild objects from the template. Save writes the objects back into template
 * items and info values before writing both files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SELSATO.Drawing;
using SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using SELSATO.MELMEBEX.ZALRITIX.SVG;

namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    /// <summary>
    /// 表示保証領域(用紙の各辺からの幅、mm)
    /// </summary>
    public class EnsureDisplayArea
    {
        /// <summary>
        /// Each side is a width in mm measured inward from that paper edge; all four at zero means
        /// no area is set (see EnsureDisplayAreaRect).
        /// </summary>
        public decimal Top { get; set; }
        public decimal Bottom { get; set; }
        public decimal Left { get; set; }
        public decimal Right { get; set; }
    }

    /// <summary>
    /// デザインテンプレート編集フォームデータです。
    /// 1つのデザイン(Design.xml、Catalog.xml、使用する画像のフォルダ)と、その編集中の図形を保持します。
    /// 図形の座標はワークスペース上のmmで、用紙の左上は FormLocation にあります。
    /// テンプレートの値は用紙の左上からのmmです。
    /// </summary>
    public class DesignFormData
    {
        #region 定数

        /// <summary>
        /// トンボの線の長さ(mm)
        /// </summary>
        private const decimal TrimMarkLength = 10M;

        /// <summary>
        /// 図形の最小サイズ(mm)
        /// </summary>
        private const decimal MinimumObjectSize = 1M;

        /// <summary>
        /// 写真フレームボタンのルール名
        /// </summary>
        private const string PhotoFrameButtonRuleName = "PhotoFrameButton";

        /// <summary>
        /// プレビュー用背景画像ファイル名の変数ID
        /// </summary>
        private const string PreviewFileNameID = "PreviewFileName";

        /// <summary>
        /// 写真フレームのクリップ領域の変数ID(X, Y, 幅, 高さ)
        /// </summary>
        private static readonly string[] ClipAreaIDs = new string[] { "ClipX", "ClipY", "ClipWidth", "ClipHeight" };

        /// <summary>
        /// 対応している画像の拡張子
        /// </summary>
        private static readonly string[] SupportedImageExtensions = new string[] { ".png", ".jpg", ".jpeg", ".jpe", ".jfif", ".svg" };

        /// <summary>
        /// 印刷領域1つの書式(用紙左上からのX,Y,幅,高さ。mm)
        /// </summary>
        private static readonly Regex PrintAreaFormat = new Regex(@"^\s*\d+(\.\d+)?\s*,\s*\d+(\.\d+)?\s*,\s*\d+(\.\d+)?\s*,\s*\d+(\.\d+)?\s*$");

        /// <summary>
        /// 日時の書式
        /// </summary>
        private const string DateTimeFormat = "yyyy/MM/dd HH:mm:ss";

        #endregion

        #region private member

        private IO.Setting.Setting appSetting;
        /// <summary>
        /// Backing fields for IsEdited, EnabledGrid and EnabledRuler; Load and CreateDesignFormData
        /// write isEdited directly, so resetting it there raises no EditedChanged.
        /// </summary>
        private bool isEdited;
        private bool enabledGrid;
        private bool enabledRuler;
        /// <summary>
        /// Null for a design never saved or opened as a clone; an overwrite Save writes to this
        /// folder, and a successful Save sets it to the folder used.
        /// </summary>
        private string designTemplateDirPath;
        /// <summary>
        /// Lazy cache for AllCompositionItems; Load resets it to null because the usable items
        /// depend on App.
        /// </summary>
        private List<CompItem> allCompositionItems;

        /// <summary>
        /// 用紙の図形(画像、写真フレームボタン)とテンプレートアイテムの対応
        /// </summary>
        private Dictionary<DrawingObject, TemplateItem> paperItems = new Dictionary<DrawingObject, TemplateItem>();

        /// <summary>
        /// プレビュー用背景画像と、その背景画像の対応
        /// </summary>
        private Dictionary<DrawingObject, DrawingObject> mechanicalImages = new Dictionary<DrawingObject, DrawingObject>();

        #endregion

        /// <summary>
        /// Starts with empty collections and an empty template so properties can be read before
        /// Load or CreateDesignFormData; FormSize then reads as 0 x 0 because the template has no
        /// template info yet.
        /// </summary>
        public DesignFormData()
        {
            DesignTemplate = new DesignTemplateData();
            Catalog = new CatalogInfoData();
            DesignedCompItems = new DesignFormDataItemCollection();
            Images = new DrawingObjectCollection();
            PrintableAreas = new DrawingObjectCollection();
            UnprintableAreas = new DrawingObjectCollection();
            PhotoFrameButtonAreas = new DrawingObjectCollection();
            PhotoFrameClipAreas = new DrawingObjectCollection();
            EnsureDisplayArea = new EnsureDisplayArea();
            UndoRedoManager = new UndoRedoManager();

            // 元に戻す・やり直しでもデザインは変わる
            UndoRedoManager.DoUndoRedoCommand += (sender, e) => IsEdited = true;
        }

        #region イベント

        /// <summary> 編集状態が変わった </summary>
        public event EventHandler EditedChanged;
        /// <summary> グリッドの表示が変わった </summary>
        public event EventHandler ChangedGridEnabled;
        /// <summary> ルーラーの表示が変わった </summary>
        public event EventHandler ChangedRulerEnabled;
        /// <summary> アプリケーション設定が変わった </summary>
        public event EventHandler UpdatedSetting;
        /// <summary> 印刷可能領域を更新する前 </summary>
        public event EventHandler UpdatingPrintableArea;
        /// <summary> 印刷可能領域を更新した後 </summary>
        public event EventHandler UpdatedPrintableArea;
        /// <summary> 印刷不可能領域を更新する前 </summary>
        public event EventHandler UpdatingUnprintableArea;
        /// <summary> 印刷不可能領域を更新した後 </summary>
        public event EventHandler UpdatedUnprintableArea;
        /// <summary> デザインテンプレートが入れ替わった </summary>
        public event EventHandler UpdateDesignTemplate;

        #endregion

        #region デザインの情報

        /// <summary>
        /// 種別
        /// </summary>
        public MELMEBEXApp App { get; set; }

        /// <summary>
        /// 新規作成に使うデザインプロファイル
        /// </summary>
        public DesignProfile Profile { private get; set; }

        /// <summary>
        /// アプリケーション設定
        /// </summary>
        public IO.Setting.Setting AppSetting
        {
            get { return appSetting; }
            set
            {
                appSetting = value;
                // Raised on every assignment, even of the same object, unlike the flag properties
                // below.
                UpdatedSetting?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 製品情報
        /// </summary>
        public IO.ProductInfo.ProductInfo ProductInfo { get; set; }

        /// <summary>
        /// デザイン名(保存フォルダの名前)
        /// </summary>
        public string DesignName { get; set; }

        /// <summary>
        /// コピー元のデザイン名
        /// </summary>
        public string OriginDesignName
        {
            // Write-only: the value goes into the template info, whose block and variable are
            // created if missing.
            set { SetTemplateInfoValue(DesignInfoID.OriginDesignName, value); }
        }

        /// <summary>
        /// 写しとして開いたか。写しは元のフォルダへ上書き保存しない(名前を付けて保存する)
        /// </summary>
        public bool IsCloned
        {
            set
            {
                // Setting false does nothing and there is no getter; a clone is known only by
                // DesignTemplateDirPath being null, so only a saveAs save has a folder to write
                // to.
                if (value)
                {
                    designTemplateDirPath = null;
                }
            }
        }

        /// <summary>
        /// 編集されたか
        /// </summary>
        public bool IsEdited
        {
            get { return isEdited; }
            set
            {
                // Only a real change fires EditedChanged, so repeated marks during editing notify
                // once.
                if (isEdited != value)
                {
                    isEdited = value;
                    EditedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// グリッドを表示するか
        /// </summary>
        public bool EnabledGrid
        {
            get { return enabledGrid; }
            set
            {
                if (enabledGrid != value)
                {
                    enabledGrid = value;
                    ChangedGridEnabled?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// ルーラーを表示するか
        /// </summary>
        public bool EnabledRuler
        {
            get { return enabledRuler; }
            set
            {
                if (enabledRuler != value)
                {
                    enabledRuler = value;
                    ChangedRulerEnabled?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 元に戻す・やり直し
        /// </summary>
        public UndoRedoManager UndoRedoManager { get; private set; }

        /// <summary>
        /// デザインテンプレート(Design.xml)
        /// </summary>
        public DesignTemplateData DesignTemplate { get; private set; }

        /// <summary>
        /// カタログ管理情報(Catalog.xml)
        /// </summary>
        public CatalogInfoData Catalog { get; private set; }

        /// <summary>
        /// このデザインのカタログ管理情報
        /// </summary>
        public IO.CatalogInfo.CatalogInfo CatalogInfo
        {
            // Only the first catalog entry is treated as this design's; null when Catalog.Catalogs
            // is empty.
            get { return Catalog.Catalogs.FirstOrDefault(); }
        }

        /// <summary>
        /// 保存フォルダのパス。未保存ならnull
        /// </summary>
        public string DesignTemplateDirPath
        {
            get { return designTemplateDirPath; }
        }

        /// <summary>
        /// デザインテンプレートファイルのパス。未保存なら空文字列
        /// </summary>
        public string DesignTemplateFilePath
        {
            get
            {
                // An empty string rather than null is returned, so Path.Combine is never called
                // with a null folder.
                if (string.IsNullOrEmpty(designTemplateDirPath))
                {
                    return string.Empty;
                }
                return Path.Combine(designTemplateDirPath, DesignTemplateFile.FileName);
            }
        }

        /// <summary>
        /// 印刷可能領域があるか
        /// </summary>
        public bool HasPrintableArea
        {
            get { return PrintableAreas.Count > 0; }
        }

        #endregion

        #region 用紙

        /// <summary>
        /// ワークスペース上の用紙(仕上がり)の左上
        /// </summary>
        public PointM FormLocation
        {
            // Fixed at (20, 20) mm, twice the 10 mm trim mark length; TrimMarkArea starts bleed
            // plus 10 mm left of and above this, so it stays at or beyond 0 while the bleed is at
            // most 10 mm.
            get { return new PointM(TrimMarkLength * 2, TrimMarkLength * 2); }
        }

        /// <summary>
        /// 用紙サイズ(デザイン情報の幅と高さ)
        /// </summary>
        public SizeM FormSize
        {
            get
            {
                // Recomputed from the template info on each read; a missing or non-numeric width
                // or height becomes 0.
                return new SizeM(
                    ParseDecimal(GetTemplateInfoValue(DesignInfoID.FormSizeWidth)),
                    ParseDecimal(GetTemplateInfoValue(DesignInfoID.FormSizeHeight)));
            }
        }

        /// <summary>
        /// 用紙の中心
        /// </summary>
        public PointM GetFormCenterPoint()
        {
            // For a 100 x 148 mm paper this gives (20 + 50, 20 + 74) = (70, 94).
            return new PointM(FormLocation.X + FormSize.Width / 2, FormLocation.Y + FormSize.Height / 2);
        }

        /// <summary>
        /// 塗足しサイズ
        /// </summary>
        public decimal PaintAdditionSize { get; set; }

        /// <summary>
        /// 負にならない塗足しサイズ
        /// </summary>
        public decimal PaintAdditionSizeSafe
        {
            // Negative bleed from the template is treated as 0 for layout; the raw
            // PaintAdditionSize is what gets written back.
            get { return Math.Max(PaintAdditionSize, 0M); }
        }

        /// <summary>
        /// トンボの線の長さ
        /// </summary>
        public decimal TrimMarkLineLength
        {
            get { return TrimMarkLength; }
        }

        /// <summary>
        /// トンボを描く領域(用紙 + 塗足し + トンボの線)
        /// </summary>
        public RectangleM TrimMarkArea
        {
            get
            {
                // With no paper size there is nothing to frame, so an empty rectangle is returned
                // rather than one built only from margins.
                if (FormSize.IsEmpty)
                {
                    return RectangleM.Empty;
                }
                // Example: 100 x 148 paper with 3 mm bleed gives margin 13, so the area is at (7,
                // 7) and sized 126 x 174.
                decimal margin = PaintAdditionSizeSafe + TrimMarkLength;
                return new RectangleM(FormLocation.X - margin, FormLocation.Y - margin, FormSize.Width + margin * 2, FormSize.Height + margin * 2);
            }
        }

        /// <summary>
        /// 表示保証領域
        /// </summary>
        public EnsureDisplayArea EnsureDisplayArea { get; set; }

        /// <summary>
        /// 表示保証領域の矩形。未設定なら空
        /// </summary>
        public RectangleM EnsureDisplayAreaRect
        {
            get
            {
                EnsureDisplayArea area = EnsureDisplayArea;
                // All four zero means unset; any nonzero side makes a rectangle, with the zero
                // sides running to the paper edge.
                if (area.Top == 0 && area.Bottom == 0 && area.Left == 0 && area.Right == 0)
                {
                    return RectangleM.Empty;
                }
                // Example: paper 100 x 148 at (20, 20) with Top 5, Left 3, Right 3, Bottom 0 gives
                // (23, 25) sized 94 x 143.
                return new RectangleM(
                    FormLocation.X + area.Left,
                    FormLocation.Y + area.Top,
                    FormSize.Width - area.Left - area.Right,
                    FormSize.Height - area.Top - area.Bottom);
            }
        }

        /// <summary> 画像(背景、プレビュー、材料、ガイド)。並びは重なり順 </summary>
        public DrawingObjectCollection Images { get; private set; }
        /// <summary> 印刷可能領域 </summary>
        public DrawingObjectCollection PrintableAreas { get; private set; }
        /// <summary> 印刷不可能領域 </summary>
        public DrawingObjectCollection UnprintableAreas { get; private set; }
        /// <summary> 写真フレームボタン領域 </summary>
        public DrawingObjectCollection PhotoFrameButtonAreas { get; private set; }
        /// <summary> 写真フレームのクリップ領域(同じ位置のボタンと組) </summary>
        public DrawingObjectCollection PhotoFrameClipAreas { get; private set; }

        /// <summary>
        /// 図形の最小サイズを設定します。
        /// </summary>
        public void SetMinimumSize(DrawingObject obj)
        {
            // Keeps every resize at least 1 x 1 mm.
            obj.MinimumSize = new SizeM(MinimumObjectSize, MinimumObjectSize);
        }

        /// <summary> 背景画像を追加します。 </summary>
        public void AddBackgroundImage(DrawingObject image)
        {
            AddPaperImage(image, TemplateInfo.BackRuleName, TemplateItemTypes.Background);
        }

        /// <summary>
        /// プレビュー用背景画像を追加します。
        /// 表示するのはプレビュー用の画像で、背景画像はそのファイルとして保存します。
        /// </summary>
        public void AddPreviewImage(DrawingObject mechanicalImage, DrawingObject previewImage)
        {
            // The preview is the object that is shown and stored under PreviewFileName; the
            // mechanical image is kept only in mechanicalImages and is copied as the item's
            // FileName on Save.
            AddPaperImage(previewImage, TemplateInfo.BackRuleName, TemplateItemTypes.Background);
            mechanicalImages[previewImage] = mechanicalImage;
        }

        /// <summary> 材料画像を追加します。 </summary>
        public void AddMaterialImage(DrawingObject image)
        {
            AddPaperImage(image, TemplateInfo.MaterialRuleName, TemplateItemTypes.Material);
        }

        /// <summary> ガイド画像を追加します。 </summary>
        public void AddGuideImage(DrawingObject image)
        {
            AddPaperImage(image, TemplateInfo.GuideRuleName, TemplateItemTypes.Guide);
        }

        private void AddPaperImage(DrawingObject image, string rule, TemplateItemTypes type)
        {
            // Appends to the end of Images, whose order is the stacking order.
            Images.Add(image);
            // The template item gets ID, caption and rule equal to the rule name here; its
            // position, size and file name are filled in only on Save.
            paperItems[image] = new TemplateItem() { ID = rule, Caption = rule, Rule = rule, Type = type };
        }

        /// <summary> 選択中の画像を削除します。 </summary>
        public void RemoveSelectedImages()
        {
            // Only the collection changes; paperItems keeps entries for removed objects, and Save
            // reads only the objects still in Images.
            Images.RemoveSelectedObjects();
        }

        /// <summary> 選択中の印刷可能領域を削除します。 </summary>
        public void RemoveSelectedPrintableAreas()
        {
            PrintableAreas.RemoveSelectedObjects();
        }

        /// <summary> 選択中の印刷不可能領域を削除します。 </summary>
        public void RemoveSelectedUnprintableAreas()
        {
            UnprintableAreas.RemoveSelectedObjects();
        }

        /// <summary> 選択中の写真フレームボタン領域を削除します。 </summary>
        public void RemoveSelectedPhotoFrameButtonAreas()
        {
            PhotoFrameButtonAreas.RemoveSelectedObjects();
        }

        /// <summary> 選択中の写真フレームのクリップ領域を削除します。 </summary>
        public void RemoveSelectedPhotoFrameClipAreas()
        {
            PhotoFrameClipAreas.RemoveSelectedObjects();
        }

        #endregion

        #region 印刷領域・表示保証領域・塗足し(デザイン情報との同期)

        /// <summary>
        /// 印刷領域1つの書式に合っているか(用紙左上からの「X,Y,幅,高さ」、mm)
        /// </summary>
        public bool IsMatchPrintAreaFormat(string value)
        {
            // Null returns false instead of throwing. Exactly four unsigned numbers separated by
            // commas, with optional spaces, are accepted, e.g. " 5, 10.5 ,80,40 ".
            return value != null && PrintAreaFormat.IsMatch(value);
        }

        /// <summary>
        /// 印刷可能領域をデザイン情報の値(「;」区切り)から作り直します。
        /// </summary>
        public void UpdatePrintableArea(string value)
        {
            // Listeners get the Updating event while the old objects are still in the collection
            // and the Updated event once the new ones are in.
            UpdatingPrintableArea?.Invoke(this, EventArgs.Empty);
            PrintableAreas.Clear();
            foreach (DrawingObject obj in ParsePrintAreas(value))
            {
                // Printable areas may not grow larger than the paper; unprintable areas get no
                // maximum.
                obj.MaximumSize = FormSize;
                PrintableAreas.Add(obj);
            }
            UpdatedPrintableArea?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 印刷不可能領域をデザイン情報の値(「;」区切り)から作り直します。
        /// </summary>
        public void UpdateUnprintableArea(string value)
        {
            UpdatingUnprintableArea?.Invoke(this, EventArgs.Empty);
            UnprintableAreas.Clear();
            foreach (DrawingObject obj in ParsePrintAreas(value))
            {
                UnprintableAreas.Add(obj);
            }
            UpdatedUnprintableArea?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 印刷可能領域をデザイン情報に書き込みます。
        /// </summary>
        public void UpdateTemplatePrintableArea()
        {
            // Inverse of UpdatePrintableArea: workspace objects go back to paper-relative text.
            SetTemplateInfoValue(DesignInfoID.PrintableAreas, FormatPrintAreas(PrintableAreas));
        }

        /// <summary>
        /// 印刷不可能領域をデザイン情報に書き込みます。
        /// </summary>
        public void UpdateTemplateUnprintableArea()
        {
            SetTemplateInfoValue(DesignInfoID.UnprintableAreas, FormatPrintAreas(UnprintableAreas));
        }

        /// <summary>
        /// 表示保証領域をデザイン情報に書き込みます。
        /// </summary>
        public void UpdateTemplateEnsureDisplayArea()
        {
            SetTemplateInfoValue(DesignInfoID.EnsureDisplayAreaTop, FormatDecimal(EnsureDisplayArea.Top));
            SetTemplateInfoValue(DesignInfoID.EnsureDisplayAreaBottom, FormatDecimal(EnsureDisplayArea.Bottom));
            SetTemplateInfoValue(DesignInfoID.EnsureDisplayAreaLeft, FormatDecimal(EnsureDisplayArea.Left));
            SetTemplateInfoValue(DesignInfoID.EnsureDisplayAreaRight, FormatDecimal(EnsureDisplayArea.Right));
        }

        /// <summary>
        /// 塗足しサイズをデザイン情報に書き込みます。
        /// </summary>
        public void UpdateTemplatePaintAdditionSize()
        {
            SetTemplateInfoValue(DesignInfoID.PaintAdditionSize, FormatDecimal(PaintAdditionSize));
        }

        private IEnumerable<DrawingObject> ParsePrintAreas(string value)
        {
            // Null reads as empty; entries that do not match the format, including the empty piece
            // after a trailing ";", are skipped instead of failing the whole value. Example:
            // "0,0,100,148;bad" yields one area at (20, 20) sized 100 x 148.
            foreach (string area in (value ?? string.Empty).Split(';'))
            {
                if (!IsMatchPrintAreaFormat(area))
                {
                    continue;
                }
                // The regex has already ensured four numeric parts, so v has exactly indices 0 to
                // 3.
                decimal[] v = area.Split(',').Select(ParseDecimal).ToArray();
                DrawingObject obj = new DrawingObject(new PointM(FormLocation.X + v[0], FormLocation.Y + v[1]), new SizeM(v[2], v[3]));
                SetMinimumSize(obj);
                yield return obj;
            }
        }

        private string FormatPrintAreas(DrawingObjectCollection areas)
        {
            // An empty collection gives an empty string. Example: an area at (25, 30) sized 50.125
            // x 40 is written as "5,10,50.13,40".
            return string.Join(";", areas.Select(o => string.Join(",",
                FormatDecimal(o.Location.X - FormLocation.X),
                FormatDecimal(o.Location.Y - FormLocation.Y),
                FormatDecimal(o.Size.Width),
                FormatDecimal(o.Size.Height))));
        }

        /// <summary>
        /// デザイン情報(TemplateInfo)の値から用紙の設定と印刷領域を読み込みます。
        /// </summary>
        private void ReadTemplateInfo()
        {
            // Values that are missing or not numbers become 0, so a design without these entries
            // has no bleed and no display area.
            PaintAdditionSize = ParseDecimal(GetTemplateInfoValue(DesignInfoID.PaintAdditionSize));
            EnsureDisplayArea = new EnsureDisplayArea()
            {
                Top = ParseDecimal(GetTemplateInfoValue(DesignInfoID.EnsureDisplayAreaTop)),
                Bottom = ParseDecimal(GetTemplateInfoValue(DesignInfoID.EnsureDisplayAreaBottom)),
                Left = ParseDecimal(GetTemplateInfoValue(DesignInfoID.EnsureDisplayAreaLeft)),
                Right = ParseDecimal(GetTemplateInfoValue(DesignInfoID.EnsureDisplayAreaRight)),
            };
            // FormSize is used for the maximum size, so DesignTemplate must already be the new
            // template when this runs.
            UpdatePrintableArea(GetTemplateInfoValue(DesignInfoID.PrintableAreas));
            UpdateUnprintableArea(GetTemplateInfoValue(DesignInfoID.UnprintableAreas));
        }

        private ExtendedData GetTemplateInfo()
        {
            // The template info block is found by a case-sensitive ID comparison; only the first
            // match is used.
            return DesignTemplate.ExtendedDatas.FirstOrDefault(d => string.Compare(d.ID, InfoClassID.TemplateInfo.GetName()) == 0);
        }

        private string GetTemplateInfoValue(DesignInfoID id)
        {
            ExtendedData templateInfo = GetTemplateInfo();
            // A missing block yields an empty string, which ParseDecimal turns into 0.
            return templateInfo == null ? string.Empty : templateInfo.GetVariableValue(id.GetName());
        }

        /// <summary>
        /// デザイン情報(TemplateInfo)に値を書き込みます。項目がなければ追加します。
        /// </summary>
        private void SetTemplateInfoValue(DesignInfoID id, string value)
        {
            ExtendedData templateInfo = GetTemplateInfo();
            if (templateInfo == null)
            {
                // The caption comes from the app's class definition when App is set, otherwise it
                // is the class ID itself.
                templateInfo = new ExtendedData() { ID = InfoClassID.TemplateInfo.GetName(), Caption = GetAppClassCaption(InfoClassID.TemplateInfo.GetName()) };
                DesignTemplate.ExtendedDatas.Add(templateInfo);
            }
            ExtendedDataVariable variable = templateInfo.GetVariable(id.GetName());
            if (variable == null)
            {
                // New variables are created as String; an existing variable keeps its type and
                // only its value changes.
                variable = new ExtendedDataVariable() { ID = id.GetName(), Caption = id.GetCaption(), Type = VariableTypes.String };
                templateInfo.Variables.Add(variable);
            }
            variable.Value = value;
        }

        #endregion

        #region 組版アイテム

        /// <summary>
        /// 種別で使える組版アイテム(comp_item.xml)
        /// </summary>
        public List<CompItem> AllCompositionItems
        {
            get
            {
                // Loaded once per App. With App still null this returns null and caches nothing,
                // so callers must allow null; a null file result caches an empty list, so the file
                // is not read again.
                if (allCompositionItems == null && App != null)
                {
                    CompositionItemData data = CompositionItemFile.Load();
                    allCompositionItems = data == null ? new List<CompItem>() : data.GetItems(App.ID);
                }
                return allCompositionItems;
            }
        }

        /// <summary>
        /// 配置した組版アイテム(図形とテンプレートアイテムの組)
        /// </summary>
        public DesignFormDataItemCollection DesignedCompItems { get; private set; }

        /// <summary>
        /// 組版アイテムを配置します。
        /// </summary>
        public void AddCompositionItem(CompItem compItem, DrawingObject obj)
        {
            // The template creates the item; its X, Y, Width and Height are then filled from obj's
            // current rectangle.
            TemplateItem templateItem = DesignTemplate.AddCompositionItem(compItem);
            DesignedCompItems.Add(new DesignFormDataItem() { Object = obj, Data = templateItem });
            UpdateTemplateObjectRectangle(templateItem);
        }

        /// <summary>
        /// 配置したアイテムの元の組版アイテムを取得します。
        /// 配置したアイテムのIDは元のIDに番号を付けたものです。
        /// </summary>
        public CompItem GetCompositionItem(TemplateItem item)
        {
            if (item == null || AllCompositionItems == null)
            {
                return null;
            }
            return CompItem.FindDefinition(AllCompositionItems, item.Rule, item.ID);
        }

        /// <summary>
        /// 入力フォームにまだ登録されていない、入力フォーム要素を持つアイテムを取得します。
        /// </summary>
        public DesignFormDataItemCollection GetUnregistedItems()
        {
            DesignFormDataItemCollection result = new DesignFormDataItemCollection();
            foreach (DesignFormDataItem item in DesignedCompItems)
            {
                TemplateItem templateItem = (TemplateItem)item.Data;
                CompItem compItem = GetCompositionItem(templateItem);
                // An item counts as unregistered only if its definition has at least one form
                // element and the form has no element for its ID; items whose definition cannot be
                // found are left out.
                if (compItem != null && compItem.FormElements != null && compItem.FormElements.Count > 0
                    && !DesignTemplate.TemplateForm.ContainsCompItemElement(templateItem.ID))
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// 図形の矩形をテンプレートアイテムの位置とサイズに書き込みます。
        /// </summary>
        public void UpdateTemplateObjectRectangle(TemplateItem item)
        {
            // Matched by reference; an item that was never placed is ignored.
            DesignFormDataItem designed = DesignedCompItems.FirstOrDefault(i => i.Data == item);
            if (designed != null)
            {
                SetRectangleVariables(item, designed.Object.ClientRectangle);
            }
        }

        /// <summary>
        /// テンプレートアイテムの位置とサイズから図形の矩形を求めます。
        /// </summary>
        /// <returns>位置とサイズがすべて数値ならtrue</returns>
        public bool parseObjectRectangle(TemplateItem item, ref RectangleM area)
        {
            decimal x, y, width, height;
            // Stops at the first non-numeric value and leaves area as passed in; CreateObject
            // passes Empty.
            if (!TryParseDecimal(item.GetVariableValue(VariableID.X), out x)
                || !TryParseDecimal(item.GetVariableValue(VariableID.Y), out y)
                || !TryParseDecimal(item.GetVariableValue(VariableID.Width), out width)
                || !TryParseDecimal(item.GetVariableValue(VariableID.Height), out height))
            {
                return false;
            }
            // Example: X 5 and Y 10 in the template place the object at (25, 30) on the workspace.
            area = new RectangleM(FormLocation.X + x, FormLocation.Y + y, width, height);
            return true;
        }

        private void SetRectangleVariables(TemplateItem item, RectangleM rect)
        {
            // X and Y are stored as Coordinate and the sizes as Length, each rounded to two
            // decimals and relative to the paper's top-left.
            SetVariable(item, VariableID.X.GetName(), VariableTypes.Coordinate, FormatDecimal(rect.X - FormLocation.X));
            SetVariable(item, VariableID.Y.GetName(), VariableTypes.Coordinate, FormatDecimal(rect.Y - FormLocation.Y));
            SetVariable(item, VariableID.Width.GetName(), VariableTypes.Length, FormatDecimal(rect.Width));
            SetVariable(item, VariableID.Height.GetName(), VariableTypes.Length, FormatDecimal(rect.Height));
        }

        private static void SetVariable(TemplateItem item, string id, VariableTypes type, string value)
        {
            // Items read from a file may have no variable list.
            if (item.Variables == null)
            {
                item.Variables = new List<TemplateItemVariable>();
            }
            TemplateItemVariable variable = item.GetVariable(id);
            if (variable == null)
            {
                // The variable is found by ID, so writing the same ID again updates one entry
                // instead of adding another; the type is set only when the variable is created.
                variable = new TemplateItemVariable() { ID = id, Type = type };
                item.Variables.Add(variable);
            }
            variable.Value = value;
        }

        #endregion

        #region 画像

        /// <summary>
        /// 画像ファイルを選ぶダイアログのフィルタ
        /// </summary>
        public string GetImageFileFilter()
        {
            // The pattern part becomes "*.png;*.jpg;*.jpeg;*.jpe;*.jfif;*.svg", one pattern per
            // supported extension.
            return "すべてのイメージファイル|*" + string.Join(";*", SupportedImageExtensions);
        }

        /// <summary>
        /// 対応している画像ファイルか
        /// </summary>
        public bool IsSupportedImage(string imageFilePath)
        {
            // The comparison ignores case through ToLowerInvariant; a path with no extension gives
            // "" and is not supported.
            return SupportedImageExtensions.Contains(Path.GetExtension(imageFilePath).ToLowerInvariant());
        }

        /// <summary>
        /// 図形に画像ファイルを読み込みます。.svg は PNG に変換して表示します。
        /// 読み込めなければ Image は null のままです。
        /// </summary>
        /// <param name="target">図形</param>
        /// <param name="imageFilePath">画像ファイルのパス</param>
        /// <param name="workDirPath">.svg を変換する作業フォルダ。null なら一時フォルダ</param>
        public void LoadImage(DrawingObject target, string imageFilePath, string workDirPath)
        {
            // For files other than SVG only ImagePath is set and the method returns; SVG files
            // also get Image from a converted PNG.
            target.ImagePath = imageFilePath;
            if (string.Compare(Path.GetExtension(imageFilePath), ".svg", true) != 0)
            {
                return;
            }

            // A random file name keeps conversions in the same folder from overwriting each other.
            string pngPath = Path.Combine(workDirPath ?? Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            try
            {
                new SVGFile(imageFilePath).SaveAsPng(pngPath);
                // The bytes are read into memory first, so the Bitmap does not keep the PNG file
                // open and the finally block can delete it.
                target.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(pngPath)));
            }
            catch (Exception e)
            {
                // A failed conversion only logs a warning; target keeps its ImagePath and whatever
                // Image it already had.
                JLogger.Logging(JLogger.LogLevel.Warning, "SVGの変換に失敗 > {0}: {1}", imageFilePath, e.Message);
            }
            finally
            {
                // Runs whether or not the conversion succeeded; File.Delete does not throw when
                // the PNG was never written.
                File.Delete(pngPath);
            }
        }

        #endregion

        #region 作成・読み込み・保存

        /// <summary>
        /// 種別とデザインプロファイルから新しいデザインを作成します。
        /// デザイン情報はプロファイルの値(用紙サイズ、版数など)、入力フォームは空、
        /// カタログ管理情報はデザイン名の1件です。
        /// </summary>
        public void CreateDesignFormData()
        {
            DesignTemplate = new DesignTemplateData();
            // Each item list and the form are created empty, so later code can add to them without
            // null checks.
            DesignTemplate.IsAutoComp = true;
            DesignTemplate.CompItemTemplateItems = new TemplateItems();
            DesignTemplate.FormSettingTemplateItems = new TemplateItems();
            DesignTemplate.TemplateForm = new FormDefinitionData();

            if (Profile != null && Profile.Classes != null)
            {
                foreach (IO.DesignProfile.InfoClass profileClass in Profile.Classes)
                {
                    // App must be set when the profile has classes. A class or info missing from
                    // the app definition falls back to the profile ID as caption and to String as
                    // type.
                    IO.MELMEBEXApp.InfoClass appClass = App.DesignInfo.GetClass(profileClass.ID);
                    ExtendedData ext = new ExtendedData() { ID = profileClass.ID, Caption = GetAppClassCaption(profileClass.ID) };
                    foreach (IO.DesignProfile.DesignInfo profileInfo in profileClass.Infos ?? new List<IO.DesignProfile.DesignInfo>())
                    {
                        IO.MELMEBEXApp.DesignInfo appInfo = appClass == null ? null : appClass.GetDesignInfo(profileInfo.ID);
                        ext.Variables.Add(new ExtendedDataVariable()
                        {
                            ID = profileInfo.ID,
                            Caption = appInfo == null ? profileInfo.ID : appInfo.Caption,
                            Type = profileInfo.InputType == InputTypes.Reference ? VariableTypes.Reference : (appInfo == null ? VariableTypes.String : appInfo.Type),
                            Value = profileInfo.Value ?? string.Empty,
                        });
                    }
                    DesignTemplate.ExtendedDatas.Add(ext);
                }
            }

            // Local time in the yyyy/MM/dd HH:mm:ss form; the "/" in a custom format follows the
            // current culture's date separator.
            string now = DateTime.Now.ToString(DateTimeFormat);
            // Written after the profile classes, so these values replace any the profile set for
            // the same IDs.
            SetTemplateInfoValue(DesignInfoID.DesignName, DesignName);
            SetTemplateInfoValue(DesignInfoID.CreateDateTime, now);
            SetTemplateInfoValue(DesignInfoID.CreateUserName, AppSetting == null ? string.Empty : AppSetting.Common.UserName);

            Catalog = new CatalogInfoData();
            // The single catalog entry is added first, so ExchangeCatalogDesignName fills it
            // instead of adding another.
            Catalog.Catalogs.Add(new IO.CatalogInfo.CatalogInfo());
            ExchangeCatalogDesignName();

            // Objects are cleared before ReadTemplateInfo, so the areas it builds are the only
            // objects left.
            ClearObjects();
            ReadTemplateInfo();
            designTemplateDirPath = null;
            // Set through the field so a fresh design raises no EditedChanged;
            // UpdateDesignTemplate tells listeners the template was replaced.
            isEdited = false;
            UpdateDesignTemplate?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// カタログ管理情報のデザイン番号とデザイン名をデザイン名にします。
        /// </summary>
        public void ExchangeCatalogDesignName()
        {
            IO.CatalogInfo.CatalogInfo info = CatalogInfo;
            // An empty catalog gets one entry, so after this CatalogInfo is not null.
            if (info == null)
            {
                info = new IO.CatalogInfo.CatalogInfo();
                Catalog.Catalogs.Add(info);
            }
            // Catalog ID, template ID and name all become DesignName, and the template info's
            // design name is set to match.
            info.CatalogID = DesignName;
            info.DesignTemplateID = DesignName;
            info.DesignName = DesignName;
            SetTemplateInfoValue(DesignInfoID.DesignName, DesignName);
        }

        /// <summary>
        /// デザインの保存フォルダから読み込みます。
        /// 種別は保存フォルダの上位にある種別名のフォルダで決まります。
        /// </summary>
        /// <param name="dirPath">デザインの保存フォルダ</param>
        /// <param name="isBatch">一括処理の場合はtrue。失敗をダイアログで表示しない</param>
        /// <returns>読み込めればtrue</returns>
        public bool Load(string dirPath, bool isBatch)
        {
            try
            {
                // Any exception below, including this one, is caught at the end and becomes a
                // logged error and a false result.
                MELMEBEXApp app = FindApp(dirPath);
                if (app == null)
                {
                    throw new Exception("デザインの種別が見つかりません。");
                }

                // The app and template are read before any field changes, so a failure up to here
                // leaves the current design as it was.
                DesignTemplateData template = DesignTemplateFile.Load(dirPath);
                if (template.CompItemTemplateItems == null)
                {
                    template.CompItemTemplateItems = new TemplateItems();
                }
                if (template.FormSettingTemplateItems == null)
                {
                    template.FormSettingTemplateItems = new TemplateItems();
                }

                App = app;
                // Clearing the cache makes AllCompositionItems reload for the new App.
                allCompositionItems = null;
                DesignTemplate = template;
                // TrimEnd drops a trailing separator, so "Designs\Card\" yields "Card" rather than
                // an empty name.
                DesignName = Path.GetFileName(dirPath.TrimEnd(Path.DirectorySeparatorChar));
                designTemplateDirPath = dirPath;

                // Without Catalog.xml a catalog is built from the folder name.
                if (File.Exists(Path.Combine(dirPath, CatalogInfoFile.FileName)))
                {
                    Catalog = CatalogInfoFile.Load(dirPath);
                }
                else
                {
                    Catalog = new CatalogInfoData();
                    ExchangeCatalogDesignName();
                }

                ClearObjects();
                // Template info first, then composition items, then paper items; each adds to
                // collections that ClearObjects has just emptied.
                ReadTemplateInfo();
                ReadCompositionItems(dirPath);
                ReadPaperItems(dirPath);

                // Set through the field so loading raises no EditedChanged.
                isEdited = false;
                UpdateDesignTemplate?.Invoke(this, EventArgs.Empty);
                return true;
            }
            catch (Exception e)
            {
                JLogger.Logging(JLogger.LogLevel.Error, "デザインの読み込みに失敗 > {0}: {1}", dirPath, e.Message);
                // In batch mode the error is only logged, so no dialog waits for the user.
                if (!isBatch)
                {
                    MessageBox.Show(
                        string.Format("デザインの読み込みに失敗しました。\r\n\"{0}\"", e.Message),
                        "デザインを開く",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                return false;
            }
        }

        /// <summary>
        /// デザインを保存フォルダに保存します。
        /// Design.xml、Catalog.xml と、使っている画像をフォルダにコピーします。
        /// </summary>
        /// <param name="dirPath">保存先フォルダ。上書き保存では使わない</param>
        /// <param name="saveAs">名前を付けて保存ならtrue</param>
        public void Save(string dirPath, bool saveAs)
        {
            // An overwrite save ignores dirPath and uses the folder the design was loaded from or
            // last saved to.
            string saveDirPath = saveAs ? dirPath : designTemplateDirPath;
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(saveDirPath);

            // 組版アイテム
            List<TemplateItem> compItems = new List<TemplateItem>();
            foreach (DesignFormDataItem designed in DesignedCompItems)
            {
                TemplateItem item = (TemplateItem)designed.Data;
                // Positions are taken from the objects at save time, so any moves since the last
                // sync are written out.
                SetRectangleVariables(item, designed.Object.ClientRectangle);
                if (string.Compare(item.Rule, TemplateInfo.TemplateImageRuleName) == 0)
                {
                    // Image items store only the file name; the file itself is copied into the
                    // save folder beside Design.xml.
                    SetVariable(item, VariableID.FileName.GetName(), VariableTypes.String, CopyImage(designed.Object, saveDirPath));
                }
                compItems.Add(item);
            }
            DesignTemplate.CompItemTemplateItems.Items = compItems;

            // 用紙の画像と写真フレームボタン
            List<TemplateItem> paper = new List<TemplateItem>();
            foreach (DrawingObject image in Images)
            {
                // Each object in Images needs a paperItems entry, which the Add*Image methods and
                // ReadPaperItems create; an image added to Images any other way makes this indexer
                // throw KeyNotFoundException.
                TemplateItem item = paperItems[image];
                SetRectangleVariables(item, image.ClientRectangle);
                DrawingObject mechanical;
                if (mechanicalImages.TryGetValue(image, out mechanical))
                {
                    // Preview images save two files: the mechanical image as FileName and the
                    // shown preview as PreviewFileName, the pair that ReadPaperItems reads back.
                    SetVariable(item, VariableID.FileName.GetName(), VariableTypes.String, CopyImage(mechanical, saveDirPath));
                    SetVariable(item, PreviewFileNameID, VariableTypes.String, CopyImage(image, saveDirPath));
                }
                else
                {
                    SetVariable(item, VariableID.FileName.GetName(), VariableTypes.String, CopyImage(image, saveDirPath));
                }
                paper.Add(item);
            }
            // Buttons and clip areas are paired by index; any extra ones on the longer side are
            // not saved.
            for (int i = 0; i < PhotoFrameButtonAreas.Count && i < PhotoFrameClipAreas.Count; i++)
            {
                DrawingObject button = PhotoFrameButtonAreas[i];
                TemplateItem item;
                if (!paperItems.TryGetValue(button, out item))
                {
                    // A button drawn since loading has no item yet; one is created and stored so
                    // later saves reuse it.
                    item = new TemplateItem() { ID = PhotoFrameButtonRuleName, Rule = PhotoFrameButtonRuleName, Type = TemplateItemTypes.Form };
                    paperItems[button] = item;
                }
                // The caption follows the button's current text on every save.
                item.Caption = button.Text;
                SetRectangleVariables(item, button.ClientRectangle);
                RectangleM clip = PhotoFrameClipAreas[i].ClientRectangle;
                // The clip area goes into the button's own item as four extra variables, relative
                // to the paper like its rectangle.
                SetVariable(item, ClipAreaIDs[0], VariableTypes.Coordinate, FormatDecimal(clip.X - FormLocation.X));
                SetVariable(item, ClipAreaIDs[1], VariableTypes.Coordinate, FormatDecimal(clip.Y - FormLocation.Y));
                SetVariable(item, ClipAreaIDs[2], VariableTypes.Length, FormatDecimal(clip.Width));
                SetVariable(item, ClipAreaIDs[3], VariableTypes.Length, FormatDecimal(clip.Height));
                paper.Add(item);
            }
            DesignTemplate.FormSettingTemplateItems.Items = paper;

            // デザイン情報
            UpdateTemplatePrintableArea();
            UpdateTemplateUnprintableArea();
            UpdateTemplateEnsureDisplayArea();
            UpdateTemplatePaintAdditionSize();
            SetTemplateInfoValue(DesignInfoID.DesignName, DesignName);
            SetTemplateInfoValue(DesignInfoID.ModifyDateTime, DateTime.Now.ToString(DateTimeFormat));
            SetTemplateInfoValue(DesignInfoID.ModifyUserName, AppSetting == null ? string.Empty : AppSetting.Common.UserName);

            // Design.xml is written before Catalog.xml; if either throws, the exception propagates
            // and the folder path and edited flag stay as they were.
            DesignTemplateFile.Save(DesignTemplate, saveDirPath);
            CatalogInfoFile.Save(Catalog, saveDirPath);

            // Later overwrite saves go to this folder, which also turns a clone into a normally
            // saved design.
            designTemplateDirPath = saveDirPath;
            IsEdited = false;
        }

        /// <summary>
        /// 種別のフォルダ(保存フォルダ\種別名)があるか
        /// </summary>
        public bool ExistsAppFolder()
        {
            // AppSetting and App must be set; the folder is the save root joined with the app
            // caption, the same name FindApp looks for above a design folder.
            return Directory.Exists(Path.Combine(AppSetting.Common.SaveDirectoryPath, App.Caption));
        }

        /// <summary>
        /// 種別のパラメータで、サムネイルの長辺が最も大きいものを取得します。
        /// </summary>
        /// <returns>パラメータID。サムネイルのパラメータがなければnull</returns>
        public ParameterID? GetMaxThumbSize()
        {
            // Tries every ParameterID and keeps the one whose value parses to the largest positive
            // integer; non-numeric or zero values never win and ties keep the first. Null when
            // none is positive.
            ParameterID? result = null;
            int max = 0;
            foreach (ParameterID id in Enum.GetValues(typeof(ParameterID)))
            {
                int size;
                if (int.TryParse(App.GetParameterValue(id.GetName()), out size) && size > max)
                {
                    max = size;
                    result = id;
                }
            }
            return result;
        }

        /// <summary>
        /// 入力フォームをブラウザでプレビューします。
        /// </summary>
        public void FormPreview()
        {
            StringBuilder html = new StringBuilder();
            // Every caption goes through Encode, so markup in design text shows as plain text.
            html.AppendLine("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + Encode(DesignName) + "</title></head><body>");
            // Three levels of form classes become h1, h2 and h3 headings, with each second- and
            // third-level class's items under its heading.
            foreach (FirstClass first in DesignTemplate.TemplateForm.FirstClasses)
            {
                html.AppendLine("<h1>" + Encode(first.Caption) + "</h1>");
                foreach (SecondClass second in first.Classes)
                {
                    html.AppendLine("<h2>" + Encode(second.Caption) + "</h2>");
                    AppendFormItems(html, second.Items);
                    foreach (ThirdClass third in second.Classes)
                    {
                        html.AppendLine("<h3>" + Encode(third.Caption) + "</h3>");
                        AppendFormItems(html, third.Items);
                    }
                }
            }
            html.AppendLine("</body></html>");

            // A random temp name ending in .html, so Process.Start hands it to the program
            // associated with .html.
            string path = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ".html");
            File.WriteAllText(path, html.ToString(), Encoding.UTF8);
            Process.Start(path);
        }

        private static void AppendFormItems(StringBuilder html, List<FormItem> items)
        {
            foreach (FormItem item in items)
            {
                // Each item becomes a paragraph with one text box per element, labelled with the
                // element's type name.
                html.AppendLine("<p>" + Encode(item.Caption.Value) + "<br>");
                if (item.Elements != null && item.Elements.Elements != null)
                {
                    foreach (object element in item.Elements.Elements)
                    {
                        html.AppendLine("<input type=\"text\" placeholder=\"" + Encode(element.GetType().Name) + "\">");
                    }
                }
                html.AppendLine("</p>");
            }
        }

        private static string Encode(string text)
        {
            // Null becomes empty, so missing captions produce empty text.
            return System.Net.WebUtility.HtmlEncode(text ?? string.Empty);
        }

        /// <summary>
        /// Empties every object collection and both lookup maps together, so no old pairing carries
        /// over into the next design.
        /// </summary>
        private void ClearObjects()
        {
            DesignedCompItems.Clear();
            Images.Clear();
            PrintableAreas.Clear();
            UnprintableAreas.Clear();
            PhotoFrameButtonAreas.Clear();
            PhotoFrameClipAreas.Clear();
            paperItems.Clear();
            mechanicalImages.Clear();
        }

        /// <summary>
        /// テンプレートの組版アイテムから図形を作ります。
        /// </summary>
        private void ReadCompositionItems(string dirPath)
        {
            // A missing item list is read as empty.
            foreach (TemplateItem item in DesignTemplate.CompItemTemplateItems.Items ?? new List<TemplateItem>())
            {
                DrawingObject obj = CreateObject(item);
                if (string.Compare(item.Rule, TemplateInfo.TemplateImageRuleName) == 0)
                {
                    // Template images load their file from the design folder; other items show
                    // their caption as text.
                    LoadImage(obj, Path.Combine(dirPath, item.GetVariableValue(VariableID.FileName)), null);
                }
                else
                {
                    obj.Text = item.Caption;
                }
                DesignedCompItems.Add(new DesignFormDataItem() { Object = obj, Data = item });
            }
        }

        /// <summary>
        /// テンプレートの用紙のアイテムから画像と写真フレームボタンを作ります。
        /// </summary>
        private void ReadPaperItems(string dirPath)
        {
            foreach (TemplateItem item in DesignTemplate.FormSettingTemplateItems.Items ?? new List<TemplateItem>())
            {
                DrawingObject obj = CreateObject(item);
                // Photo frame buttons go into the button and clip collections at matching indexes,
                // which is how Save pairs them again.
                if (string.Compare(item.Rule, PhotoFrameButtonRuleName) == 0)
                {
                    SetMinimumSize(obj);
                    obj.Text = item.Caption;
                    // Missing clip values become 0.
                    decimal[] clip = ClipAreaIDs.Select(id => ParseDecimal(item.GetVariableValue(id))).ToArray();
                    DrawingObject clipObj = new DrawingObject(new PointM(FormLocation.X + clip[0], FormLocation.Y + clip[1]), new SizeM(clip[2], clip[3]));
                    // Clip areas may shrink to nothing but not exceed the paper plus bleed on each
                    // side; 100 x 148 paper with 3 mm bleed caps them at 106 x 154.
                    clipObj.MinimumSize = new SizeM(0M, 0M);
                    clipObj.MaximumSize = new SizeM(FormSize.Width + PaintAdditionSizeSafe * 2, FormSize.Height + PaintAdditionSizeSafe * 2);
                    PhotoFrameButtonAreas.Add(obj);
                    PhotoFrameClipAreas.Add(clipObj);
                    paperItems[obj] = item;
                    continue;
                }

                // A PreviewFileName means the item was saved from a preview image: the preview is
                // shown, and the FileName image is kept unloaded as the mechanical image.
                string previewFileName = item.GetVariableValue(PreviewFileNameID);
                if (string.IsNullOrEmpty(previewFileName))
                {
                    LoadImage(obj, Path.Combine(dirPath, item.GetVariableValue(VariableID.FileName)), null);
                }
                else
                {
                    LoadImage(obj, Path.Combine(dirPath, previewFileName), null);
                    DrawingObject mechanical = new DrawingObject();
                    mechanical.ImagePath = Path.Combine(dirPath, item.GetVariableValue(VariableID.FileName));
                    mechanicalImages[obj] = mechanical;
                }
                Images.Add(obj);
                paperItems[obj] = item;
            }
        }

        private DrawingObject CreateObject(TemplateItem item)
        {
            // Invalid coordinates leave the rectangle empty rather than failing the load.
            RectangleM rect = RectangleM.Empty;
            parseObjectRectangle(item, ref rect);
            return new DrawingObject(rect.Location, rect.Size);
        }

        /// <summary>
        /// 図形の画像ファイルを保存フォルダにコピーします。
        /// </summary>
        /// <returns>保存フォルダでのファイル名</returns>
        private static string CopyImage(DrawingObject obj, string saveDirPath)
        {
            // No path means nothing to copy, and an empty file name is stored.
            if (string.IsNullOrEmpty(obj.ImagePath))
            {
                return string.Empty;
            }
            // The saved value is the bare file name, which loading resolves against the design
            // folder.
            string fileName = Path.GetFileName(obj.ImagePath);
            string destPath = Path.Combine(saveDirPath, fileName);
            // Copying is skipped when the source is missing or already is the destination, as when
            // overwriting into the folder it was loaded from; an existing file at the destination
            // is replaced.
            if (File.Exists(obj.ImagePath) && string.Compare(Path.GetFullPath(obj.ImagePath), Path.GetFullPath(destPath)) != 0)
            {
                File.Copy(obj.ImagePath, destPath, true);
            }
            return fileName;
        }

        /// <summary>
        /// 保存フォルダの上位から、種別名のフォルダを探します。
        /// </summary>
        private static MELMEBEXApp FindApp(string dirPath)
        {
            MELMEBEXAppData apps = MELMEBEXAppFile.Load();
            // Starts at the parent, so the design folder's own name never counts; walks up to the
            // root and returns the nearest ancestor whose name equals an app caption.
            for (DirectoryInfo dir = new DirectoryInfo(dirPath).Parent; dir != null; dir = dir.Parent)
            {
                MELMEBEXApp app = apps.Apps.FirstOrDefault(a => string.Compare(a.Caption, dir.Name) == 0);
                if (app != null)
                {
                    return app;
                }
            }
            return null;
        }

        private string GetAppClassCaption(string classID)
        {
            // Falls back to the class ID when App or its class definition is missing.
            IO.MELMEBEXApp.InfoClass appClass = App == null ? null : App.DesignInfo.GetClass(classID);
            return appClass == null ? classID : appClass.Caption;
        }

        #endregion

        #region 数値

        private static bool TryParseDecimal(string value, out decimal result)
        {
            // Invariant culture, so "1.5" parses the same in every locale; NumberStyles.Number
            // also allows thousands separators and a sign.
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out result);
        }

        private static decimal ParseDecimal(string value)
        {
            decimal result;
            // A failed parse leaves result at 0, so null, empty or bad text reads as 0.
            TryParseDecimal(value, out result);
            return result;
        }

        private static string FormatDecimal(decimal value)
        {
            // Rounds half away from zero to two places and drops trailing zeros: 12.345 gives
            // "12.35", 10.50 gives "10.5", 3 gives "3".
            return Math.Round(value, 2, MidpointRounding.AwayFromZero).ToString("0.##", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
