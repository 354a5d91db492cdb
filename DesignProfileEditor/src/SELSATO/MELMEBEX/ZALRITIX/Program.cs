/*
 * Turns on visual styles and default text rendering, then runs ProfileListForm as the main window
 * until it closes.
 */
using System;
using System.Windows.Forms;


namespace SELSATO.MELMEBEX.ZALRITIX
{
    static class Program
    {

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ProfileListForm());
        }
    }
}
