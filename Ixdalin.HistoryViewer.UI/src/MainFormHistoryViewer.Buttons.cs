/*
 * Gives a single entry point for the main window's commands: each menu item or button passes its
 * Tag string, which is compared against the ControlItem constants in turn. Any exception raised
 * inside a command is logged and shown in a message box. Folder and file opening both close what
 * is open, register each file in the panel settings and the panel overview, and start the main
 * background worker to load the first file. The file also holds the tooltip-to-status-bar display,
 * paging of the grid by its visible row count, and a language worker that marshals the text
 * refresh onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.Data;

namespace Ixdalin.HistoryViewer.UI
{
    /// <summary>
    /// The main window's command dispatch (every menu item and tool bar button forwards its Tag
    /// here), the opening of history files and folders, and the handlers the designer wires.
    /// </summary>
    public partial class MainFormHistoryViewer : Form
    {
        private readonly CHelper m_oMainHelper = new CHelper();

        /// <summary>Runs the command named by a menu item's or button's Tag.</summary>
        private void ProcessButtonPress(string sTag)
        {
            // Only exceptions thrown directly by the command end up here; the cursor is reset
            // because a command may have switched it to waiting before failing.
            try
            {
                if (sTag == ControlItem.OpenConfiDirectory)
                {
                    if (m_oFolderBrowser.ShowDialog(this) == DialogResult.OK)
                        OpenHistoryFolder(m_oFolderBrowser.SelectedPath);
                }
                else if (sTag == ControlItem.OpenXMLHistoryData)
                {
                    if (m_oOpenFileDialog.ShowDialog(this) == DialogResult.OK)
                        OpenHistoryFiles(m_oOpenFileDialog.FileNames);
                }
                else if (sTag == ControlItem.Close)
                    CloseAllFiles(true);
                else if (sTag == ControlItem.ExportToPDF)
                    new CExportDlg(m_oDataGridView, CPreference.PDFFORMAT, Path.GetFileNameWithoutExtension(m_sCurrentFile), m_oObsr).ShowDialog(this);
                else if (sTag == ControlItem.ExportToCSV)
                    new CExportDlg(m_oDataGridView, CPreference.CSVFORMAT, Path.GetFileNameWithoutExtension(m_sCurrentFile), m_oObsr).ShowDialog(this);
                else if (sTag == ControlItem.Exit)
                    Close();
                else if (sTag == ControlItem.Find)
                    FindDlg();
                else if (sTag == ControlItem.Filter)
                    FilterSettingDlg();
                else if (sTag == ControlItem.PanelOverview)
                    PanelOverviewDlg();
                else if (sTag == ControlItem.ShowNextHightlight)
                {
                    if (m_oFilterSettings.IsHighlightActive)
                        MoveToNextCellHighLight();
                    else
                        MoveToNextCell();
                }
                else if (sTag == ControlItem.ShowPreviousHightlight)
                {
                    if (m_oFilterSettings.IsHighlightActive)
                        MoveToPreviousCellHighLight();
                    else
                        MoveToPreviousCell();
                }
                else if (sTag == ControlItem.StopOperation)
                    m_oStopOperationToolStripButton_Click(this, EventArgs.Empty);
                else if (sTag == ControlItem.ToggleFilter)
                    MainFormHistoryViewer_KeyDown(this, new KeyEventArgs(Keys.Control | Keys.F2));
                else if (sTag == ControlItem.ToggleSearchResult)
                    MainFormHistoryViewer_KeyDown(this, new KeyEventArgs(Keys.Control | Keys.F3));
                else if (sTag == ControlItem.FindNext)
                    MainFormHistoryViewer_KeyDown(this, new KeyEventArgs(Keys.F3));
                else if (sTag == ControlItem.FindPrevious)
                    MainFormHistoryViewer_KeyDown(this, new KeyEventArgs(Keys.Shift | Keys.F3));
                else if (sTag == ControlItem.Perferences)
                    new CPreferencesDlg(m_oDataGridView, m_oObsr).ShowDialog(this);
                else if (sTag == ControlItem.ContentHelp)
                    m_oMainHelper.ShowHelp(this, m_oObsr.HistoryViewerHelpPath, "HistoryViewer.htm");
                else if (sTag == ControlItem.About)
                    new CAboutDlg(m_oObsr).ShowDialog(this);
                else if (m_oLanguages.DropDownItems.Cast<ToolStripItem>().Any(i => sTag.Equals(i.Tag)))
                    UpdateResources(sTag);
            }
            catch (Exception oEx)
            {
                Application.UseWaitCursor = false;
                m_oObsr.LogFile(oEx.Message + oEx.Source + oEx.StackTrace);
                MessageBox.Show(this, m_oObsr.GetResource(10063) + " - " + oEx.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Opens every history file under a folder, loading the first.</summary>
        private void OpenHistoryFolder(string sFolder)
        {
            // The open files are closed before the search, so they are already gone even when the
            // folder holds no history file.
            CloseAllFiles(true);
            // Files are searched for in all subfolders, and only .xml files that the observer
            // accepts as history files are kept.
            List<string> oFiles = Directory.GetFiles(sFolder, "*.xml", SearchOption.AllDirectories).Where(m_oObsr.IsHistoryFile).ToList();
            if (oFiles.Count == 0)
            {
                m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource((int)TEXTID.IDC_NO_SUPPORTED);
                // Returning here leaves SingleFile and ConfigDir unchanged.
                return;
            }
            m_oObsr.SingleFile = false;
            m_oObsr.ConfigDir = true;
            OpenHistoryList(oFiles);
        }

        /// <summary>Opens the chosen history files, loading the first.</summary>
        private void OpenHistoryFiles(string[] sFiles)
        {
            CloseAllFiles(true);
            // SingleFile is true only when exactly one file was chosen.
            m_oObsr.SingleFile = sFiles.Length == 1;
            m_oObsr.ConfigDir = false;
            OpenHistoryList(sFiles.ToList());
        }

        private void OpenHistoryList(List<string> oFiles)
        {
            sFileNames = oFiles;
            // The list must not be empty: the first file becomes the current one, and it is the
            // one the worker opens.
            m_sCurrentFile = oFiles[0];
            foreach (string sFileName in oFiles)
            {
                // Every file is marked as not loaded before its row is announced, so
                // UpdatePanelStatus in the panel reads a defined state. A duplicate path only
                // overwrites its entry.
                m_oPanelOvwSettings.FileLoadMapping[sFileName] = false;
                m_oObsr.OnPanelChanged(sFileName, sFileName == m_sCurrentFile, true);
            }
            m_oObsr.Operation = CurrentOperations.Load;
            // If the worker is already busy, the files are listed but this call starts no load,
            // and the status text is still set below.
            if (!backgroundWorker1.IsBusy)
            {
                // The visibility of the filter and find panes is recorded before they are hidden.
                m_bShowFilter = oFilter.Visible;
                if (oFilter.Visible)
                    oMgrFind.HideContent(oFilter);
                m_bShowFind = oFind.Visible;
                if (oFind.Visible)
                    oMgrFind.HideContent(oFind);
                // Point (-1, -1) clears the previous find result positions, so a search starts
                // fresh on the new data.
                m_oObsr.FindPreResultCell = new Point(-1, -1);
                m_oObsr.FindResultCell = new Point(-1, -1);
                m_oFindWindowSetting.PositionSearch = new Point(-1, -1);
                backgroundWorker1.RunWorkerAsync(CurrentOperations.OpenOperation.ToString());
                Application.UseWaitCursor = true;
            }
            m_oObsr.MainStatusSrip.Items[0].Text = string.Format("{0} {1}", m_oObsr.GetResource((int)TEXTID.IDC_HISTORYLOGFILE), m_sCurrentFile);
        }

        /// <summary>Shows a tool bar item's or menu item's tooltip in the status bar.</summary>
        private void ProcessStatus(string sTag)
        {
            // The three tool strips are searched in this order, and the first item whose Tag
            // equals sTag and that has a tooltip wins. Menu items with no such button leave the
            // status text unchanged.
            ToolStripItem oItem = new ToolStrip[] { m_oStandardToolStrip, m_oFilterToolStrip, m_oFindToolStrip }
                .SelectMany(s => s.Items.Cast<ToolStripItem>())
                .FirstOrDefault(i => sTag.Equals(i.Tag) && !string.IsNullOrEmpty(i.ToolTipText));
            if (oItem != null)
                m_oObsr.MainStatusSrip.Items[0].Text = oItem.ToolTipText;
        }

        private void m_oOpenConfiDirectoryToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            // While the worker runs, the status bar keeps its progress text instead of being
            // reset.
            if (!backgroundWorker1.IsBusy)
                m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource(10051);
        }

        /// <summary>Ticks the menu item of the current language.</summary>
        private void EnableDisableLanguageMenuItem(string sLanguage)
        {
            foreach (ToolStripMenuItem oItem in m_oLanguages.DropDownItems.OfType<ToolStripMenuItem>())
                oItem.Checked = string.Equals(oItem.Tag as string, sLanguage, StringComparison.OrdinalIgnoreCase);
        }

        private void m_oDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            m_oObsr.LogFile("Grid data error: " + e.Exception?.Message);
            // The error is logged only, and the grid neither throws nor shows its own dialog; a
            // missing exception leaves just the prefix in the log.
            e.ThrowException = false;
        }

        #region Paging
        private void m_obtnPagingNext_Click(object sender, EventArgs e)
        {
            // Moves ahead by the number of fully shown rows, clamped to the last row: with 100
            // rows, the first shown at 90 and 20 shown, it goes to 99.
            if (m_oDataGridView.RowCount > 0)
                m_oDataGridView.FirstDisplayedScrollingRowIndex = Math.Min(m_oDataGridView.RowCount - 1, m_oDataGridView.FirstDisplayedScrollingRowIndex + m_oDataGridView.DisplayedRowCount(false));
        }

        private void m_obtnPagingPrevious_Click(object sender, EventArgs e)
        {
            // Moves back by the same amount, but never below row 0.
            if (m_oDataGridView.RowCount > 0)
                m_oDataGridView.FirstDisplayedScrollingRowIndex = Math.Max(0, m_oDataGridView.FirstDisplayedScrollingRowIndex - m_oDataGridView.DisplayedRowCount(false));
        }

        private void m_otxtbPagingCurrentPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            int iPage;
            if (e.KeyChar == (char)Keys.Enter && int.TryParse(m_otxtbPagingCurrentPage.Text, out iPage) && iPage > 0 && m_oDataGridView.RowCount > 0)
            {
                // Page n starts at row (n-1) times the rows shown: page 3 with 25 rows shown
                // starts at row 50. Math.Max(1, ...) makes each page one row when none are shown.
                m_oDataGridView.FirstDisplayedScrollingRowIndex = Math.Min(m_oDataGridView.RowCount - 1, (iPage - 1) * Math.Max(1, m_oDataGridView.DisplayedRowCount(false)));
                // The key is marked handled only for a valid Enter; other keys and invalid numbers
                // fall through unchanged.
                e.Handled = true;
            }
        }
        #endregion

        #region Language worker
        /// <summary>Applies the texts of the language just read to the window and its panes.</summary>
        private void m_oSortBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke blocks the worker until ApplyLanguage has finished on the UI thread, which
            // owns every control it updates.
            Invoke(new ApplyLangToGrid(ApplyLanguage));
        }

        private void ApplyLanguage()
        {
            MainGUIUpdate();
            // Mono's grid does not repaint its column headers when only their texts change.
            m_oDataGridView.Invalidate();
            oFind.Title = m_oObsr.GetResource(10026);
            oFilter.Title = m_oObsr.GetResource(10200);
            oPanelOverView.Title = m_oObsr.GetResource(10212);
            oFindDlg.FindGUITextUpdate();
            oFilterDlg.UpdateUITexts();
            oPanelDlg.UpdateUITexts();
            // The status column is refreshed as well, so the loaded and not-loaded texts change to
            // the new language.
            oPanelDlg.UpdatePanelStatus();
            if (m_oObsr.MainFormTitle.Count == 0)
                Text = m_oObsr.GetResource(10052);
        }

        private void m_oSortBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void m_oSortBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after ApplyLanguage has finished, so the tick moves to the language now in use.
            EnableDisableLanguageMenuItem(m_oObsr.CurrentLanguage);
        }
        #endregion
    }
}
