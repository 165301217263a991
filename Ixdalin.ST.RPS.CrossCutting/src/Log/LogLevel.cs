/*
 * Log severities ordered by value, from Trace at zero to Off at six.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Log
{
    public enum LogLevel
    {
        Trace = 0,

        Debug = 1,

        Info = 2,
        
        Warn = 3,

        Error = 4,

        Fatal = 5,

        Off = 6
    }
}
