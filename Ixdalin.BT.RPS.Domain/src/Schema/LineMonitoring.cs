/*
 * Wraps line monitoring tokens in a typed value: four static instances, each built from a matching
 * public string constant. The extension converts raw text through the same From factory.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    /// <summary>
    /// Specifies the class LineMonitoring which represents the monitoring of the line to a device
    /// </summary>
    public class LineMonitoring : ValueOf<string, LineMonitoring>
    {
        public static LineMonitoring None { get; } = From(LmNone);

        public static LineMonitoring Resistor { get; } = From(LmResistor);

        public static LineMonitoring Extended { get; } = From(LmExtended);

        public static LineMonitoring Active { get; } = From(LmActive);

        /// <summary>
        /// Declaring the constants after the properties is harmless, since const values are fixed
        /// at compile time. They also serve where a compile-time value is required, such as switch
        /// case labels.
        /// </summary>
        public const string LmNone = "LM_NONE";

        public const string LmResistor = "LM_RESISTOR";

        public const string LmExtended = "LM_EXTENDED";

        public const string LmActive = "LM_ACTIVE";
    }

    public static class LineMonitoringExtension
    {
        public static LineMonitoring ToLineMonitoring(this string token) => LineMonitoring.From(token);
    }
}
