using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    /// <summary>
    /// Specifies the class NacType which represents the kind of signal a notification appliance circuit gives
    /// </summary>
    public class NacType : ValueOf<string, NacType>
    {
        /// <summary>
        /// Three kinds only. Mixed is its own token, not a pairing of the Acoustic and Optic
        /// values.
        /// </summary>
        public static NacType Acoustic { get; } = From("NT_ACOUSTIC");

        public static NacType Optic { get; } = From("NT_OPTIC");

        public static NacType Mixed { get; } = From("NT_MIXED");
    }

    public static class NacTypeExtension
    {
        /// <summary>
        /// Passes the token to NacType.From unchanged.
        /// </summary>
        public static NacType ToNacType(this string token) => NacType.From(token);
    }
}
