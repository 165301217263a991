using System;

namespace Ixdalin.ST.RPS.CrossCutting.Log
{
    public static class ExceptionLogExtension
    {
        /// <summary>
        /// Logs the exception (as an error unless a level is given) and returns it, so a caller can
        /// write "throw exception.WithLog(_logger);".
        /// </summary>
        public static TException WithLog<TException>(this TException exception, ILogger logger, LogLevel level = LogLevel.Error)
            where TException : Exception
        {
            logger?.Log(level, exception, exception.Message);
            return exception;
        }

        public static TException WithLog<TException>(this TException exception, ILogger logger, string message)
            where TException : Exception
        {
            logger?.Log(LogLevel.Error, exception, message);
            return exception;
        }
    }
}
