/*
 * Represents line resistance as typed tokens rather than numbers: sixteen static instances from
 * OHM_2 to OHM_50, each created once through From. The extension method turns a token string into
 * a LineResistance the same way. Code needing the numeric ohm value has to map from the token, as
 * nothing here parses it.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    /// <summary>
    /// Specifies the class LineResistance which represents the resistance of the line to a device
    /// </summary>
    public class LineResistance : ValueOf<string, LineResistance>
    {
        /// <summary>
        /// An underscore stands in for the decimal point in both name and token, so Ohm2_5 holds
        /// OHM_2_5 for two and a half ohms. Above 5 the steps are whole numbers, with gaps such as
        /// 10 to 13.
        /// </summary>
        public static LineResistance Ohm2 { get; } = From("OHM_2");

        public static LineResistance Ohm2_5 { get; } = From("OHM_2_5");

        public static LineResistance Ohm3 { get; } = From("OHM_3");

        public static LineResistance Ohm3_5 { get; } = From("OHM_3_5");

        public static LineResistance Ohm4 { get; } = From("OHM_4");

        public static LineResistance Ohm4_5 { get; } = From("OHM_4_5");

        public static LineResistance Ohm5 { get; } = From("OHM_5");

        public static LineResistance Ohm6 { get; } = From("OHM_6");

        public static LineResistance Ohm7 { get; } = From("OHM_7");

        public static LineResistance Ohm8 { get; } = From("OHM_8");

        public static LineResistance Ohm9 { get; } = From("OHM_9");

        public static LineResistance Ohm10 { get; } = From("OHM_10");

        public static LineResistance Ohm13 { get; } = From("OHM_13");
        
        public static LineResistance Ohm17 { get; } = From("OHM_17");

        public static LineResistance Ohm26 { get; } = From("OHM_26");

        public static LineResistance Ohm50 { get; } = From("OHM_50");
    }

    public static class LineResistanceExtension
    {
        /// <summary>
        /// Passes any string to From unchecked, so a value like OHM_11 that matches no property
        /// above is still handed on.
        /// </summary>
        public static LineResistance ToLineResistance(this string token) => LineResistance.From(token);
    }
}
