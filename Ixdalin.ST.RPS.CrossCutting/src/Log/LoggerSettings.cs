using System;
using System.IO;

namespace Ixdalin.ST.RPS.CrossCutting.Log
{
    /// <summary>
    /// Where the application log goes: one file under the user's local application data, beside
    /// the user settings.
    /// </summary>
    public static class LoggerSettings
    {
        public const string LogFileName = "FSP-5000-RPS.log";

        public static LogLevel MinimumLevel { get; set; } = LogLevel.Info;

        public static string GetLogLocation()
        {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Ixdalin", "FSP-5000-RPS", "Logs", LogFileName);
        }
    }
}
