/*
 * Holds grid settings for the design editor: the spacing as a decimal, the color as a 32-bit
 * integer, and a System.Drawing dash style for the lines.
 */
using System;
using System.Drawing.Drawing2D;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.Setting
{
    /// <summary>
    /// グリッド
    /// </summary>
    [Serializable()]
    public class Grid
    {
        /// <summary>
        /// 間隔
        /// </summary>
        public decimal Span { get; set; }

        /// <summary>
        /// 色
        /// </summary>
        public Int32 Color { get; set; }

        /// <summary>
        /// 線の種類
        /// </summary>
        private DashStyle lineType;
        public DashStyle LineType
        {
            get { return lineType; }
            set
            {
                // The assignment is skipped when the value is unchanged, and the stored value ends
                // up the same either way.
                if (lineType != value)
                {
                    lineType = value;
                }
            }
        }
    }
}
