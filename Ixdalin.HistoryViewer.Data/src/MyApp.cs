namespace Ixdalin.HistoryViewer.Data
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Ixdalin.HistoryViewer.ControlLibrary.Docking;

    /// <summary>Used to store user preference settings.</summary>
    [Serializable()]
    public class CPanelOverviewWindowSettings
    {
        /// <summary>
        /// The location on the desk top where the HV window will appear when first
        /// opened.
        /// </summary>
        private Point m_oPosition;
        /// <summary>
        /// The pixel width and height of the the HV window that will appear the
        /// first time it is opened.
        /// </summary>
        private Size m_oSize;

        private Ixdalin.HistoryViewer.ControlLibrary.Docking.State m_oDockState;

        /// <summary>
        /// This field is not set in the constructor, so the panel starts hidden (false) until
        /// IsVisible is assigned.
        /// </summary>
        private bool m_bIsVisible ;

        /// <summary>Store the meta info tag mapping</summary>
        private Dictionary<string, string> m_oMetaInfo;

        /// <summary>Store the All Open File Load Mapping</summary>
        private Dictionary<string, bool> m_oFileLoadMapping;

        /// <summary>Store the value true first time open Panel Overview dialog and passed</summary>
        private bool m_oISFirstTimeOpen;

        /// <summary>Static instance of self pointer</summary>
        private static CPanelOverviewWindowSettings m_oSelfPointer;

        /// <summary>
        /// The constructor is private, so GetInstance is the only way to obtain settings. These
        /// values are the defaults for the first run, used when nothing else has been assigned yet.
        /// </summary>
        private CPanelOverviewWindowSettings()
        {

            // Both dictionaries are created up front, so MetaInfo and FileLoadMapping are never
            // null until a caller assigns null.
            this.m_oMetaInfo = new Dictionary<string, string>();

            this.m_oFileLoadMapping = new Dictionary<string, bool>();
            // The panel docks on the left by default. The size and position below apply when the
            // window first opens, for example a 744 by 358 pixel window at 271, 187.
            this.m_oDockState = Ixdalin.HistoryViewer.ControlLibrary.Docking.State.DockLeft;
            this.Size = new System.Drawing.Size(744, 358);
            this.Position = new Point(271, 187);
            // The flag starts as false. It only becomes true when a caller sets ISFirstTimeOpen.
            this.m_oISFirstTimeOpen = false;
        }

        /// <summary>Gets or sets the window position</summary>
        public Point Position
        {
            get { return this.m_oPosition; }
            set { this.m_oPosition = value; }
        }

        public Size Size
        {
            get { return this.m_oSize; }
            set { this.m_oSize = value; }

        }

        public Ixdalin.HistoryViewer.ControlLibrary.Docking.State DockState
        {

            get { return this.m_oDockState; }
            set { this.m_oDockState = value; }
        }

        public bool IsVisible
        {
            get { return this.m_bIsVisible; }
            set { this.m_bIsVisible = value; }
        }

        public Dictionary<string, string> MetaInfo
        {
            get { return this.m_oMetaInfo; }
            // The setter accepts any value, including null. After a null is assigned, the getter
            // returns null rather than an empty dictionary.
            set { this.m_oMetaInfo = value; }
        }

        public Dictionary<string, bool> FileLoadMapping
        {
            get { return this.m_oFileLoadMapping; }
            // Callers that replace the mapping here drop every file entry added to the old
            // dictionary. Keys are file names, and the value records whether that file is loaded.
            set { this.m_oFileLoadMapping = value; }
        }

        public bool ISFirstTimeOpen
        {
            get { return this.m_oISFirstTimeOpen; }
            set { this.m_oISFirstTimeOpen = value; }
        }
        /// <summary>Gets the Instance</summary>
        /// <returns>Gets the Current instance</returns>
        public static CPanelOverviewWindowSettings GetInstance()
        {
            // The instance is created lazily on the first call, and every later call returns that
            // same object. A change made through any caller is therefore seen by all callers until
            // the process ends.
            if (CPanelOverviewWindowSettings.m_oSelfPointer == null)
            {
                CPanelOverviewWindowSettings.m_oSelfPointer = new CPanelOverviewWindowSettings();
            }

            return CPanelOverviewWindowSettings.m_oSelfPointer;
        }
    }

    /// <summary>
    /// Holds the preferences window geometry and the option switches. As with the panel overview
    /// settings, a single shared instance is reached through GetInstance.
    /// </summary>
    [Serializable()]
    public class CPreferencesWindowSettings
    {
        private Point m_oPosition;
        private Size m_oSize;
        private bool m_bLoadColumnSettings;
        private bool m_bLoadSearchOptions;
        private bool m_bLoadFilterSettings;
        private bool m_bLoadWindowAppearance;
        private bool m_bAutoApplyFilter;
        private bool m_bAskApplyFilter;
        private bool m_bAutoLoadUnknownAttrib;
        private bool m_bAskUnknownAttrib;
        private bool m_bAutoLoadMissingAttrib;
        private bool m_bAskMissingAttrib;
        private bool m_bUseSystemColors;
        private bool m_oISFirstTimeOpen;
        private static CPreferencesWindowSettings s_m_oPrefsettings = null;
        /// <summary>
        /// Private so that the shared instance from GetInstance is the only one.
        /// </summary>
        private CPreferencesWindowSettings()
        {
            // All four load options start enabled.
            this.LoadColumnSettings = true;
            this.LoadSearchOptions = true;
            this.LoadFilterSettings = true;
            this.LoadWindowAppearance = true;

            // Each Auto flag starts false and its matching Ask flag starts true. By default the
            // user is prompted rather than the action being taken silently.
            this.AutoApplyFilter = false;
            this.AskApplyFilter = true;
            this.AutoLoadUnknownAttrib = false;
            this.AskUnknownAttrib = true;
            this.AutoLoadMissingAttrib = false;
            this.AskMissingAttrib = true;

            // The default geometry is 497 by 484 pixels at 333, 159.
            this.Size = new System.Drawing.Size(497, 484);
            this.Position = new Point(333, 159);
            this.m_oISFirstTimeOpen = false;
        }

        public Point Position
        {
            get { return this.m_oPosition; }
            set { this.m_oPosition = value; }
        }

        public Size Size
        {
            get { return this.m_oSize; }
            set { this.m_oSize = value; }
        }

        public bool LoadColumnSettings
        {
            get { return this.m_bLoadColumnSettings; }
            set { this.m_bLoadColumnSettings = value; }
        }

        public bool LoadSearchOptions
        {
            get { return this.m_bLoadSearchOptions; }
            set { this.m_bLoadSearchOptions = value; }
        }

        public bool LoadFilterSettings
        {
            get { return m_bLoadFilterSettings; }
            set { m_bLoadFilterSettings = value; }
        }

        public bool LoadWindowAppearance
        {
            get { return this.m_bLoadWindowAppearance; }
            set { this.m_bLoadWindowAppearance = value; }
        }

        public bool AutoApplyFilter
        {
            get { return this.m_bAutoApplyFilter; }
            set { this.m_bAutoApplyFilter = value; }
        }

        public bool AskApplyFilter
        {
            get { return this.m_bAskApplyFilter; }
            set { this.m_bAskApplyFilter = value; }
        }

        public bool AutoLoadUnknownAttrib
        {
            get { return this.m_bAutoLoadUnknownAttrib; }
            set { this.m_bAutoLoadUnknownAttrib = value; }
        }


        public bool AskUnknownAttrib
        {
            get { return this.m_bAskUnknownAttrib; }
            set { this.m_bAskUnknownAttrib = value; }
        }

        public bool AutoLoadMissingAttrib
        {
            get { return this.m_bAutoLoadMissingAttrib; }
            set { this.m_bAutoLoadMissingAttrib = value; }
        }


        public bool AskMissingAttrib
        {
            get { return this.m_bAskMissingAttrib; }
            set { this.m_bAskMissingAttrib = value; }
        }

        /// <summary>
        /// UseSystemColors is never set in the constructor, so it starts as false.
        /// </summary>
        public bool UseSystemColors
        {
            get { return this.m_bUseSystemColors; }
            set { this.m_bUseSystemColors = value; }
        }

        public bool ISFirstTimeOpen
        {
            get { return this.m_oISFirstTimeOpen; }
            set { this.m_oISFirstTimeOpen = value; }
        }

        /// <summary>
        /// Unlike the panel overview settings, this accessor wraps creation in a try block so that
        /// a failed construction leaves no half-set instance behind.
        /// </summary>
        public static CPreferencesWindowSettings GetInstance()
        {
            try
            {
                if (CPreferencesWindowSettings.s_m_oPrefsettings == null)
                {
                    CPreferencesWindowSettings.s_m_oPrefsettings = new CPreferencesWindowSettings();
                }
            }
            catch
            {
                // If construction throws, the field is set back to null before the exception is
                // rethrown, so the next call to GetInstance tries to construct the settings again
                // instead of returning a missing instance.
                CPreferencesWindowSettings.s_m_oPrefsettings = null;
                throw;
            }
            return CPreferencesWindowSettings.s_m_oPrefsettings;
        }
    }

 
}

namespace Ixdalin.HistoryViewer.Data {
/// <summary>
/// Takes the filter settings whose colours are applied to the grid.
/// </summary>
internal delegate void ApplyColorToGrid(CFilterWindowSettings m_oFilterSettings);
}

namespace Ixdalin.HistoryViewer.Data {
    /// <summary>Currently running operation</summary>
    public enum CurrentOperations
    {
        /// <summary>Load Operation</summary>
        LoadOperation,
        /// <summary>Search operation</summary>
        SearchOperation,
        /// <summary>Filter Operation</summary>
        FilterOperation,
        /// <summary>Show Matching</summary>
        ShowMatching,
        /// <summary>Highlight All</summary>
        HighlightAll,
        /// <summary>Remove highlighting</summary>
        Removehighlighting,
        /// <summary>Find Next</summary>
        FindNext,
        /// <summary>Export operation</summary>
        ExportOperation,
        /// <summary>Undo Search operation</summary>
        UndoSearch,
        /// <summary>Paging Navigation Opertion</summary>
        PagingNavigation,
        /// <summary>Paging Find Next Opertion</summary>
        PagingFindNavigation,
        /// <summary>Paging Navigtn with all Highlighting</summary>
        PageNavigtnWithHighlight,
        /// <summary>Paging Filter Operation</summary>
        PageFilterNavigation,
        /// <summary>Neither operation</summary>
        None,
        // Operations named by the viewer's UI and operations code.
        OpenOperation,
        OpenHistory,
        Load,
        Reload,
        LoadFilterSettings,
        Find,
        FindDown,
        FindPrevious,
        FindNavigator,
        FindClear,
        /// <summary>Remove highlighting: the find dialog's name for the main form's FindClear work</summary>
        IDLE_REMLT = FindClear,
        Highlight,
        ClearHighlight,
        Matching,
        MatchingOff,
        Filter,
        Reset,
        Exporting,
        StatisticalOperations,
        UNDO_SEARCH,
        IDLE_FIND,
        IDLE_NEXT,
        IDLE_HLGT,
        IDLE_MATCH,
        IDLE_CNCL,
        Nothing
    }

    /// <summary>Delegate referencing a function which loads datatable from the database</summary>
    /// <param name="bclear">Operation to clear all the existing details in the grid(depends on clear data flag)</param>
    public delegate void DataLoad(bool bclear);

    /// <summary>Provides the data types, such as of evnets and administration messages</summary>
    public enum DataType
    {
        /// <summary>Event</summary>
        Event,
        /// <summary>Administration</summary>
        Administration,
        /// <summary>Report Administration</summary>
        ReportAdministration
    }

    /// <summary>Provides the Filter Types</summary>
    public enum FilterType
    {
        /// <summary>Time as Filter</summary>
        Time,
        /// <summary>NodeID as Filter</summary>
        NodeID,
        /// <summary>Logical Address as Filter</summary>
        LogicalAddress,
        /// <summary>Physical Address as Filter</summary>
        PhysicalAddress,
        /// <summary>DeviceType as Filter</summary>
        DeviceType,
        /// <summary>Type as Filter</summary>
        Type,
        /// <summary>Operator as Filter</summary>
        Operator,
        /// <summary>Label as Filter</summary>
        Label,
    }


    /// <summary>Supported Export formats</summary>
    public enum FormatType
    {
        /// <summary>Pdf format</summary>
        PDF_Format,
        /// <summary>Csv format</summary>
        CSV_Format
    }

    /// <summary>Delegate referencing to merge tables function</summary>
    /// <param name="oMainTable">Main datatable</param>
    /// <param name="oNewTable">Additional datatable</param>
    public delegate void MergeTable(System.Data.DataTable oMainTable, System.Data.DataTable oNewTable);

    /// <summary>Delegate referencing a function which load, unload and add file to panel overview</summary>
    /// <param name="sFileName">File name to be added/Updated</param>
    /// <param name="bLoaded">Load Status of the file</param>
    /// <param name="bAdd">Operation to add/update</param>
    public delegate void UpdatePanelList(string sFileName, bool bLoaded, bool bAdd);




    /// <summary>Validation Errors</summary>
    public enum ValidationErrors
    {
        /// <summary>No Errors</summary>
        None,
        /// <summary>Missing Attribute</summary>
        MissingAttribute,
        /// <summary>Unknown Attribute</summary>
        UnknownAttribute,
        /// <summary>All the other Errors</summary>
        Others,
        /// <summary>Asking whether to apply the active filter to a loaded file</summary>
        ApplyFilter
    }

}
