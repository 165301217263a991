/*
 * Holds the state the viewer's windows share, plus helpers that work on it. The constructor
 * creates an empty "History" table inside the dataset, a view over that same table, and five
 * background workers that report progress and can be cancelled. The version information comes from
 * the assembly. The windows assign the control properties after construction, so the grid and menu
 * helpers check for null before use. UI texts are looked up by numeric id in a resource file for
 * the culture chosen by ReadResources. Named settings objects are kept in a dictionary and saved
 * on request. Each file's records go in and out of SerializeTables through SerializeTable and
 * GetAllData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip;
using Ixdalin.HistoryViewer.ControlLibrary.Docking;

namespace Ixdalin.HistoryViewer.Data
{
    /// <summary>Version and support information shown in the about dialog.</summary>
    public class CVersionInfo
    {
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }
        public int SubMinorVersion { get; set; }
        public DateTime BuildDate { get; set; }
        public List<string> SupportedPanels { get; set; } = new List<string>();
        public List<string> LanguageDlls { get; set; } = new List<string>();
    }

    /// <summary>
    /// The hub shared by the viewer's windows and operations: the main controls, the loaded data,
    /// the settings objects, the background workers, the UI texts and the log file.
    /// </summary>
    public class CObserver
    {
        /// <summary>
        /// Text keys are decimal ids such as "42". Lookups fall back from the chosen culture to the
        /// neutral resources.
        /// </summary>
        private static readonly ResourceManager s_oTexts = new ResourceManager("Ixdalin.HistoryViewer.Data.Resources.Texts", typeof(CObserver).Assembly);
        /// <summary>
        /// Settings objects by name; attaching an existing name replaces the object.
        /// </summary>
        private readonly Dictionary<string, object> m_oData = new Dictionary<string, object>();
        /// <summary>
        /// Starts as the current UI culture until ReadResources sets another.
        /// </summary>
        private CultureInfo m_oCulture = CultureInfo.CurrentUICulture;

        /// <summary>Raised when a file is added to or (un)loaded in the panel overview.</summary>
        public event UpdatePanelList PanelChanged;

        public CObserver()
        {
            DataTable oTable = new DataTable("History");
            CHelper.DataColumnsHistory(oTable);
            MainTables = new DataSet("HistoryData");
            MainTables.Tables.Add(oTable);
            // The view wraps the same table held in MainTables, so rows added there appear in the
            // grid's view.
            MainDataView = new DataView(oTable);
            // The table starts empty, without columns.
            TypeTable = new DataTable();
            MainBackgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            PanelBackgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            FindBackgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            FilterBackgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            ExportBackgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            Version oVersion = typeof(CObserver).Assembly.GetName().Version;
            // SubMinorVersion takes the assembly version's Build part. BuildDate is the last write
            // time of the assembly file.
            VersionInfo = new CVersionInfo
            {
                MajorVersion = oVersion.Major,
                MinorVersion = oVersion.Minor,
                SubMinorVersion = oVersion.Build,
                BuildDate = File.GetLastWriteTime(typeof(CObserver).Assembly.Location),
                SupportedPanels = new List<string> { "History XML" },
                LanguageDlls = new List<string> { "en", "de" }
            };
        }

        #region Main window controls
        public Form MainForm { get; set; }
        public DataGridView MainDatagrid { get; set; }
        public StatusStrip MainStatusSrip { get; set; }
        public ToolStrip MainToolStrip { get; set; }
        public ToolStrip MainStandardToolStrip { get; set; }
        public ToolStrip MainFindToolStrip { get; set; }
        public MenuStrip MainMenuStrip { get; set; }
        public ToolStripMenuItem MainMenuEditToolStrip { get; set; }
        public CustomToolTip MainCustomToolTip { get; set; }
        public DockingManager DockingMgr { get; set; }
        #endregion

        #region Workers
        public BackgroundWorker MainBackgroundWorker { get; set; }
        public BackgroundWorker PanelBackgroundWorker { get; set; }
        public BackgroundWorker FindBackgroundWorker { get; set; }
        public BackgroundWorker FilterBackgroundWorker { get; set; }
        public BackgroundWorker ExportBackgroundWorker { get; set; }
        #endregion

        #region Data
        /// <summary>The loaded records (the main table) and the grid's view of them.</summary>
        public DataView MainDataView { get; set; }
        public DataSet MainTables { get; set; }
        /// <summary>The records read per file, kept serialized until they are loaded.</summary>
        public Dictionary<string, byte[]> SerializeTables { get; } = new Dictionary<string, byte[]>();
        /// <summary>Distinct typeSaved/eventtypeType pairs of the loaded records.</summary>
        public DataTable TypeTable { get; set; }
        /// <summary>Node title per loaded file.</summary>
        public Dictionary<string, string> MainFormTitle { get; } = new Dictionary<string, string>();
        #endregion

        #region State
        public CurrentOperations Operation { get; set; } = CurrentOperations.None;
        public Dictionary<string, string> PreviousOperation { get; set; } = new Dictionary<string, string>();
        public List<string> ColorSequence { get; set; } = new List<string>();
        /// <summary>Rows matched by the filter highlight.</summary>
        public List<int> FilterHighLight { get; set; } = new List<int>();
        /// <summary>Find results: row index to the matching column indexes.</summary>
        public Dictionary<int, List<int>> SearchResultKeyList { get; set; } = new Dictionary<int, List<int>>();
        /// <summary>
        /// (-1, -1) lies outside every grid cell, so CellAt rejects it.
        /// </summary>
        public Point FindResultCell { get; set; } = new Point(-1, -1);
        public Point FindPreResultCell { get; set; } = new Point(-1, -1);
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
        public int CurrentSortIndex { get; set; }
        public bool IsSortActive { get; set; }
        public bool ShowMatchingActive { get; set; }
        public bool IsApplyFilter { get; set; }
        public bool IsHighLightFilter { get; set; }
        public bool IsFromPanelOviewLoad { get; set; }
        public bool TitleUnknownMissing { get; set; }
        /// <summary>True when the last history file read was parsed as XML.</summary>
        public bool XMLloadError { get; set; }
        public bool ConfigDir { get; set; }
        public bool SingleFile { get; set; }
        public bool RPSMode { get; set; }
        public bool PagingMode { get; set; }
        public string CurrentLanguage { get; set; }
        public string OpenFileName { get; set; }
        public string ConfigName { get; set; }
        public CVersionInfo VersionInfo { get; set; }
        #endregion

        #region Paths
        /// <summary>The folder the viewer runs from (report templates, help).</summary>
        public string RPSInstallationPath
        {
            // The trailing separator is trimmed so paths can be joined with Path.Combine.
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar); }
        }

        /// <summary>The folder the open dialogs start in.</summary>
        public string DatabasePath
        {
            // Personal is the user's documents folder.
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
        }

        public string HistoryViewerHelpPath
        {
            get { return Path.Combine(RPSInstallationPath, "HistoryViewer.chm"); }
        }
        #endregion

        #region Texts
        /// <summary>Reads the UI texts of a language (e.g. "DE", "EN-US"); unknown texts stay English.</summary>
        public void ReadResources(string sLanguage)
        {
            try
            {
                // Null or empty gives the invariant culture, whose texts come from the neutral
                // resources.
                m_oCulture = string.IsNullOrEmpty(sLanguage) ? CultureInfo.InvariantCulture : new CultureInfo(sLanguage);
            }
            catch (ArgumentException)
            {
                // An unknown culture name throws CultureNotFoundException, which derives from
                // ArgumentException, so it also falls back here.
                m_oCulture = CultureInfo.InvariantCulture;
            }
        }

        public string GetResource(int iId)
        {
            // A missing id gives an empty string, not null.
            return s_oTexts.GetString(iId.ToString(CultureInfo.InvariantCulture), m_oCulture) ?? string.Empty;
        }

        public string GetResource(uint iId)
        {
            // Ids up to int.MaxValue map to the same key.
            return GetResource((int)iId);
        }

        public string GetResource(Enum eId)
        {
            // Convert.ToInt32 takes the enum's underlying value, so an enum member maps to its
            // number's text.
            return GetResource(Convert.ToInt32(eId));
        }
        #endregion

        #region Settings objects
        public object GetData(string sName)
        {
            object oData;
            // Gives null for an unknown name, so callers can test with a type pattern.
            return m_oData.TryGetValue(sName, out oData) ? oData : null;
        }

        public void AttachData(string sName, object oData)
        {
            m_oData[sName] = oData;
        }

        /// <summary>Stores every attached settings object in the user's isolated storage.</summary>
        public void SaveAllData()
        {
            // Only these four names are saved. A missing entry, or one of another type, fails the
            // type pattern and is skipped.
            if (GetData(CPreference.MainWindowSettingsName) is CMainWindowSettings oMain)
                CMainWindowSettings.SaveData(oMain);
            if (GetData(CPreference.FindWindowSettingsName) is CFindWindowSettings oFind)
                CFindWindowSettings.SaveData(oFind);
            if (GetData(CPreference.FilterWindowSettingsName) is CFilterWindowSettings oFilter)
                CFilterWindowSettings.SaveData(oFilter);
            if (GetData(CPreference.CSVExportName) is CExportCSVWindowSettings oCsv)
                CExportCSVWindowSettings.SaveData(oCsv);
        }
        #endregion

        #region Loaded data
        /// <summary>Serializes the records read from a file (XML with schema).</summary>
        public static byte[] SerializeTable(DataTable oTable)
        {
            using (MemoryStream oStream = new MemoryStream())
            {
                // WriteSchema stores the columns and their types with the rows, so GetAllData can
                // rebuild the table without a prepared schema.
                oTable.WriteXml(oStream, XmlWriteMode.WriteSchema);
                return oStream.ToArray();
            }
        }

        /// <summary>The records of a serialized table.</summary>
        public DataTable GetAllData(byte[] oSerialized)
        {
            if (oSerialized == null)
            {
                return null;
            }
            DataTable oTable = new DataTable();
            using (MemoryStream oStream = new MemoryStream(oSerialized))
            {
                // ReadXml reads the inline schema first, creating the columns on the empty table.
                oTable.ReadXml(oStream);
            }
            return oTable;
        }

        /// <summary>True when the file is an XML document whose root is History.</summary>
        public bool IsHistoryFile(string sFileName)
        {
            try
            {
                // Ignoring the DTD lets documents that declare one be tested without processing
                // it.
                using (XmlReader oReader = XmlReader.Create(sFileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    // MoveToContent skips the declaration, comments and white space and stops at
                    // the root. Only the root start tag is read, not the whole file.
                    return oReader.MoveToContent() == XmlNodeType.Element && oReader.LocalName == XmlTags.History;
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing file or malformed XML, counts as not a history
                // file.
                return false;
            }
        }

        public void OnPanelChanged(string sFileName, bool bLoaded, bool bAdd)
        {
            // With no subscriber nothing happens.
            PanelChanged?.Invoke(sFileName, bLoaded, bAdd);
        }
        #endregion

        #region Grid
        /// <summary>Numbers the rows (rowIndex) in the order the grid shows them.</summary>
        public void SetRowIndex(int iSortIndex, CMainWindowSettings oMainSettings)
        {
            if (MainDataView == null || !MainDataView.Table.Columns.Contains("rowIndex"))
                return;
            // The numbers run 0 to Count - 1 in the view's current sort and filter order. They are
            // written to the underlying rows.
            for (int i = 0; i < MainDataView.Count; i++)
            {
                MainDataView[i].Row["rowIndex"] = i;
            }
        }

        public void HighlightingFindGridRow(int iRow, int iColumn, Color oBackColor, Color oSelectionColor, Font oFont)
        {
            DataGridViewCell oCell = CellAt(iRow, iColumn);
            if (oCell != null)
            {
                oCell.Style.BackColor = oBackColor;
                // Setting the selection colour keeps the highlight visible while the cell is
                // selected.
                oCell.Style.SelectionBackColor = oSelectionColor;
                oCell.Style.Font = oFont;
            }
        }

        public void HighlightingFindGridRowSystemColor(int iRow, int iColumn, Color oBackColor, Color oForeColor, Font oFont)
        {
            DataGridViewCell oCell = CellAt(iRow, iColumn);
            if (oCell != null)
            {
                oCell.Style.BackColor = oBackColor;
                // The system colour variant sets the text colour instead of the selection colour.
                oCell.Style.ForeColor = oForeColor;
                oCell.Style.Font = oFont;
            }
        }

        public void ClearFindHighlighting(int iRow, int iColumn, Font oFont)
        {
            // The main form's worker clears the highlighting: the cells change (and are repainted)
            // on the grid's thread.
            if (MainDatagrid != null && MainDatagrid.InvokeRequired)
            {
                MainDatagrid.Invoke((MethodInvoker)(() => ClearFindHighlighting(iRow, iColumn, oFont)));
                return;
            }
            DataGridViewCell oCell = CellAt(iRow, iColumn);
            if (oCell != null)
            {
                // Color.Empty lets the cell inherit the colours of the row, column and grid styles
                // again.
                oCell.Style.BackColor = Color.Empty;
                oCell.Style.ForeColor = Color.Empty;
                oCell.Style.SelectionBackColor = Color.Empty;
                oCell.Style.Font = oFont;
                // Repaints the cell so the cleared style shows at once.
                MainDatagrid.InvalidateCell(oCell);
            }
        }

        /// <summary>Highlights the selected columns of the rows the filter matched.</summary>
        public void HighLightingGridFilter(CPreferencesWindowSettings oPrefSettings, CFilterWindowSettings oFilterSettings)
        {
            if (MainDatagrid == null || FilterHighLight == null)
                return;
            // A bold copy of the grid's default cell font, shared by all highlighted cells.
            Font oFont = new Font(MainDatagrid.DefaultCellStyle.Font.FontFamily, MainDatagrid.DefaultCellStyle.Font.Size, FontStyle.Bold);
            // Each matched row gets every selected column highlighted, so 3 rows and 2 columns
            // give 6 cells.
            foreach (int iRow in FilterHighLight)
            {
                foreach (int iColumn in oFilterSettings.SelectedColumns)
                {
                    if (oPrefSettings != null && oPrefSettings.UseSystemColors)
                        HighlightingFindGridRowSystemColor(iRow, iColumn, SystemColors.Highlight, SystemColors.HighlightText, oFont);
                    else
                        HighlightingFindGridRow(iRow, iColumn, Color.Aqua, Color.Aquamarine, oFont);
                }
            }
        }

        private DataGridViewCell CellAt(int iRow, int iColumn)
        {
            // The indexes are grid positions, so rows are counted as displayed. Anything out of
            // range, or no grid, gives null and makes the callers do nothing.
            if (MainDatagrid == null || iRow < 0 || iColumn < 0 || iRow >= MainDatagrid.RowCount || iColumn >= MainDatagrid.ColumnCount)
                return null;
            return MainDatagrid.Rows[iRow].Cells[iColumn];
        }

        /// <summary>Enables or disables the main window's menus and tool bars while a job runs; the stop items do the opposite.</summary>
        public void EnableDisableMainFrmControls(bool bValue)
        {
            // The jobs' workers call this too; Mono's controls may only be changed on their own thread.
            if (MainForm != null && MainForm.InvokeRequired)
            {
                MainForm.Invoke((MethodInvoker)delegate { EnableDisableMainFrmControls(bValue); });
                return;
            }
            if (MainMenuStrip != null)
            {
                foreach (ToolStripItem oItem in MainMenuStrip.Items)
                {
                    // The Edit menu is skipped, so its stop item can stay usable while the other
                    // menus are disabled.
                    if (oItem != MainMenuEditToolStrip)
                        oItem.Enabled = bValue;
                }
            }
            // These two strips are switched off as a whole.
            if (MainToolStrip != null)
                MainToolStrip.Enabled = bValue;
            if (MainFindToolStrip != null)
                MainFindToolStrip.Enabled = bValue;
            if (MainStandardToolStrip != null)
            {
                // The standard strip is handled item by item because disabling the whole strip
                // would also disable its stop button. With bValue false, everything is off except
                // the stop button.
                foreach (ToolStripItem oItem in MainStandardToolStrip.Items)
                    oItem.Enabled = oItem.Name == "m_oStopOperationToolStripButton" ? !bValue : bValue;
            }
            // The stop item in the Edit menu always gets the opposite of bValue.
            if (MainMenuEditToolStrip != null && MainMenuEditToolStrip.DropDownItems.ContainsKey("m_oStopOperation"))
                MainMenuEditToolStrip.DropDownItems["m_oStopOperation"].Enabled = !bValue;
        }

        /// <summary>A point that centres a child window of the given size on the main window.</summary>
        public Point GetChildControlLocation(int iWidth, int iHeight)
        {
            if (MainForm == null)
                return new Point(0, 0);
            // For example, a 1000 by 800 main window at (100, 50) and a 400 by 300 child give
            // (400, 300). A child larger than the main window is clamped to the main window's
            // top-left corner.
            return new Point(MainForm.Left + Math.Max(0, (MainForm.Width - iWidth) / 2), MainForm.Top + Math.Max(0, (MainForm.Height - iHeight) / 2));
        }
        #endregion

        #region Log
        /// <summary>Appends a time-stamped line to the viewer's log file.</summary>
        public void LogFile(string sText)
        {
            try
            {
                string sFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "HistoryViewer");
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(sFolder);
                // The time stamp is local time with milliseconds.
                File.AppendAllText(Path.Combine(sFolder, "HistoryViewer.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + sText + Environment.NewLine);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
        #endregion
    }
}
