namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// Defines static constants for the panel sort criteria.
    /// </summary>
    public class CConfigControlEnums
    {
        /// <summary>
        /// Sort criteria key name for reading the app config file.
        /// </summary>
        public static string PanelSortCriteria
        {
            get { return "PANEL_SORT_CRITERIA"; }
        }

        /// <summary>
        /// Value stored under the PanelSortCriteria key; matching is on exact text, so changing it
        /// breaks existing config files.
        /// </summary>
        public static string ByName
        {
            get { return "BY_NAME"; }
        }

        /// <summary>
        /// Alternative value for the same key, selecting order by slot instead of name.
        /// </summary>
        public static string BySlot
        {
            get { return "BY_SLOT"; }
        }
    }
}
