/*
 * Shows one image in a small dialog and lets the user zoom it while the client area keeps the
 * image's aspect ratio. Setting ImageFilePath loads the bitmap and bends the minimum client size,
 * computed in the constructor from the system minimum window size, to the image's shape; OnShown
 * then sizes the window to the image at 100%. Ctrl+wheel and left clicks move the shared scale
 * field by 0.1 through ExpansionProc or ReductionProc, which refuse steps beyond 1024 px or below
 * the minimum, and ScalingProc applies an accepted step. Border drags are handled in WndProc on
 * WM_SIZING, which clamps and reshapes the drag rectangle and recomputes scale from the new size.
 * OnPaint stretches the image over the whole client area.
 */
using SELSATO.Drawing;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    public class PreviewForm : Form
    {
        /// <summary>
        /// Assigning the path of an existing file loads it into previewImage and reshapes
        /// minClientSize to the image's ratio; a path to a missing file is stored but leaves the
        /// image and minimum unchanged. It has to be set after construction, because
        /// SetImageMinSize starts from the minimum computed in the constructor, and before the form
        /// is shown, because OnShown sizes the window from the image.
        /// </summary>
        public string ImageFilePath { 
            set
            {
                imageFilePath = value;
                if (System.IO.File.Exists(imageFilePath))
                {
                    this.previewImage = new Bitmap(imageFilePath);
                    SetImageMinSize();
                }
            }
        }
        private String imageFilePath = String.Empty;
        private Image previewImage;
        /// <summary>
        /// Win32 WM_SIZING message, sent repeatedly while the user drags the border; its lParam
        /// points at the proposed window rectangle in screen coordinates, which WndProc may
        /// rewrite.
        /// </summary>
        private const Int32 WM_SIZING = 532;

        /// <summary>
        /// Zoom factor of the displayed image, 1 being the bitmap's own pixel size. Wheel and click
        /// steps move it by ScaleInterval, while border drags set it to the exact ratio of the new
        /// size, so it need not stay on a 0.1 grid.
        /// </summary>
        private Single scale = 1f;

        /// <summary>
        /// Window size minus client size, i.e. the thickness of frame and title bar, used to turn
        /// WM_SIZING window rectangles into client sizes and back. It is measured once in the
        /// constructor.
        /// </summary>
        Size clientDiff = Size.Empty;
        /// <summary>
        /// Smallest client size the preview may shrink to: set from the system minimum in the
        /// constructor, then stretched to the image's aspect ratio when an image is loaded.
        /// </summary>
        private SizeM minClientSize = SizeM.Empty;

        /// <summary>
        /// Zoom step per wheel notch or click, ten percentage points.
        /// </summary>
        private static readonly decimal ScaleInterval = 0.1m;

        private System.ComponentModel.IContainer components = null;


        public PreviewForm()
        {
            // InitializeComponent has to run first: it sets the designer client size, and only
            // after that does Size minus ClientSize give the frame thickness that SetClientMinSize
            // relies on.
            InitializeComponent();

            clientDiff = this.Size - this.ClientSize;
            SetClientMinSize();

            this.Cursor = new Cursor(Properties.Resources.search.Handle);

            this.MouseWheel += PreviewForm_MouseWheel;

            // Shows the starting title, 100.00% for the initial scale of 1.
            DrawScaleInfo();
        }

        protected override void OnShown(EventArgs e)
        {
            // Starts at 100%: the client area takes the bitmap's own size, matching scale's
            // initial value of 1. previewImage must have been loaded through ImageFilePath by this
            // point.
            this.ClientSize = this.previewImage.Size;
            this.Invalidate();

            base.OnShown(e);
        }
        /// <summary>
        /// 最小クライアントサイズを算出し、設定する
        /// </summary>
        private void SetClientMinSize()
        {
            ///XP         : 118 x 27
            ///Vista / 7  : 112 x 34
            ///8.1        : 136 x 39
            ///10         : 136 x 39
            if (SystemInformation.MinimumWindowSize.Width - clientDiff.Width > 32)
            {
                // The system minimum applies to the whole window, so the frame thickness is
                // subtracted to get a client minimum; e.g. a minimum window width of 136 with a 16
                // px frame gives 120. Results of 32 or less are raised to 32, and the height below
                // follows the same rule.
                minClientSize.Width = SystemInformation.MinimumWindowSize.Width - clientDiff.Width;
            }
            else
            {
                minClientSize.Width = 32;
            }

            if (SystemInformation.MinimumWindowSize.Height - clientDiff.Height > 32)
            {
                minClientSize.Height = SystemInformation.MinimumWindowSize.Height - clientDiff.Height;
            }
            else
            {
                minClientSize.Height = 32;
            }
        }

        private void SetImageMinSize()
        {
            // Makes the minimum follow the image's shape. For a wider image the width becomes the
            // longer side: if the minimum is taller than wide, the width is widened from the
            // height, otherwise the height is derived from the width. Example: image 400x200 with
            // minimum 120x32 gives 120x60.
            if (this.previewImage.Size.Width > this.previewImage.Size.Height)
            {
                if (minClientSize.Height > minClientSize.Width)
                {
                    minClientSize = new SizeM(GetFixedRatioWidth(new Size((Int32) minClientSize.Width, (Int32) minClientSize.Height)), minClientSize.Height);
                }
                else
                {
                    minClientSize = new SizeM(minClientSize.Width, GetFixedRatioHeight(new Size((Int32)minClientSize.Width, (Int32)minClientSize.Height)));
                }
            } else if (this.previewImage.Size.Height > this.previewImage.Size.Width)
            {
                // Taller image, mirroring the case above so the height becomes the longer side;
                // e.g. image 200x400 with minimum 120x32 gives height 400*120/200 = 240, so the
                // minimum is 120x240.
                if (minClientSize.Width > minClientSize.Height)
                {
                    minClientSize = new SizeM(minClientSize.Width, GetFixedRatioHeight(new Size((Int32)minClientSize.Width, (Int32)minClientSize.Height)));
                }
                else
                {
                    minClientSize = new SizeM(GetFixedRatioWidth(new Size((Int32)minClientSize.Width, (Int32)minClientSize.Height)), minClientSize.Height);
                }
            } else
            {
                // Square image: both sides take the larger of the two, e.g. 120x32 becomes
                // 120x120.
                if (minClientSize.Width > minClientSize.Height)
                {
                    minClientSize.Height = minClientSize.Width;
                } else if (minClientSize.Height > minClientSize.Width)
                {
                    minClientSize.Width = minClientSize.Height;
                }
            }
            JLogger.Logging(JLogger.LogLevel.DEBUG, "最小サイズ > {0}", minClientSize);

        }

        /// <summary>
        /// プレビュー情報表示
        /// </summary>
        private void DrawScaleInfo()
        {
            // Shows scale as a percentage with two decimals, e.g. scale 1.5 puts 150.00% in the
            // title.
            this.Text = String.Format("プレビュー [{0:F2}%]", this.scale * 100f);
        }

        /// <summary>
        /// 指定した横幅サイズからスケール値を算出する
        /// </summary>
        /// <param name="scaledSize"></param>
        private void SetWidthBaseScale(Size scaledSize)
        {
            // Scale is the new width over the bitmap width, e.g. 600 px for a 400 px wide image
            // gives 1.5; WndProc calls this after a drag so the title reports the dragged size.
            scale = ((Single)scaledSize.Width) / ((Single)previewImage.Size.Width);
        }
        /// <summary>
        /// 指定した縦幅サイズからスケール値を算出する
        /// </summary>
        /// <param name="scaledSize"></param>
        private void SetHeightBaseScale(Size scaledSize)
        {
            // Same as SetWidthBaseScale but from the height, e.g. 300 px for a 200 px tall image
            // gives 1.5.
            scale = ((Single)scaledSize.Height) / ((Single)previewImage.Size.Height);

        }

        #region プレビュー表示

        /// <summary>
        /// 画像の描画
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // HighQualityBicubic smooths the image when it is drawn larger or smaller than its
            // pixel size; the mode is assigned only when the Graphics is not already using it.
            if (e.Graphics.InterpolationMode != System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic)
            {
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            }

            // Stretches the bitmap over the whole client area; the picture keeps its proportions
            // only because the zoom and resize paths hold ClientSize at the image's aspect ratio.
            e.Graphics.DrawImage(this.previewImage, this.ClientRectangle);
        }
        #endregion

        #region スケーリング...
        /// <summary>
        /// 拡大処理
        /// 
        /// お気に入り漫画表紙画像生成時の最大寸法は 1024px とする
        /// </summary>
        private Boolean ExpansionProc()
        {
            // The next scale is worked out in decimal and stored only after it passes the limit
            // check, so a refused step leaves scale unchanged.
            Decimal scaleStep = (Decimal)scale + ScaleInterval;
            Decimal previewLength = 0;

            // The longer image side decides the limit: an 800x600 image at scale 1.2 would step to
            // 1.3, giving 1040 px > 1024, so the step is refused and false tells the caller not to
            // resize.
            if (previewImage.Width > previewImage.Height)
            {
                previewLength = previewImage.Width * scaleStep;
            } else
            {
                previewLength = previewImage.Height * scaleStep;
            }

            if (previewLength > 1024)
            {
                return false;
            }

            scale = (Single) scaleStep;
            JLogger.Logging(JLogger.LogLevel.DEBUG, "拡大 > {0}", scale * 100f);

            return true;
        }
        /// <summary>
        /// 縮小処理
        /// </summary>
        private Boolean ReductionProc()
        {
            // The candidate scale is checked before it is stored, so a refused step leaves scale
            // unchanged.
            Decimal scaleStep = (Decimal)scale - ScaleInterval;

            // The longer side at the new scale may not fall below the minimum along that side.
            // Example: a 400x200 image with minimum width 120 can go down to 0.3 (120 px) but not
            // to 0.2 (80 px), where false is returned.
            if (previewImage.Size.Width > previewImage.Size.Height)
            {
                if (0 > ((Decimal) previewImage.Width * scaleStep) - minClientSize.Width)
                {
                    return false;
                }
            } else
            {
                if (0 > ((Decimal) previewImage.Height * scaleStep) - minClientSize.Height)
                {
                    return false;
                }
            }
                
            scale = (Single) scaleStep;
            JLogger.Logging(JLogger.LogLevel.DEBUG, "縮小 > {0}", scale * 100f);

            return true;
        }

        /// <summary>
        /// 拡縮処理後にサイズ変更を行う
        /// </summary>
        private void ScalingProc()
        {
            // Sizes are formed in decimal, then truncated to whole pixels by the Int32 casts
            // below.
            SizeM scaledSize = new SizeM((Decimal) previewImage.Width * (Decimal) scale
                                        , (Decimal) previewImage.Height * (Decimal) scale);


            // Only the longer side comes from the scale; the other is recomputed from the
            // truncated longer side to hold the image ratio. Example: a 333x200 image at 1.1 gives
            // 366.3x220, so the client becomes 366 wide and 200*366/333 = 219.8, truncated to 219,
            // high.
            if (previewImage.Size.Width > previewImage.Size.Height)
            {
                ClientSize = new Size((Int32)scaledSize.Width
                                   , (Int32)GetFixedRatioHeight(new Size((Int32)scaledSize.Width, (Int32)scaledSize.Height)));
            } else
            {
                ClientSize = new Size((Int32)GetFixedRatioWidth(new Size((Int32)scaledSize.Width, (Int32)scaledSize.Height))
                                , (Int32)scaledSize.Height);
            }

            // Repaints at the new size and updates the percentage in the title.
            this.Invalidate();
            DrawScaleInfo();
        }


        /// <summary>
        /// Ctrl + ホイールでプレビュー画像を拡縮する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviewForm_MouseWheel(object sender, MouseEventArgs e)
        {
            // Without Ctrl the wheel is ignored. A positive Delta (wheel turned away from the
            // user) zooms in, any other value zooms out.
            if ((ModifierKeys & Keys.Control) != Keys.Control) { return; }

            JLogger.Logging(JLogger.LogLevel.INFO, "{0}", e.Delta);

            if (e.Delta > 0)
            {
                if (!ExpansionProc()) { return; }
            } else
            {
                if (!ReductionProc()) { return; }
            }

            // Reached only when the step was accepted, so a refused step changes neither size nor
            // title.
            ScalingProc();
        }



        private void PreviewForm_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button zooms: a plain click zooms in, Ctrl+click zooms out. This
            // handler is attached in InitializeComponent.
            if (e.Button != MouseButtons.Left) { return; }

            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                JLogger.Logging(JLogger.LogLevel.INFO, "With ControlKey");

                if (!ReductionProc()) { return; }
            } else
            {
                JLogger.Logging(JLogger.LogLevel.INFO, String.Empty);

                if (!ExpansionProc()) { return; }
            }


            ScalingProc();
        }


        /// <summary>
        /// プレビューサイズを最大・最小許容サイズに合わせる
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        private Size TrimLimitSize(Size size)
        {
            // Clamps the longer image side to the range from the minimum client size up to 1024 px
            // and rebuilds the other side from the image ratio; square images take the height
            // branch. Example: a 400x200 image dragged to 1200 wide returns 1024x512.
            if (previewImage.Size.Width > previewImage.Size.Height)
            {
                if (size.Width > 1024)
                {
                    // GetFixedRatioHeight reads only the width, so the zero height passed here has
                    // no effect; the same holds for the zero width passed to GetFixedRatioWidth
                    // below.
                    return new Size(1024, (Int32)GetFixedRatioHeight(new Size(1024, 0)));
                }
                else if (size.Width < minClientSize.Width)
                {
                    return new Size((Int32)minClientSize.Width, (Int32)GetFixedRatioHeight(new Size((Int32)minClientSize.Width, 0)));
                }
                else
                {
                    return size;
                }

            } else
            {
                if (size.Height > 1024)
                {
                    return new Size((Int32)GetFixedRatioWidth(new Size(0, 1024)), 1024);
                }

                if (size.Height < minClientSize.Height)
                {
                    return new Size((Int32)GetFixedRatioWidth(new Size(0, (Int32) minClientSize.Height))
                                    , (Int32) minClientSize.Height);
                }

                return size;
            }
        }

        /// <summary>
        /// プレビュー画像の縦横比を一定に保った横幅を返す
        /// </summary>
        /// <param name="clientSize"></param>
        /// <returns></returns>
        private Decimal GetFixedRatioWidth(Size clientSize)
        {
            // Width = imageWidth * height / imageHeight; the product is formed in Int32 and
            // divided in decimal, so the fraction is kept for the caller to truncate. E.g. a
            // 400x200 image with height 150 gives 300. Only clientSize.Height is read.
            return (decimal)(previewImage.Size.Width * clientSize.Height) / previewImage.Size.Height;
        }
        /// <summary>
        /// プレビュー画像の縦横比を一定に保った縦幅を返す
        /// </summary>
        /// <param name="clientSize"></param>
        /// <returns></returns>
        private Decimal GetFixedRatioHeight(Size clientSize)
        {
            // Height = imageHeight * width / imageWidth, e.g. a 400x200 image with width 600 gives
            // 300. Only clientSize.Width is read.
            return (Decimal)(previewImage.Size.Height * clientSize.Width) / previewImage.Size.Width;
        }
        #endregion


        /// <summary>
        /// ウィンドウメッセージ横取り処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SIZING)
            {
                // Copies the proposed window rectangle out of lParam and removes the frame to get
                // the client size the drag asks for.
                RECTANGLE rect = (RECTANGLE)System.Runtime.InteropServices.Marshal.PtrToStructure(m.LParam, typeof(RECTANGLE));
                Size baseSize = new Size(rect.Right - rect.Left, rect.Bottom - rect.Top) - this.clientDiff;

                Size diff = baseSize - this.ClientSize;
                // A message that would keep the current client size passes through unchanged.
                if (diff.Height != 0 || diff.Width != 0)
                {
                    Size preview = this.previewImage.Size;
                    Int32 wParam = m.WParam.ToInt32();
                    // Two candidates, each clamped by TrimLimitSize: widthScale keeps the dragged
                    // width and derives the height, heightScale keeps the dragged height and
                    // derives the width.
                    Size widthScale = TrimLimitSize(new Size(baseSize.Width
                                                                , (Int32) GetFixedRatioHeight(baseSize)));
                    Size heightScale = TrimLimitSize(new Size((Int32) GetFixedRatioWidth(baseSize)
                                                                , baseSize.Height));


                    Size controlSize = Size.Empty;

                    // Side edges follow the dimension being dragged (left and right use width, top
                    // and bottom use height); corners follow the longer image side. Example: image
                    // 400x200, frame 16x39, right edge dragged to a 616 px window gives client
                    // 600x300 and scale 1.5, with Right = Left + 616 and Bottom = Top + 339.
                    switch (wParam)
                    {
                        case WMSZ_LEFT:
                            controlSize = widthScale;
                            this.SetWidthBaseScale(controlSize);

                            // Left drag anchors the right edge and recomputes Left from it, and
                            // the height is fitted by moving the bottom edge so the top stays in
                            // place.
                            rect.Left = rect.Right - controlSize.Width - clientDiff.Width;
                            rect.Bottom = rect.Top + controlSize.Height + clientDiff.Height;
                            break;

                        case WMSZ_RIGHT:
                            controlSize = widthScale;
                            this.SetWidthBaseScale(controlSize);

                            rect.Right = rect.Left + controlSize.Width + this.clientDiff.Width;
                            rect.Bottom = rect.Top + controlSize.Height + this.clientDiff.Height;
                            break;

                        case WMSZ_TOPLEFT:
                            if (preview.Width > preview.Height)
                            {
                                controlSize = widthScale;
                                this.SetWidthBaseScale(controlSize);
                            }
                            else
                            {
                                controlSize = heightScale;
                                this.SetHeightBaseScale(controlSize);
                            }

                            rect.Left = rect.Right - controlSize.Width - this.clientDiff.Width;
                            rect.Top = rect.Bottom - controlSize.Height - this.clientDiff.Height;
                            break;

                        case WMSZ_TOPRIGHT:
                            if (preview.Width > preview.Height)
                            {
                                controlSize = widthScale;
                                this.SetWidthBaseScale(controlSize);
                            }
                            else
                            {
                                controlSize = heightScale;
                                this.SetHeightBaseScale(controlSize);
                            }

                            rect.Right = rect.Left + controlSize.Width + this.clientDiff.Width;
                            rect.Top = rect.Bottom - controlSize.Height - this.clientDiff.Height;
                            break;

                        // Top drag anchors the bottom edge and fits the width by moving the right
                        // edge.
                        case WMSZ_TOP:
                            controlSize = heightScale;
                            this.SetHeightBaseScale(controlSize);

                            rect.Right = rect.Left + controlSize.Width + this.clientDiff.Width;
                            rect.Top = rect.Bottom - controlSize.Height - this.clientDiff.Height;
                            break;

                        case WMSZ_BOTTOM:
                            controlSize = heightScale;
                            this.SetHeightBaseScale(controlSize);

                            rect.Right = rect.Left + controlSize.Width + this.clientDiff.Width;
                            rect.Bottom = rect.Top + controlSize.Height + this.clientDiff.Height;
                            break;

                        case WMSZ_BOTTOMLEFT:
                            if (preview.Width > preview.Height)
                            {
                                controlSize = widthScale;
                                this.SetWidthBaseScale(controlSize);
                            }
                            else
                            {
                                controlSize = heightScale;
                                this.SetHeightBaseScale(controlSize);
                            }

                            rect.Left = rect.Right - controlSize.Width - this.clientDiff.Width;
                            rect.Bottom = rect.Top + controlSize.Height + this.clientDiff.Height;
                            break;

                        case WMSZ_BOTTOMRIGHT:
                            if (preview.Width > preview.Height)
                            {
                                controlSize = widthScale;
                                this.SetWidthBaseScale(controlSize);
                            }
                            else
                            {
                                controlSize = heightScale;
                                this.SetHeightBaseScale(controlSize);
                            }

                            rect.Right = rect.Left + controlSize.Width + this.clientDiff.Width;
                            rect.Bottom = rect.Top + controlSize.Height + this.clientDiff.Height;
                            break;

                        default:
                            break;
                    }

                    this.ClientSize = controlSize;
                    // Writes the corrected rectangle back into lParam; Windows uses it in place of
                    // the dragged one, so the window snaps to the image ratio during the drag.
                    System.Runtime.InteropServices.Marshal.StructureToPtr<RECTANGLE>(rect, m.LParam, true);

                    this.DrawScaleInfo();
                    this.Invalidate();
                }
            }

            // The base handler runs for every message, including WM_SIZING after its rectangle has
            // been rewritten.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Matches the Win32 RECT layout, four 32-bit integers in left, top, right, bottom order,
        /// so it can be marshalled to and from WM_SIZING's lParam.
        /// </summary>
        public struct RECTANGLE
        {
            public Int32 Left;
            public Int32 Top;
            public Int32 Right;
            public Int32 Bottom;
        }




        /// <summary>
        /// WM_SIZING's wParam: the edge or corner being dragged.
        /// </summary>
        private const Int32 WMSZ_LEFT = 1;      // 左の辺に枠を付けてサイズを変更しました。
        private const Int32 WMSZ_RIGHT = 2;     // 右の辺に枠を付けてサイズを変更しました。
        private const Int32 WMSZ_TOP = 3;       // 上部の端に枠をつけてサイズを変更しました。
        private const Int32 WMSZ_TOPLEFT = 4;   // 左上の角に枠を付けて、サイズを変更しました。
        private const Int32 WMSZ_TOPRIGHT = 5;  // 右上にある角に枠を付けて、サイズを変更しました。
        private const Int32 WMSZ_BOTTOM = 6;    // 下の端に枠を付けてサイズを変更しました。
        private const Int32 WMSZ_BOTTOMLEFT = 7;    // 左下の角に枠を付けて、サイズを変更しました。
        private const Int32 WMSZ_BOTTOMRIGHT = 8;   // 右下にある角に枠をつけてサイズを変更しました。

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not from
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreviewForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "プレビュー";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PreviewForm_MouseClick);
            this.ResumeLayout(false);

        }
    }
}
