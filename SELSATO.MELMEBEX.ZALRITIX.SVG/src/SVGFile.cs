/*
 * Loads the stored SVG path on each save, scales its width and height by a zoom factor, draws it
 * to a bitmap and writes that to the target path.
 */
using System;

namespace SELSATO.MELMEBEX.ZALRITIX.SVG
{
    public class SVGFile
    {
        String SVGFilename;
        int ZoomRatio = 1;
        public SVGFile(String filename)
        {
            this.SVGFilename = filename;
        }

        public void SaveAsPng(String filename)
        {
            var svgDocument = Svg.SvgDocument.Open(SVGFilename);
            // Scaling happens before Draw so the bitmap is sized to match; a ratio of 2 turns
            // 100x50 into 200x100.
            svgDocument.Width *= ZoomRatio;
            svgDocument.Height *= ZoomRatio;
            var bitmap = svgDocument.Draw();
            bitmap.Save(filename);
        }
    }
}
