/*
 * Names two resistor values as string-backed instances, each built with From from its public
 * constant token; unlike OperatingMode, RightAction and RightType, no string extension method
 * converts raw tokens to Resistor.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    public class Resistor : ValueOf<string, Resistor>
    {
        public const string Resistor3k3Value = "RESISTOR_3K3";
        public const string Resistor3k9Value = "RESISTOR_3K9";

        /// <summary> 3k3 </summary>
        public static Resistor Resistor3K3 { get; } = From(Resistor3k3Value);

        /// <summary> 3k9 </summary>
        public static Resistor Resistor3K9 { get; } = From(Resistor3k9Value);
    }
}
