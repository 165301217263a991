/*
 * Lists the kinds of target a right can refer to, each as a typed ActivationPattern-style value
 * wrapping an OPM_SI_ token. Every static property is created once through From when the class
 * initializes, and the extension method converts an incoming token string through the same
 * factory. Several property names differ from their token text, so matching against stored data
 * must use the token, not the property name.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    /// <summary>
    /// Implementation of RightTarget as inherited from <see cref="ValueOf{T,TValueOf}"/>
    /// </summary>
    public class RightTarget : ValueOf<string, RightTarget>
    {
        /// <summary>
        /// Hardware targets such as panel, point, module and coupler come first. The list then
        /// covers outputs, power and supply, operating functions, and finally groupings such as
        /// zones, loops and groups.
        /// </summary>
        public static RightTarget Panel { get; } = From("OPM_SI_PANEL");

        public static RightTarget Point { get; } = From("OPM_SI_POINT");

        public static RightTarget Module { get; } = From("OPM_SI_MODULE");

        public static RightTarget Coupler { get; } = From("OPM_SI_COUPLER");
        
        public static RightTarget Control { get; } = From("OPM_SI_CONTROL");

        public static RightTarget Input { get; } = From("OPM_SI_INPUT");

        public static RightTarget Citytie { get; } = From("OPM_SI_CITYTIE");

        public static RightTarget FireExtinguisher { get; } = From("OPM_SI_FIREEXTINGUISHER");

        public static RightTarget Sounder { get; } = From("OPM_SI_SOUNDER");

        public static RightTarget Strobe { get; } = From("OPM_SI_STROBE");

        public static RightTarget Nac { get; } = From("OPM_SI_NAC");

        public static RightTarget Buzzer { get; } = From("OPM_SI_BUZZER");

        public static RightTarget AuxPower { get; } = From("OPM_SI_AUXPOWER");

        public static RightTarget Battery { get; } = From("OPM_SI_BATTERY");

        public static RightTarget MainPower { get; } = From("OPM_SI_MAINPOWER");

        public static RightTarget RailPower { get; } = From("OPM_SI_RAILPOWER");

        public static RightTarget Ground { get; } = From("OPM_SI_GROUND");

        public static RightTarget Monitoring { get; } = From("OPM_SI_MONITORING");

        public static RightTarget DoorHolder { get; } = From("OPM_SI_DOORHOLDER");

        public static RightTarget KeyDepot { get; } = From("OPM_SI_KEYDEPOT");
        
        /// <summary>
        /// The name FireServiceOperatingPanel does not appear in its token, which is OPM_SI_FBF.
        /// Searching the code base for the name will not find serialized data that uses the token.
        /// </summary>
        public static RightTarget FireServiceOperatingPanel { get; } = From("OPM_SI_FBF");

        public static RightTarget Dialer { get; } = From("OPM_SI_DIALER");

        public static RightTarget Status { get; } = From("OPM_SI_STATUS");

        public static RightTarget Printer { get; } = From("OPM_SI_PRINTER");

        /// <summary>
        /// The property RPS maps to OPM_SI_RAMV, another case where the name and the token text
        /// differ.
        /// </summary>
        public static RightTarget RPS { get; } = From("OPM_SI_RAMV");

        public static RightTarget Network { get; } = From("OPM_SI_NETWORK");

        public static RightTarget Transfer { get; } = From("OPM_SI_TRANSFER");

        public static RightTarget Diagnostics { get; } = From("OPM_SI_DIAGNOSTICS");

        public static RightTarget History { get; } = From("OPM_SI_HISTORY");

        public static RightTarget Set { get; } = From("OPM_SI_SET");

        public static RightTarget Counter { get; } = From("OPM_SI_COUNTER");

        public static RightTarget Timer { get; } = From("OPM_SI_TIMER");

        public static RightTarget Zone { get; } = From("OPM_SI_ZONE");

        public static RightTarget List { get; } = From("OPM_SI_LIST");

        public static RightTarget Loop { get; } = From("OPM_SI_LOOP");
        
        public static RightTarget Relay { get; } = From("OPM_SI_RELAY");

        /// <summary>
        /// Multi-word targets keep underscores inside the token, as in OPM_SI_WT_GROUP,
        /// OPM_SI_CONV_ZONE and OPM_SI_BLOCK_GROUP. The property names drop them.
        /// </summary>
        public static RightTarget WalkTestGroup { get; } = From("OPM_SI_WT_GROUP");
        
        public static RightTarget ConventionalZone { get; } = From("OPM_SI_CONV_ZONE");
        
        public static RightTarget BypassGroup { get; } = From("OPM_SI_BYPASS_GROUP");

        public static RightTarget BlockGroup { get; } = From("OPM_SI_BLOCK_GROUP");

        public static RightTarget Process { get; } = From("OPM_SI_PROCESS");

        public static RightTarget Queue { get; } = From("OPM_SI_QUEUE");

        public static RightTarget MMIReport { get; } = From("OPM_SI_MMIREPORT");

        public static RightTarget SystemTime { get; } = From("OPM_SI_SYSTEM_TIME");

        public static RightTarget TimeControl { get; } = From("OPM_SI_TIME_CONTROL");

        public static RightTarget Password { get; } = From("OPM_SI_PASSWORD");

        public static RightTarget Menu { get; } = From("OPM_SI_MENU");

        public static RightTarget Language { get; } = From("OPM_SI_LANGUAGE");

        public static RightTarget UART { get; } = From("OPM_SI_UART");

        /// <summary>
        /// Any only carries the OPM_SI_MATCHALL token. This class gives it no matching behaviour of
        /// its own, so treating it as a wildcard is up to the code that compares targets.
        /// </summary>
        public static RightTarget Any { get; } = From("OPM_SI_MATCHALL");
    }   

    public static class RightTargetExtension
    {
        /// <summary>
        /// Forwards the token to From as is; no lookup against the list above takes place here.
        /// </summary>
        public static RightTarget ToRightTarget(this string token) => RightTarget.From(token);
    }
}
