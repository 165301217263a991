/*
 * Gives each activation pattern token its own type, so code passes an ActivationPattern rather
 * than a bare string. Each static property holds one fixed instance built by From from its token.
 * The extension method turns any token string into an ActivationPattern through the same From
 * call. Tokens from the MP_ACM_, MP_CMD_ and MP_ACT_ families all share this one type.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    /// <summary>
    /// Implementation of ActivationPattern as inherited from <see cref="ValueOf{T,TValueOf}"/>
    /// </summary>
    public class ActivationPattern : ValueOf<string, ActivationPattern>
    {
        /// <summary>
        /// Each get-only static is set once, in declaration order, when the class is first
        /// initialized. Every read returns that stored instance rather than calling From again.
        /// </summary>
        public static ActivationPattern UkAlert { get; } = From("MP_ACM_UK_ALERT");

        public static ActivationPattern Bs5839Evacuate { get; } = From("MP_ACM_BS5839EVACUATE");

        public static ActivationPattern Continuous { get; } = From("MP_ACM_CONTINOUS");

        public static ActivationPattern CaliforniaCoded { get; } = From("MP_ACM_CALIFORNIA_CODED");

        public static ActivationPattern Coded { get; } = From("MP_ACM_CODED");

        public static ActivationPattern Code3 { get; } = From("MP_ACM_CODE3");

        public static ActivationPattern MarchTime60 { get; } = From("MP_ACM_MARCHTIME_60");

        public static ActivationPattern MarchTime120 { get; } = From("MP_ACM_MARCHTIME_120");

        /// <summary>
        /// Command and switch tokens sit alongside the pattern tokens, so one ActivationPattern
        /// field can carry either kind.
        /// </summary>
        public static ActivationPattern Blocked { get; } = From("MP_CMD_BLOCKED");

        public static ActivationPattern Bypass { get; } = From("MP_CMD_BYPASS");

        public static ActivationPattern Drill { get; } = From("MP_CMD_DRILL");

        public static ActivationPattern Off { get; } = From("MP_ACT_SWITCHOFF");
        
        public static ActivationPattern Silence { get; } = From("MP_CMD_SILENCE");

        public static ActivationPattern FlashRate500Mhz { get; } = From("MP_ACM_FLASH_RATE_500mHz");

        public static ActivationPattern SwitchOn { get; } = From("MP_ACT_SWITCHON");

        public static ActivationPattern Signal01 { get; } = From("MP_ACM_SIGNAL01");

        public static ActivationPattern Din33404 { get; } = From("MP_ACM_DIN33404");

        public static ActivationPattern DeDin { get; } = From("MP_ACM_DE_DIN");
        
        public static ActivationPattern LogIn { get; } = From("MP_CMD_LOGIN");

        public static ActivationPattern LogOff { get; } = From("MP_CMD_LOGOFF");
    }

    public static class ActivationPatternExtension
    {
        /// <summary>
        /// Hands the string straight to From without checking it against the properties above. Null
        /// or unlisted tokens therefore get whatever handling From gives them.
        /// </summary>
        public static ActivationPattern ToActivationPattern(this string token) => ActivationPattern.From(token);
    }
}
