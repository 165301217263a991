/*
 * Gives each module and LSN device type number its own typed value, created once as a static
 * instance through the base type's From. Code compares a device's CTN text against these instances
 * with Equals(string), an ordinal, case-sensitive match, so "ani 0016 A" does not equal Ani.
 * ToString hands back the raw text, so interpolating an instance yields the CTN itself.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain
{
    /// <summary>
    /// Commercial type numbers (CTN) of the modules and LSN devices, as the device data carries them.
    /// </summary>
    public class DeviceCtnName : ValueOf<string, DeviceCtnName>
    {
        /// <summary>
        /// Numbers come in two spellings, space-separated ("ANI 0016 A") and hyphenated
        /// ("FLM-420-NAC"); a match needs the exact spelling.
        /// </summary>
        public static DeviceCtnName Ani { get; } = From("ANI 0016 A");
        public static DeviceCtnName BcmA { get; } = From("BCM 0000 A");
        public static DeviceCtnName BcmB { get; } = From("BCM 0000 B");
        public static DeviceCtnName Czm { get; } = From("CZM 0004 A");
        public static DeviceCtnName Eno { get; } = From("ENO 0000 B");
        public static DeviceCtnName Flm420Nac { get; } = From("FLM-420-NAC");
        public static DeviceCtnName Flm430I2M1 { get; } = From("FLM-430-I2M1");
        public static DeviceCtnName Flm430I4R2 { get; } = From("FLM-430-I4R2");
        /// <summary>
        /// The slash is part of the text and must appear in a compared CTN.
        /// </summary>
        public static DeviceCtnName Flm4Con { get; } = From("FLM-420/4-CON-S/D");
        public static DeviceCtnName Fpe8000Bcm { get; } = From("FPE-8000-BCM");
        public static DeviceCtnName Iop8 { get; } = From("IOP 0008 A");
        public static DeviceCtnName Ios20 { get; } = From("IOS 0020 A");
        public static DeviceCtnName Ios232 { get; } = From("IOS 0232 A");
        public static DeviceCtnName Lsn300 { get; } = From("LSN 0300 A");
        public static DeviceCtnName Lsn1500 { get; } = From("LSN 1500 A");
        public static DeviceCtnName Nzm { get; } = From("NZM 0002 A");
        public static DeviceCtnName Rmh { get; } = From("RMH 0002 A");
        public static DeviceCtnName Rml { get; } = From("RML 0008 A");
        public static DeviceCtnName Ugm { get; } = From("FPE-5000-UGM");

        /// <summary>
        /// True when <paramref name="ctn"/> is this CTN's text.
        /// </summary>
        public bool Equals(string ctn) => string.Equals(Value, ctn, System.StringComparison.Ordinal);

        /// <summary>
        /// Returns the raw CTN, so string interpolation and logging show exactly the compared text.
        /// </summary>
        public override string ToString() => Value;
    }
}
