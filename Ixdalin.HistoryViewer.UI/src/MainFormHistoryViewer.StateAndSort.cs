/*
 * Keeps the main history grid's highlighting, menus, tool strips and localized captions in step
 * with the current operation, and runs column sorting on the m_oSortBw background worker. A sort
 * starts in m_oSortBw_DoWork, which reads m_oObsr.CurrentSortIndex and disables the form through
 * Invoke. The node ID, logical address and physical address columns are sorted by setting
 * m_oObsr.MainDataView.Sort on their display columns; other columns keep the grid's own sort
 * order. Every sort path then reapplies filter highlighting or reruns the search. The path reports
 * progress to the status strip bar, and m_oSortBw_RunWorkerCompleted restores the controls.
 * m_oObsr, m_oFilterSettings and m_oFindWindowSetting hold the state these methods share.
 */
using Ixdalin.HistoryViewer.ControlLibrary;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.Operations;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixdalin.HistoryViewer.UI
{
    public partial class MainFormHistoryViewer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Removes find highlighting from every cell that lies in a filter-selected column, across
        /// all grid rows. When SelectedColumns is empty, no cell is touched. Filter highlighting is
        /// left alone.
        /// </summary>
        private void ApplyFindClearHighlight()
        {
            // The cleared cells are given this regular-weight copy of the grid's default font, so
            // they lose the bold style that find highlighting applies.
            var mGridFont = new Font(m_oDataGridView.DefaultCellStyle.Font.FontFamily, m_oDataGridView.DefaultCellStyle.Font.Size, FontStyle.Regular);

            foreach (DataGridViewRow row in m_oDataGridView.Rows)
            {
                if (m_oFilterSettings.SelectedColumns.Count > 0)
                {
                    for (int i = 0; i < m_oFilterSettings.SelectedColumns.Count; i++)
                    {
                        m_oObsr.ClearFindHighlighting(row.Index, m_oFilterSettings.SelectedColumns[i], mGridFont);
                    }
                }
            }
        }
        /// <summary>
        /// Clears filter highlighting in the selected columns of every row. If find highlighting is
        /// active, it then repaints each recorded search hit in bold, so removing the filter
        /// colours does not also wipe out the find results.
        /// </summary>
        private void ApplyClearHighlight()
        {
            var mGridFont = new Font(m_oDataGridView.DefaultCellStyle.Font.FontFamily, m_oDataGridView.DefaultCellStyle.Font.Size, FontStyle.Regular);
            foreach (DataGridViewRow row in m_oDataGridView.Rows)
            {
                if (m_oFilterSettings.SelectedColumns.Count > 0)
                {
                    for (int i = 0; i < m_oFilterSettings.SelectedColumns.Count; i++)
                    {
                        ClearHighlighting(row.Index, m_oFilterSettings.SelectedColumns[i]);
                    }
                }
            }

            // The bold font is created only for repainting find hits; if IsHighlightActive is
            // false, the method ends after the clearing loop.
            if (m_oFindWindowSetting.IsHighlightActive)
            {
                mGridFont = new Font(m_oDataGridView.DefaultCellStyle.Font.FontFamily, m_oDataGridView.DefaultCellStyle.Font.Size, FontStyle.Bold);


                if (m_oObsr.SearchResultKeyList.Count > 0)
                {
                    // SearchResultKeyList is read as a dictionary: each key is a column index and
                    // each value is a List<int> of row indexes. For example, key 4 with value [2,
                    // 7] repaints cells (column 4, row 2) and (column 4, row 7). Its enumerator
                    // must implement IDictionaryEnumerator, or this cast throws.
                    IDictionaryEnumerator idicEnumerator = (IDictionaryEnumerator)m_oObsr.SearchResultKeyList.GetEnumerator();
                    while (idicEnumerator.MoveNext())
                    {
                        int columnIndex = Convert.ToInt32(idicEnumerator.Key);
                        // Each value must be a List<int>; any other type yields null from the
                        // as-cast, and GetEnumerator then throws a NullReferenceException.
                        IEnumerator ieHighLight = (idicEnumerator.Value as List<int>).GetEnumerator();
                        while (ieHighLight.MoveNext())
                        {
                            int rowIndex = Convert.ToInt32(ieHighLight.Current);
                            // With UseSystemColors set, hits take the system highlight colours;
                            // otherwise they take the fixed Aqua and Aquamarine pair.
                            if (m_oPrefSettings.UseSystemColors)
                            {
                                m_oObsr.HighlightingFindGridRowSystemColor(columnIndex, rowIndex, SystemColors.Highlight, SystemColors.HighlightText, mGridFont);
                            }
                            else
                            {
                                m_oObsr.HighlightingFindGridRow(columnIndex, rowIndex, Color.Aqua, Color.Aquamarine, mGridFont);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Puts the standard tool strip into a locked state. Items 0, 1, 3, 4, 6 and 7 are disabled
        /// and item 9 is enabled, while items 2, 5 and 8 are left as they are. The whole find tool
        /// strip and main tool strip are also disabled. The indexes are positional, so reordering
        /// the strip's items changes which controls this affects.
        /// </summary>
        private void m_oToolStripButtonState()
        {
            m_oObsr.MainStandardToolStrip.Items[0].Enabled = false;
            m_oObsr.MainStandardToolStrip.Items[1].Enabled = false;
            m_oObsr.MainStandardToolStrip.Items[3].Enabled = false;
            m_oObsr.MainStandardToolStrip.Items[4].Enabled = false;
            m_oObsr.MainStandardToolStrip.Items[6].Enabled = false;
            m_oObsr.MainStandardToolStrip.Items[7].Enabled = false;
            m_oObsr.MainStandardToolStrip.Items[9].Enabled = true;

            m_oObsr.MainFindToolStrip.Enabled = false;
            m_oObsr.MainToolStrip.Enabled = false;
        }

        /// <summary>
        /// Switches menus and tool strip buttons between the idle state (bValue true) and the busy
        /// state (bValue false). The stop-operation controls and the progress bar always take the
        /// opposite state, so they are live only while work is running.
        /// </summary>
        private void m_oEnableDisableMenuAndToolStripButtons(bool bValue)
        {
            m_oFilterToolStrip.Enabled = bValue;
            m_oFindToolStrip.Enabled = bValue;
            m_oFileToolStripMenuItem.Enabled = bValue;

            m_oOpenConfigurationDirectory.Enabled = bValue;
            m_oOpenXMLHistory.Enabled = bValue;
            m_oClose.Enabled = bValue;
            m_oExportAs.Enabled = bValue;

            // The PDF and CSV export entries are enabled only when the grid has rows. On an empty
            // grid they stay disabled even when bValue is true.
            if (m_oDataGridView.RowCount <= 0)
            {
                m_oPortableDocumentFormatPDF.Enabled = false;
                m_oCommaSeperatedValuesExcelCVS.Enabled = false;
            }
            else
            {
                m_oPortableDocumentFormatPDF.Enabled = bValue;
                m_oCommaSeperatedValuesExcelCVS.Enabled = bValue;
            }
            m_oExit.Enabled = bValue;
            // The Edit menu is enabled in both states, unlike its siblings, so its items stay
            // reachable while an operation runs.
            m_oEdit.Enabled = true;
            m_oFind.Enabled = bValue;
            m_oFilter.Enabled = bValue;
            if (bValue)
            {
                m_oStopOperation.Enabled = false;
            }
            else
            {
                m_oStopOperation.Enabled = true;
            }
            m_oView.Enabled = bValue;
            m_oPanelOverview.Enabled = bValue;
            m_oOptions.Enabled = bValue;
            m_oLanguages.Enabled = bValue;
            m_oPreferences.Enabled = bValue;

            m_oHelp.Enabled = bValue;
            m_oContentHelp.Enabled = bValue;
            m_oAbout.Enabled = bValue;

            m_oOpenConfiDirectoryToolStripButton.Enabled = bValue;
            m_oOpenXMLHistoryToolStripButton.Enabled = bValue;

            // The same row-count rule as the menu export entries applies to the export tool strip
            // buttons, so menu and buttons always agree.
            if (m_oDataGridView.RowCount <= 0)
            {
                m_oExportToPDFToolStripButton.Enabled = false;
                m_oExportToCSVToolStripButton.Enabled = false;
            }
            else
            {
                m_oExportToPDFToolStripButton.Enabled = bValue;
                m_oExportToCSVToolStripButton.Enabled = bValue;
            }
            m_oPanelOverviewToolStripButton.Enabled = bValue;
            m_oPreferencesToolStripButton.Enabled = bValue;

            // The progress bar appears only in the busy state, alongside the enabled stop button.
            if (bValue)
            {
                m_oStopOperationToolStripButton.Enabled = false;
                toolStripProgressBar1.Visible = false;
            }
            else
            {
                m_oStopOperationToolStripButton.Enabled = true;
                toolStripProgressBar1.Visible = true;
            }
        }

        /// <summary>
        /// Reloads every menu caption, tool tip, column header and status text from
        /// m_oObsr.GetResource, using fixed numeric resource IDs. Calling it again after the
        /// language changes relabels the form without rebuilding it.
        /// </summary>
        private void MainGUIUpdate()
        {
            m_oFileToolStripMenuItem.Text = m_oObsr.GetResource(10000);
            m_oOpenConfigurationDirectory.Text = m_oObsr.GetResource(10001);
            m_oOpenXMLHistory.Text = m_oObsr.GetResource(10002);
            m_oClose.Text = m_oObsr.GetResource(10003);
            m_oExportAs.Text = m_oObsr.GetResource(10004);
            m_oPortableDocumentFormatPDF.Text = m_oObsr.GetResource(10005);
            m_oCommaSeperatedValuesExcelCVS.Text = m_oObsr.GetResource(10006);
            m_oExit.Text = m_oObsr.GetResource(10007);
            m_oEdit.Text = m_oObsr.GetResource(10008);
            m_oFind.Text = m_oObsr.GetResource(10009);
            m_oFilter.Text = m_oObsr.GetResource(10010);
            m_oShowNext.Text = m_oObsr.GetResource(10011);
            m_oShowPrevious.Text = m_oObsr.GetResource(10012);
            m_oStopOperation.Text = m_oObsr.GetResource(10013);
            m_oView.Text = m_oObsr.GetResource(10014);
            m_oPanelOverview.Text = m_oObsr.GetResource(10015);
            m_oOptions.Text = m_oObsr.GetResource(10016);
            m_oLanguages.Text = m_oObsr.GetResource(10017);
            m_oPreferences.Text = m_oObsr.GetResource(10020);
            m_oHelp.Text = m_oObsr.GetResource(10021);
            m_oContentHelp.Text = m_oObsr.GetResource(10022);
            m_oAbout.Text = m_oObsr.GetResource(10023);

            m_oOpenConfiDirectoryToolStripButton.ToolTipText = m_oObsr.GetResource(10027);
            m_oOpenXMLHistoryToolStripButton.ToolTipText = m_oObsr.GetResource(10028);
            m_oExportToPDFToolStripButton.ToolTipText = m_oObsr.GetResource(10029);
            m_oExportToCSVToolStripButton.ToolTipText = m_oObsr.GetResource(10030);
            m_oPanelOverviewToolStripButton.ToolTipText = m_oObsr.GetResource(10031);
            m_oPreferencesToolStripButton.ToolTipText = m_oObsr.GetResource(10032);
            m_oStopOperationToolStripButton.ToolTipText = m_oObsr.GetResource(10183);
            m_oFilterToolStripButton.ToolTipText = m_oObsr.GetResource(10033);
            m_oToggleToolStripButton.ToolTipText = m_oObsr.GetResource(10034);
            m_oPreviousHighlightedToolStripButton.ToolTipText = m_oObsr.GetResource(10035);
            m_oShowNextHighlightedToolStripButton.ToolTipText = m_oObsr.GetResource(10036);
            m_oFindToolStripButton.ToolTipText = m_oObsr.GetResource(10037);
            m_oSearchPatternComboBox.ToolTipText = m_oObsr.GetResource(10038);
            m_oToggleSearchResultToolStripButton.ToolTipText = m_oObsr.GetResource(10039);
            m_oFindPreviousToolStripButton.ToolTipText = m_oObsr.GetResource(10040);
            m_oFindNextToolStripButton.ToolTipText = m_oObsr.GetResource(10041);

            // Headers are set only once the grid has columns. Columns are looked up by name, so
            // each of the nine names must exist; a missing name returns null and the HeaderText
            // assignment throws.
            if (m_oDataGridView.ColumnCount > 0)
            {
                m_oDataGridView.Columns["timeDisplay"].HeaderText = m_oObsr.GetResource(10042);
                m_oDataGridView.Columns["entryNumber"].HeaderText = m_oObsr.GetResource(10043);
                m_oDataGridView.Columns["nodeID"].HeaderText = m_oObsr.GetResource(10044);
                m_oDataGridView.Columns["logicalAddress"].HeaderText = m_oObsr.GetResource(10045);
                m_oDataGridView.Columns["deviceType"].HeaderText = m_oObsr.GetResource(10046);
                m_oDataGridView.Columns["type"].HeaderText = m_oObsr.GetResource(10047);
                m_oDataGridView.Columns["physicalAddress"].HeaderText = m_oObsr.GetResource(10048);
                m_oDataGridView.Columns["operatorID"].HeaderText = m_oObsr.GetResource(10049);
                m_oDataGridView.Columns["text"].HeaderText = m_oObsr.GetResource(10050);
                m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource(10051);
                // The status template's "%x" placeholder is replaced by the row count of
                // m_oObsr.MainDatagrid. With 250 rows, each "%x" becomes "250". The same text goes
                // to status strip item 1 and to the first custom tool tip item.
                string statusText = m_oObsr.GetResource(10246);
                statusText = statusText.Replace("%x", m_oObsr.MainDatagrid.RowCount.ToString());
                m_oObsr.MainStatusSrip.Items[1].Text = statusText;
                m_oObsr.MainCustomToolTip.Items[0].Text = statusText;
            }
        }
        /// <summary>
        /// Resets the find dialog to its starting button state. Show matching, highlight all and
        /// find next are enabled, while undo search and remove highlight are disabled until a
        /// search has produced something to undo or remove.
        /// </summary>
        private void m_oFindWindowDefalutButtnState()
        {
            oFindDlg.ShowMatchingButton.Enabled = true;
            oFindDlg.UndoSearchButton.Enabled = false;
            oFindDlg.HightlightAllButton.Enabled = true;
            oFindDlg.RemoveHighlightButton.Enabled = false;
            oFindDlg.FindNextButton.Enabled = true;
        }
        /// <summary>
        /// Sorts by the node ID column, which is grid column 2 when called from m_oSortBw_DoWork.
        /// It does this by sorting m_oObsr.MainDataView on the nodeIDDisplay column instead of
        /// relying on the grid's own sort. The method runs on the sort worker thread and reports
        /// progress steps 30, 40, 60 and 80 between the 20 and 90 that m_oSortBw_DoWork reports
        /// around it.
        /// </summary>
        private void NodeIDDisplaySort(int ColumnIndex)
        {
            m_oSortBw.ReportProgress(30);
            // The direction toggles from the header glyph: a Descending glyph switches to
            // ascending, and any other glyph (None or Ascending) switches to descending. A first
            // click on an unsorted column therefore sorts descending.
            if (m_oDataGridView.Columns[ColumnIndex].HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Descending)
            {
                m_oMainWindSetting.UpdateColumnSortOrder(ColumnIndex, SortOrder.Ascending);
                m_oObsr.MainDataView.Sort = "nodeIDDisplay ASC";
                m_oDataGridView.Columns[ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                m_oMainWindSetting.UpdateColumnSortOrder(ColumnIndex, SortOrder.Descending);
                m_oObsr.MainDataView.Sort = "nodeIDDisplay DESC";
                m_oDataGridView.Columns[ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
            }

            m_oSortBw.ReportProgress(40);
            // SetRowIndex runs after the DataView is re-sorted and receives the order just stored
            // in m_oMainWindSetting.
            m_oObsr.SetRowIndex(ColumnIndex, m_oMainWindSetting);

            m_oSortBw.ReportProgress(60);
            // After the rows move, earlier highlights point at stale positions, so they are
            // rebuilt. Filter highlighting takes priority; otherwise an active find navigation or
            // find highlight reruns the search. With no operation, the result cells are reset to
            // (-1, -1) and the search is rerun. Any other operation value gets no rebuild.
            if (m_oFilterSettings.IsHighlightActive)
            {
                HighLightSortOperation();
            }
            else if (m_oObsr.Operation == CurrentOperations.FindNavigator || m_oFindWindowSetting.IsHighlightActive)
            {
                m_oObsr.Operation = CurrentOperations.FindNavigator;
                m_oSearchOperation.SearchInDataset(m_oFindWindowSetting);
            }
            else if (m_oObsr.Operation == CurrentOperations.Nothing)
            {
                m_oObsr.FindResultCell = new Point(-1, -1);
                m_oObsr.FindPreResultCell = new Point(-1, -1);
                m_oSearchOperation.SearchInDataset(m_oFindWindowSetting);
            }
            m_oSortBw.ReportProgress(80);
        }
        /// <summary>
        /// Follows the same toggle, row-index and highlight-rebuild steps as NodeIDDisplaySort, but
        /// sorts the DataView on logicalAddressDisplay. m_oSortBw_DoWork calls it for column 3.
        /// </summary>
        private void LogicalAddDisplaySort(int ColumnIndex)
        {
            m_oSortBw.ReportProgress(30);
            if (m_oDataGridView.Columns[ColumnIndex].HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Descending)
            {
                m_oMainWindSetting.UpdateColumnSortOrder(ColumnIndex, SortOrder.Ascending);
                m_oObsr.MainDataView.Sort = "logicalAddressDisplay ASC";
                m_oDataGridView.Columns[ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                m_oMainWindSetting.UpdateColumnSortOrder(ColumnIndex, SortOrder.Descending);
                m_oObsr.MainDataView.Sort = "logicalAddressDisplay DESC";
                m_oDataGridView.Columns[ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
            }

            m_oSortBw.ReportProgress(40);
            m_oObsr.SetRowIndex(ColumnIndex, m_oMainWindSetting);

            m_oSortBw.ReportProgress(60);
            if (m_oFilterSettings.IsHighlightActive)
            {
                HighLightSortOperation();
            }
            else if (m_oObsr.Operation == CurrentOperations.FindNavigator || m_oFindWindowSetting.IsHighlightActive)
            {
                m_oObsr.Operation = CurrentOperations.FindNavigator;
                m_oSearchOperation.SearchInDataset(m_oFindWindowSetting);
            }
            else if (m_oObsr.Operation == CurrentOperations.Nothing)
            {
                m_oObsr.FindResultCell = new Point(-1, -1);
                m_oObsr.FindPreResultCell = new Point(-1, -1);
                m_oSearchOperation.SearchInDataset(m_oFindWindowSetting);
            }
            m_oSortBw.ReportProgress(80);
        }
        /// <summary>
        /// Follows the same toggle, row-index and highlight-rebuild steps as NodeIDDisplaySort, but
        /// sorts the DataView on physicalAddressDisplay. m_oSortBw_DoWork calls it for column 6.
        /// </summary>
        private void PhysicalAddDisplaySort(int ColumnIndex)
        {
            m_oSortBw.ReportProgress(30);
            if (m_oDataGridView.Columns[ColumnIndex].HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Descending)
            {
                m_oMainWindSetting.UpdateColumnSortOrder(ColumnIndex, SortOrder.Ascending);
                m_oObsr.MainDataView.Sort = "physicalAddressDisplay ASC";
                m_oDataGridView.Columns[ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                m_oMainWindSetting.UpdateColumnSortOrder(ColumnIndex, SortOrder.Descending);
                m_oObsr.MainDataView.Sort = "physicalAddressDisplay DESC";
                m_oDataGridView.Columns[ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
            }

            m_oSortBw.ReportProgress(40);
            m_oObsr.SetRowIndex(ColumnIndex, m_oMainWindSetting);

            m_oSortBw.ReportProgress(60);
            if (m_oFilterSettings.IsHighlightActive)
            {
                HighLightSortOperation();
            }
            else if (m_oObsr.Operation == CurrentOperations.FindNavigator || m_oFindWindowSetting.IsHighlightActive)
            {
                m_oObsr.Operation = CurrentOperations.FindNavigator;
                m_oSearchOperation.SearchInDataset(m_oFindWindowSetting);
            }
            else if (m_oObsr.Operation == CurrentOperations.Nothing)
            {
                m_oObsr.FindResultCell = new Point(-1, -1);
                m_oObsr.FindPreResultCell = new Point(-1, -1);
                m_oSearchOperation.SearchInDataset(m_oFindWindowSetting);
            }
            m_oSortBw.ReportProgress(80);
        }

        /// <summary>
        /// Merges the stored pattern history into the combo box each time the list opens. Entries
        /// already present are skipped, so repeated openings add no duplicates, and nothing is ever
        /// removed here. A null history leaves the list unchanged.
        /// </summary>
        private void m_oSearchPatternComboBox_DropDown(object sender, EventArgs e)
        {
            if (m_oFindWindowSetting.PatternHistory != null)
            {
                foreach (String val in m_oFindWindowSetting.PatternHistory)
                {
                    if (!m_oSearchPatternComboBox.Items.Contains(val))
                    {
                        m_oSearchPatternComboBox.Items.Add(val);
                    }
                }
            }

        }

        /// <summary>
        /// Keeps m_oFindWindowSetting.SearchString and the find tool strip's items 4 and 5 in step
        /// with the combo box text. In both branches it then forwards the change to the find
        /// dialog, so the dialog's own state follows the tool strip.
        /// </summary>
        private void m_oSearchPatternComboBox_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(m_oSearchPatternComboBox.Text))
            {
                m_oFindWindowSetting.SearchString = m_oSearchPatternComboBox.Text;
                m_oObsr.MainFindToolStrip.Items[4].Enabled = true;//Re-enable the Match Button
                m_oObsr.MainFindToolStrip.Items[5].Enabled = true;//Re-enable the Highlight  Button

                // The dialog's handler is called with null sender and event arguments, so that
                // handler must not depend on them.
                oFindDlg.m_ocmbFind_TextChanged(null, null);
            }
            else
            {
                m_oObsr.MainFindToolStrip.Items[4].Enabled = false;//Disaable the Match Button
                m_oObsr.MainFindToolStrip.Items[5].Enabled = false;//Disaable the Highlight  Button

                // An empty box clears a stored search string so later searches do not reuse the
                // old pattern. Either way the dialog handler is still notified.
                if (!String.IsNullOrEmpty(m_oFindWindowSetting.SearchString))
                {
                    m_oFindWindowSetting.SearchString = String.Empty;
                    oFindDlg.m_ocmbFind_TextChanged(null, null);
                }
                else
                {
                    oFindDlg.m_ocmbFind_TextChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Requests cancellation from every busy background worker, then shows a stopping message
        /// and disables both stop controls. CancelAsync only sets a cancellation request that each
        /// worker's DoWork must notice. It throws InvalidOperationException when a worker was not
        /// created with WorkerSupportsCancellation, and the catch block below would report that.
        /// </summary>
        private void m_oStopOperationToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (backgroundWorker1.IsBusy)
                {
                    this.backgroundWorker1.CancelAsync();
                }
                if (m_oObsr.FindBackgroundWorker.IsBusy)
                {
                    m_oObsr.FindBackgroundWorker.CancelAsync();
                }
                if (m_oObsr.FilterBackgroundWorker.IsBusy)
                {
                    m_oObsr.FilterBackgroundWorker.CancelAsync();
                }
                if (m_oObsr.ExportBackgroundWorker.IsBusy)
                {
                    m_oObsr.ExportBackgroundWorker.CancelAsync();
                }
                if (m_oObsr.PanelBackgroundWorker.IsBusy)
                {
                    // The panel worker is cancelled only while both stop controls are enabled.
                    // They are checked here before they are turned off further down.
                    if (m_oStopOperationToolStripButton.Enabled && m_oStopOperation.Enabled)
                    {
                        m_oObsr.PanelBackgroundWorker.CancelAsync();
                    }
                }
                // Workers usually still report IsBusy right after CancelAsync, because the request
                // takes effect only when their DoWork checks for it. This block picks the status
                // text shown while they wind down.
                if (backgroundWorker1.IsBusy || m_oObsr.FindBackgroundWorker.IsBusy || m_oObsr.FilterBackgroundWorker.IsBusy || m_oObsr.ExportBackgroundWorker.IsBusy || m_oObsr.PanelBackgroundWorker.IsBusy)
                {
                    if (backgroundWorker1.IsBusy)
                    {
                        if (m_oObsr.Operation == HistoryViewer.Data.CurrentOperations.Filter)
                        {
                            springLabel1.Text = m_oObsr.GetResource(10166);
                        }
                        else
                        {
                            springLabel2.Text = m_oObsr.GetResource(10167);
                        }
                    }
                    else
                    {
                        if (m_oObsr.FindBackgroundWorker.IsBusy)
                        {
                            springLabel1.Text = m_oObsr.GetResource(10168);
                        }
                        // These checks run in sequence, so when several workers are busy the last
                        // match wins. Export text overrides filter text, which overrides find
                        // text.
                        if (m_oObsr.FilterBackgroundWorker.IsBusy)
                        {
                            springLabel1.Text = m_oObsr.GetResource(10231);
                        }
                        if (m_oObsr.ExportBackgroundWorker.IsBusy)
                        {
                            springLabel1.Text = m_oObsr.GetResource(10232);
                        }

                        if (m_oObsr.PanelBackgroundWorker.IsBusy)
                        {
                            if (m_oStopOperationToolStripButton.Enabled && m_oStopOperation.Enabled)
                            {
                                springLabel1.Text = m_oObsr.GetResource(10166);
                            }
                        }
                    }
                }

                m_oStopOperationToolStripButton.Enabled = false;
                m_oStopOperation.Enabled = false;
            }
            catch (Exception oExc)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(this, m_oObsr.GetResource(10063) + " - " + oExc.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirrors a pattern typed in the find dialog into the tool strip combo box. When the text
        /// actually changes, the combo box's TextChanged handler runs and sends the change back to
        /// the dialog.
        /// </summary>
        private void oFindDlg_SearchPatternChanged(string sStrng)
        {
            m_oSearchPatternComboBox.Text = sStrng;
        }

        /// <summary>
        /// Shows the custom tool tip only while the pointer lies strictly between the left edge of
        /// status item 1 and the left edge of item 2. With item 1 at X=100 and item 2 at X=300, the
        /// tip shows at X=150 but is removed at X=100 or X=300.
        /// </summary>
        private void statusStrip1_MouseMove(object sender, MouseEventArgs e)
        {
            Rectangle item1 = statusStrip1.Items[1].Bounds;
            if (e.X > item1.X && e.X < statusStrip1.Items[2].Bounds.X)
            {
                m_oObsr.MainCustomToolTip.SetShowCustomToolTip(m_oObsr.MainStatusSrip, true);
            }
            else
            {
                m_oObsr.MainCustomToolTip.RemoveAll();
            }
        }

        /// <summary>
        /// Shows each docked panel through oMgrFind only when it is not already visible, so
        /// repeated requests do not show it again.
        /// </summary>
        private void PanelOverviewDlg()
        {
            if (!oPanelOverView.Visible)
            {
                oMgrFind.ShowContent(oPanelOverView);
            }
        }
        private void FilterSettingDlg()
        {
            if (!oFilter.Visible)
            {
                oMgrFind.ShowContent(oFilter);
            }
        }

        public void FindDlg()
        {
            if (!oFind.Visible)
            {
                oMgrFind.ShowContent(oFind);
            }
        }

        /// <summary>
        /// Runs on the sort worker thread, and disables form controls and sets
        /// Application.UseWaitCursor through Invoke on the UI thread; the completed handler is the only place that turns
        /// these controls back on, so every path through this method relies on RunWorkerCompleted
        /// firing to restore the UI, including the exception path.
        /// </summary>
        private void m_oSortBw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Invoke blocks until the UI thread has disabled the controls, so no user input
                // reaches the grid once sorting begins.
                this.Invoke((MethodInvoker)delegate
                {
                    Application.UseWaitCursor = true;
                    m_oObsr.EnableDisableMainFrmControls(false);
                    m_oDataGridView.Enabled = false;
                    oFindDlg.Enabled = false;
                    m_oStopOperationToolStripButton.Enabled = false;
                    m_oStopOperation.Enabled = false;
                });

                // A negative CurrentSortIndex matches no branch, so only the final 100 is reported
                // and nothing is sorted.
                int ColumnIndex = m_oObsr.CurrentSortIndex;
                // if the column selected is not nodeID, Logical Address or Physical Address
                if (ColumnIndex >= 0 && ColumnIndex != 2 && ColumnIndex != 3 && ColumnIndex != 6)
                {
                    m_oSortBw.ReportProgress(30);
                    // For ordinary columns the order is read from the grid's current SortOrder
                    // instead of being toggled here. After storing it, this branch rebuilds
                    // highlights by the same priority rules as the display-column sorts.
                    m_oMainWindSetting.UpdateColumnSortOrder(ColumnIndex, m_oDataGridView.SortOrder);
                    m_oObsr.SetRowIndex(ColumnIndex, m_oMainWindSetting);
                    m_oSortBw.ReportProgress(70);

                    if (m_oFilterSettings.IsHighlightActive)
                    {
                        HighLightSortOperation();
                    }
                    else if (m_oObsr.Operation == CurrentOperations.FindNavigator || m_oFindWindowSetting.IsHighlightActive)
                    {
                        m_oObsr.Operation = CurrentOperations.FindNavigator;
                        m_oSearchOperation.SearchInDataset(m_oFindWindowSetting);
                    }
                    else if (m_oObsr.Operation == CurrentOperations.Nothing)
                    {
                        m_oObsr.FindResultCell = new Point(-1, -1);
                        m_oObsr.FindPreResultCell = new Point(-1, -1);
                        m_oSearchOperation.SearchInDataset(m_oFindWindowSetting);
                    }
                    m_oSortBw.ReportProgress(80);
                }
                else if (ColumnIndex == 2)//call NodeIDDisplaySort method
                {
                    // Progress for column 2 runs 20, then 30, 40, 60 and 80 inside
                    // NodeIDDisplaySort, then 90 and 100. Columns 3 and 6 follow the same
                    // sequence.
                    m_oSortBw.ReportProgress(20);
                    NodeIDDisplaySort(ColumnIndex);
                    m_oSortBw.ReportProgress(90);
                }
                else if (ColumnIndex == 3) //call LogicalAddDisplaySort method
                {
                    m_oSortBw.ReportProgress(20);
                    LogicalAddDisplaySort(ColumnIndex);
                    m_oSortBw.ReportProgress(90);
                }
                else if (ColumnIndex == 6)//call PhysicalAddDisplaySort method
                {
                    m_oSortBw.ReportProgress(20);
                    PhysicalAddDisplaySort(ColumnIndex);
                    m_oSortBw.ReportProgress(90);
                }
                m_oSortBw.ReportProgress(100);
            }
            catch (Exception oExc)
            {
                // The exception is caught inside DoWork, so the worker ends normally and
                // m_oSortBw_RunWorkerCompleted still runs to re-enable the form.
                Application.UseWaitCursor = false;
                MessageBox.Show(this, m_oObsr.GetResource(10063) + " - " + oExc.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Status strip item 3 must be a ToolStripProgressBar, otherwise the cast yields null and
        /// the assignment throws. Every value this file reports lies between 20 and 100, inside the
        /// bar's default 0 to 100 range.
        /// </summary>
        private void m_oSortBw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            m_oObsr.MainStatusSrip.Items[3].Visible = true;
            (m_oObsr.MainStatusSrip.Items[3] as ToolStripProgressBar).Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Hides the progress bar and re-enables the find dialog, the grid and the main form
        /// controls that m_oSortBw_DoWork disabled. The wait cursor is turned off last.
        /// </summary>
        private void m_oSortBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_oObsr.MainStatusSrip.Items[3].Visible = false;
            oFindDlg.Enabled = true;
            m_oDataGridView.Enabled = true;
            m_oObsr.EnableDisableMainFrmControls(true);

            // The next and previous navigation items are re-enabled only when filter highlighting
            // or filtering is active, because otherwise there is nothing to step through.
            if (m_oFilterSettings.IsHighlightActive || m_oFilterSettings.IsFilterActive)
            {
                m_oShowNext.Enabled = true;
                m_oShowPrevious.Enabled = true;
            }

            // To free the memory initialized in Find, Filter and Export            
            GC.Collect();
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Gives each of the two spring labels and the progress bar one third of the form width,
        /// using integer division. A 1000-pixel form gives each 333 pixels.
        /// </summary>
        private void MainFormHistoryViewer_Resize(object sender, EventArgs e)
        {
            int width = Width / 3;
            springLabel1.Width = width;
            springLabel2.Width = width;
            toolStripProgressBar1.Width = width;
        }

        /// <summary>
        /// Reapplies filter highlighting after the rows have been re-sorted. When find highlighting
        /// is also active, the first entry of ColorSequence decides the order: "FILTER" means the
        /// filter is applied first and the search after; anything else means the search runs first.
        /// If find highlighting is active but ColorSequence is empty, nothing is reapplied.
        /// </summary>
        private void HighLightSortOperation()
        {
            if (m_oFindWindowSetting.IsHighlightActive)
            {
                if (m_oObsr.ColorSequence.Count > 0)
                {
                    if (m_oObsr.ColorSequence[0] == "FILTER")
                    {
                        // BeginLoadData suspends notifications, index maintenance and constraints
                        // on the DataTable while ApplyFilterInDataSet runs, and EndLoadData
                        // restores them. The filter result is stored in m_oObsr.FilterHighLight.
                        m_oObsr.MainDataView.Table.BeginLoadData();
                        m_oObsr.FilterHighLight = m_oFilterOperation.ApplyFilterInDataSet(m_oFilterSettings);
                        m_oObsr.MainDataView.Table.EndLoadData();
                        FilterHighlighting();
                        m_oObsr.Operation = CurrentOperations.FindNavigator;
                        m_oSearchOperation.SearchInDataset(m_oFindWindowSetting);
                    }
                    else
                    {
                        m_oObsr.Operation = CurrentOperations.FindNavigator;
                        m_oSearchOperation.SearchInDataset(m_oFindWindowSetting);
                        m_oObsr.MainDataView.Table.BeginLoadData();
                        m_oObsr.FilterHighLight = m_oFilterOperation.ApplyFilterInDataSet(m_oFilterSettings);
                        m_oObsr.MainDataView.Table.EndLoadData();
                        // The grid is painted through HighLightingGridFilter on the grid's own
                        // thread. EndInvoke blocks this worker until that painting has finished.
                        ApplySortToGrid m_oGridHighLightDelegate = m_oObsr.HighLightingGridFilter;
                        IAsyncResult result = m_oObsr.MainDatagrid.BeginInvoke(m_oGridHighLightDelegate, new Object[] { m_oPrefSettings, m_oFilterSettings });
                        m_oObsr.MainDatagrid.EndInvoke(result);
                    }
                }
            }
            else
            {
                // Without find highlighting, only the filter is reapplied and painted.
                m_oObsr.MainDataView.Table.BeginLoadData();
                m_oObsr.FilterHighLight = m_oFilterOperation.ApplyFilterInDataSet(m_oFilterSettings);
                m_oObsr.MainDataView.Table.EndLoadData();
                FilterHighlighting();
            }
        }

        /// <summary>
        /// Returns the filter controls and tool tip to their unfiltered state. Navigation is
        /// disabled, and the toggle button stays enabled only while filter columns remain selected.
        /// </summary>
        private void FilterClear()
        {
            m_oShowNextHighlightedToolStripButton.Enabled = false;
            m_oPreviousHighlightedToolStripButton.Enabled = false;
            m_oShowPrevious.Enabled = false;
            m_oShowNext.Enabled = false;
            // if the column is selected the toggle button is enabled
            if (m_oFilterSettings.SelectedColumns.Count > 0)
            {
                m_oToggleToolStripButton.Enabled = true;
            }
            else
            {
                m_oToggleToolStripButton.Enabled = false;
            }

            // Blanks tool tip items 0 through 11, so MainCustomToolTip must hold at least 12
            // items.
            for (int i = 0; i < 12; i++)
            {
                m_oObsr.MainCustomToolTip.Items[i].Text = "";
            }

            // 0 Index string
            String strClearFilter = m_oObsr.GetResource(10247);
            // "%x" becomes the number of rows shown in the grid and "%y" the total rows in the
            // underlying table. With 40 of 500 rows shown, they become 40 and 500.
            strClearFilter = strClearFilter.Replace("%x", m_oDataGridView.Rows.Count.ToString());
            strClearFilter = strClearFilter.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());
            m_oObsr.MainCustomToolTip.Items[0].Text = strClearFilter;
            m_oObsr.MainCustomToolTip.Items[0].Font = new Font(System.Drawing.FontFamily.GenericSansSerif, 8, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// A single hover handler shared by tool strip buttons, combo boxes and menu items. It
        /// passes the hovered item's Tag text to ProcessStatus. Items with a null Tag, and senders
        /// of any other type, are ignored.
        /// </summary>
        private void m_oOpenConfiDirectoryToolStripButton_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if ((sender is ToolStripButton))
                {
                    if ((sender as ToolStripButton).Tag != null)
                    {
                        ProcessStatus((sender as ToolStripButton).Tag.ToString());
                    }
                }
                else if ((sender is ToolStripComboBox))
                {
                    if ((sender as ToolStripComboBox).Tag != null)
                    {
                        ProcessStatus((sender as ToolStripComboBox).Tag.ToString());
                    }
                }
                else if ((sender is ToolStripMenuItem))
                {
                    if ((sender as ToolStripMenuItem).Tag != null)
                    {
                        ProcessStatus((sender as ToolStripMenuItem).Tag.ToString());
                    }
                }
            }
            catch (Exception oExc)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(this, m_oObsr.GetResource(10063) + " - " + oExc.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
