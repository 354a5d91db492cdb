/*
 * Filters log messages by a threshold read through reflection and appends the survivors to one
 * file per day. Both Logging overloads go through the private WriteFile, which finds a public
 * static parameterless GetLogLevel method on the entry point's class, invokes it on each call and
 * applies the result. Messages that pass are handed to the base Logger's WriteFile together with
 * the path built by GetLogFilePath.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

using LogManager;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Log {
    public class JLogger : Logger {
        /// <summary>
        /// Hides the base Logger.LogLevel, and callers and GetLogLevel use this enum.
        /// </summary>
        public new enum LogLevel {
            None = 0,
            Summary = 1,
            Description = 2,
            // Each spelling of a level below shares its value, and Setting.xml keeps the first one.
            TRACE = 3,
            [XmlIgnore] Trace = TRACE,
            DEBUG = 4,
            [XmlIgnore] Debug = DEBUG,
            INFO = 5,
            [XmlIgnore] Info = INFO,
            [XmlIgnore] INFORMATION = INFO,
            [XmlIgnore] Information = INFO,
            WARNING = 6,
            [XmlIgnore] Warning = WARNING,
            [XmlIgnore] Warn = WARNING,
            ERROR = 7,
            [XmlIgnore] Error = ERROR,
            Fatal = 8,
        }
        /// <summary>
        /// The message is formatted before any level check, so filtered messages still pay for
        /// formatting, and a placeholder index with no matching argument throws FormatException.
        /// </summary>
        public static void Logging(LogLevel logLevel, string logFormat, params object[] args) {
            WriteFile(
                logLevel,
                string.Format(logFormat, args));
        }
        public static void Logging(LogLevel logLevel, string log) {
            WriteFile(
                logLevel,
                log);
        }
        private static string GetLogFilePath() {
            string logFilePath = string.Empty;
            logFilePath = Path.Combine(logFilePath, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            logFilePath = Path.Combine(logFilePath, Application.CompanyName);
            logFilePath = Path.Combine(logFilePath, Application.ProductName);
            logFilePath = Path.Combine(logFilePath, @"ZALRITIX\Log");
            // CreateDirectory also builds any missing parent folders under local application data.
            if (!Directory.Exists(logFilePath)) {
                Directory.CreateDirectory(logFilePath);
            }

            DateTime today = DateTime.Today;
            // The file name is the current local date as yyyyMMdd.log, so each calendar day starts
            // a new file.
            logFilePath = Path.Combine(logFilePath, string.Format("{0}.log", today.ToString("yyyyMMdd")));
            return logFilePath;
        }
        private static void WriteFile(LogLevel logLevel, string log) {
            // ----------------------------
            // 呼び出し元のアセンブリを取得
            // ----------------------------
            Assembly assembly = Assembly.GetEntryAssembly();
            // With no entry assembly or no GetLogLevel method, nothing is written.
            if (assembly != null) {
                // ------------------------
                // GetLogLevelメソッド取得
                // ------------------------
                MethodInfo getLogLevel = assembly.EntryPoint.ReflectedType.GetMethod("GetLogLevel");

                // ------------------------------
                // LogLevelにより出力内容を判断
                // ------------------------------
                if (getLogLevel != null) {
                    // Configured None drops every message and Summary keeps only Summary messages;
                    // any other configured level writes every message, so a DEBUG setting still
                    // writes TRACE.
                    switch ((LogLevel)getLogLevel.Invoke(null, null)) {
                        case LogLevel.None:
                            return;
                        case LogLevel.Summary:
                            if (logLevel != LogLevel.Summary) {
                                return;
                            }
                            break;
                    }
                    // ------------------------------
                    // ログを出力
                    // ------------------------------
                    WriteFile(
                        Logger.LogLevel.All,
                        GetLogFilePath(),
                        log);
                }
            }
        }
    }
}
