/*
 * Draws millimetre rulers along the top and left edges of the workspace onto a Graphics whose page
 * unit is millimetres scaled by the zoom. DrawRuler converts the workspace pixel size to logical
 * millimetres from the DPI and PageScale, then picks a tick step that stays readable on screen. It
 * fills the two bands and draws their edges, ticks and labels, then repaints the corner where the
 * bands overlap. GetTickLength sets the tick heights. IsVisible is the only state.
 */
using System.Drawing;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// ルーラー描画クラス
    /// </summary>
    /// <remarks>
    /// ワークスペースの上端と左端に、ワークスペース原点からの距離をミリメートルで描画する。
    /// 描画先の Graphics は PageUnit = Millimeter、PageScale = 拡大率であること。
    /// </remarks>
    internal class RulerDrawing
    {
        /// <summary>
        /// ルーラーの幅（ピクセル）
        /// </summary>
        private const float RulerWidthPixel = 16F;

        /// <summary>
        /// 目盛の最小間隔（ピクセル）
        /// </summary>
        private const float MinimumTickPixel = 4F;

        /// <summary>
        /// 表示するか
        /// </summary>
        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// ルーラーを描画する
        /// </summary>
        /// <param name="g">描画先（単位 mm、拡大率適用済み）</param>
        /// <param name="workspaceSize">ワークスペースのサイズ（ピクセル）</param>
        public void DrawRuler(Graphics g, Size workspaceSize)
        {
            // This guard prevents the division by zero or negative values below; in those cases
            // nothing is drawn.
            if (!IsVisible || g.DpiX <= 0 || g.DpiY <= 0 || g.PageScale <= 0)
            {
                return;
            }

            // 1 ピクセルあたりの mm（拡大率で割った論理座標）
            float mmPerPixelX = 25.4F / g.DpiX / g.PageScale;
            // For example, at 96 DPI and PageScale 2 this gives 25.4 / 96 / 2 ≈ 0.132 mm per
            // pixel.
            float mmPerPixelY = 25.4F / g.DpiY / g.PageScale;
            // The sizes are converted to millimetres because the loops below step in millimetres.
            float width = workspaceSize.Width * mmPerPixelX;
            float height = workspaceSize.Height * mmPerPixelY;
            // The 16-pixel band depth is converted to millimetres so the ruler keeps the same
            // screen size at every zoom.
            float bandX = RulerWidthPixel * mmPerPixelX;
            float bandY = RulerWidthPixel * mmPerPixelY;

            // 目盛間隔は 1, 5, 10 mm のうち、画面上で最小間隔以上になるもの
            int step = 1;
            // Takes the first step whose on-screen spacing is at least 4 pixels, and ends on 100
            // if none is. At 96 DPI and PageScale 0.25, mm per pixel is about 1.058: a 1 mm step
            // spans 0.94 pixels and a 5 mm step spans 4.7 pixels, so the step is 5. Only the X
            // scale is tested, and the Y ruler uses the same step.
            foreach (int s in new int[] { 1, 5, 10, 50, 100 })
            {
                step = s;
                if (s / mmPerPixelX >= MinimumTickPixel)
                {
                    break;
                }
            }
            // Steps of 1 and 5 give a label every 10 mm, a step of 10 gives one every 50 mm, and a
            // step of 50 gives one every 250 mm.
            int labelStep = (step < 10) ? 10 : step * 5;

            // The pen is one screen pixel wide, and the World-unit font is 8 pixels tall, both
            // converted to millimetres.
            using (Pen pen = new Pen(Color.Black, mmPerPixelX))
            using (Font font = new Font(SystemFonts.DefaultFont.FontFamily, 8F * mmPerPixelY, GraphicsUnit.World))
            {
                g.FillRectangle(Brushes.WhiteSmoke, 0F, 0F, width, bandY);
                g.FillRectangle(Brushes.WhiteSmoke, 0F, 0F, bandX, height);
                g.DrawLine(pen, 0F, bandY, width, bandY);
                g.DrawLine(pen, bandX, 0F, bandX, height);

                // 上端（X 方向）
                for (int mm = step; mm < width; mm += step)
                {
                    // Each tick rises from the band's inner edge toward the outer edge.
                    float tick = GetTickLength(mm, bandY);
                    g.DrawLine(pen, mm, bandY - tick, mm, bandY);
                    if (mm % labelStep == 0)
                    {
                        // The label sits one pixel to the right of its tick.
                        g.DrawString(mm.ToString(), font, Brushes.Black, mm + mmPerPixelX, 0F);
                    }
                }

                // 左端（Y 方向）
                for (int mm = step; mm < height; mm += step)
                {
                    float tick = GetTickLength(mm, bandX);
                    g.DrawLine(pen, bandX - tick, mm, bandX, mm);
                    if (mm % labelStep == 0)
                    {
                        g.DrawString(mm.ToString(), font, Brushes.Black, 0F, mm + mmPerPixelY);
                    }
                }

                // 左上の重なり部分
                g.FillRectangle(Brushes.WhiteSmoke, 0F, 0F, bandX, bandY);
            }
        }

        /// <summary>
        /// 目盛の長さを取得する（10 mm ごとに長く、5 mm ごとに中程度）
        /// </summary>
        private static float GetTickLength(int mm, float band)
        {
            // With a band of 2.1 mm, 20 mm gives a full-length tick, 15 mm gives half and 3 mm
            // gives a quarter. With a step of 5 or more, only full and half ticks occur.
            if (mm % 10 == 0)
            {
                return band;
            }
            return (mm % 5 == 0) ? band / 2 : band / 4;
        }
    }
}
