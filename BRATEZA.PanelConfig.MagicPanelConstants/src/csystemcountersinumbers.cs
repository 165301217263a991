/*
 * Holds counter SI names as strings equal to their field names, not as numbers. ALARM, FIRE,
 * TROUBLE, ALL_TROUBLE, SMOKE, HEAT and SUPERVISORY each come in a _LOCAL and a _SCOPE form.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Contains counter SI names
    /// </summary>
    public static class CSystemCounterSiNumbers
    {
        public const string ALARM_SCOPE = "ALARM_SCOPE";
        public const string FIRE_LOCAL = "FIRE_LOCAL";
        public const string FIRE_SCOPE = "FIRE_SCOPE";
        public const string TROUBLE_LOCAL = "TROUBLE_LOCAL";
        public const string TROUBLE_SCOPE = "TROUBLE_SCOPE";
        public const string ALL_TROUBLE_LOCAL = "ALL_TROUBLE_LOCAL";
        public const string SMOKE_LOCAL = "SMOKE_LOCAL";
        public const string HEAT_LOCAL = "HEAT_LOCAL";
        public const string HEAT_SCOPE = "HEAT_SCOPE";
        public const string SMOKE_SCOPE = "SMOKE_SCOPE";
        public const string ALL_TROUBLE_SCOPE = "ALL_TROUBLE_SCOPE";
        public const string SUPERVISORY_LOCAL = "SUPERVISORY_LOCAL";
        public const string SUPERVISORY_SCOPE = "SUPERVISORY_SCOPE";
        public const string ALARM_LOCAL = "ALARM_LOCAL";
        /// <summary>
        /// OPERATOR9_SCOPE is the only entry with no _LOCAL partner.
        /// </summary>
        public const string OPERATOR9_SCOPE = "OPERATOR9_SCOPE";
    }
}
