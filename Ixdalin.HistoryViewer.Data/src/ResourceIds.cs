namespace Ixdalin.HistoryViewer.Data
{
    // Resource ids of the history viewer's UI texts (the strings table is Resources/Texts.resx,
    // read through CObserver.GetResource). Each scheme the code uses names the same table.

    /// <summary>Ids of the texts of the panel node title.</summary>
    public enum ResourceIdType
    {
        HistoryNodeMsg = 10351,
        HistoryNodeNotAvailable = 10352
    }

    /// <summary>Ids of the texts used by the status bar.</summary>
    public enum EnResource
    {
        iBarExceptionText = 10063,
        iBarOperationCanceled = 10182,
        iBarStatus = 10319,
        iFilterApplied = 10320,
        iFilterFindResultPointsCount = 10321,
        iFilterLoadStatus = 10322,
        iFound = 10323,
        sHighlightResult = 10324
    }

    /// <summary>Ids of the texts of the log file and unsupported files.</summary>
    public enum TEXTID
    {
        IDC_HISTORYLOGFILE = 10334,
        IDC_NO_SUPPORTED = 10335
    }

    /// <summary>Ids of the texts of the find pane.</summary>
    public enum CFixedData : uint
    {
        IDS_DLG_TEXT_Find = 10026,
        IDS_TXT_DND_SNR = 10026,
        IDS_DLG_TEXT_Filter = 10200,
        IDS_TXT_DND_Filter = 10200,
        IDS_STR_Ready = 10051,
        IDS_ERR_ERROR = 10052,
        IDS_CANCELED = 10182,
        IDS_Help_StrSearchResult = 10216,
        IDS_STR_Pattern = 10217,
        IDS_STR_Results = 10218,
        IDS_STR_FilteredEntries = 10300,
        IDS_STR_FilteredRecords = 10301,
        IDS_STR_HighlightedEntries = 10302,
        IDS_STR_HighlightedRecords = 10303,
        IDS_STR_IncorrectFrmt = 10304,
        IDS_STS_SEARCHING = 10305,
        IDS_TOTAL_ENTRIES = 10306,
        IDS_Text_ColumnHideText = 10307,
        IDS_UNDO_SEARCH = 10308
    }

    /// <summary>Ids of the texts of the preferences dialog.</summary>
    public enum CMessage
    {
        LoadColumnSettings = 10309,
        LoadFilterSettings = 10310,
        LoadSeachOptions = 10311,
        LoadWindowSettings = 10312,
        PreferencesTitle = 10313,
        ResetFilterSettings = 10314,
        ResetQuestion = 10315,
        ResetSearchOptions = 10316,
        ResetWindowSettings = 10317,
        UnexpectedError = 10318
    }

    /// <summary>Indexes of the find pane's tooltip lines and arrays.</summary>
    public static class CConstant
    {
        public const int ARRAY_LOW = 0;
        public const int ITEM_CONST_12 = 12;
        public const int ITEM_CONST_13 = 13;
        public const int ITEM_CONST_14 = 14;
        public const int ITEM_CONST_15 = 15;
    }

    /// <summary>Texts of the main window's find pane.</summary>
    public static class mainfrm
    {
        public enum CText : uint
        {
            IDS_TXT_Find_I_1 = 10336,
            IDS_TXT_Find_I_2 = 10337,
            IDS_TXT_Find_I_3 = 10338,
            IDS_MNU_Find_MatchCase = 10339,
            IDS_CNTXTMNU_Find_MatchWholeWord = 10340,
            IDS_CNTXTMNU_Find_SearchUp = 10341,
            IDS_CNTXTMNU_FIND_SEARCH_HIDDEN = 10342,
            IDS_BTN_Find_ContinueSearching = 10343,
            IDS_BTN_Find_FindNext = 10344,
            IDS_BTN_Find_HighlightAll = 10345,
            IDS_BTN_Find_RemoveHighlight = 10346,
            IDS_BTN_Find_ShowMatching = 10347,
            IDS_BTN_Find_UndoSearch = 10348,
            IDS_BTN_Find_SelectAll = 10349,
            IDS_BTN_Find_Clear = 10350
        }
    }
}

namespace Ixdalin.HistoryViewer.UI_Localization
{
    /// <summary>Ids of the texts of the filter pane.</summary>
    public static class Enums
    {
        public enum Button
        {
            READY = 10051,
            CANCELED = 10182,
            APPLY_FILTER = 10232
        }

        public enum Messages
        {
            EXCEPTION_LOG_FILE = 10325
        }

        public enum Title
        {
            ERROR = 10326
        }

        public enum Other
        {
            NOTE = 10218
        }

        public enum StatusStrip
        {
            HIGHLIGHTS = 10331,
            ITEMS = 10332,
            MATCHES = 10333
        }

        public enum ToolTip
        {
            APPLY_FILTER_FIND = 10327,
            APPLY_FILTER_HIGHLIGHT = 10328,
            APPLY_FILTER_MATCH = 10329,
            APPLY_FILTER_MATHCHES = 10329,
            CLEAR_FILTER = 10330
        }
    }
}

namespace Ixdalin.HistoryViewer.Data
{
    /// <summary>Indexes of the main window's status bar items.</summary>
    public enum MainStatusStrip
    {
        PannelStatus = 0,
        PannelText = 1,
        PannelSeparator = 2,
        PannelBackBar = 3
    }
}
