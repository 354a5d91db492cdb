/*
 * Builds a name-entry XML string from a design's template and a named sample-text pattern, and
 * produces thumbnail images. CreateEnterName loads the pattern and then collects key/value items
 * from either the placed components or the template form tree. Each item's value is the pattern
 * text whose link matches the element's FormLink, and font items are appended last. CreateThumb
 * asks a remote preview API for image bytes and writes them to a file, deleting the file if
 * anything fails. PictureResizer loads an image into memory and saves copies scaled so that the
 * longer side has a given length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SELSATO.MELMEBEX.ZALRITIX.Design;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.EnterNameFile;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.IO.ThumbItem;
using SELSATO.MELMEBEX.ZALRITIX.IO.ThumbText;
using SELSATO.MELMEBEX.ZALRITIX.Lilac;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using SELSATO.MELMEBEX.ZALRITIX.Util;
using SELSATO.MELMEBEX.ZALRITIX.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;//ToTask

namespace SELSATO.MELMEBEX.ZALRITIX.Thumbnail
{
    public static class ThumbManager
    {
        /// <summary>
        /// サムネイル説明テキストまたは名入れテキストの生成方法版
        /// </summary>
        public enum EnterNameSource
        {
            /// <summary>
            /// デザイン済部品アイテムから
            /// </summary>
            CompItem,
            /// <summary>
            /// フォーム項目から
            /// </summary>
            FormElement,
        }

        /// <summary>
        /// Key of the font item that CreateFontEnterNameItem builds; CreateEnterName adds the same
        /// font value again under two other keys.
        /// </summary>
        private const String EnterNameFontKey = "FontName";
        public static readonly decimal MaxLongEdgeSize = 1024;
        public static readonly decimal MinLongEdgeSize = 32;

        /// <summary>
        /// サムネイル文字列パターンの取得
        /// </summary>
        /// <param name="designData"></param>
        /// <returns></returns>
        private static ThumbTextPattern GetThumbPattern(DesignFormData designData)
        {
            // Stays null when the load throws, so callers see the same null for a missing
            // configuration and for a failed read.
            ThumbTextPattern thumbPattern = null;// 見本に出力する文字列のリスト
            try
            {
                // Turning a null result into an exception sends that case through the catch below,
                // so it is logged like a missing or undeserializable file.
                ThumbTextData data = ThumbTextFile.Load();
                if (data == null)//NULL参照時
                {
                    throw new Exception("データなし(null)");
                }

                // The template's sample-text extended data names which pattern to use; without it,
                // or without a pattern name, the method warns and returns null.
                ExtendedData moldExt = designData.DesignTemplate.GetExtendedData(InfoClassID.SampleText.GetName());
                if (moldExt == null)
                {
                    JLogger.Logging(JLogger.LogLevel.Warn, "サムネイル情報の拡張データなし");
                    return null;
                }


                string defaultThumbPatternName = moldExt.GetVariableValue(DesignInfoID.SampleTextPattern.GetName());
                if (String.IsNullOrEmpty(defaultThumbPatternName))
                {
                    JLogger.Logging(JLogger.LogLevel.Warn, "拡張データにパターン設定なし");
                    return null;
                }

                // Lookup is by the name read from the template, and the result is returned as-is,
                // so CreateEnterName must handle a null pattern.
                thumbPattern = data.GetPattern(defaultThumbPatternName);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown; the method then returns null.
                JLogger.Logging(JLogger.LogLevel.Warn, "サムネイル出力文字列管理ファイルの読み込みに失敗");
                JLogger.Logging(JLogger.LogLevel.Warn, ex.Message); //ファイルが無い場合
                JLogger.Logging(JLogger.LogLevel.Warn, "{0}", ex.InnerException); //deserializeで失敗した場合                
            }

            return thumbPattern; // 見本に出力する文字列のリスト
        }
        /// <summary>
        /// サムネイル文字列パターンからパターンを探す
        /// </summary>
        /// <param name="pattern">サムネイル文字列パターン</param>
        /// <param name="formLink">フォームリンク</param>
        /// <returns>見本用文字列</returns>
        private static string GetThumbText(ThumbTextPattern pattern, String formLink)
        {
            // Linear scan in which the first text whose FromLink matches wins, so a duplicate link
            // later in the list is never used. Callers must ensure Texts is non-null, which
            // CreateEnterName checks before this is reached.
            foreach (var thumbeText in pattern.Texts)
            {
                if (String.Compare(thumbeText.FromLink, formLink) == 0)
                {
                    return thumbeText.Value;
                }
            }
            JLogger.Logging(JLogger.LogLevel.Warn, "フォーム連携用文字列が見つからない > {0}", formLink);

            // An empty string means not found; CreateEnterNameItem then drops the element instead
            // of emitting an empty value.
            return String.Empty;
        }
        /// <summary>
        /// ※サムネイル文字列パターンを使用
        /// 名入れ項目の生成
        /// textarea、input[type:text]対応
        /// </summary>
        /// <param name="pattern"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static EnterNameItem CreateEnterNameItem(ThumbTextPattern pattern, Object obj)
        {
            String key = string.Empty;
            String val = string.Empty;

            // Types are matched exactly with GetType(), so a subclass of any of these element
            // types matches no branch and ends with an empty key. Each branch uses the element's
            // FormLink as the key and the matching pattern text as the value.
            if (obj.GetType() == typeof(TextElement)) //input[type:text]
            {
                key = ((TextElement)obj).FormLink;
                val = GetThumbText(pattern, ((TextElement)obj).FormLink);
            }
            else if (obj.GetType() == typeof(TextAreaElement)) //textarea
            {
                key = ((TextAreaElement)obj).FormLink;
                val = GetThumbText(pattern, ((TextAreaElement)obj).FormLink);
            }
            else if (obj.GetType() == typeof(SelectElement)) //select
            {
                key = ((SelectElement)obj).FormLink;
                val = GetThumbText(pattern, ((SelectElement)obj).FormLink);
            }
            else if (obj.GetType() == typeof(CheckBoxElement)) //input[type:checkbox]
            {
                key = ((CheckBoxElement)obj).FormLink;
                val = GetThumbText(pattern, ((CheckBoxElement)obj).FormLink);
            }
            else if (obj.GetType() == typeof(RadioButtonElement)) //input[type:radio]
            {
                key = ((RadioButtonElement)obj).FormLink;
                val = GetThumbText(pattern, ((RadioButtonElement)obj).FormLink);
            }

            // Both parts must be non-empty. For example, an element whose FormLink has no text in
            // the pattern gets an empty val and yields null, which callers log and skip.
            if (String.IsNullOrEmpty(key) || String.IsNullOrEmpty(val))
            {
                JLogger.Logging(JLogger.LogLevel.Warn, "名入れ項目が生成できない > Key:{0}, Value:{1}", key, val);
                return null;
            }

            var enterNameItem = new EnterNameItem();
            enterNameItem.Key = key;
            enterNameItem.Value = val;
            return enterNameItem;
        }

        /// <summary>
        /// 拡張情報からフォント名を取得する
        /// </summary>
        /// <param name="extData"></param>
        /// <param name="thumbPattern"></param>
        /// <param name="showNoFontAlertFlag"></param>
        /// <returns></returns>
        private static string GetFontName(ExtendedData extData, ThumbTextPattern thumbPattern, bool showNoFontAlertFlag)
        {
            string fontName = null;

            // When the FontName variable is of type ReferSampleText, its value is a link, and the
            // font name is the pattern text with that FromLink. Otherwise the variable's own value
            // is the font name.
            var valiable = extData.GetVariable(DesignInfoID.FontName.GetName());
            if (valiable != null && valiable.Type == VariableTypes.ReferSampleText)
            {
                //サンプル連携
                foreach (var thumbText in thumbPattern.Texts)
                {
                    // If no text matches, fontName stays null and the alert below shows with an
                    // empty name.
                    if (valiable.Value == thumbText.FromLink)
                    {
                        fontName = thumbText.Value;
                        break;
                    }
                }
            }
            else
            {
                fontName = extData.GetVariableValue(DesignInfoID.FontName.GetName());
            }

            // 設定されたフォントがインストールされている状態かを確認して
            // インストールされていない場合はメッセージを表示する
            var installedFontCollection = new InstalledFontCollection();
            bool isFontInstalled = false;
            if (fontName != null)
            {
                foreach (FontFamily family in installedFontCollection.Families)
                {
                    if ((string.Compare(family.Name, fontName) == 0))
                    {
                        isFontInstalled = true;
                        break;
                    }
                }
            }

            // The name is returned whether or not the font is installed; the flag only controls
            // whether the user sees a blocking warning dialog.
            if (!isFontInstalled)
            {
                if (showNoFontAlertFlag)
                {
                    MessageBox.Show(string.Format("設定されたフォント\"{0}\"がインストールされていません。\r\nOS標準のフォントを使用します。", fontName), MainForm.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            return fontName;

        }

        /// <summary>
        /// フォント設定のための名入れ項目を作成する
        /// </summary>
        /// <param name="designData"></param>
        /// <param name="thumbPattern"></param>
        /// <param name="showNoFontAlertFlag"></param>
        /// <returns></returns>
        private static EnterNameItem CreateFontEnterNameItem(DesignFormData designData, ThumbTextPattern thumbPattern, bool showNoFontAlertFlag)
        {
            // The font comes from the template's basic-information extended data, not from the
            // sample-text data that selects the pattern.
            var baseExtData = designData.DesignTemplate.GetExtendedData(InfoClassID.TemplateBasic.GetName());
            if (baseExtData == null)
            {
                JLogger.Logging(JLogger.LogLevel.Warn, "テンプレート基本情報の拡張データがない");
                return null;
            }

            // Value may be null when no font name could be resolved; the item is still returned.
            return new EnterNameItem { Key = EnterNameFontKey, Value = GetFontName(baseExtData, thumbPattern, showNoFontAlertFlag) };
        }


        /// <summary>
        /// Walks the template form's three class levels and turns every element of the items at the
        /// second and third levels into an entry. Items are added in traversal order, and elements
        /// that produce no item are logged and skipped.
        /// </summary>
        private static void AddEnterNameItemFromFormElements(DesignFormData designData, ThumbTextPattern thumbPattern, EnterNameData enterData)
        {
            //デザインテンプレートから入力フォーム情報取得
            foreach (FirstClass fc in designData.DesignTemplate.TemplateForm.FirstClasses)
            {
                foreach (SecondClass sc in fc.Classes)
                {
                    foreach (FormItem formItem in sc.Items)
                    {
                        if (formItem.Elements == null || formItem.Elements.Elements == null)
                        {
                            continue;
                        }

                        foreach (var elm in formItem.Elements.Elements)
                        {
                            var enterNameItem = CreateEnterNameItem(thumbPattern, elm);
                            if (enterNameItem != null)
                            {
                                enterData.Items.Add(enterNameItem);
                            }
                            else
                            {
                                JLogger.Logging(JLogger.LogLevel.Warn, "名入れ項目の作成失敗");
                            }
                        }
                    }

                    // Third-level classes repeat the same element handling as the second-level
                    // items above.
                    foreach (ThirdClass tc in sc.Classes)
                    {
                        foreach (FormItem formItem in tc.Items)
                        {
                            if (formItem.Elements == null || formItem.Elements.Elements == null)
                            {
                                continue;
                            }

                            foreach (var elm in formItem.Elements.Elements)
                            {
                                var enterNameItem = CreateEnterNameItem(thumbPattern, elm);
                                if (enterNameItem != null)
                                {
                                    enterData.Items.Add(enterNameItem);
                                }
                                else
                                {
                                    JLogger.Logging(JLogger.LogLevel.Warn, "名入れ項目の作成失敗");
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Converts each placed component's data into a form item and turns its elements into
        /// entries. Components whose conversion returns null are logged and skipped.
        /// </summary>
        private static void AddEnterNameItemFromCompItems(DesignFormData designData, ThumbTextPattern thumbPattern, EnterNameData enterData)
        { 
            //配置済部品のアイテム取得
            foreach (DesignFormDataItem dfd in designData.DesignedCompItems)
            {
                var tiSrc = dfd.Data as TemplateItem;
                var formItem = tiSrc.CreateFormItem();
                if (formItem == null)
                {
                    JLogger.Logging(JLogger.LogLevel.Warn, "フォームアイテムの生成に失敗 > {0}", tiSrc.ID);
                    continue;
                }

                // Items without elements, or with a null Elements list, are skipped with a
                // warning.
                if (formItem.Elements == null || formItem.Elements.Elements == null)
                {
                    JLogger.Logging(JLogger.LogLevel.Warn, "入力フォームなし");
                    continue;
                }

                foreach (var elm in formItem.Elements.Elements)
                {
                    var enterNameItem = CreateEnterNameItem(thumbPattern, elm);

                    if (enterNameItem != null)
                    {
                        enterData.Items.Add(enterNameItem);
                    }
                    else
                    {
                        JLogger.Logging(JLogger.LogLevel.Warn, "名入れ項目の作成失敗");
                    }
                }
            }
        }

        /// <summary>
        ///  working:名入れテキスト
        /// </summary>
        /// <param name="designData"></param>
        /// <param name="sourceType">名入れ項目の生成方法</param>
        /// <param name="showNoFontAlertFlag">フォント取得失敗時のメッセージを出すフラグ</param>
        /// <returns>名入れテキスト</returns>
        public static string CreateEnterName(DesignFormData designData, EnterNameSource sourceType, bool showNoFontAlertFlag)
        {
            // Returns an empty string, not null, on every early exit, so callers cannot tell a
            // missing pattern from a missing template file.
            var thumbPattern = GetThumbPattern(designData);

            if (thumbPattern == null)
            {
                return String.Empty;
            }

            // Both lookup methods iterate Texts, so a null list has to be rejected here.
            if (thumbPattern.Texts == null)
            {
                JLogger.Logging(JLogger.LogLevel.Warn, "パターンの文字列なし");
                return string.Empty;
            }

            // Only the template file's existence is checked; the items below come from the already
            // loaded designData.
            if (!File.Exists(designData.DesignTemplateFilePath))
            {
                JLogger.Logging(JLogger.LogLevel.Warn, "デザインテンプレートファイルが見つからない > {0}", designData.DesignTemplateFilePath);
                return string.Empty;
            }

            var enterData = new EnterNameData();
            // A fixed file name is written whatever DesignTemplateFilePath actually is.
            enterData.TemplateFileName = "Design.xml"; // デザインテンプレートのファイル名に修正
            enterData.Items = new List<EnterNameItem>();

            // An enum value outside the two cases adds no element items, but the font items below
            // are still appended.
            switch (sourceType)
            {
                case ThumbManager.EnterNameSource.CompItem:
                    AddEnterNameItemFromCompItems(designData, thumbPattern, enterData);
                    break;
                case ThumbManager.EnterNameSource.FormElement:
                    AddEnterNameItemFromFormElements(designData, thumbPattern, enterData);
                    break;
            }

            //デフォルトフォントの追加
            var fontEnterItem = CreateFontEnterNameItem(designData, thumbPattern, showNoFontAlertFlag);
            // When the font item exists, the same font value is added under three keys, always
            // after the element items, in this order.
            if (fontEnterItem != null)
            {
                enterData.Items.Add(fontEnterItem);

                //サイドバー用
                var sbFontEnterItem = new EnterNameItem();
                sbFontEnterItem.Key = "FONT_NAME";
                sbFontEnterItem.Value = fontEnterItem.Value;
                enterData.Items.Add(sbFontEnterItem);

                //雑誌用
                var otherFontEnterItem = new EnterNameItem();
                otherFontEnterItem.Key = "FONT";
                otherFontEnterItem.Value = fontEnterItem.Value;
                enterData.Items.Add(otherFontEnterItem);                
            }
            else
            {
                JLogger.Logging(JLogger.LogLevel.Warn, "名入れ項目なし");
            }

            //　出力
            var enterStr = EnterNameStream.WriteToXml(enterData);

            JLogger.Logging(JLogger.LogLevel.Warn, enterStr);

            return enterStr;
        }

        /// <summary>
        /// サムネイルの作成
        /// </summary>
        /// <param name="designZipfile">デザイン済データ</param>
        /// <param name="longEdgeSize">長辺のサイズ</param>
        /// <param name="addBprder">枠線つきフラグ</param>
        /// <param name="appId">モールに対応する特定条件を参照するAppId</param>
        public static void CreateThumb(
            string designZipfile,
            int longEdgeSize,
            bool addBprder,
            string appId,
            string outputFilePath)
        {
            // If outputFilePath has no directory part, GetDirectoryName yields an empty string,
            // Exists returns false, and the method returns silently without raising an error.
            if (!Directory.Exists(Path.GetDirectoryName(outputFilePath)))
            {
                JLogger.Logging(JLogger.LogLevel.Warn, "保存先フォルダが見つからない > {0}", Path.GetDirectoryName(outputFilePath));
                return;
            }
            try
            {
                // Pairs a new Contract with the service id resolved from appId, which selects the
                // API implementation below.
                var ContractParam = new ContractLilacParam(new Contract(), appId);
                
                //サムネイル画像の取得
                var obj = new Resolver()
                     .Get<ILilacApi>(ContractParam.Contract, ContractParam.ServiceID)
                     .GetTemplatePreview(new Lilac.Param<int, bool>(longEdgeSize, addBprder),
                         designZipfile);

                // FileMode.Create truncates any existing file, so a failed call leaves a partial
                // file that the handlers below remove.
                using (var file = new FileStream(outputFilePath, FileMode.Create))
                {
                    // ストリームにデータを書き込む
                    // The request starts on a pool thread: under Mono the HTTP client's continuations
                    // would otherwise be posted to the UI thread that Wait blocks, until the timeout.
                     obj.SubscribeOn(System.Reactive.Concurrency.Scheduler.Default).Do(r => file.Write(r, 0, r.Length), 
                     e => { }, 
                     () => { })
                     .ToTask().Wait();
                }
            }
            catch (AggregateException e)
            {
                // The using block has already closed the file stream by this point, so the partial
                // output can be deleted. The exception is rethrown wrapped, with the first inner
                // exception's message added.
                JLogger.Logging(JLogger.LogLevel.Warn, "サムネイル作成APIの実行に失敗 " + e.Message + " " + e.StackTrace + " ");
                e.Flatten().InnerExceptions.ToObservable().ForEachAsync(ee => JLogger.Logging(JLogger.LogLevel.Warn, ee.Message)); 
                if (File.Exists(outputFilePath))
                {
                    File.Delete(outputFilePath);
                }
                throw new Exception("サムネイル作成APIが失敗しました\n" + e.InnerException?.Message, e);
            }
            catch (Exception e)
            {
                // Other failures, such as from resolving the API or opening the file, get the same
                // cleanup and are rethrown wrapped.
                JLogger.Logging(JLogger.LogLevel.Warn, "サムネイル作成APIの実行に失敗 " + e.Message + " " + e.StackTrace);
                JLogger.Logging(JLogger.LogLevel.Warn, e.Message);
                if (File.Exists(outputFilePath))
                {
                    File.Delete(outputFilePath);
                }    
                throw new Exception("サムネイル作成APIが失敗しました", e);
            }
        }
    }
    /// <summary>
    /// Holds one decoded source image and writes scaled copies of it; the source is released only
    /// through the explicit IDisposable.Dispose, so callers must use a using block or cast.
    /// </summary>
    public class PictureResizer : IDisposable
    {
        private Image SrcImage;

        /// <summary>
        /// Copying into a memory stream lets the file handle close at the end of the using block
        /// while the image stays readable. FileMode.Open throws if the file is missing.
        /// </summary>
        public PictureResizer(string orgFile)
        {
            // Image.FromStream needs its stream to stay open for the image's lifetime, so the
            // file is copied into a memory stream that stays open with SrcImage.
            using (var imgFile = new FileStream(orgFile, FileMode.Open))
            {
                var memStream = new MemoryStream();
                imgFile.CopyTo(memStream);
                memStream.Position = 0;
                //画像の読み込み
                SrcImage = Image.FromStream(memStream);
            }
        }

        /// <summary>
        /// The ratio of the requested long edge to the image's longer side. For example, 800x600
        /// with longEdge 400 gives 400/800 = 0.5; a square image is measured by its width.
        /// </summary>
        public double CalcScale(int longEdge)
        {
            //高さと幅のどちらが長いか判断
            if (SrcImage.Height > SrcImage.Width)
            {
                //長辺のサイズから倍率を計算
                return (double)longEdge / (double)SrcImage.Height;
            }
            else
            {
                //長辺のサイズから倍率を計算
                return (double)longEdge / (double)SrcImage.Width;
            }
        }

        /// <summary>
        /// Both sides are scaled by the same ratio and rounded, so the aspect ratio is kept. For
        /// example, 800x600 at 0.5 becomes 400x300. Math.Round rounds halves to even (2.5 becomes
        /// 2). A side that rounds to 0 makes the Bitmap constructor throw.
        /// </summary>
        public void Duplicate(int longEdge, string dstFile)
        {
            //倍率の計算
            double scale = CalcScale(longEdge);

            //リサイズした大きさの計算
            int[] edges = new int[] { SrcImage.Width, SrcImage.Height }
                            .Select(x => (int)Math.Round(x * scale))
                            .ToArray();

            //リサイズした大きさの新し画像を作成
            using (var dstImage = new Bitmap(edges[0], edges[1]))
            {
                //画像を拡大または縮小するためにGraphicsクラスを使用
                using (Graphics g = Graphics.FromImage(dstImage))
                {
                    //補間方法を設定
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                    //新しい画像の大きさを決める
                    Rectangle destRect = new Rectangle(0, 0, edges[0], edges[1]);

                    //画像を描画する
                    g.DrawImage(SrcImage, destRect);

                    // 保存
                    using (var file = new FileStream(dstFile, FileMode.Create))
                    {
                        // Saving with the source's RawFormat keeps the output in the same image
                        // format as the input; an existing dstFile is overwritten.
                        dstImage.Save(file, SrcImage.RawFormat);
                    }
                }
            }
        }

        void IDisposable.Dispose()
        {
            if (SrcImage != null)
            {
                SrcImage.Dispose();
            }
        }
    }
}
