/*
 * Modeless dialog without a control box that shows a "processing" message while long work runs.
 * Callers set Caption and Message, then call Show, which paints the form at once so it is visible
 * even while the UI thread is busy and no messages are processed.
 */
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    /// <summary>
    /// 時間のかかる処理の間に表示する、処理中のダイアログです。
    /// </summary>
    public partial class ProgressDialog : Form
    {
        public ProgressDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// タイトルを設定します。
        /// </summary>
        public string Caption
        {
            set { this.Text = value; }
        }

        /// <summary>
        /// メッセージを設定します。
        /// </summary>
        public string Message
        {
            set { this.MessageLabel.Text = value; }
        }

        /// <summary>
        /// ダイアログを表示します。
        /// メッセージループのない処理中でも表示されるよう、すぐに描画します。
        /// </summary>
        /// <param name="owner">オーナー。null可</param>
        public new void Show(IWin32Window owner)
        {
            // This method hides Form.Show instead of overriding it, so the immediate paint happens
            // only when called through a ProgressDialog reference.
            base.Show(owner);
            // Refresh paints now instead of waiting for a WM_PAINT message the busy thread would
            // not handle.
            this.Refresh();
        }
    }
}
