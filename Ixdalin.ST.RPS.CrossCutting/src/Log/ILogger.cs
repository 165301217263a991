/*
 * Defines a leveled logging contract: a general Log pair that takes the level explicitly, plus a
 * shortcut pair for each level from Trace to Fatal, each with and without an exception.
 */
using System;

namespace Ixdalin.ST.RPS.CrossCutting.Log
{
    /// <summary>
    /// Writes messages by level; message and args follow string.Format. Every call returns the
    /// logger so calls can be chained.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// In Logger, every shortcut below forwards here or to the exception overload with its
        /// level fixed.
        /// </summary>
        ILogger Log(LogLevel level, string message, params object[] args);
        /// <summary>
        /// The exception is written along with the formatted message; the message is still
        /// required.
        /// </summary>
        ILogger Log(LogLevel level, Exception exception, string message, params object[] args);
        ILogger Trace(string message, params object[] args);
        ILogger Trace(Exception exception, string message, params object[] args);
        ILogger Debug(string message, params object[] args);
        ILogger Debug(Exception exception, string message, params object[] args);
        ILogger Info(string message, params object[] args);
        ILogger Info(Exception exception, string message, params object[] args);
        ILogger Warn(string message, params object[] args);
        ILogger Warn(Exception exception, string message, params object[] args);
        ILogger Error(string message, params object[] args);
        ILogger Error(Exception exception, string message, params object[] args);
        ILogger Fatal(string message, params object[] args);
        ILogger Fatal(Exception exception, string message, params object[] args);
    }
}
