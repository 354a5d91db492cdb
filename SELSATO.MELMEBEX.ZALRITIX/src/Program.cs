/*
 * Starts the Windows Forms application. It registers dependencies, enables visual styles, reads a
 * startup ID from the command line and prepares application data, then loads product info and then
 * settings. If either load fails, it sends the startup ID to the launcher through MainForm and
 * exits without showing a window. Both loaded objects are kept in static fields and handed to
 * MainForm, and GetLogLevel reads the settings field.
 */
using System;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using SELSATO.MELMEBEX.ZALRITIX.Util;
using LightInject;
using SELSATO.MELMEBEX.ZALRITIX.IO.Setting;
using SELSATO.MELMEBEX.ZALRITIX.IO.ProductInfo;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// コマンドラインの引数
    /// </summary>
    public class CommandLineArgs
    {
        /// <summary>
        /// 起動ID
        /// </summary>
        public string StartupID;
        public CommandLineArgs()
        {

        }

    }

    static class Program
    {
        /// <summary>
        /// アプリケーション設定
        /// </summary>
        public static Setting Setting;
        /// <summary>
        /// 製品情報
        /// </summary>
        public static ProductInfo ProductInfo;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            new AppResolve().Regist();

            // Both rendering calls must come before any form is created, so they stay ahead of the
            // first MessageBox or MainForm.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // StartupID stays null when no /KEY pair is given, and that null is then what the
            // failure paths pass to the launcher.
            CommandLineArgs args = AnalyzeCommandLine();

            FileUtility.PrepareAppData();

            // The error message has already been shown inside LoadProductInfo, so this branch only
            // notifies the launcher and quits.
            if (!LoadProductInfo())
            {
                MainForm.SendMessageToLauncher(args.StartupID);
                return;
            }

            if (!LoadSetting())
            {
                MainForm.SendMessageToLauncher(args.StartupID);
                return;
            }

            Application.Run(new MainForm(args) { Setting = Program.Setting, ProductInfo = ProductInfo });
        }

        /// <summary>
        /// 製品情報を読み込みます。
        /// </summary>
        private static bool LoadProductInfo()
        {

            try
            {
                ProductInfo = ProductInfo.Load();
            }
            catch (Exception e)
            {
                MessageBox.Show(
                    string.Format("製品情報ファイルの読み込みに失敗しました。\r\n\"{0}\"",
                        e.Message), MainForm.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Success is judged by the field alone: after an exception it keeps its earlier null
            // value, so the result is false.
            return ProductInfo != null;
        }

        /// <summary>
        /// 環境設定を読み込みます。
        /// </summary>
        private static bool LoadSetting()
        {
            try
            {
                // Any read error is ignored here, so a thrown exception and a null result both
                // fall through to the defaults below.
                Setting = Setting.Load();
            }
            catch
            {

            }

            if (Setting == null)
            {
                Setting = Setting.LoadDefault();
                try
                {
                    // Defaults are written back at once; if writing fails, Setting is reset to
                    // null so startup stops.
                    Setting.Save();
                }
                catch (Exception e)
                {
                    Setting = null;

                    MessageBox.Show(
                        string.Format("アプリケーション設定ファイルの書き込みに失敗しました。\r\n\"{0}\"",
                            e.Message), MainForm.GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return Setting != null;
        }

        /// <summary>
        /// コマンドライン引数を解析します。
        /// </summary>
        /// <returns>コマンドライン引数</returns>
        private static CommandLineArgs AnalyzeCommandLine()
        {
            string[] args = Environment.GetCommandLineArgs();
            var commandLineArgs = new CommandLineArgs();

            for (int i = 0; i < args.Length; i++)
            {
                // Case-sensitive match on each argument; if /KEY appears twice, the later value
                // wins, and a trailing /KEY with no value is ignored.
                if (string.Compare(args[i], "/KEY") == 0)
                {
                    if ((i + 1) < args.Length)
                    {
                        commandLineArgs.StartupID = args[i + 1];
                    }
                }
            }
            return commandLineArgs;
        }

        public static JLogger.LogLevel GetLogLevel()
        {
            // Until settings load, or after loading fails, logging falls back to TRACE.
            if (Setting == null)
            {
                return JLogger.LogLevel.TRACE;
            }

            return Setting.Common.LogLevel;
        }
    }
}
