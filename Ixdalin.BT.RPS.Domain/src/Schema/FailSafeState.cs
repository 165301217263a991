using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    /// <summary>
    /// Specifies the class FailSafeState which represents a fail safe state of a device
    /// </summary>
    public class FailSafeState : ValueOf<string, FailSafeState>
    {
        /// <summary>
        /// The constants are compile-time values. That lets these properties use them even though
        /// they are declared further down, and callers can use the raw tokens in switch cases.
        /// </summary>
        public static FailSafeState Remain { get; } = From(FssRemain);

        public static FailSafeState Interrupt { get; } = From(FssInterrupt);

        public const string FssRemain = "FSS_REMAIN";

        public const string FssInterrupt = "FSS_INTERRUPT";
    }

    public static class FailSafeStateExtension
    {
        /// <summary>
        /// Passes the raw token to FailSafeState.From unchanged.
        /// </summary>
        public static FailSafeState ToFailSafeState(this string token) => FailSafeState.From(token);
    }
}
