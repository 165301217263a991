/*
 * Names the line operating modes as string-backed values. Each mode's raw token is a public
 * constant, and a matching static instance is built from it with From. The extension method turns
 * a raw token into an OperatingMode through the same From call, so predefined instances and
 * converted text take one path.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    public class OperatingMode: ValueOf<string, OperatingMode>
    {
        /// <summary>
        /// The constants keep each token available as a compile-time value, for example in switch
        /// case labels, where the static instances below cannot be used.
        /// </summary>
        public const string NoneValue = "NONE";
        public const string SingleResistorValue = "SINGLE_RESISTOR";
        public const string DoubleResistorValue = "DOUBLE_RESISTOR";
        public const string DoubleResistorExtendedValue = "DOUBLE_RESISTOR_EXTENDED";
        public const string TripleResistorValue = "TRIPLE_RESISTOR";

        public OperatingMode()
        {
        }

        /// <summary> None </summary>
        public static OperatingMode None { get; } = From(NoneValue);

        /// <summary> Single Resistor </summary>
        public static OperatingMode SingleResistor { get; } = From(SingleResistorValue);

        /// <summary> Double Resistor </summary>
        public static OperatingMode DoubleResistor { get; } = From(DoubleResistorValue);

        /// <summary> Double Resistor Extended </summary>
        public static OperatingMode DoubleResistorExtended { get; } = From(DoubleResistorExtendedValue);

        /// <summary> Triple Resistor </summary>
        public static OperatingMode TripleResistor { get; } = From(TripleResistorValue);
    }

    public static class OperatingModeExtension
    {
        /// <summary>
        /// Allows string syntax such as "SINGLE_RESISTOR".ToOperatingMode(); it adds no checks of
        /// its own beyond From.
        /// </summary>
        public static OperatingMode ToOperatingMode(this string token)
        {
            return OperatingMode.From(token);
        }
    }
}
