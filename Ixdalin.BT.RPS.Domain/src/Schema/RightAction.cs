/*
 * Lists the operator right actions as string-backed values, each built once with From from a
 * literal token. A string extension converts a raw token through the same From call. Unlike
 * OperatingMode, the tokens are not also exposed as public constants.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    public class RightAction: ValueOf<string, RightAction>
    {
        public static RightAction Continuous { get; } = From("OPM_ACT_CONTINUOUS");

        public static RightAction Bypass { get; } = From("OPM_ACT_BYPASS");

        public static RightAction Blocked { get; } = From("OPM_ACT_BLOCKED");

        public static RightAction WalkTest { get; } = From("OPM_ACT_WALKTEST");

        public static RightAction DayMode { get; } = From("OPM_ACT_DAYMODE");

        public static RightAction AlterSensitivity { get; } = From("OPM_ACT_ALTER_SENSITIVITY");

        public static RightAction Drill { get; } = From("OPM_ACT_DRILL");
    }

    public static class RightActionExtension
    {
        /// <summary>
        /// Adds no checks beyond From, so any token From accepts comes back as a RightAction.
        /// </summary>
        public static RightAction ToRightAction(this string token)
        {
            return RightAction.From(token);
        }
    }
}
