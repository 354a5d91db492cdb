/*
 * Starts the editor: turns on visual styles, makes controls use GDI text rendering by default, and
 * runs ProfileListForm as the main window.
 */
using SELSATO.MELMEBEX.ZALRITIX;
using System;
using System.Windows.Forms;

namespace DesignProfileEditor {
    static class Program {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ProfileListForm());
        }
    }
}
