/*
 * Holds button tag strings as compile-time constants. Lookups by tag must use the value, which
 * does not always spell the field name; for example, Transform is "TRANSFORMCONFIG".
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Contains common magic panel specific button tags.
    /// </summary>
    public static class CommonMagicPanelSpecificButtonTags
    {
        public const string ConfigConsistencyCheck = "CONFIG_CONSISTENCY_CHECK";
        public const string Transform = "TRANSFORMCONFIG";
        public const string RemortTerminal = "REMORTTERMINAL";
        public const string FindNode = "FINDNODE";
        public const string Connect = "CONNECT";
        public const string Disconnect = "DISCONNECT";
        public const string SendRecv = "SENDRECV";
        public const string Compare = "COMPARE";
        public const string PanelSpecificHelp = "PANELSPECHELP";
        public const string Exit = "EXIT";
        public const string Save = "SAVE";
        public const string Help = "HELP";
        public const string Report = "REPORT";
        public const string ToolTip = "TOOLTIP";
        /// <summary>
        /// The last two values are mixed case with underscores, unlike the all-capital tags above.
        /// C# string equality is case-sensitive, so these must be matched exactly.
        /// </summary>
        public const string LEDPromotionMsg = "Blink_LED_Promotion_Msg";
        public const string StopLEDBlink = "Stop_LED_Blinking";
    }
}
