/*
 * Builds the main history-viewer window in one of two modes. The parameterless constructor starts
 * interactive mode in English. The second constructor is for XML execute mode: it takes a language
 * and either one XML file or a folder, turns on RPS mode and starts loading at once. Both
 * constructors set the thread's UI culture and read resources through the shared CObserver before
 * InitMainForm runs. In execute mode the first file is loaded on backgroundWorker1, which is given
 * the operation name as a string, after the Find and Filter panes are hidden and their earlier
 * visibility is recorded.
 */
using System;
using System.Data;
using System.Collections;             // DictionaryEntry
using System.Collections.Generic;     // List
using System.Drawing;                 // Point
using System.ComponentModel;
using System.Threading;
using System.Text.RegularExpressions; // RegEx
using System.IO;                      // Path
using System.Linq;
using System.Windows.Forms;

using Ixdalin.HistoryViewer.ControlLibrary.Docking;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.Operations;

namespace Ixdalin.HistoryViewer.UI
{
    public partial class MainFormHistoryViewer : Form
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the MainFormHistoryViewer class.
        /// </summary>
        public MainFormHistoryViewer()
        {
            InitializeComponent();
            // Interactive mode turns RPS and paging off, and the language is fixed to English.
            m_oObsr.RPSMode = false;
            m_oObsr.PagingMode = false;
            m_oObsr.CurrentLanguage = CLanguageId.EN_US;

            // Setting the thread's UI culture keeps it in step with the language that is then
            // given to ReadResources.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CLanguageId.EN_US);
            m_oObsr.ReadResources(CLanguageId.EN_US);

            InitMainForm();
        }

        /// <summary>
        /// Initializes a new instance of the MainFormHistoryViewer class.
        /// XML execute mode
        /// </summary>
        public MainFormHistoryViewer(string sBaseDirectory, string sXmlFile, string sLanguageID)
        {
            InitializeComponent();
            m_oObsr.RPSMode = true;
            m_oObsr.CurrentLanguage = sLanguageID;

            // The CultureInfo constructor throws if sLanguageID is not a known culture name, so a
            // bad language ID makes the whole constructor fail here.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(sLanguageID);
            m_oObsr.ReadResources(sLanguageID);

            InitMainForm();
            // The windows down to the grid are made here, on the UI thread, before the load worker
            // below starts: the worker draws into the grid and invokes onto it, and a grid window
            // first made by the worker would belong to the worker's thread, where those invokes
            // never run. Each parent is made first, so that the grid is made inside it.
            Stack<Control> oWindows = new Stack<Control>();
            // The walk goes from the grid up to the form. A Stack enumerates the last pushed item
            // first, so the loop below visits the form first and the grid last.
            for (Control oControl = m_oDataGridView; oControl != null; oControl = oControl.Parent)
            {
                oWindows.Push(oControl);
            }
            foreach (Control oControl in oWindows)
            {
                // Reading Handle creates the window if it does not exist yet. The value itself is
                // not used.
                IntPtr hWindow = oControl.Handle;
            }

            // display File
            if (string.IsNullOrEmpty(sBaseDirectory))
            {
                //single XML...
                sFileNames.Add(sXmlFile);
                m_oObsr.SingleFile = true;
                m_oObsr.ConfigDir = false;
                m_sCurrentFile = sXmlFile;

                // The file is registered as not yet loaded, and Add throws if the path is already
                // a key. Find returns the first true value, or false when there is none. So
                // bFileLoaded is true only if some file in the mapping is already marked loaded.
                // With a new mapping it is false, and OnPanelChanged receives true.
                m_oPanelOvwSettings.FileLoadMapping.Add(m_sCurrentFile, false);
                bool bFileLoaded = m_oPanelOvwSettings.FileLoadMapping.Values.ToList().Find(p => p == true);
                m_oObsr.OnPanelChanged(m_sCurrentFile, !bFileLoaded, true);

                m_oObsr.Operation = CurrentOperations.Load;

                // The load only starts if the worker is idle, since RunWorkerAsync throws on a
                // busy worker. If the worker is busy, the operation stays set to Load but nothing
                // is started.
                if (!backgroundWorker1.IsBusy)
                {
                    // The Find and Filter panes are hidden during the load. m_bShowFilter and
                    // m_bShowFind record whether each pane was visible before it was hidden.
                    if (oFilter.Visible)
                    {
                        oMgrFind.HideContent(oFilter);
                        m_bShowFilter = true;
                    }
                    else
                    {
                        m_bShowFilter = false;
                    }

                    if (oFind.Visible)
                    {
                        oMgrFind.HideContent(oFind);
                        m_bShowFind = true;
                    }
                    else
                    {
                        m_bShowFind = false;
                    }

                    // (-1, -1) marks no previous result, no current result and no search position,
                    // so no cell found in earlier data is carried over.
                    m_oObsr.FindPreResultCell = new Point(-1, -1);
                    m_oObsr.FindResultCell = new Point(-1, -1);
                    m_oFindWindowSetting.PositionSearch = new Point(-1, -1);

                    backgroundWorker1.RunWorkerAsync(CurrentOperations.OpenOperation.ToString());
                    // The wait cursor is set here for the single-file load. The folder branch
                    // below starts its load without setting it.
                    Application.UseWaitCursor = true;
                }

            }
            else
            {
                // get all XML files of folder ...
                sFileNames = Directory.GetFiles(sBaseDirectory, "*.xml", SearchOption.AllDirectories).ToList();
                m_oObsr.SingleFile = false;
                m_oObsr.ConfigDir = true;

                // reset all previous loaded files
                IDictionaryEnumerator enu = m_oPanelOvwSettings.FileLoadMapping.GetEnumerator();
                List<string> sKeyList = new List<string>();
                while (enu.MoveNext())
                {
                    if ((bool)enu.Value)
                    {
                        m_oPanelOperations.UnloadFile(enu.Key.ToString());
                        sKeyList.Add(enu.Key.ToString());
                    }
                }

                foreach (string sKey in sKeyList)
                {
                    m_oPanelOvwSettings.FileLoadMapping[sKey] = false;
                }

                // Check for invalid xml's
                strValid = new List<string>();

                foreach (string item in sFileNames)
                {
                    if (m_oObsr.IsHistoryFile(item))
                    {
                        strValid.Add(item);
                    }
                }

                // If no file passes the check, the constructor returns early. No file is loaded,
                // no worker starts, and the status bar shows the not-supported text.
                if (strValid.Count > 0)
                {
                    sFileNames = strValid;
                }
                else
                {
                    if (oPanelDlg.Visible)
                    {
                        oMgrFind.HideContent(oPanelOverView);
                    }

                    m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource((int)TEXTID.IDC_NO_SUPPORTED);
                    return;
                }

                // Example with valid files [a.xml, b.xml], both new. a.xml is at index 0, becomes
                // the current file, is flagged loaded, is started on the worker, and the status
                // bar shows its name. b.xml is only registered as not loaded.
                foreach (string sFileName in sFileNames)
                {
                    if (!m_oPanelOvwSettings.FileLoadMapping.ContainsKey(sFileName))
                    {
                        m_oPanelOvwSettings.FileLoadMapping.Add(sFileName, false);

                        bool bFileLoaded = false;
                        // IndexOf finds the first match, and GetFiles returns each path once, so
                        // only the file at index 0 is chosen.
                        if (sFileNames.IndexOf(sFileName) > 0)
                        {
                            bFileLoaded = false;
                        }
                        else
                        {
                            bFileLoaded = true;
                            m_sCurrentFile = sFileName;
                        }

                        m_oObsr.OnPanelChanged(sFileName, bFileLoaded, true);

                        if (!string.IsNullOrEmpty(sFileName) && bFileLoaded)
                        {
                            m_oObsr.Operation = CurrentOperations.Load;

                            if (!backgroundWorker1.IsBusy)
                            {
                                if (oFilter.Visible)
                                {
                                    oMgrFind.HideContent(oFilter);
                                    m_bShowFilter = true;
                                }
                                else
                                {
                                    m_bShowFilter = false;
                                }

                                if (oFind.Visible)
                                {
                                    oMgrFind.HideContent(oFind);
                                    m_bShowFind = true;
                                }
                                else
                                {
                                    m_bShowFind = false;
                                }

                                m_oObsr.FindPreResultCell = new Point(-1, -1);
                                m_oObsr.FindResultCell = new Point(-1, -1);
                                m_oFindWindowSetting.PositionSearch = new Point(-1, -1);

                                backgroundWorker1.RunWorkerAsync(CurrentOperations.OpenOperation.ToString());
                            }

                            // The status text names the file even when the worker was busy and no
                            // load was started.
                            m_oObsr.MainStatusSrip.Items[0].Text = string.Format("{0} {1}",
                                m_oObsr.GetResource((int)TEXTID.IDC_HISTORYLOGFILE), sFileName);
                        }
                    }
                    else
                    {
                        // A file already in the mapping is false here because of the reset above.
                        // So the first file is always loaded directly through the panel operations
                        // instead of the worker, and later files are left unloaded.
                        if ((!m_oPanelOvwSettings.FileLoadMapping[sFileName]) && (sFileNames.IndexOf(sFileName) == 0))
                        {
                            m_oPanelOperations.LoadFile(sFileName, true);
                        }
                    }
                    // The overview panel status is refreshed after each file, whichever branch
                    // ran.
                    oPanelDlg.UpdatePanelStatus();
                }
            }
        }
        #endregion

        #region private variables

        /// <summary>
        /// Shared state object. Mode flags, language and resources, the current operation, find
        /// result cells and the main status strip are all read and written through it.
        /// </summary>
        CObserver m_oObsr = new CObserver();

        CFindWindowSettings m_oFindWindowSetting;
        string m_sCurrentFile;
        Image imgAdmin;
        Image imgReportAdmin;
        /// <summary>
        /// Paths handled in execute mode: either the one given file, or the valid history files
        /// found in the folder.
        /// </summary>
        List<string> sFileNames;
        CMainWindowSettings m_oMainWindSetting;
        int iSearchResultCount;
        DockingManager oMgrFind;
        DockingManager oMgrPanelOverview;
        CFindDialog oFindDlg;
        CFilterSettingsDlg oFilterDlg;
        CPanelOverviewDlg oPanelDlg;
        Content oFind;
        Content oFilter;
        Content oPanelOverView;
        CFilterWindowSettings m_oFilterSettings;
        CPreferencesWindowSettings m_oPrefSettings;
        CPanelOverviewWindowSettings m_oPanelOvwSettings;

        CFilterOperation m_oFilterOperation;
        CSearchOperation m_oSearchOperation;
        List<int> oHighlightIndex;
        List<int> oFilterResultDataSet;
        DataTable oTableCollection = new DataTable();

        ArrayList iRow;
        int iRowIndex, iColIndex;

        /// <summary>
        /// Set from the Filter and Find pane visibility just before a load starts.
        /// </summary>
        bool m_bShowFilter;
        bool m_bShowFind;

        string sOperation;
        DataGridViewCellStyle m_oStyle, m_oStyle1;
        PanelOverviewOperations m_oPanelOperations;
        CHelper m_oHelper;

        /// <summary>
        /// History files that passed IsHistoryFile in the folder scan. The list replaces sFileNames
        /// when it has at least one entry.
        /// </summary>
        List<string> strValid;
        #endregion

        #region controls

        private IContainer components;
        private ToolStripContainer m_oToolStripContainer;
        private MenuStrip m_oMenuStrip;
        private ToolStripMenuItem m_oFileToolStripMenuItem;
        private ToolStripMenuItem m_oEdit;
        private ToolStripMenuItem m_oView;
        private ToolStripMenuItem m_oOptions;
        private ToolStripMenuItem m_oHelp;
        private ToolStripMenuItem m_oOpenConfigurationDirectory;
        private ToolStripMenuItem m_oOpenXMLHistory;
        private ToolStripMenuItem m_oClose;
        private ToolStripMenuItem m_oExportAs;
        private ToolStripMenuItem m_oExit;
        private ToolStripMenuItem m_oPortableDocumentFormatPDF;
        private ToolStripMenuItem m_oCommaSeperatedValuesExcelCVS;
        private ToolStripMenuItem m_oFind;
        private ToolStripMenuItem m_oFilter;
        private ToolStripMenuItem m_oShowNext;
        private ToolStripMenuItem m_oShowPrevious;
        private ToolStripMenuItem m_oStopOperation;
        private ToolStripMenuItem m_oPanelOverview;
        private ToolStripMenuItem m_oLanguages;
        private ToolStripMenuItem m_oPreferences;
        private ToolStripMenuItem m_oDeutsch;
        private ToolStripMenuItem m_oEnglish;
        private ToolStripMenuItem m_oCzech;
        private ToolStripMenuItem m_oRomania;
        private ToolStripMenuItem m_oDutch;
        private ToolStripMenuItem m_oFrench;
        private ToolStripMenuItem m_oGreek;
        private ToolStripMenuItem m_oHungarian;
        private ToolStripMenuItem m_oItalian;
        private ToolStripMenuItem m_oPolish;
        private ToolStripMenuItem m_oPortuguese;
        private ToolStripMenuItem m_oRussian;
        private ToolStripMenuItem m_oSpanish;
        private ToolStripMenuItem m_oTurkish;
        private ToolStripMenuItem m_oContentHelp;
        private ToolStripMenuItem m_oAbout;
        private ContextMenuStrip m_oToolBarContextMenu;
        private ToolStripMenuItem standardToolStripMenuItem;
        private ToolStripMenuItem filterToolStripMenuItem;
        private ToolStripMenuItem findToolStripMenuItem;
        private ContextMenuStrip m_oGridviewContextMenu;
        private ToolStripMenuItem m_oTime;
        private ToolStripMenuItem m_oEntryNumber;
        private ToolStripMenuItem m_oNodeID;
        private ToolStripMenuItem m_oLogicalAddress;
        private ToolStripMenuItem m_oDeviceType;
        private ToolStripMenuItem m_oType;
        private ToolStripMenuItem m_oPhysicalAddress;
        private ToolStripMenuItem m_oOperator;
        private ToolStripMenuItem m_oLabel;
        private ToolStrip m_oStandardToolStrip;
        private ToolStrip m_oFilterToolStrip;
        private ToolStrip m_oFindToolStrip;
        private ToolStripButton m_oOpenConfiDirectoryToolStripButton;
        private ToolStripButton m_oOpenXMLHistoryToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_oExportToPDFToolStripButton;
        private ToolStripButton m_oExportToCSVToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton m_oPanelOverviewToolStripButton;
        private ToolStripButton m_oFilterToolStripButton;
        private ToolStripButton m_oToggleToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton m_oPreviousHighlightedToolStripButton;
        private ToolStripButton m_oShowNextHighlightedToolStripButton;
        private ToolStripButton m_oFindToolStripButton;
        private ToolStripComboBox m_oSearchPatternComboBox;
        private ToolStripButton m_oToggleSearchResultToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton m_oFindPreviousToolStripButton;
        private ToolStripButton m_oFindNextToolStripButton;
        private DataGridView m_oDataGridView;
        private ImageList m_oHistoryImageList;
        private ToolStripButton m_oPreferencesToolStripButton;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton m_oStopOperationToolStripButton;
        private Label m_oLabelReady;
        private FolderBrowserDialog m_oFolderBrowser;
        private OpenFileDialog m_oOpenFileDialog;
        /// <summary>
        /// Runs the load. The argument is the operation name as a string, for example
        /// CurrentOperations.OpenOperation converted with ToString.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTip m_oCustomToolTip;
        private BackgroundWorker m_oSortBackgroundWorker;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private Label m_olblPagingTotal;
        private Label m_olblSeperator;
        private Ixdalin.HistoryViewer.ControlLibrary.CustomEditControl.IntegerTextBox m_otxtbPagingCurrentPage;
        private Button m_obtnPagingPrevious;
        private Button m_obtnPagingNext;
        private GroupBox groupBox1;
        private BackgroundWorker m_oSortBw;
        private SpringLabel springLabel2;
        private SpringLabel springLabel1;

        #endregion

        #region const strings

        /// <summary>
        /// Name of the help topic page.
        /// </summary>
        private const string m_sHelpKey = "HistoryViewer_System_Overview.htm";

        #endregion
    }
}
