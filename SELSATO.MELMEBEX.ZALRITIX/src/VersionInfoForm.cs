/*
 * Builds the version dialog, whose labels bind to VersionBinding, and takes its title from
 * MainForm.GetApplicationTitle.
 */
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// バージョン情報のダイアログです。VersionBinding に渡した製品情報を表示します。
    /// </summary>
    public partial class VersionInfoForm : Form
    {
        public VersionInfoForm()
        {
            InitializeComponent();

            ProductTitle.Text = MainForm.GetApplicationTitle();
        }
    }
}
