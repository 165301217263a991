using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Collections.Generic;


namespace Ixdalin.CynoVel.MagicPanel.IDTextProvider
{
    static class Log
    {
        /// <summary>
        /// Stays null when the static constructor fails, and then every write is skipped.
        /// </summary>
        private static readonly TraceListener trace;
        /// <summary>
        /// Every message already written, so each distinct message reaches the log file only once
        /// per process.
        /// </summary>
        private static readonly HashSet<string> history = new HashSet<string>();
        private static string subDirOfLocalApp = @"\Ixdalin\FSP-5000-RPS\Logs";
        private static string myName;
    
        // static constructor gets called on first execution of method in the class
        static Log()
        {
            try
            {
                // Taken inside the static constructor, so the log name follows whichever assembly
                // first touches Log.
                myName = Path.GetFileNameWithoutExtension(Assembly.GetCallingAssembly().GetName().Name);
                var listener = new TextWriterTraceListener(GetLogFileName());
                ((StreamWriter)listener.Writer).AutoFlush = true;
                trace = listener;
            }
            catch (Exception) { /* Ignore all exceptions while initializing the Log class! */ }
        }
    
        private static string GetLogFileName()
        {
            var name = new StringBuilder();
            try
            {
                var localAppFolder = Environment.GetEnvironmentVariable("LocalAppData", EnvironmentVariableTarget.Process);
                // An unset or empty variable falls back to the fixed temp folder.
                if (localAppFolder == null || localAppFolder == "")
                    name.Append(@"C:\temp"); // use this default on Windows XP
                else
                    name.Append(localAppFolder);
            }
            catch (Exception)
            {
                name.Append(@"C:\temp"); // use this default on Windows XP
            }
            name.Append(subDirOfLocalApp);
            return name + @"\" + myName + ".log";
        }
    
        public static void WriteError(string message)
        {
            try
            {
                // Add returns false for a repeated message, which suppresses the duplicate write.
                if (trace != null && history.Add(message))
                {
                    trace.WriteLine(message, "Error");
                }
            }
            catch (Exception) { /* Ignore all exceptions while writing to log! */ }
        }
    }
}
