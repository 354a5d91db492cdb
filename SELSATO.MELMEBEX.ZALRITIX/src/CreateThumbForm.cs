/*
 * Asks for the thumbnail's long-edge size within ThumbManager's limits and returns it as an int
 * once the dialog closes.
 */
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.Thumbnail;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// 出力するサムネイルの長辺のサイズを指定するダイアログです。
    /// サイズは ThumbManager の最小値から最大値までです。
    /// </summary>
    public partial class CreateThumbForm : Form
    {
        public CreateThumbForm()
        {
            InitializeComponent();

            // The range is set before Value, so the default of the largest size lies inside it;
            // NumericUpDown rejects a Value that is outside its range.
            LongEdge.Minimum = ThumbManager.MinLongEdgeSize;
            LongEdge.Maximum = ThumbManager.MaxLongEdgeSize;
            LongEdge.Value = ThumbManager.MaxLongEdgeSize;
        }

        /// <summary>
        /// サムネイルの長辺のサイズ(px)
        /// </summary>
        public int LongEdgeSize
        {
            get { return (int)LongEdge.Value; }
        }
    }
}
