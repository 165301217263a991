namespace Ixdalin.HistoryViewer.UI
{
    /// <summary>
    /// Define Menu, Toollstrip, or Toolbar item names.
    /// </summary>
    public class ControlItem
    {
        #region File
        /// <summary>
        /// OpenConfiDirectory sub-menu item
        /// </summary>
        public static string OpenConfiDirectory { get { return "OpenConfiDirectory"; } }

        /// <summary>
        /// OpenXMLHistoryData sub-menu item
        /// </summary>
        public static string OpenXMLHistoryData { get { return "OpenXMLHistoryData"; } }

        /// <summary>
        /// Close sub-menu item
        /// </summary>
        public static string Close { get { return "Close"; } }

        /// <summary>
        /// Export sub-menu item
        /// </summary>
        public static string ExportToPDF { get { return "ExportToPDF"; } }

        /// <summary>
        /// ExportToCSV sub-menu item
        /// </summary>
        public static string ExportToCSV { get { return "ExportToCSV"; } }

        /// <summary>
        /// Exit sub-menu item
        /// </summary>
        public static string Exit { get { return "Exit"; } }
        #endregion

        #region Search
        /// <summary>
        /// Find sub-menu item
        /// </summary>
        public static string Find { get { return "Find"; } }

        /// <summary>
        /// Filter sub-menu item
        /// </summary>
        public static string Filter { get { return "Filter"; } }

        /// <summary>
        /// ShowNextHightlight sub-menu item
        /// </summary>
        public static string ShowNextHightlight { get { return "ShowNextHightlight"; } }

        /// <summary>
        /// ShowPreviousHightlight sub-menu item
        /// </summary>
        public static string ShowPreviousHightlight { get { return "ShowPreviousHightlight"; } }

        /// <summary>
        /// StopOperation sub-menu item
        /// </summary>
        public static string StopOperation { get { return "StopOperation"; } }
        #endregion

        #region Tools
		/// <summary>
        /// PanelOverview
        /// </summary>
        public static string PanelOverview { get { return "PanelOverview"; } }

        /// <summary>
        /// Content sub-menu
        /// </summary>
        public static string ContentHelp { get { return "ContentHelp"; } }

        /// <summary>
        /// About sub-menu
        /// </summary>
        public static string About { get { return "About"; } }

        /// <summary>
        /// Show or hide filter pane
        /// </summary>
        public static string ToggleFilter { get { return "ToggleFilter"; } }

        /// <summary>
        /// Show or hide search pane
        /// </summary>
        public static string ToggleSearchResult { get { return "ToggleSearchResult"; } }

        /// <summary>
        /// Find previous sub-menu item
        /// </summary>
        public static string FindPrevious { get { return "FindPrevious"; } }

        /// <summary>
        /// Find next sub-menu item
        /// </summary>
        public static string FindNext { get { return "FindNext"; } }

        /// <summary>
        /// Perferences sub-menu item
        /// </summary>
        public static string Perferences { get { return "Perferences"; } }

        /// <summary>
        /// SearchPattern sub-menu item
        /// </summary>
        public static string SearchPattern { get { return "SearchPattern"; } }

        /// <summary>
        /// ExportAs menu item
        /// </summary>
        public static string ExportAs { get { return "ExportAs"; } }

        /// <summary>
        /// Languages sub-menu item
        /// </summary>
        public static string Languages { get { return "Languages"; } }
		
		#endregion

        #region Constrcutor
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ControlItem()
        { }
        #endregion
    }
}
