/*
 * Lists the operator right types as string-backed values, each built once with From from a literal
 * token, plus a ToRightType string extension that runs a token through the same From. Right.Type
 * holds one of these.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    public class RightType: ValueOf<string, RightType>
    {
        public static RightType Administration { get; } = From("OPM_CDT_ADMIN");
        public static RightType Diagnostics { get; } = From("OPM_CDT_DIAG");
        public static RightType Activation { get; } = From("OPM_CDT_ACTIVATION");
        public static RightType Print { get; } = From("OPM_CDT_PRINT");
        public static RightType Log { get; } = From("OPM_CDT_LOG");
        public static RightType Reset { get; } = From("OPM_CDT_RESET");
        public static RightType Acknowledge { get; } = From("OPM_CDT_ACK");
        public static RightType Display { get; } = From("OPM_CDT_DISPLAY");
        public static RightType Configure { get; } = From("OPM_CDT_CONFIGURE");
        /// <summary>
        /// Any is an ordinary instance like the others; nothing in this type gives it match-all
        /// behaviour, so any such meaning comes from code that compares against it.
        /// </summary>
        public static RightType Any { get; } = From("OPM_CDT_MATCHALL");
    }

    public static class RightTypeExtension
    {
        /// <summary>
        /// Adds no checks beyond From, so converted tokens and the static instances above come from
        /// the same call.
        /// </summary>
        public static RightType ToRightType(this string token)
        {
            return RightType.From(token);
        }
    }
}
