/*
 * Writes log entries as appended text lines to one file: a timestamp, the upper-case level, the
 * message and, optionally, the exception text. Every shortcut funnels into Log(level, exception,
 * message, args), which filters by level, builds the entry and appends it under a lock shared by
 * all instances. I/O and access failures while writing are swallowed, so logging does not surface
 * them to callers.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Ixdalin.ST.RPS.CrossCutting.Log
{
    /// <summary>
    /// Appends one line per entry (time, level, message, then the exception) to a log file; the
    /// folder is created when missing. Entries below LoggerSettings.MinimumLevel are dropped.
    /// </summary>
    public class Logger : ILogger
    {
        /// <summary>
        /// Static, so every Logger in the process serialises its appends; writers in other
        /// processes are not covered.
        /// </summary>
        private static readonly object FileLock = new object();

        private readonly string _filePath;

        public Logger(string filePath)
        {
            _filePath = filePath;
        }

        public ILogger Log(LogLevel level, string message, params object[] args) => Log(level, null, message, args);

        public ILogger Log(LogLevel level, Exception exception, string message, params object[] args)
        {
            // Entries whose level compares below MinimumLevel are dropped, and Off is never
            // written, whatever the minimum.
            if (level < LoggerSettings.MinimumLevel || level == LogLevel.Off)
            {
                return this;
            }

            // Local time with milliseconds in invariant culture; a Warn entry reads like "<time>
            // [WARN] message".
            var entry = new StringBuilder()
                .Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture))
                .Append(" [").Append(level.ToString().ToUpperInvariant()).Append("] ")
                .Append(FormatMessage(message, args));

            if (exception != null)
            {
                // The exception's ToString text starts on the next line, so one entry can span
                // several lines.
                entry.Append(Environment.NewLine).Append(exception);
            }

            try
            {
                lock (FileLock)
                {
                    // Runs on each write; CreateDirectory does nothing when the folder exists, and
                    // a relative path is resolved against the current directory.
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_filePath)));
                    // The trailing newline is added here, so each entry ends with a line break;
                    // the text is appended as UTF-8.
                    File.AppendAllText(_filePath, entry.Append(Environment.NewLine).ToString(), Encoding.UTF8);
                }
            }
            catch (IOException)
            {
                // A log that cannot be written must not stop the application.
            }
            catch (UnauthorizedAccessException)
            {
            }

            return this;
        }

        public ILogger Trace(string message, params object[] args) => Log(LogLevel.Trace, message, args);
        public ILogger Trace(Exception exception, string message, params object[] args) => Log(LogLevel.Trace, exception, message, args);
        public ILogger Debug(string message, params object[] args) => Log(LogLevel.Debug, message, args);
        public ILogger Debug(Exception exception, string message, params object[] args) => Log(LogLevel.Debug, exception, message, args);
        public ILogger Info(string message, params object[] args) => Log(LogLevel.Info, message, args);
        public ILogger Info(Exception exception, string message, params object[] args) => Log(LogLevel.Info, exception, message, args);
        public ILogger Warn(string message, params object[] args) => Log(LogLevel.Warn, message, args);
        public ILogger Warn(Exception exception, string message, params object[] args) => Log(LogLevel.Warn, exception, message, args);
        public ILogger Error(string message, params object[] args) => Log(LogLevel.Error, message, args);
        public ILogger Error(Exception exception, string message, params object[] args) => Log(LogLevel.Error, exception, message, args);
        public ILogger Fatal(string message, params object[] args) => Log(LogLevel.Fatal, message, args);
        public ILogger Fatal(Exception exception, string message, params object[] args) => Log(LogLevel.Fatal, exception, message, args);

        /// <summary>
        /// Without args the message is taken as it is, so braces in it need no escaping.
        /// </summary>
        private static string FormatMessage(string message, object[] args)
        {
            // With no args the message is used verbatim, so text such as "{0}" stays literal.
            if (args == null || args.Length == 0)
            {
                return message;
            }

            try
            {
                // Invariant culture, so numbers and dates in args format the same on every
                // machine.
                return string.Format(CultureInfo.InvariantCulture, message, args);
            }
            catch (FormatException)
            {
                // A malformed format, such as a lone "{" or an index beyond the args, falls back
                // to the raw message without the args.
                return message;
            }
        }
    }
}
