using System;
using System.Linq;
using System.IO; // <--- file
using System.Diagnostics; // stackframe
using System.Reflection; // methodbase

namespace LogManager
{
    /// <summary>
    /// Every write opens and closes the file again; nothing locks it between threads.
    /// </summary>
    public class Logger
    {        
        // Levels a subclass passes to WriteFile; All writes the entry as it is.
        public enum LogLevel {
            All,
        }

        // Logs a formatted string, that can optionally contain formatting symbols
        // Everything else will just get written to log file verbatim.
        public static void Logging(string logFormat, params object[] args) {
            // 2 will start from the 2nd index since this normall program 
            // so not the logging method. If this program had any wrapper class
            // for caller to void called this logging function
            // then 2 will be 3, since 1 frame already as a function call  is at
            // 1 index of the stack frame.
            // And rest format the string with object array passed in.
            WriteFile(2, null, string.Format(logFormat, args));
        }

        // The second product method to logging strigns
        // verbatim.
        public static void Logging(string log) {
            WriteFile(2, null, log);
        }


        // Builds the default log file path: one file per day
        // in the user's Documents folder.
        private static string GetDefaultLogFilePath() {
            // In C#, it will assemble path based on your OS type.
            // Here we use the MyDocuments special folder.

            String defaultLogFolderPath = String.Empty;
            defaultLogFolderPath = 
                                Path.Combine(defaultLogFolderPath, Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            
            // Check if directory exists first.
            if (Directory.Exists(defaultLogFolderPath) == false) {
                Directory.CreateDirectory(defaultLogFolderPath);
            }

            // The date is read each call, so entries after midnight land in the next day's file,
            // named like 20240105.log.
            DateTime today = DateTime.Today;
            defaultLogFolderPath =
                                Path.Combine(defaultLogFolderPath, String.Format("{0}.log", today.ToString("yyyyMMdd")));

            return defaultLogFolderPath;
        }

        // Writes to the given file for a subclass whose public Logging calls a private WriteFile,
        // which calls this: the logged caller is then four frames up from WriteFile(int, ...).
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected static void WriteFile(LogLevel logLevel, String logFilePath, String log)
        {
            WriteFile(4, logFilePath, log);
        }

        // The product function to do the actual file I/O
        // Handles file existence, and caller info.
        protected static void WriteFile(int calledStackIndex, String logFilePath, String log)
        {
            // Both Logging overloads pass null here, so every entry goes to the dated file in
            // Documents.
            if (String.IsNullOrEmpty(logFilePath)) 
            {
                // If caller didn't specify log file path,
                // then we use the default one.
                logFilePath = GetDefaultLogFilePath();
            }

            // If the logging file already exist,
            // we will append new log at the bottom.
            Boolean logFileAlreadyExisted = false;
            if (File.Exists(logFilePath)) 
            {
                logFileAlreadyExisted = true;
            }

            // The append flag is true only when the file exists, and since a missing file gets
            // created either way the earlier check changes nothing in the result.
            using (StreamWriter sw = new StreamWriter(logFilePath, logFileAlreadyExisted))
            {                
                // Get caller info: namespace, class and function name       
                // Why I use 2?(which means StackFrame[2]) 
                // because:
                // 0 is WriteFile, the function executing now.
                // 1 is Logging, which just called this function
                // 2 is the caller of Logging, the founction we are looking for.
                int startFrameIndex = calledStackIndex;
                // Frame 2 is the caller of Logging only while exactly one method sits between it
                // and WriteFile; a wrapper or an inlined Logging shifts it. Passing true asks for
                // file info, and without a PDB the line number reads 0.
                StackFrame sf = new StackFrame(startFrameIndex, true);

                var callerFullName = "";
                {
                    var methodBase = sf.GetMethod(); // call from C# something::somefunction
                    // ReflectedType is the class that declares the method, so calls from a nested
                    // class log the nested class name alone, without its namespace.
                    callerFullName = methodBase.ReflectedType.Name + "::" + methodBase.Name;
                }      

                // Get detail time string, format: 12:45:37
                DateTime dt = DateTime.Now;
                // HH is the 24-hour clock, so 1 pm shows as 13:00:00.
                string timeString = dt.ToString("HH:mm:ss");

                // writing in plain text here for now,
                // No markup languages or long text pattern.
                string text = String.Format("{0} [{1}] {2}: {3}", timeString, sf.GetFileLineNumber(), callerFullName, log);
                sw.WriteLine(text);  
            }      
            
        }


    }
}
