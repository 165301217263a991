using System;

namespace BRATEZA
{
    /// <summary>
    /// The lists the main window can show.
    /// </summary>
    public enum Lists
    {
        PanelAccountList,
        TemplateAccountList,
        OperatorList,
        TimeWindowList,
        HistoryList,
        ActivityList
    }

    /// <summary>
    /// How many rows of the current list are selected.
    /// </summary>
    public enum ItemsSelected
    {
        NoItemSelected,
        OneItemSelected,
        MultipleItemsSelected
    }

    /// <summary>
    /// The list operations of the main window's menus; each list tells which of them it allows.
    /// </summary>
    public enum ToolBarItems
    {
        New,
        Open,
        View,
        Edit,
        Delete,
        DeleteView,
        Locate,
        Filter,
        Compare,
        ListReport,
        AccountNoteReport,
        PanelNoteReport,
        HistoryExport,
        TOOLBAR_ITEMS_COUNT
    }

    /// <summary>
    /// One column of a list: its database field, its display text key and where it is shown.
    /// </summary>
    public struct SListDetails
    {
        public string DatabaseFieldName;
        public string DisplayFieldName;
        public bool PrintStatusFlag;
        public bool LocateDisplay;
        public bool PrintDisplay;
    }

    /// <summary>
    /// Which buttons of the found-items dialog are enabled.
    /// </summary>
    public struct SearchItemsDialogOperation
    {
        public bool Cancel;
        public bool Open;
        public bool View;
        public bool Report;
    }

    /// <summary>
    /// The button the found-items dialog was closed with.
    /// </summary>
    public enum SearchItemsDialogResult
    {
        Cancel,
        Open,
        View,
        Report
    }

    /// <summary>
    /// The configuration view stored as [Installation] UIMode in the ini file.
    /// </summary>
    public enum UIMode
    {
        ExpressUI = 0,
        ClassicUI = 1
    }
}
