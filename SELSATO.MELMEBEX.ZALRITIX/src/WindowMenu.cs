/*
 * A menu item that mirrors one DesignForm: it copies the form's caption and keeps its check mark
 * in step with the form's activation events.
 */
using System;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.Design;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    class WindowMenu : ToolStripMenuItem
    {
        private DesignForm targetForm = null;

        internal DesignForm TargetForm
        {
            get => targetForm;
            set
            {
                // Handlers are attached only when the form changes, so assigning the same form
                // again does not subscribe twice; assigning null throws when Text is read.
                if (targetForm != value)
                {
                    targetForm = value;
                    Text = targetForm.Text;
                    Checked = targetForm.IsActivated;
                    targetForm.Activated += TargetForm_Activated;
                    targetForm.Deactivate += TargetForm_Deactivate;
                }
            }
        }

        private void TargetForm_Deactivate(object sender, EventArgs e)
        {
            Checked = false;
        }

        private void TargetForm_Activated(object sender, EventArgs e)
        {
            Checked = true;
        }
    }
}
