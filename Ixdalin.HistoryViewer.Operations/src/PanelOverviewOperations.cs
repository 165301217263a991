/*
 * Loads history files chosen in a panel list into the shared main table that backs the main grid,
 * and unloads them again by deleting their rows. The constructor fetches each of the five settings
 * objects from the CObserver's data dictionary, creating and attaching any that are missing so
 * other code works on the same instances. Loading a file goes through several steps. It reads the
 * file or reuses a cached table and checks its validation error, asking the user or following the
 * preferences. It then merges the table into the main one on the grid's thread, reapplies or drops
 * an active filter or highlight, and rebuilds the grid columns through LoadDataFromDataSet when
 * the merge cleared them. FileLoadMapping records which paths are merged, and MainFormTitle feeds
 * the window title rebuilt after loads and list unloads. Most steps check both background workers'
 * CancellationPending flags and report progress to whichever worker is busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.Data;

namespace Ixdalin.HistoryViewer.Operations
{
    /// <summary>
    /// This class performs File Open and Close operations
    /// </summary>
    public class  PanelOverviewOperations
    {
        #region Private Members
        /// <summary>
        /// An instance of Observer class to access the data dictionary
        /// </summary>
        private CObserver m_oObs;
        /// <summary>
        /// Member holds the reference of panel overview window settings
        /// </summary>
        private CPanelOverviewWindowSettings m_oPanelSettings;
        /// <summary>
        /// Member holds the reference of preferences window settings
        /// </summary>
        private CPreferencesWindowSettings m_oPrefSettings;
        /// <summary>
        /// Member holds the reference of main window settings
        /// </summary>
        private CMainWindowSettings m_oMainWindSetting;
        /// <summary>
        /// Member holds the reference of filter window settings
        /// </summary>
        private CFilterWindowSettings m_oFilterSettings;
        /// <summary>
        /// An instance of CFilterOperation class to perform filter and highlight operation
        /// </summary>
        private CFilterOperation m_oFilterOperation;        
        /// <summary>
        /// Member holds the reference of find window settings
        /// </summary>
        private CFindWindowSettings m_oFindWindowSetting;
        /// <summary>
        /// Member holds the reference of history file reader
        /// </summary>
        private CHistoryFileReader m_oReader;
        /// <summary>
        /// Outcome of the apply filter or highlight prompt, or of the AutoApplyFilter preference
        /// when no prompt is shown; LoadFile sets it in the filter or highlight branch and reads it
        /// right after, and as a field it keeps its value between calls.
        /// </summary>
        bool m_bApplyFilter;
        /// <summary>
        /// Two-slot buffer reused by LoadDataFromDataSet to name the columns passed to
        /// DataView.ToTable; it is filled just before that use.
        /// </summary>
        string[] oStr = new string[2];
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterised Constructor
        /// </summary>
        /// <param name="oObs">Instance of CObserver class</param>
        public PanelOverviewOperations(CObserver oObs)
        {
            m_oObs = oObs;
            // Starts true so the list overload of LoadFile can add titles; the single-file
            // LoadFile sets it true when a file is accepted and false when the user or a
            // preference declines it.
            m_oObs.TitleUnknownMissing = true;
            // Each settings object is looked up by its CPreference name; when absent, the instance
            // from GetInstance is attached under that name so later lookups by other code return
            // the same object.
            m_oPanelSettings = m_oObs.GetData(CPreference.PanelOverviewSettingsName) as CPanelOverviewWindowSettings;
            if (m_oPanelSettings == null)
            {
                m_oPanelSettings = CPanelOverviewWindowSettings.GetInstance();
                m_oObs.AttachData(CPreference.PanelOverviewSettingsName, m_oPanelSettings);
            }
            m_oPrefSettings = m_oObs.GetData(CPreference.PreferencesWindowSettingsName) as CPreferencesWindowSettings;
            if (m_oPrefSettings == null)
            {
                m_oPrefSettings = CPreferencesWindowSettings.GetInstance();
                m_oObs.AttachData(CPreference.PreferencesWindowSettingsName, m_oPrefSettings);
            }
            m_oFindWindowSetting = m_oObs.GetData(CPreference.FindWindowSettingsName) as CFindWindowSettings;
            if (m_oFindWindowSetting == null)
            {
                m_oFindWindowSetting = CFindWindowSettings.GetInstance();
                m_oObs.AttachData(CPreference.FindWindowSettingsName, m_oFindWindowSetting);
            }
            m_oMainWindSetting = m_oObs.GetData(CPreference.MainWindowSettingsName) as CMainWindowSettings;
            if (m_oMainWindSetting == null)
            {
                m_oMainWindSetting = CMainWindowSettings.GetInstance();
                // Defaults for the nine grid columns, keyed 0 to 8 in the order
                // LoadDataFromDataSet adds them: timeDisplay, entryNumber, nodeID, logicalAddress,
                // deviceType, type, physicalAddress, operatorID and text. Later code reads these
                // dictionaries directly by those keys.
                m_oMainWindSetting.ColumnSize.Add(0, 130);
                m_oMainWindSetting.ColumnSize.Add(1, 60);
                m_oMainWindSetting.ColumnSize.Add(2, 75);
                m_oMainWindSetting.ColumnSize.Add(3, 75);
                m_oMainWindSetting.ColumnSize.Add(4, 100);
                m_oMainWindSetting.ColumnSize.Add(5, 100);
                m_oMainWindSetting.ColumnSize.Add(6, 100);
                m_oMainWindSetting.ColumnSize.Add(7, 60);
                m_oMainWindSetting.ColumnSize.Add(8, 175);
                m_oMainWindSetting.ColumnVisibility.Add(0, true);
                m_oMainWindSetting.ColumnVisibility.Add(1, true);
                m_oMainWindSetting.ColumnVisibility.Add(2, true);
                m_oMainWindSetting.ColumnVisibility.Add(3, true);
                m_oMainWindSetting.ColumnVisibility.Add(4, true);
                m_oMainWindSetting.ColumnVisibility.Add(5, true);
                m_oMainWindSetting.ColumnVisibility.Add(6, true);
                m_oMainWindSetting.ColumnVisibility.Add(7, true);
                m_oMainWindSetting.ColumnVisibility.Add(8, true);
                m_oMainWindSetting.ColumnOrder.Add(0, 0);
                m_oMainWindSetting.ColumnOrder.Add(1, 1);
                m_oMainWindSetting.ColumnOrder.Add(2, 2);
                m_oMainWindSetting.ColumnOrder.Add(3, 3);
                m_oMainWindSetting.ColumnOrder.Add(4, 4);
                m_oMainWindSetting.ColumnOrder.Add(5, 5);
                m_oMainWindSetting.ColumnOrder.Add(6, 6);
                m_oMainWindSetting.ColumnOrder.Add(7, 7);
                m_oMainWindSetting.ColumnOrder.Add(8, 8);
                // Column 0 is the only entry that is not None, so the first-non-None search in
                // LoadDataFromDataSet and in the highlight path picks index 0 and the grid opens
                // sorted by its first column, descending.
                m_oMainWindSetting.ColumnSortOrder.Add(0, SortOrder.Descending);
                m_oMainWindSetting.ColumnSortOrder.Add(1, SortOrder.None);
                m_oMainWindSetting.ColumnSortOrder.Add(2, SortOrder.None);
                m_oMainWindSetting.ColumnSortOrder.Add(3, SortOrder.None);
                m_oMainWindSetting.ColumnSortOrder.Add(4, SortOrder.None);
                m_oMainWindSetting.ColumnSortOrder.Add(5, SortOrder.None);
                m_oMainWindSetting.ColumnSortOrder.Add(6, SortOrder.None);
                m_oMainWindSetting.ColumnSortOrder.Add(7, SortOrder.None);
                m_oMainWindSetting.ColumnSortOrder.Add(8, SortOrder.None);
                // Copied into a new dictionary, so later changes to ColumnSize leave these
                // defaults unchanged.
                m_oMainWindSetting.DefaultColumnSize = new Dictionary<int, int>(m_oMainWindSetting.ColumnSize);
                m_oMainWindSetting.Size = new Size(700, 600);
                m_oObs.AttachData(CPreference.MainWindowSettingsName, m_oMainWindSetting);
            }
            m_oFilterSettings = m_oObs.GetData(CPreference.FilterWindowSettingsName) as CFilterWindowSettings;
            // Built with the main and find settings only; the filter settings are passed to
            // ApplyFilterInDataSet on each call, so resolving them after this line is enough.
            m_oFilterOperation = new CFilterOperation(m_oObs, m_oMainWindSetting, m_oFindWindowSetting);
            if (m_oFilterSettings == null)
            {
                m_oFilterSettings = CFilterWindowSettings.GetInstance();
                m_oObs.AttachData(CPreference.FilterWindowSettingsName, m_oFilterSettings);
            }
            // One reader serves every single-file load made through this instance.
            m_oReader = new CHistoryFileReader();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// This Method is used to Load Selected files
        /// </summary>
        /// <param name="oSelectedItems">Collection of Selected items</param>
        /// <param name="bMerge">Flag to determine whether oilf objects has to merged with history tables</param>
        public void LoadFile(ListView.SelectedListViewItemCollection oSelectedItems, bool bMerge)
        {
            try
            {
                // Runs before the cancellation check, so it happens even when the loop below is
                // skipped.
                m_oObs.SaveAllData();
                //main form title update
                if (!m_oObs.MainBackgroundWorker.CancellationPending && !m_oObs.PanelBackgroundWorker.CancellationPending)
                {
                    // Starts empty so the first title entry is the one that gets the resource
                    // prefixes.
                    string sTitle = string.Empty;

                    // Each item's Tag holds the full path; files are loaded one after another
                    // through the single-file overload, which updates TitleUnknownMissing for the
                    // file just handled.
                    foreach (ListViewItem item in oSelectedItems)
                    {
                        string sFilename = item.Tag.ToString();
                        LoadFile(sFilename, bMerge);
                        // A title is recorded only when the title node read for the path differs
                        // from the resource with id 10052, TitleUnknownMissing is still true after
                        // that load, and the observer's XMLloadError flag is set.
                        if (CHelper.HistoryTittleNodeSingle(sFilename, m_oObs) != m_oObs.GetResource(10052) && m_oObs.TitleUnknownMissing && m_oObs.XMLloadError)
                        {
                            // A path that is already in the title list keeps a single entry,
                            // with its title set again.
                            m_oObs.MainFormTitle[sFilename] = CHelper.HistoryTittleNodeSingle(sFilename, m_oObs);
                        }
                    }
                    // The title is rebuilt from every recorded entry, not only the new ones: the
                    // first value gets the two resource prefixes and each later value is appended
                    // after a comma, so values A and B give "<10052>- <10053> A, B". MainForm.Text
                    // is reassigned on each pass, leaving the full list at the end.
                    foreach (KeyValuePair<string, string> pair in m_oObs.MainFormTitle)
                    {
                        if (string.IsNullOrEmpty(sTitle))
                        {
                            sTitle = m_oObs.GetResource(10052) + "- " + m_oObs.GetResource(10053) + " " + pair.Value;
                            m_oObs.MainForm.Text = sTitle;
                        }
                        else
                        {
                            if (sTitle != m_oObs.GetResource(10052))
                            {
                                sTitle = sTitle + ", " + pair.Value;
                                m_oObs.MainForm.Text = sTitle;
                            }
                        }

                    }
                }
                else
                {
                    // With either worker cancelling, no file is loaded and only the status text
                    // changes.
                    m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10182);
                }
            }
            catch (Exception ex)
            {
                // A failure ends the loop where it stopped; files merged before it stay loaded,
                // and the wait cursor is turned off.
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        ///  This Method is used to unload selected files
        /// </summary>
        /// <param name="oSelectedItems">Collection of selected items</param>
        public void UnloadFile(ListView.SelectedListViewItemCollection oSelectedItems)
        {
            string sFilterText = "";
            string sTitle = string.Empty;
            try
            {
                m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10234);
                foreach (ListViewItem item in oSelectedItems)
                {
                    // Only paths marked as loaded are touched; selected files that were never
                    // merged are skipped without any change.
                    if (m_oPanelSettings.FileLoadMapping[item.Tag.ToString()])
                    {
                        if (oSelectedItems.IndexOf(item) > 0)
                        {
                            sFilterText += " OR ";
                        }
                        // Single quotes are doubled because the filter is a DataColumn expression
                        // with a quoted string literal: a path C:\h\a'b.xml becomes FileName =
                        // 'C:\h\a''b.xml'. The mapping is cleared before the rows are removed.
                        sFilterText = "FileName = '" + item.Tag.ToString().Replace("'", "''") + "'";
                        m_oPanelSettings.FileLoadMapping[item.Tag.ToString()] = false;
                        // DataTable.Select works on the whole table and ignores the view's
                        // RowFilter, so it returns every row of this file even if the grid shows
                        // only some of them.
                        DataRow[] oDataRows = m_oObs.MainDataView.Table.Select(sFilterText);
                        string sCurrentFilter = m_oObs.MainDataView.RowFilter;
                        // The view is narrowed to other files before deleting, so the rows being
                        // removed are already out of the bound view while each Delete runs; the
                        // previous filter is put back right after.
                        m_oObs.MainDataView.RowFilter = "FileName <> '" + item.Tag.ToString().Replace("'", "''") + "'";
                        for (int i = 0; i < oDataRows.Length; i++)
                        {
                            // DataRow.Delete removes a row still in the Added state outright and
                            // marks any other as Deleted; either way it drops out of views that
                            // use the default current-rows state filter.
                            oDataRows[i].Delete();
                        }
                        m_oObs.MainDataView.RowFilter = sCurrentFilter;
                        // Dropping the path here keeps its title out of the one rebuilt below.
                        m_oObs.MainFormTitle.Remove(item.Tag.ToString());
                    }
                }
                //main form title update
                if (m_oObs.MainFormTitle.Count > 0)
                {
                    foreach (KeyValuePair<string, string> pair in m_oObs.MainFormTitle)
                    {
                        if (string.IsNullOrEmpty(sTitle))
                        {
                            sTitle = m_oObs.GetResource(10052) + "- " + m_oObs.GetResource(10053) + " " + pair.Value;
                            m_oObs.MainForm.Text = sTitle;
                        }
                        else
                        {

                            sTitle = sTitle + ", " + pair.Value;
                            m_oObs.MainForm.Text = sTitle;
                        }
                    }
                }
                else
                {
                    // With no title entries left, the window title falls back to the resource with
                    // id 10052 alone.
                    m_oObs.MainForm.Text = m_oObs.GetResource(10052);
                }

                //reset sort index for columns
                if (m_oObs.CurrentSortIndex == 2 || m_oObs.CurrentSortIndex == 3 || m_oObs.CurrentSortIndex == 6)
                {
                    // Columns 2, 3 and 6 are created with Programmatic sort mode in
                    // LoadDataFromDataSet, and the grid does not draw a glyph for such columns on
                    // its own, so the arrow is set again from the saved ColumnSortOrder; a saved
                    // None leaves the glyph as it is.
                    if (m_oMainWindSetting.ColumnSortOrder[m_oObs.CurrentSortIndex] == SortOrder.Descending)
                    {
                        m_oObs.MainDatagrid.Columns[m_oObs.CurrentSortIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                    else if (m_oMainWindSetting.ColumnSortOrder[m_oObs.CurrentSortIndex] == SortOrder.Ascending)
                    {
                        m_oObs.MainDatagrid.Columns[m_oObs.CurrentSortIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                }
                // Called with the current sort column once the rows are gone, as the merge path in
                // LoadFile also does after adding rows.
                m_oObs.SetRowIndex(m_oObs.CurrentSortIndex, m_oMainWindSetting);
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        ///  This Method is used to unload selected file from context menu unload option in mainwindow
        /// </summary>
        /// <param name="sFileName">name of the file to unload</param>
        public void UnloadFile(string sFileName)
        {
            try
            {

                // Saves observer data before the rows go; unlike the list overload, this one
                // leaves FileLoadMapping and MainFormTitle as they are.
                m_oObs.SaveAllData();
                if (m_oPanelSettings.FileLoadMapping[sFileName])
                {
                    // Same quoting and delete sequence as the list overload: select the file's
                    // rows from the full table, hide them from the view, delete them, then restore
                    // the previous filter.
                    string sFilterText = "FileName = '" + sFileName.Replace("'", "''") + "'";
                    //delete all rows specified by filter
                    DataRow[] oDataRows = m_oObs.MainDataView.Table.Select(sFilterText);
                    string sCurrentFilter = m_oObs.MainDataView.RowFilter;
                    m_oObs.MainDataView.RowFilter = "FileName <> '" + sFileName.Replace("'", "''") + "'";
                    for (int i = 0; i < oDataRows.Length; i++)
                    {
                        oDataRows[i].Delete();
                    }
                    m_oObs.MainDataView.RowFilter = sCurrentFilter;
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This Method is used to Load Selected file
        /// </summary>
        /// <param name="sFileName">File name</param>
        /// <param name="bMerge">Flag to mention whether xml ohject and normal tables to be merged</param>
        public void LoadFile(string sFileName, bool bMerge)
        {
            // Nothing is loaded while either background worker has a cancellation pending; the
            // status text is set instead when no other operation is running.
            if (!m_oObs.MainBackgroundWorker.CancellationPending && !m_oObs.PanelBackgroundWorker.CancellationPending)
            {
                List<string> aryFiles = new List<string>();
                DataTable oDataTable = null;
                try
                {
                    // Splits on backslashes to take the last segment as the bare file name:
                    // C:\h\x-1.2-a.xml gives x-1.2-a.xml.
                    string[] sFileTitle = sFileName.Split('\\');
                    foreach (string item in sFileTitle)
                    {
                        aryFiles.Add(item);
                    }
                    m_oObs.MainStatusSrip.Items[0].Text = string.Format("{0} {1}", m_oObs.GetResource(10054), aryFiles[aryFiles.Count - 1]);
                    // OpenFileName receives the whole status text, prefix included, not just the
                    // path.
                    m_oObs.OpenFileName = m_oObs.MainStatusSrip.Items[0].Text;
                    string creatorVersion = aryFiles[aryFiles.Count - 1].ToString();
                    // The file name is split on dashes for the version lookup below, and aryFiles
                    // is replaced by those parts: x-1.2-a.xml gives x, 1.2 and a.xml.
                    string[] sCreatorVersion = creatorVersion.Split('-');
                    aryFiles = new List<string>();
                    foreach (string item in sCreatorVersion)
                    {
                        aryFiles.Add(item);
                    }

                    ValidationErrors oErrorType = ValidationErrors.None;
                    // A path already marked as loaded is skipped entirely, so loading the same
                    // file twice merges nothing new.
                    if (!m_oPanelSettings.FileLoadMapping[sFileName])
                    {
                        // A table already held in SerializeTables for this path is reused through
                        // GetAllData instead of reading the file again.
                        if (m_oObs.SerializeTables.ContainsKey(sFileName))
                        {
                            oDataTable = m_oObs.GetAllData(m_oObs.SerializeTables[sFileName]);
                        }
                        if (oDataTable == null)
                        {
                            // Progress goes to whichever worker is busy, the main one first; with
                            // neither busy, nothing is reported. The same pattern recurs for 50,
                            // 60, 70, 80 and 100 below.
                            if (m_oObs.MainBackgroundWorker.IsBusy)
                            {
                                m_oObs.MainBackgroundWorker.ReportProgress(10);
                            }
                            else if (m_oObs.PanelBackgroundWorker.IsBusy)
                            {
                                m_oObs.PanelBackgroundWorker.ReportProgress(10);
                            }
                            // Reads the file, with validation errors coming back through
                            // oErrorType; the result is then looked up in SerializeTables under
                            // the same path, and if no entry is found oDataTable stays null and
                            // this file ends here with nothing merged.
                            m_oReader.ReadHistoryFile(new List<string> { sFileName }, ref oErrorType, m_oObs);
                            m_oObs.LogFile("START - Loading XML Object into the grid");
                            // A cancelled read has its SerializeTables entry dropped, so nothing
                            // is merged now and a later load reads the file again.
                            if (m_oObs.MainBackgroundWorker.CancellationPending || m_oObs.PanelBackgroundWorker.CancellationPending)
                            {
                                if (m_oObs.SerializeTables.ContainsKey(sFileName))
                                {
                                    m_oObs.SerializeTables.Remove(sFileName);
                                }
                            }

                            if (m_oObs.SerializeTables.ContainsKey(sFileName))
                            {
                                oDataTable = m_oObs.GetAllData(m_oObs.SerializeTables[sFileName]);
                            }
                            if (m_oObs.MainBackgroundWorker.IsBusy)
                            {
                                m_oObs.MainBackgroundWorker.ReportProgress(50);
                            }
                            else if (m_oObs.PanelBackgroundWorker.IsBusy)
                            {
                                m_oObs.PanelBackgroundWorker.ReportProgress(50);
                            }

                        }

                        if (oDataTable != null)
                        {
                            if (!m_oObs.MainBackgroundWorker.CancellationPending && !m_oObs.PanelBackgroundWorker.CancellationPending)
                            {
                                bool bIsLoad = true;
                                // Looks for rows of this file with a nonzero ErrorType; only the
                                // first match decides which prompt applies, and files with no such
                                // rows load without asking.
                                DataRow[] rows = oDataTable.Select("ErrorType <> '0' AND FileName = '" + sFileName.Replace("'", "''") + "'");
                                if (rows.Length != 0)
                                {
                                    int nErrorType = Convert.ToInt32(rows[0]["ErrorType"]);
                                    string sVersion = string.Empty;
                                    // Version text for the prompt. With more than two dash parts,
                                    // the next-to-last part is used only if it contains a dot:
                                    // x-1.2-a.xml gives 1.2, and x-abc-a.xml gives none. With one
                                    // or two parts, the last part is used: x-a.xml gives a.xml,
                                    // and a.xml gives itself.
                                    if (aryFiles.Count > 2)
                                    {
                                        if (aryFiles[aryFiles.Count - 2].Contains('.'))
                                        {
                                            sVersion = aryFiles[aryFiles.Count - 2];
                                        }
                                    }
                                    else
                                    {
                                        sVersion = aryFiles[aryFiles.Count - 1];
                                    }
                                    if (nErrorType == (int)ValidationErrors.MissingAttribute)
                                    {

                                        // When the preference asks, a Yes/No box decides, with the
                                        // wait cursor off while it is shown and back on after;
                                        // otherwise AutoLoadMissingAttrib decides without a
                                        // prompt.
                                        if (m_oPrefSettings.AskMissingAttrib)
                                        {
                                            LoadMessageBox oMissingAttribWindow = new LoadMessageBox(ValidationErrors.MissingAttribute, m_oObs);
                                            Application.UseWaitCursor = false;
                                            // Without a version, the message uses a fixed resource
                                            // text instead of the version line.
                                            if (!string.IsNullOrEmpty(sVersion))
                                            {
                                                string stext = string.Format("{0} {1}", m_oObs.GetResource(10205), sVersion);
                                                bIsLoad = (oMissingAttribWindow.ShowMessageBox(m_oObs.GetResource(10136), stext, m_oObs.GetResource(10105), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes);
                                            }
                                            else
                                            {
                                                bIsLoad = (oMissingAttribWindow.ShowMessageBox(m_oObs.GetResource(10136), m_oObs.GetResource(10206), m_oObs.GetResource(10105), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes);
                                            }
                                            Application.UseWaitCursor = true;
                                        }
                                        else
                                        {
                                            bIsLoad = m_oPrefSettings.AutoLoadMissingAttrib;
                                        }
                                    }
                                    else if (nErrorType == (int)ValidationErrors.UnknownAttribute)
                                    {
                                        // Same pattern for unknown attributes, driven by
                                        // AskUnknownAttrib and AutoLoadUnknownAttrib.
                                        if (m_oPrefSettings.AskUnknownAttrib)
                                        {
                                            LoadMessageBox oUnknownAttribWindow = new LoadMessageBox(ValidationErrors.UnknownAttribute, m_oObs);
                                            Application.UseWaitCursor = false;
                                            if (!string.IsNullOrEmpty(sVersion))
                                            {
                                                string stext = string.Format("{0} {1}", m_oObs.GetResource(10205), sVersion);
                                                bIsLoad = (oUnknownAttribWindow.ShowMessageBox(m_oObs.GetResource(10127), stext, m_oObs.GetResource(10105), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes);
                                            }
                                            else
                                            {
                                                bIsLoad = (oUnknownAttribWindow.ShowMessageBox(m_oObs.GetResource(10127), m_oObs.GetResource(10206), m_oObs.GetResource(10105), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes);
                                            }
                                            Application.UseWaitCursor = true;
                                        }
                                        else
                                        {
                                            bIsLoad = m_oPrefSettings.AutoLoadUnknownAttrib;
                                        }
                                    }
                                }
                                // bIsLoad is still true for files without error rows and for error
                                // types other than missing or unknown attribute.
                                if (bIsLoad)
                                {
                                    // An accepted file sets TitleUnknownMissing so the list
                                    // overload may add its title.
                                    m_oObs.TitleUnknownMissing = bIsLoad;
                                    if (!m_oObs.MainBackgroundWorker.CancellationPending && !m_oObs.PanelBackgroundWorker.CancellationPending)
                                    {

                                        // Merging happens only when the caller asks for it and the
                                        // path is not yet marked loaded; with bMerge false the
                                        // table is read and checked but not merged, and the
                                        // mapping stays false.
                                        if (bMerge && !m_oPanelSettings.FileLoadMapping[sFileName])
                                        {
                                            if (m_oObs.MainBackgroundWorker.IsBusy)
                                            {
                                                m_oObs.MainBackgroundWorker.ReportProgress(60);
                                            }
                                            else if (m_oObs.PanelBackgroundWorker.IsBusy)
                                            {
                                                m_oObs.PanelBackgroundWorker.ReportProgress(60);
                                            }
                                            // The grid is hidden, unbound and cleared of columns
                                            // before the merge so it does not redraw or raise
                                            // binding events for each merged row; the column count
                                            // then drops to zero, which later makes the grid be
                                            // rebuilt through LoadDataFromDataSet.
                                            // On the grid's thread: Mono's controls take no lock.
                                            CSearchOperation.OnGrid(m_oObs.MainDatagrid, delegate
                                            {
                                                m_oObs.MainDatagrid.Visible = false;
                                                m_oObs.MainDatagrid.DataSource = null;
                                                m_oObs.MainDatagrid.Columns.Clear();
                                                m_oObs.MainDataView.RowFilter = "";
                                                m_oObs.MainStandardToolStrip.Items["m_oStopOperationToolStripButton"].Enabled = false;
                                                m_oObs.MainMenuEditToolStrip.DropDownItems["m_oStopOperation"].Enabled = false;
                                            });
                                            MergeTable oMergeTable = MergeTables;
                                            // BeginInvoke followed at once by EndInvoke runs
                                            // MergeTables on the grid's thread and blocks this
                                            // thread until the merge has finished, so the code
                                            // below sees the merged table.
                                            m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(oMergeTable, new object[] { m_oObs.MainDataView.Table, oDataTable }));
                                            CSearchOperation.OnGrid(m_oObs.MainDatagrid, delegate { m_oObs.MainDatagrid.Visible = true; });
                                            // The path is marked loaded only after the merge has
                                            // completed; the unload methods and the already-loaded
                                            // check above depend on this flag.
                                            m_oPanelSettings.FileLoadMapping[sFileName] = true;
                                            m_oObs.SetRowIndex(m_oObs.CurrentSortIndex, m_oMainWindSetting);
                                            if (m_oObs.MainBackgroundWorker.IsBusy)
                                            {
                                                m_oObs.MainBackgroundWorker.ReportProgress(70);
                                            }
                                            else if (m_oObs.PanelBackgroundWorker.IsBusy)
                                            {
                                                m_oObs.PanelBackgroundWorker.ReportProgress(70);
                                            }
                                        }
                                    }
                                    else
                                    {

                                        // With a cancellation pending the merge is skipped, and
                                        // when no other operation is active the status shows the
                                        // resource text with id 10182.
                                        if (m_oObs.Operation == CurrentOperations.None)
                                        {
                                            m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10182);
                                        }
                                    }
                                }
                                else
                                {
                                    // A declined file with ConfigDir set clears all rows of the
                                    // main table, MainTables and SerializeTables, not only this
                                    // file's data.
                                    if (m_oObs.ConfigDir)
                                    {
                                        m_oObs.MainDataView.Table.Rows.Clear();
                                        m_oObs.MainTables.Clear();
                                        m_oObs.SerializeTables.Clear();
                                    }
                                    // Keeps the list overload of LoadFile from adding a title for
                                    // this file.
                                    m_oObs.TitleUnknownMissing = false;
                                }

                                // Runs for declined files as well: an active filter is offered
                                // again, and the answer decides whether it is reapplied to the
                                // main data or switched off.
                                if (m_oFilterSettings.IsFilterActive)
                                {
                                    bIsLoad = true;
                                    if (m_oPrefSettings.AskApplyFilter)
                                    {
                                        //disable stop option when message box to apply filter or highlight is displayed
                                        m_oObs.MainStandardToolStrip.Items["m_oStopOperationToolStripButton"].Enabled = false;
                                        m_oObs.MainMenuEditToolStrip.DropDownItems["m_oStopOperation"].Enabled = false;
                                        Application.UseWaitCursor = false;
                                        // Loads started from the panel overview set
                                        // IsFromPanelOviewLoad and apply the filter without a
                                        // prompt.
                                        if (!m_oObs.IsFromPanelOviewLoad)
                                        {
                                            LoadMessageBox oApplyFilterWindow = new LoadMessageBox(ValidationErrors.ApplyFilter, m_oObs);
                                            m_bApplyFilter = (oApplyFilterWindow.ShowMessageBox(m_oObs.GetResource(10094), m_oObs.GetResource(10116), m_oObs.GetResource(10105), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                                        }
                                        else
                                        {
                                            m_bApplyFilter = true;
                                        }
                                        Application.UseWaitCursor = true;
                                    }
                                    else
                                    {
                                        m_bApplyFilter = m_oPrefSettings.AutoApplyFilter;
                                    }
                                    if (!m_bApplyFilter)
                                    {
                                        // Declining turns the filter off. The navigation buttons
                                        // and menu items are disabled, both observer flags are
                                        // cleared, tooltip items 0 to 11 are emptied, the stored
                                        // FILTER operation is dropped, and ClearFilterSettings
                                        // resets the per-column settings.
                                        m_oFilterSettings.IsFilterActive = false;
                                        m_oObs.MainToolStrip.Items["m_oToggleToolStripButton"].Enabled = false;
                                        m_oObs.MainToolStrip.Items["m_oShowNextHighlightedToolStripButton"].Enabled = false;
                                        m_oObs.MainToolStrip.Items["m_oPreviousHighlightedToolStripButton"].Enabled = false;
                                        m_oObs.MainMenuEditToolStrip.DropDownItems["m_oShowNext"].Enabled = false;
                                        m_oObs.MainMenuEditToolStrip.DropDownItems["m_oShowPrevious"].Enabled = false;
                                        m_oObs.IsApplyFilter = false;
                                        m_oObs.IsHighLightFilter = false;
                                        for (int i = 0; i < 12; i++)
                                        {
                                            m_oObs.MainCustomToolTip.Items[i].Text = "";
                                        }
                                        if (m_oObs.PreviousOperation.ContainsKey("FILTER"))
                                        {
                                            m_oObs.PreviousOperation.Remove("FILTER");
                                        }
                                        ClearFilterSettings();
                                    }
                                    else
                                    {
                                        m_oObs.MainToolStrip.Items["m_oToggleToolStripButton"].Enabled = true;
                                        m_oObs.MainToolStrip.Items["m_oShowNextHighlightedToolStripButton"].Enabled = true;
                                        m_oObs.MainToolStrip.Items["m_oPreviousHighlightedToolStripButton"].Enabled = true;
                                        m_oObs.MainMenuEditToolStrip.DropDownItems["m_oShowNext"].Enabled = true;
                                        m_oObs.MainMenuEditToolStrip.DropDownItems["m_oShowPrevious"].Enabled = true;
                                        m_oObs.IsApplyFilter = true;
                                        m_oObs.IsHighLightFilter = false;
                                        // creatorVersion holds the bare file name taken from the
                                        // path above.
                                        m_oObs.MainStatusSrip.Items[0].Text = string.Format("{0} {1}", m_oObs.GetResource(10057), creatorVersion);
                                        // Applies the saved filter settings to the main data set
                                        // through the shared filter operation.
                                        m_oFilterOperation.ApplyFilterInDataSet(m_oFilterSettings);
                                        m_oObs.MainStandardToolStrip.Items["m_oStopOperationToolStripButton"].Enabled = false;
                                        // A column count of zero, as left by the merge step above,
                                        // makes LoadDataFromDataSet rebuild the columns and
                                        // binding on the grid's thread; a grid that still has
                                        // columns stays as it is.
                                        if (m_oObs.MainDatagrid.ColumnCount <= 0)
                                        {
                                            if (!m_oObs.MainBackgroundWorker.CancellationPending && !m_oObs.PanelBackgroundWorker.CancellationPending)
                                            {
                                                if (m_oObs.MainBackgroundWorker.IsBusy)
                                                {
                                                    m_oObs.MainBackgroundWorker.ReportProgress(80);
                                                }
                                                else if (m_oObs.PanelBackgroundWorker.IsBusy)
                                                {
                                                    m_oObs.PanelBackgroundWorker.ReportProgress(80);
                                                }
                                                DataLoad oDataLoad = LoadDataFromDataSet;
                                                // Blocks until LoadDataFromDataSet has finished on
                                                // the grid's thread; false is passed for its
                                                // bClearOldData parameter.
                                                m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(oDataLoad, new object[] { false }));
                                                if (m_oObs.MainBackgroundWorker.IsBusy)
                                                {
                                                    m_oObs.MainBackgroundWorker.ReportProgress(100);
                                                }
                                                else if (m_oObs.PanelBackgroundWorker.IsBusy)
                                                {
                                                    m_oObs.PanelBackgroundWorker.ReportProgress(100);
                                                }
                                            }
                                        }
                                        // Returns here, skipping the final block that resets
                                        // Operation to None.
                                        return;
                                    }
                                }
                                else if (m_oFilterSettings.IsHighlightActive)
                                {
                                    // Highlight follows the filter pattern, with the prompt
                                    // wrapped in its own try so a failure while prompting does not
                                    // leave this method.
                                    bIsLoad = true;
                                    if (m_oPrefSettings.AskApplyFilter)
                                    {
                                        try
                                        {
                                            //disable stop option when message box to apply filter or highlight is displayed
                                            m_oObs.MainStandardToolStrip.Items["m_oStopOperationToolStripButton"].Enabled = false;
                                            m_oObs.MainMenuEditToolStrip.DropDownItems["m_oStopOperation"].Enabled = false;
                                            Application.UseWaitCursor = false;
                                            if (!m_oObs.IsFromPanelOviewLoad)
                                            {
                                                LoadMessageBox oApplyFilterWindow = new LoadMessageBox(ValidationErrors.ApplyFilter, m_oObs);
                                                m_bApplyFilter = (oApplyFilterWindow.ShowMessageBox(m_oObs.GetResource(10094), m_oObs.GetResource(10116), m_oObs.GetResource(10105), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                                            }
                                            else
                                            {
                                                m_bApplyFilter = true;
                                            }
                                            Application.UseWaitCursor = true;
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                    else
                                    {
                                        m_bApplyFilter = m_oPrefSettings.AutoApplyFilter;
                                    }
                                    if (!m_bApplyFilter)
                                    {
                                        // Declining clears the highlight flag, the navigation
                                        // items, the tooltips, the per-column settings and the
                                        // stored FILTER operation.
                                        m_oFilterSettings.IsHighlightActive = false;
                                        m_oObs.MainToolStrip.Items["m_oToggleToolStripButton"].Enabled = false;
                                        m_oObs.MainToolStrip.Items["m_oShowNextHighlightedToolStripButton"].Enabled = false;
                                        m_oObs.MainToolStrip.Items["m_oPreviousHighlightedToolStripButton"].Enabled = false;
                                        m_oObs.MainMenuEditToolStrip.DropDownItems["m_oShowPrevious"].Enabled = false;
                                        m_oObs.MainMenuEditToolStrip.DropDownItems["m_oShowNext"].Enabled = false;
                                        m_oObs.IsHighLightFilter = false;
                                        m_oObs.IsApplyFilter = false;
                                        for (int i = 0; i < 12; i++)
                                        {
                                            m_oObs.MainCustomToolTip.Items[i].Text = "";
                                        }
                                        ClearFilterSettings();
                                        if (m_oObs.PreviousOperation.ContainsKey("FILTER"))
                                        {
                                            m_oObs.PreviousOperation.Remove("FILTER");
                                        }
                                    }
                                    else
                                    {
                                        m_oObs.MainToolStrip.Items["m_oToggleToolStripButton"].Enabled = true;
                                        m_oObs.MainToolStrip.Items["m_oShowNextHighlightedToolStripButton"].Enabled = true;
                                        m_oObs.MainToolStrip.Items["m_oPreviousHighlightedToolStripButton"].Enabled = true;
                                        m_oObs.MainMenuEditToolStrip.DropDownItems["m_oShowPrevious"].Enabled = true;
                                        m_oObs.MainMenuEditToolStrip.DropDownItems["m_oShowNext"].Enabled = true;
                                        m_oObs.IsHighLightFilter = true;
                                        m_oObs.IsApplyFilter = false;
                                        m_oObs.MainStatusSrip.Items[0].Text = string.Format("{0} {1}", m_oObs.GetResource(10057), creatorVersion);
                                        // Picks the first column whose saved sort order is not
                                        // None, in the dictionary's enumeration order; with the
                                        // constructor defaults that is column 0. When every entry
                                        // is None, FindIndex gives -1, and that value is stored as
                                        // it is.
                                        int nSortIndex = (m_oMainWindSetting.ColumnSortOrder.Values.ToList()).FindIndex(p => p != SortOrder.None);
                                        m_oObs.CurrentSortIndex = nSortIndex;
                                        m_oObs.SetRowIndex(nSortIndex, m_oMainWindSetting);
                                        // When find matching is active and shown, the stored FIND
                                        // expression is restored as the view's row filter before
                                        // ApplyFilterInDataSet runs.
                                        if (m_oFindWindowSetting.IsMatchingActive && m_oObs.PreviousOperation.ContainsKey("FIND") && !string.IsNullOrEmpty(m_oObs.PreviousOperation["FIND"]) && m_oObs.ShowMatchingActive)
                                        {
                                            m_oObs.MainDataView.RowFilter = m_oObs.PreviousOperation["FIND"];
                                        }
                                        // The returned collection is kept as FilterHighLight;
                                        // LoadDataFromDataSet uses its Count in the highlight
                                        // status text.
                                        m_oObs.FilterHighLight = m_oFilterOperation.ApplyFilterInDataSet(m_oFilterSettings);
                                        m_oObs.MainStandardToolStrip.Items["m_oStopOperationToolStripButton"].Enabled = false;
                                        if (m_oObs.MainDatagrid.ColumnCount <= 0)
                                        {
                                            if (!m_oObs.MainBackgroundWorker.CancellationPending && !m_oObs.PanelBackgroundWorker.CancellationPending)
                                            {
                                                if (m_oObs.MainBackgroundWorker.IsBusy)
                                                {
                                                    m_oObs.MainBackgroundWorker.ReportProgress(80);
                                                }
                                                else if (m_oObs.PanelBackgroundWorker.IsBusy)
                                                {
                                                    m_oObs.PanelBackgroundWorker.ReportProgress(80);
                                                }
                                                DataLoad oDataLoad = LoadDataFromDataSet;
                                                m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(oDataLoad, new object[] { false }));
                                                if (m_oObs.MainBackgroundWorker.IsBusy)
                                                {
                                                    m_oObs.MainBackgroundWorker.ReportProgress(100);
                                                }
                                                else if (m_oObs.PanelBackgroundWorker.IsBusy)
                                                {
                                                    m_oObs.PanelBackgroundWorker.ReportProgress(100);
                                                }
                                            }
                                        }
                                        return;
                                    }
                                }
                                // Reached for files without an active filter or highlight, and for
                                // files whose filter or highlight was declined.
                                if (!m_oObs.MainBackgroundWorker.CancellationPending && !m_oObs.PanelBackgroundWorker.CancellationPending)
                                {
                                    if (bIsLoad)
                                    {
                                        // An accepted file ends the load operation, and the stop
                                        // button and menu item are disabled.
                                        m_oObs.Operation = CurrentOperations.None;
                                        m_oObs.MainStandardToolStrip.Items["m_oStopOperationToolStripButton"].Enabled = false;
                                        m_oObs.MainMenuEditToolStrip.DropDownItems["m_oStopOperation"].Enabled = false;
                                        // Only a grid left without columns, as after the merge
                                        // step, is rebuilt; a grid that still has its columns
                                        // keeps them.
                                        if (m_oObs.MainDatagrid.Columns.Count <= 0)
                                        {
                                            m_oObs.MainStatusSrip.Items[0].Text = string.Format("{0} {1}", m_oObs.GetResource(10057), sFileName);
                                            m_oObs.MainToolStrip.Items[2].Enabled = false;
                                            if (m_oObs.MainBackgroundWorker.IsBusy)
                                            {
                                                m_oObs.MainBackgroundWorker.ReportProgress(80);
                                            }
                                            else if (m_oObs.PanelBackgroundWorker.IsBusy)
                                            {
                                                m_oObs.PanelBackgroundWorker.ReportProgress(80);
                                            }
                                            if (!m_oObs.MainBackgroundWorker.CancellationPending && !m_oObs.PanelBackgroundWorker.CancellationPending)
                                            {
                                                DataLoad oDataLoad = LoadDataFromDataSet;
                                                m_oObs.MainDatagrid.EndInvoke(m_oObs.MainDatagrid.BeginInvoke(oDataLoad, new object[] { false }));
                                                if (m_oObs.MainBackgroundWorker.IsBusy)
                                                {
                                                    m_oObs.MainBackgroundWorker.ReportProgress(100);
                                                }
                                                else if (m_oObs.PanelBackgroundWorker.IsBusy)
                                                {
                                                    m_oObs.PanelBackgroundWorker.ReportProgress(100);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A declined file is marked as not loaded.
                                        m_oPanelSettings.FileLoadMapping[sFileName] = false;
                                    }
                                }
                            }
                            else if (m_oObs.Operation == CurrentOperations.None)
                            {
                                m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10182);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during the load shows the exception message in an error box
                    // owned by the main form and turns off the wait cursor; the file's mapping
                    // stays as it was at that point.
                    MessageBox.Show(m_oObs.MainForm, m_oObs.GetResource(10063) + " - " + ex.Message, m_oObs.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.UseWaitCursor = false;
                }
            }
            else
            {
                if (m_oObs.Operation == CurrentOperations.None)
                {
                    m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10182);
                }
            }
        }

        /// <summary>
        /// This method is used to load datagrid with the values from ref data set
        /// </summary>
        /// <param name="bClearOldData">Flag to determine whether to clear old data</param>
        private void LoadDataFromDataSet(bool bClearOldData)
        {
            try
            {
                // The current row filter is captured before the columns are rebuilt so it can be
                // put back after rebinding when a filter or find match is active.
                string filterText = m_oObs.MainDataView.RowFilter;
                if (!m_oObs.MainBackgroundWorker.CancellationPending && !m_oObs.PanelBackgroundWorker.CancellationPending)
                {
                    if (m_oObs.Operation == CurrentOperations.Reset)
                    {
                        m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10173);
                    }
                    // Removes the previous columns so the nine below are the only ones; their
                    // indexes 0 to 8 match the keys of the main window settings dictionaries.
                    m_oObs.MainDatagrid.Columns.Clear();
                    #region Binding of column headers and date
                    // Columns are added by hand, so the grid must not add its own for each column
                    // of the view.
                    m_oObs.MainDatagrid.AutoGenerateColumns = false;

                    m_oObs.MainDatagrid.ReadOnly = true;
                    DataGridViewColumn oTimeDisplayColumn = new DataGridViewTextBoxColumn();
                    oTimeDisplayColumn.DataPropertyName = "timeDisplay";
                    oTimeDisplayColumn.Name = "timeDisplay";
                    oTimeDisplayColumn.HeaderText = m_oObs.GetResource(10042);
                    oTimeDisplayColumn.DefaultCellStyle.Format = Constants.BaseTimeFormat;
                    // With LoadColumnSettings the saved width and visibility are used; otherwise
                    // the default width is written back into DefaultColumnSize and the natural
                    // display position is set. The same pattern repeats for every column.
                    if (m_oPrefSettings.LoadColumnSettings)
                    {
                        oTimeDisplayColumn.Width = m_oMainWindSetting.ColumnSize[0];
                        oTimeDisplayColumn.Visible = m_oMainWindSetting.ColumnVisibility[0];
                    }
                    else
                    {
                        m_oMainWindSetting.DefaultColumnSize[0] = 130;
                        oTimeDisplayColumn.DisplayIndex = 0;
                    }
                    m_oObs.MainDatagrid.Columns.Add(oTimeDisplayColumn);
                    // AutoSizeMode is set after the column is in the grid, so the width chosen
                    // above is not recalculated.
                    oTimeDisplayColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    DataGridViewColumn oEntryNumberColumn = new DataGridViewTextBoxColumn();
                    oEntryNumberColumn.DataPropertyName = "entryNumber";
                    oEntryNumberColumn.Name = "entryNumber";
                    oEntryNumberColumn.HeaderText = m_oObs.GetResource(10043);
                    oEntryNumberColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (m_oPrefSettings.LoadColumnSettings)
                    {
                        oEntryNumberColumn.Width = m_oMainWindSetting.ColumnSize[1];
                        oEntryNumberColumn.Visible = m_oMainWindSetting.ColumnVisibility[1];
                    }
                    else
                    {
                        m_oMainWindSetting.DefaultColumnSize[1] = 60;
                        oEntryNumberColumn.DisplayIndex = 1;
                    }
                    m_oObs.MainDatagrid.Columns.Add(oEntryNumberColumn);
                    oEntryNumberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    DataGridViewColumn oNodeIDColumn = new DataGridViewTextBoxColumn();
                    oNodeIDColumn.DataPropertyName = "nodeID";
                    oNodeIDColumn.Name = "nodeID";
                    oNodeIDColumn.HeaderText = m_oObs.GetResource(10044);
                    oNodeIDColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Programmatic sort mode means a header click does not sort this column by
                    // itself; its sorting is handled in code, including the Display-column sort
                    // further down.
                    oNodeIDColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                    if (m_oPrefSettings.LoadColumnSettings)
                    {
                        oNodeIDColumn.Width = m_oMainWindSetting.ColumnSize[2];
                        oNodeIDColumn.Visible = m_oMainWindSetting.ColumnVisibility[2];
                    }
                    else
                    {
                        m_oMainWindSetting.DefaultColumnSize[2] = 75;
                        oNodeIDColumn.DisplayIndex = 2;
                    }
                    m_oObs.MainDatagrid.Columns.Add(oNodeIDColumn);
                    oNodeIDColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    DataGridViewColumn oLogicalAddressColumn = new DataGridViewTextBoxColumn();
                    oLogicalAddressColumn.DataPropertyName = "logicalAddress";
                    oLogicalAddressColumn.Name = "logicalAddress";
                    oLogicalAddressColumn.HeaderText = m_oObs.GetResource(10045);
                    oLogicalAddressColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    oLogicalAddressColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                    if (m_oPrefSettings.LoadColumnSettings)
                    {
                        oLogicalAddressColumn.Width = m_oMainWindSetting.ColumnSize[3];
                        oLogicalAddressColumn.Visible = m_oMainWindSetting.ColumnVisibility[3];
                    }
                    else
                    {
                        m_oMainWindSetting.DefaultColumnSize[3] = 75;
                        oLogicalAddressColumn.DisplayIndex = 3;
                    }
                    m_oObs.MainDatagrid.Columns.Add(oLogicalAddressColumn);
                    oLogicalAddressColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    DataGridViewColumn oDeviceTypeColumn = new DataGridViewTextBoxColumn();
                    oDeviceTypeColumn.DataPropertyName = "deviceType";
                    oDeviceTypeColumn.Name = "deviceType";
                    oDeviceTypeColumn.HeaderText = m_oObs.GetResource(10046);
                    if (m_oPrefSettings.LoadColumnSettings)
                    {
                        oDeviceTypeColumn.Width = m_oMainWindSetting.ColumnSize[4];
                        oDeviceTypeColumn.Visible = m_oMainWindSetting.ColumnVisibility[4];
                    }
                    else
                    {
                        m_oMainWindSetting.DefaultColumnSize[4] = 100;
                        oDeviceTypeColumn.DisplayIndex = 4;
                    }
                    m_oObs.MainDatagrid.Columns.Add(oDeviceTypeColumn);
                    oDeviceTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    DataGridViewColumn oTypeColumn = new DataGridViewTextBoxColumn();
                    oTypeColumn.DataPropertyName = "type";
                    oTypeColumn.Name = "type";
                    oTypeColumn.HeaderText = m_oObs.GetResource(10047);
                    if (m_oPrefSettings.LoadColumnSettings)
                    {
                        oTypeColumn.Width = m_oMainWindSetting.ColumnSize[5];
                        oTypeColumn.Visible = m_oMainWindSetting.ColumnVisibility[5];
                    }
                    else
                    {
                        m_oMainWindSetting.DefaultColumnSize[5] = 100;
                        oTypeColumn.DisplayIndex = 5;
                    }
                    m_oObs.MainDatagrid.Columns.Add(oTypeColumn);
                    oTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    DataGridViewColumn oPhysicalAddressColumn = new DataGridViewTextBoxColumn();
                    oPhysicalAddressColumn.DataPropertyName = "physicalAddress";
                    oPhysicalAddressColumn.Name = "physicalAddress";
                    oPhysicalAddressColumn.HeaderText = m_oObs.GetResource(10048);
                    oPhysicalAddressColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    oPhysicalAddressColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                    if (m_oPrefSettings.LoadColumnSettings)
                    {
                        oPhysicalAddressColumn.Width = m_oMainWindSetting.ColumnSize[6];
                        oPhysicalAddressColumn.Visible = m_oMainWindSetting.ColumnVisibility[6];
                    }
                    else
                    {
                        m_oMainWindSetting.DefaultColumnSize[6] = 100;
                        oPhysicalAddressColumn.DisplayIndex = 6;
                    }
                    m_oObs.MainDatagrid.Columns.Add(oPhysicalAddressColumn);
                    oPhysicalAddressColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    DataGridViewColumn oOperatorIDColumn = new DataGridViewTextBoxColumn();
                    oOperatorIDColumn.DataPropertyName = "operatorID";
                    oOperatorIDColumn.Name = "operatorID";
                    oOperatorIDColumn.HeaderText = m_oObs.GetResource(10049);
                    oOperatorIDColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (m_oPrefSettings.LoadColumnSettings)
                    {
                        oOperatorIDColumn.Width = m_oMainWindSetting.ColumnSize[7];
                        oOperatorIDColumn.Visible = m_oMainWindSetting.ColumnVisibility[7];
                    }
                    else
                    {
                        m_oMainWindSetting.DefaultColumnSize[7] = 60;
                        oOperatorIDColumn.DisplayIndex = 7;
                    }
                    m_oObs.MainDatagrid.Columns.Add(oOperatorIDColumn);
                    oOperatorIDColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    DataGridViewColumn oTextColumn = new DataGridViewTextBoxColumn();
                    oTextColumn.DataPropertyName = "text";
                    oTextColumn.Name = "text";
                    oTextColumn.HeaderText = m_oObs.GetResource(10050);
                    if (m_oPrefSettings.LoadColumnSettings)
                    {
                        oTextColumn.Width = m_oMainWindSetting.ColumnSize[8];
                        oTextColumn.Visible = m_oMainWindSetting.ColumnVisibility[8];
                    }
                    else
                    {
                        m_oMainWindSetting.DefaultColumnSize[8] = 175;
                        oTextColumn.DisplayIndex = 8;
                    }
                    m_oObs.MainDatagrid.Columns.Add(oTextColumn);
                    oTextColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    m_oObs.MainDatagrid.ColumnHeadersHeight = 50;
                    // Binding happens only after all nine columns exist, so each DataPropertyName
                    // is matched against the view's columns.
                    m_oObs.MainDatagrid.DataSource = m_oObs.MainDataView;
                    // The captured filter is restored only when a filter or find match is active;
                    // otherwise the view is shown unfiltered.
                    if (m_oFilterSettings.IsFilterActive || m_oFindWindowSetting.IsMatchingActive)
                    {
                        m_oObs.MainDataView.RowFilter = filterText;
                    }
                    else
                    {
                        m_oObs.MainDataView.RowFilter = "";
                    }

                    //sort columns                
                    int nSortIndex = 0;
                    // Defaults used when column settings are not loaded: sort by column 0,
                    // descending.
                    ListSortDirection nListSortOrder = ListSortDirection.Descending;
                    // The saved display order is applied only now, after every column exists,
                    // because DisplayIndex values refer to positions among all of the grid's
                    // columns.
                    if (m_oPrefSettings.LoadColumnSettings)
                    {
                        //Load the display order of column
                        oTimeDisplayColumn.DisplayIndex = m_oMainWindSetting.ColumnOrder[0];
                        oEntryNumberColumn.DisplayIndex = m_oMainWindSetting.ColumnOrder[1];
                        oNodeIDColumn.DisplayIndex = m_oMainWindSetting.ColumnOrder[2];
                        oLogicalAddressColumn.DisplayIndex = m_oMainWindSetting.ColumnOrder[3];
                        oDeviceTypeColumn.DisplayIndex = m_oMainWindSetting.ColumnOrder[4];
                        oTypeColumn.DisplayIndex = m_oMainWindSetting.ColumnOrder[5];
                        oPhysicalAddressColumn.DisplayIndex = m_oMainWindSetting.ColumnOrder[6];
                        oOperatorIDColumn.DisplayIndex = m_oMainWindSetting.ColumnOrder[7];
                        oTextColumn.DisplayIndex = m_oMainWindSetting.ColumnOrder[8];
                        //Sort column based on arrow for header and accordingly the sorting order
                        nSortIndex = (m_oMainWindSetting.ColumnSortOrder.Values.ToList()).FindIndex(p => p != SortOrder.None);
                        // With no saved sort column, FindIndex gives -1 and the code falls back to
                        // column 0; the direction is then descending, since entry 0 is not
                        // Ascending.
                        if (nSortIndex == -1)
                        {
                            nSortIndex = 0;
                        }
                        if (m_oMainWindSetting.ColumnSortOrder[nSortIndex] == SortOrder.Ascending)
                        {
                            nListSortOrder = ListSortDirection.Ascending;
                        }
                    }
                    m_oObs.IsSortActive = false;
                    // Sorting a bound grid sorts the underlying view and sets the column's glyph,
                    // which the block below reads.
                    m_oObs.MainDatagrid.Sort(m_oObs.MainDatagrid.Columns[nSortIndex], nListSortOrder);
                    m_oObs.IsSortActive = true;
                    // UnloadFile later uses CurrentSortIndex to restore the glyph.
                    m_oObs.CurrentSortIndex = nSortIndex;
                    // Code inclusion for sort data based on other columns for hex fomat
                    
                    if (nSortIndex == 2)
                    {
                        // Columns 2, 3 and 6 are then re-sorted on the view through their Display
                        // columns, with the glyph left by the grid's sort choosing the direction,
                        // which is also saved. For example, a saved Ascending on column 2 ends as
                        // nodeIDDisplay ASC with an ascending arrow.
                        if (m_oObs.MainDatagrid.Columns[nSortIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
                        {
                            m_oMainWindSetting.UpdateColumnSortOrder(nSortIndex, SortOrder.Descending);
                            m_oObs.MainDataView.Sort = "nodeIDDisplay DESC";
                            m_oObs.MainDatagrid.Columns[nSortIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        }
                        else
                        {
                            m_oMainWindSetting.UpdateColumnSortOrder(nSortIndex, SortOrder.Ascending);
                            m_oObs.MainDataView.Sort = "nodeIDDisplay ASC";
                            m_oObs.MainDatagrid.Columns[nSortIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        }
                    }
                    else if (nSortIndex == 3)
                    {
                        if (m_oObs.MainDatagrid.Columns[nSortIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
                        {
                            m_oMainWindSetting.UpdateColumnSortOrder(nSortIndex, SortOrder.Descending);
                            m_oObs.MainDataView.Sort = "logicalAddressDisplay DESC";
                            m_oObs.MainDatagrid.Columns[nSortIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        }
                        else
                        {
                            m_oMainWindSetting.UpdateColumnSortOrder(nSortIndex, SortOrder.Ascending);
                            m_oObs.MainDataView.Sort = "logicalAddressDisplay ASC";
                            m_oObs.MainDatagrid.Columns[nSortIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        }
                    }
                    else if (nSortIndex == 6)
                    {
                        if (m_oObs.MainDatagrid.Columns[nSortIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
                        {
                            m_oMainWindSetting.UpdateColumnSortOrder(nSortIndex, SortOrder.Descending);
                            m_oObs.MainDataView.Sort = "physicalAddressDisplay DESC";
                            m_oObs.MainDatagrid.Columns[nSortIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        }
                        else
                        {
                            m_oMainWindSetting.UpdateColumnSortOrder(nSortIndex, SortOrder.Ascending);
                            m_oObs.MainDataView.Sort = "physicalAddressDisplay ASC";
                            m_oObs.MainDatagrid.Columns[nSortIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        }
                    }                    
                    m_oObs.SetRowIndex(nSortIndex, m_oMainWindSetting);
                    
                    #endregion

                    #region Set Value in status strip
                    // Status counts are written only when no operation is running.
                    if (m_oObs.Operation.ToString() == CurrentOperations.None.ToString())
                    {
                        // Rows.Count is taken from the grid, so it counts only the rows left
                        // visible by the view's filter.
                        m_oObs.MainStatusSrip.Items[1].Text = string.Format("{0}({1})", m_oObs.GetResource(10065), m_oObs.MainDatagrid.Rows.Count);
                        if (m_oObs.IsApplyFilter)
                        {
                            string sFilterApplied = m_oObs.GetResource(10247);
                            // The resource text has %x and %y placeholders: with 40 rows shown out
                            // of 200 in the table, %x becomes 40 and %y becomes 200.
                            sFilterApplied = sFilterApplied.Replace("%x", m_oObs.MainDatagrid.Rows.Count.ToString());
                            sFilterApplied = sFilterApplied.Replace("%y", m_oObs.MainDataView.Table.Rows.Count.ToString());
                            m_oObs.MainStatusSrip.Items[1].Text = string.Format("{0} {1}.", sFilterApplied, m_oObs.GetResource(10087));
                        }
                        if (m_oObs.IsHighLightFilter && m_oObs.FilterHighLight != null)
                        {
                            // The highlight status uses FilterHighLight.Count for %y, and is
                            // written only when that collection is set.
                            string sFilterApplied = m_oObs.GetResource(10253);
                            sFilterApplied = sFilterApplied.Replace("%x", m_oObs.MainDatagrid.Rows.Count.ToString());
                            sFilterApplied = sFilterApplied.Replace("%y", m_oObs.FilterHighLight.Count.ToString());
                            m_oObs.MainStatusSrip.Items[1].Text = sFilterApplied;
                        }
                        if (!m_oObs.IsApplyFilter && !m_oObs.IsHighLightFilter)
                        {
                            // With neither filter nor highlight active, the row count also goes to
                            // tooltip item 0 in bold.
                            m_oObs.MainCustomToolTip.Items[0].Text = string.Format("{0}({1})", m_oObs.GetResource(10065), m_oObs.MainDatagrid.Rows.Count);
                            m_oObs.MainCustomToolTip.Items[0].Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
                        }
                    }
                    
                    if (!m_oObs.MainBackgroundWorker.CancellationPending && !m_oObs.PanelBackgroundWorker.CancellationPending)
                    {
                        // Written only after a further cancellation check, so a cancelled rebuild
                        // keeps the previous main status text.
                        m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10051);
                        if (m_oObs.Operation == CurrentOperations.Find)
                        {
                            // During a find, %x is the grid's row count and %y the table's total;
                            // the filter text takes precedence over the find text when both apply.
                            int nRow = m_oObs.MainDatagrid.RowCount;
                            int nTotalRows = m_oObs.MainDataView.Table.Rows.Count;
                            if (m_oFilterSettings.IsFilterActive || m_oFilterSettings.IsHighlightActive)
                            {
                                string sFilterApplied = m_oObs.GetResource(10247);
                                sFilterApplied = sFilterApplied.Replace("%x", nRow.ToString());
                                sFilterApplied = sFilterApplied.Replace("%y", nTotalRows.ToString());
                                m_oObs.MainStatusSrip.Items[1].Text = string.Format("{0}{1}.", sFilterApplied, m_oObs.GetResource(10087));
                            }
                            else if (m_oFindWindowSetting.IsMatchingActive)
                            {
                                string sFoundItems = m_oObs.GetResource(10249);
                                sFoundItems = sFoundItems.Replace("%x", nRow.ToString());
                                sFoundItems = sFoundItems.Replace("%y", nTotalRows.ToString());
                                m_oObs.MainStatusSrip.Items[1].Text = sFoundItems;
                            }
                            m_oObs.MainStatusSrip.Items[1].AutoSize = true;
                        }
                        if (m_oObs.Operation == CurrentOperations.Reset)
                        {
                            m_oObs.MainStatusSrip.Items[1].Text = string.Format("{0}({1})", m_oObs.GetResource(10065), m_oObs.MainDatagrid.Rows.Count);
                        }
                    }
                    #endregion
                }
                // The steps from here on run even when cancellation skipped the rebuild above.
                m_oObs.MainDatagrid.ClearSelection();
                // A fresh DataView on the table has no row filter, so the distinct pairs come from
                // all current rows, not only those shown in the grid.
                DataView oView = new DataView(m_oObs.MainDataView.Table);
                oStr[0] = "typeSaved";
                oStr[1] = "eventtypeType";
                // ToTable with distinct set gives one row per combination of typeSaved and
                // eventtypeType.
                DataTable distinctValues = oView.ToTable(true, oStr);
                if (distinctValues.Rows.Count > 0)
                {
                    m_oObs.TypeTable = distinctValues;
                }
                else
                {
                    // An empty result clears the existing TypeTable in place instead of replacing
                    // it.
                    m_oObs.TypeTable.Clear();
                }
                
                // Hides column 0 whenever its saved visibility is false, even when
                // LoadColumnSettings was off and the column block above did not read it.
                if (m_oMainWindSetting.ColumnVisibility[0] == false)
                {
                    m_oObs.MainDatagrid.Columns[0].Visible = false;
                }

                m_oObs.LogFile("END - Loading XML Object into the grid");
            }
            catch(Exception ex)
            {
                // A failure ends the rebuild where it occurred, and only the wait cursor is turned
                // off.
                Application.UseWaitCursor = false;
            }
        }

        
        /// <summary>
        /// This method is to clear highlight and filter settings
        /// </summary>
        private void ClearFilterSettings()
        {
            // Turns off each of the eight per-column filter flags and empties each of the six
            // selection lists; IsFilterActive and IsHighlightActive are left to the caller, which
            // sets them itself.
            m_oFilterSettings.IsTimeFilterEnabled = false;
            m_oFilterSettings.IsDeviceTypeFilterEnabled = false;
            m_oFilterSettings.IsLabelFilterEnabled = false;
            m_oFilterSettings.IsLogicalAddrFilterEnabled = false;
            m_oFilterSettings.IsNodeIdFilterEnabled = false;
            m_oFilterSettings.IsOperatorFilterEnabled = false;
            m_oFilterSettings.IsPhysAddrFilterEnabled = false;
            m_oFilterSettings.IsTypeFilterEnabled = false;
            m_oFilterSettings.SelectedDeviceTypes.Clear();
            m_oFilterSettings.SelectedOperators.Clear();
            m_oFilterSettings.SelectedEventTypes.Clear();
            m_oFilterSettings.SelectedAdminTypes.Clear();
            m_oFilterSettings.SelectedReportAdminTypes.Clear();
            m_oFilterSettings.SelectedColumns.Clear();
        }

        /// <summary>
        /// Target of the MergeTable delegate, invoked on the grid's thread from LoadFile.
        /// </summary>
        private void MergeTables(DataTable oOldTable, DataTable oNewTable)
        {
            // With preserveChanges true, existing rows whose primary key matches a new row keep
            // their current values; MissingSchemaAction.Ignore drops any columns of the new table
            // that the main table lacks.
            oOldTable.Merge(oNewTable, true, MissingSchemaAction.Ignore);
        }
        #endregion
    }
}
