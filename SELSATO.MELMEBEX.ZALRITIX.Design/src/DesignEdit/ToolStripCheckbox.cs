/*
 * Hosts a CheckBox as a tool strip item and exposes its check state.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    [
        // チェックボックスのデザイナ設定
        ToolStripItemDesignerAvailability(
            ToolStripItemDesignerAvailability.ToolStrip)]
    internal class ToolStripCheckbox : ToolStripControlHost 
    {
        public ToolStripCheckbox() : base(new CheckBox())
        {
        }

        public bool Checked
        {
            // Cast throws if the hosted control is not a CheckBox.
            get { return ((CheckBox) this.Control).Checked; }
            set { ((CheckBox) this.Control).Checked = value; }
        }
    }
}
