/*
 * Handles the main history viewer window's events: the end of its main background job, grid
 * sorting, column changes and painting, keyboard shortcuts, and saving settings when the window
 * closes. The completion handler reads m_oObsr.Operation to tell which job ended and whether it
 * finished, was cancelled or failed. It then sets the find and filter dialog buttons and status
 * texts, reopens docked dialogs, reattaches grid handlers, and last turns a finished Load into
 * Filter. Most state is shared through m_oObsr (operation, workers, data view, status strip) and
 * through the find, filter, panel and main-window setting objects. The key handler drives the same
 * dialogs by calling their click handlers directly. The highlight helpers restyle the rows listed
 * in FilterHighLight on the grid's UI thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Linq;

using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.Operations;
using Ixdalin.HistoryViewer.ControlLibrary;

namespace Ixdalin.HistoryViewer.UI
{
    public partial class MainFormHistoryViewer : Form
    {

        /// <summary>
        /// Runs when the main background job ends, whether it finished, was cancelled or failed.
        /// m_oObsr.Operation is read all through the handler and is only changed to Filter near the
        /// end, so every branch below still sees the operation that just ran.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            #region Enable and Disable Toolbar

            // (-1, -1) marks that no start cell is chosen for the next search; CellClick sets it
            // again from a data cell.
            m_oFindWindowSetting.PositionSearch = new Point(-1, -1);

            //After Successful Loading
            m_oObsr.ConfigDir = false;
            m_oObsr.SingleFile = false;
            //Enable the Mouse processing back
            Application.UseWaitCursor = false;

            #region Filter

            if (m_oObsr.Operation == CurrentOperations.Load)
            {
                // The toggle button is enabled only when the filter has selected columns; Ctrl+F2
                // in the key handler applies the same rule.
                if (m_oFilterSettings.SelectedColumns.Count > 0)
                {
                    m_oToggleToolStripButton.Enabled = true;
                }
                else
                {
                    m_oToggleToolStripButton.Enabled = false;
                }
                oPanelDlg.UpdatePanelStatus();

                // Counts the entries in FileLoadMapping; the overview panel is shown only for more
                // than one, e.g. two loaded files give 2 > 1 and show it, one file gives 1 and
                // does not.
                if (m_oPanelOvwSettings.FileLoadMapping.Select(p => p.Value).Count() > 1)
                {
                    oMgrFind.ShowContent(oPanelOverView);
                }
                // A load that was cancelled closes the partly opened files. The operation stays
                // Load until the end of this handler, so the Load branch for the status text
                // below is still reached on this path.
                if (e.Cancelled)
                {
                    CloseAllFiles(false);
                }
            }
            #endregion

            #region cancel operation

            if (e.Cancelled == true)
            {
                if (m_oObsr.Operation == CurrentOperations.Load)
                {
                    // A cancelled load only changes the spring label text; the find dialog buttons
                    // are left as they were.
                    springLabel1.Text = m_oObsr.GetResource(10182);
                }
                else if (m_oObsr.Operation == CurrentOperations.Find || m_oObsr.Operation == CurrentOperations.Matching || m_oObsr.Operation == CurrentOperations.MatchingOff || m_oObsr.Operation == CurrentOperations.Highlight)
                {
                    // The template's %x becomes the grid's visible row count and %y the data
                    // table's total row count, e.g. 40 shown of 1000 rows gives %x = 40 and %y =
                    // 1000.
                    string m_ostrOutput = m_oObsr.GetResource(10247);
                    m_ostrOutput = m_ostrOutput.Replace("%x", m_oDataGridView.Rows.Count.ToString());
                    m_ostrOutput = m_ostrOutput.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());
                    m_oObsr.MainStatusSrip.Items[1].Text = m_ostrOutput;
                    m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource(10071);
                    // After a cancelled MatchingOff, Undo is left as the only enabled action of
                    // these five find dialog buttons.
                    if (m_oObsr.Operation == CurrentOperations.MatchingOff)
                    {
                        oFindDlg.ShowMatchingButton.Enabled = false;
                        oFindDlg.UndoSearchButton.Enabled = true;
                        oFindDlg.HightlightAllButton.Enabled = false;
                        oFindDlg.RemoveHighlightButton.Enabled = false;
                        oFindDlg.FindNextButton.Enabled = false;
                    }
                }
                // Status item 3 is hidden here on cancel and again further down for every outcome.
                m_oObsr.MainStatusSrip.Items[3].Visible = false;
            }
            else if (e.Error != null)
            {
                // On an error only the status text changes; no dialog is reopened and no find
                // buttons are reset.
                m_oObsr.MainStatusSrip.Items[1].Text = m_oObsr.GetResource(10063);
            }
            else
            {
                #region Load Filter Find Windows and operation
                
                //Load Filter Dialog if filter was active earlier
                if (m_oObsr.Operation == CurrentOperations.Load || m_oObsr.Operation == CurrentOperations.Reload)
                {
                    // On a successful Load the find dialog goes back to its starting state: search
                    // actions on, Undo and Remove Highlight off.
                    if (m_oObsr.Operation == CurrentOperations.Load)
                    {
                        oFindDlg.ShowMatchingButton.Enabled = true;
                        oFindDlg.UndoSearchButton.Enabled = false;
                        oFindDlg.HightlightAllButton.Enabled = true;
                        oFindDlg.RemoveHighlightButton.Enabled = false;
                        oFindDlg.FindNextButton.Enabled = true;
                    }
                    // The filter dialog is reopened when its saved settings say it was visible or
                    // when m_bShowFilter is set.
                    if (m_oFilterSettings.IsVisible || m_bShowFilter)
                    {
                        FilterSettingDlg();

                    }
                    // The panel overview dialog is reopened only when more than one file name is
                    // listed.
                    if (sFileNames.Count > 1)
                    {
                        PanelOverviewDlg(); 
                    }
                }

                //After Filter apply Load Find dialog if it was active earlier
                if (m_oObsr.Operation == CurrentOperations.Load || m_oObsr.Operation == CurrentOperations.FindDown ||
                    m_oObsr.Operation == CurrentOperations.Matching || m_oObsr.Operation == CurrentOperations.Find ||
                    m_oObsr.Operation == CurrentOperations.Highlight || m_oObsr.Operation == CurrentOperations.MatchingOff)
                {

                    // The find dialog is reopened by the same visible-or-flag rule, but only after
                    // the operations listed above; Reload is not among them.
                    if (m_oFindWindowSetting.IsVisible || m_bShowFind)
                    {
                        //Find Dialog
                        FindDlg();
                    }
                }
                #endregion

            #endregion
            }
            // The search string is cleared and the find dialog re-enabled after every completion,
            // cancelled or not.
            m_oFindWindowSetting.SearchString = string.Empty;
            oFindDlg.Enabled = true;


            // After a Highlight job while Undo is disabled, the search buttons are turned back on
            // and the highlight flag is cleared.
            if (m_oObsr.Operation == CurrentOperations.Highlight&&!oFindDlg.UndoSearchButton.Enabled)
            {
                oFindDlg.HightlightAllButton.Enabled = true;
                oFindDlg.ShowMatchingButton.Enabled = true;
                oFindDlg.FindNextButton.Enabled = true;
                m_oFindWindowSetting.IsHighlightActive = false;
            }

            // Each handler is removed before it is added, so repeated completions never attach it
            // twice; removing a handler that is not attached does nothing.
            m_oDataGridView.ColumnWidthChanged -= m_oDataGridView_ColumnWidthChanged;
            m_oDataGridView.ColumnWidthChanged += m_oDataGridView_ColumnWidthChanged;
            m_oDataGridView.ColumnDisplayIndexChanged -= m_oDataGridView_ColumnDisplayIndexChanged;
            m_oDataGridView.ColumnDisplayIndexChanged += m_oDataGridView_ColumnDisplayIndexChanged;
            m_oDataGridView.Sorted -= m_oDataGridView_Sorted;
            m_oDataGridView.Sorted += m_oDataGridView_Sorted;


            // A finished Highlight job puts focus back on Find Next when the find window is
            // visible, and logs its end.
            if (m_oObsr.Operation == CurrentOperations.Highlight )
            {
                if (oFind.Visible)
                {
                    oFindDlg.Focus();
                    oFindDlg.FindNextButton.Focus();
                }
                m_oObsr.LogFile("END - RemoveHighlighting Find Operation");
            }

            // Hide panel if no panel  
            if (oPanelDlg.Visible && oPanelDlg.PanelList.Items.Count <= 0)
            {
                // A visible panel dialog with an empty list has its overview content hidden.
                oMgrFind.HideContent(oPanelOverView);
            }

            // Menus and toolbars are enabled first; the block below may then disable most of them
            // again.
            m_oEnableDisableMenuAndToolStripButtons(true);
            #region Filter operation and no row found
            //Enable toolStrip and Menu so that we can clear filter
            if (m_oFilterSettings.IsFilterActive && m_oDataGridView.Rows.Count <= 0 && m_oDataGridView.Columns.Count > 0)
            { 
                // Columns > 0 tells a filter that matched nothing apart from a grid with nothing
                // loaded; only the first case disables the main controls and keeps the toggle
                // button on.
                m_oObsr.EnableDisableMainFrmControls(false);
                m_oObsr.MainMenuEditToolStrip.Enabled = false;
                m_oObsr.MainStandardToolStrip.Items["m_oStopOperationToolStripButton"].Enabled = false;
                m_oObsr.MainToolStrip.Enabled = true;
                m_oObsr.MainToolStrip.Items["m_oToggleToolStripButton"].Enabled = true;
                m_oObsr.MainToolStrip.Items["m_oFilterToolStripButton"].Enabled = false;
                m_oObsr.MainToolStrip.Items["m_oShowNextHighlightedToolStripButton"].Enabled = false;
                m_oObsr.MainToolStrip.Items["m_oPreviousHighlightedToolStripButton"].Enabled = false;
            }
            #endregion
            // Status item 3 is hidden for every outcome.
            m_oObsr.MainStatusSrip.Items[3].Visible = false;
            //first time, load previous filter
            if (m_oObsr.Operation == CurrentOperations.Load)
            {
                // A Load turns into Filter whatever its outcome; ColumnWidthChanged records widths
                // only while Operation is not Load.
                m_oObsr.Operation = CurrentOperations.Filter;
            }
            //Garbage Collection  
            GC.Collect();
            Application.UseWaitCursor = false;
        }

        #region Grid Events


        /// <summary>
        /// Runs after the grid sorts. With IsSortActive set, it stores the sorted column index and
        /// starts m_oSortBw; a sort that arrives while the worker is busy is dropped, not queued.
        /// </summary>
        private void m_oDataGridView_Sorted(object sender, EventArgs e)
        {
            try
            {
                if (m_oObsr.IsSortActive)
                {
                    int m_oSortIndex = m_oDataGridView.SortedColumn.Index;
                    if (m_oSortIndex >= 0)
                    {
                        m_oObsr.CurrentSortIndex = m_oSortIndex;
                        // RunWorkerAsync throws InvalidOperationException on a busy worker, hence
                        // the IsBusy check before each start.
                        if (!m_oSortBw.IsBusy)
                        {
                            m_oSortBw.WorkerReportsProgress = true;
                            m_oSortBw.RunWorkerAsync();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(this, m_oObsr.GetResource(10063) + " - " + ex.Message, m_oObsr.GetResource(10052),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only header clicks on columns 2, 3 and 6 start the background sort, each storing its own
        /// index in CurrentSortIndex first; clicks on any other column do nothing here. The three
        /// branches differ only in that index.
        /// </summary>
        private void m_oDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2) // Date
                {
                    m_oObsr.CurrentSortIndex = e.ColumnIndex;

                    if (!m_oSortBw.IsBusy)
                    {
                        m_oSortBw.WorkerReportsProgress = true;
                        m_oSortBw.RunWorkerAsync();
                    }
                }
                else if (e.ColumnIndex == 3) //user
                {
                    m_oObsr.CurrentSortIndex = e.ColumnIndex;

                    if (!m_oSortBw.IsBusy)
                    {
                        m_oSortBw.WorkerReportsProgress = true;
                        m_oSortBw.RunWorkerAsync();
                    }
                }
                else if (e.ColumnIndex == 6)
                {
                    m_oObsr.CurrentSortIndex = e.ColumnIndex;

                    if (!m_oSortBw.IsBusy)
                    {
                        m_oSortBw.WorkerReportsProgress = true;
                        m_oSortBw.RunWorkerAsync();
                    }
                }
            }

            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(this, m_oObsr.GetResource(10063) + " - " + ex.Message, m_oObsr.GetResource(10052),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores each column's screen position under its data index, e.g. column 4 dragged to the
        /// front gives ColumnOrder[4] = 0.
        /// </summary>
        void m_oDataGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_oMainWindSetting.ColumnOrder[e.Column.Index] = e.Column.DisplayIndex;
        }
        /// <summary>
        /// Widths are recorded only when Operation is not Load, so widths set while loading do not
        /// replace the saved ones. Any exception, such as an index outside ColumnSize, is
        /// swallowed.
        /// </summary>
        void m_oDataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (m_oObsr.Operation != CurrentOperations.Load)
                {
                    int columIndex = m_oDataGridView.Columns.IndexOf(e.Column);
                    m_oMainWindSetting.ColumnSize[columIndex] = e.Column.Width;
                }
            }
            catch
            {
            }
        }

        private void m_oDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks carry -1 as row or column, so only data cells move the search start.
            // The Point keeps the row in X and the column in Y.
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                int iRow, iCol;
                iRow = e.RowIndex;
                iCol = e.ColumnIndex;
                m_oFindWindowSetting.PositionSearch = new Point(iRow, iCol);
            }
        }

        /// <summary>
        /// Custom-paints only row header cells (column -1) of data rows. The row's "type" value is
        /// looked up in TypeTable by typeSaved, and the second field of the first match is compared
        /// with the DataType names. For Administration or ReportAdministration the cell is painted
        /// here with an icon, and Handled stops the default painting.
        /// </summary>
        private void m_oDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == -1)
                {
                    if (m_oDataGridView.Rows[e.RowIndex].Cells["type"].Value != null && !string.IsNullOrEmpty(m_oDataGridView.Rows[e.RowIndex].Cells["type"].Value.ToString()))
                    {
                        string type = m_oDataGridView.Rows[e.RowIndex].Cells["type"].Value.ToString();
                        // Each single quote becomes two spaces before the value is put into the
                        // Select expression, where a quote would end the string literal, e.g. a'b
                        // is looked up as "a  b".
                        type = type.Replace("'", "  ");
                        if (this.m_oObsr.TypeTable.Rows.Count > 0)
                        {
                            DataRow[] dataRowArray = this.m_oObsr.TypeTable.Select("typeSaved = '" + type + "'");
                            if (dataRowArray.Length != 0)
                            {
                                if (dataRowArray[0].ItemArray[1].ToString() == DataType.Administration.ToString())
                                {
                                    e.PaintBackground(e.CellBounds, true);
                                    e.PaintContent(e.CellBounds);
                                    // The icon fills the right half of the header at full height,
                                    // e.g. a header 40 wide at X = 0 gets the image at X = 20, 20
                                    // wide.
                                    e.Graphics.DrawImage(imgAdmin, new Rectangle(e.CellBounds.X + (e.CellBounds.Width / 2), e.CellBounds.Y, e.CellBounds.Width / 2, e.CellBounds.Height));
                                    e.Handled = true;
                                }
                                if (dataRowArray[0].ItemArray[1].ToString() == DataType.ReportAdministration.ToString())
                                {
                                    e.PaintBackground(e.CellBounds, true);
                                    e.PaintContent(e.CellBounds);
                                    e.Graphics.DrawImage(imgReportAdmin, new Rectangle(e.CellBounds.X + (e.CellBounds.Width / 2), e.CellBounds.Y, e.CellBounds.Width / 2, e.CellBounds.Height));
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Painting errors are only logged, with message, source and stack trace; nothing
                // is shown to the user.
                Application.UseWaitCursor = false;
                m_oObsr.LogFile(ex.Message + " " + ex.Source + " " + ex.StackTrace);
            }
        }

        private void m_oGridviewContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Item i is checked from ColumnVisibility[i], so the menu items must be
            // ToolStripMenuItem entries in the same order as the visibility list.
            for (int i = 0; i < m_oGridviewContextMenu.Items.Count; i++)
            {
                (m_oGridviewContextMenu.Items[i] as ToolStripMenuItem).Checked = m_oMainWindSetting.ColumnVisibility[i];
            }
        }


        private void m_oDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

        }

        #endregion

     

   

        /// <summary>
        /// KeyPreview stays off while a shortcut runs and is turned back on at the end; the single
        /// early return turns it back on too. Ctrl is tested before Shift, so Ctrl+Shift+F focuses
        /// the search box while Ctrl+Shift+F2 still goes to the F2 branch, because F2 is tested
        /// first.
        /// </summary>
        private void MainFormHistoryViewer_KeyDown(object sender, KeyEventArgs e)
        {
            KeyPreview = false;
            if (e.Control) // CTRL key pressed
            {
                if (e.KeyCode == Keys.F2)
                {
                    #region Clear Filter Dialog

                    // Ctrl+F2 with a filter active clears it. The row filter that remains depends
                    // on the find state: the saved FIND expression in parentheses when the
                    // matching view is shown, a fresh search when highlighting is active,
                    // otherwise no filter.
                    if (m_oFilterSettings.IsFilterActive)
                    {
                        // Re-enables the controls that the completion handler turned off for a
                        // filter with no matching rows.
                        if (m_oObsr.MainDatagrid.Rows.Count <= 0 && m_oObsr.MainDatagrid.Columns.Count > 0)
                        {
                            m_oObsr.EnableDisableMainFrmControls(true);
                            m_oEdit.Enabled = true;
                        }
                        if (m_oFindWindowSetting.IsMatchingActive && m_oObsr.PreviousOperation.ContainsKey("FIND") &&
                            !string.IsNullOrEmpty(m_oObsr.PreviousOperation["FIND"]) && m_oObsr.ShowMatchingActive)
                        {
                            m_oObsr.MainDataView.RowFilter = "(" + m_oObsr.PreviousOperation["FIND"] + ")";
                            // Tooltip items 12 to 15 are rewritten to describe the find-only
                            // state; item 15 reads the row count after the new RowFilter is set,
                            // so it counts the matching rows.
                            m_oObsr.MainCustomToolTip.Items[12].Text = "-----------------------------------------------------------------------------------------------------------------------";
                            m_oObsr.MainCustomToolTip.Items[13].Text = m_oObsr.GetResource(10216);
                            m_oObsr.MainCustomToolTip.Items[14].Text = m_oObsr.GetResource(10217) + " : '" + m_oFindWindowSetting.SearchString + "'";
                            m_oObsr.MainCustomToolTip.Items[15].Text = m_oObsr.GetResource(10218) + " : " + m_oObsr.MainDatagrid.Rows.Count;
                        }
                        else if (m_oFindWindowSetting.IsHighlightActive && m_oObsr.PreviousOperation.ContainsKey("FIND") &&
                            !string.IsNullOrEmpty(m_oObsr.PreviousOperation["FIND"]))
                        {
                            m_oObsr.MainDataView.RowFilter = "";
                            // Operation is set to Find before SearchInDataset runs, so the search
                            // sees a Find operation.
                            m_oObsr.Operation = CurrentOperations.Find;
                            m_oSearchOperation.SearchInDataset(m_oFindWindowSetting);
                        }
                        else
                        {
                            m_oObsr.MainDataView.RowFilter = "";
                        }
                        m_oFilterSettings.IsFilterActive = false;
                        oFilterDlg.RemoveButton.Enabled = false;
                        oFilterDlg.ApplyButton.Enabled = true;
                        oFilterDlg.HighlightButton.Enabled = true;
                        m_oFilterToolStripButton.Enabled = true;

                        // The saved FILTER expression and the color sequence are dropped together
                        // with the filter.
                        if (m_oObsr.PreviousOperation.ContainsKey("FILTER"))
                        {
                            m_oObsr.PreviousOperation.Remove("FILTER");
                        }

                        m_oObsr.ColorSequence.Clear();

                        // The status text follows the find state: shown matches use template 10249
                        // with visible and total rows, hidden matches give a text with the row
                        // count, highlighting adds the SearchResultKeyList count, and the last
                        // case fills both %x and %y with the grid row count.
                        if (m_oFindWindowSetting.IsMatchingActive && m_oObsr.ShowMatchingActive)
                        {
                            string m_ostrOutput = m_oObsr.GetResource(10249);
                            m_ostrOutput = m_ostrOutput.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                            m_ostrOutput = m_ostrOutput.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());
                            m_oObsr.MainStatusSrip.Items[1].Text = m_ostrOutput;
                            m_oObsr.MainCustomToolTip.Items[15].Text = m_oObsr.GetResource(10218) + " : " +
                                                                       m_oObsr.MainDatagrid.Rows.Count;
                        }
                        else if (m_oFindWindowSetting.IsMatchingActive && !m_oObsr.ShowMatchingActive)
                        {
                            m_oObsr.MainStatusSrip.Items[1].Text = string.Format("{0} ({1})", m_oObsr.GetResource(10065), m_oDataGridView.RowCount);
                        }
                        else if (m_oFindWindowSetting.IsHighlightActive)
                        {
                            m_oObsr.MainStatusSrip.Items[1].Text = string.Format("{0} ({1}). {2} ({3}).",
                                m_oObsr.GetResource(10065), m_oObsr.MainDatagrid.Rows.Count, m_oObsr.GetResource(10070),
                                m_oObsr.SearchResultKeyList.Count);
                        }
                        else
                        {
                            string m_ostrOutput = m_oObsr.GetResource(10248);
                            m_ostrOutput = m_ostrOutput.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                            m_ostrOutput = m_ostrOutput.Replace("%y", m_oObsr.MainDatagrid.Rows.Count.ToString());
                            m_oObsr.MainStatusSrip.Items[1].Text = m_ostrOutput;
                        }
                        // The filter dialog settings are reset only while that dialog is visible.
                        if (oFilter.Visible)
                        {
                            oFilterDlg.InitializeFilterSetting();
                        }
                        // Standard toolbar items 3 and 4 are enabled only when rows remain
                        // visible.
                        if (m_oDataGridView.RowCount > 0)
                        {
                            m_oObsr.MainStandardToolStrip.Items[3].Enabled = true;
                            m_oObsr.MainStandardToolStrip.Items[4].Enabled = true;
                        }
                        else
                        {
                            m_oObsr.MainStandardToolStrip.Items[3].Enabled = false;
                            m_oObsr.MainStandardToolStrip.Items[4].Enabled = false;
                        }
                        // FilterClear runs last, after the flags, buttons and texts are updated.
                        FilterClear();
                    }
                    else if (m_oFilterSettings.IsHighlightActive)
                    {
                        // With no filter but filter highlighting active, Ctrl+F2 clears the
                        // highlighting by calling the dialog's click handler with null arguments.
                        oFilterDlg.m_obtn_ClearHighlighting_Click(null, null);
                    }

                    #endregion

                    #region Filter Toggle

                    else if (m_oFilterSettings.FilterPrevOperation == CPreference.ApplyFilter)
                    {
                        if (m_oDataGridView.Rows.Count <= 0 && m_oDataGridView.ColumnCount > 0)
                        {
                            oFilterDlg.m_obtn_Remove_Click(null, null);
                        }
                        else
                        {
                            oFilterDlg.m_obtn_Apply_Click(null, null);
                        }
                    }
                    else if (m_oFilterSettings.FilterPrevOperation == CPreference.HighLight)
                    {
                        if (!oFilterDlg.HighlightButton.Enabled)
                        {
                            oFilterDlg.m_obtn_ClearHighlighting_Click(null, null);
                        }
                        else
                        {
                            oFilterDlg.m_obtn_Highlight_Click(null, null);
                        }
                    }

                    #endregion
                    // The toggle button state is worked out again after any Ctrl+F2, from the
                    // filter's selected columns.
                    if (m_oFilterSettings.SelectedColumns.Count > 0)
                    {
                        m_oToggleToolStripButton.Enabled = true;
                    }
                    else
                    {
                        m_oToggleToolStripButton.Enabled = false;
                    }
                }
                else if (e.Shift)
                {
                    if (e.KeyCode == Keys.F)
                    {
                        m_oSearchPatternComboBox.Focus();
                    }
                }
                else if (e.KeyCode == Keys.F3)
                {
                    #region Find-Find Previous
                    // Returns only when there are no rows and no columns, i.e. nothing is loaded;
                    // a grid with columns but no rows goes on.
                    if (m_oObsr.MainDatagrid.Rows.Count <= 0 && m_oObsr.MainDatagrid.Columns.Count <= 0)
                    {
                        KeyPreview = true;
                        return;
                    }

                    // Ctrl+F3 while a find or highlight is active starts the main worker with the
                    // Highlight argument; the completion handler then takes the Highlight path.
                    // The find buttons are set right away, not when the job ends. If the worker is
                    // busy the job is not started, but Operation is still switched and FIND still
                    // dropped.
                    if (m_oObsr.Operation == CurrentOperations.Find || m_oObsr.Operation == CurrentOperations.FindDown || m_oFindWindowSetting.IsHighlightActive)
                    {
                        m_oObsr.Operation = CurrentOperations.Highlight;
                        if (!m_oObsr.MainBackgroundWorker.IsBusy)
                        {
                            /*Start the Asynchronous operation*/
                            m_oObsr.MainBackgroundWorker.RunWorkerAsync(CurrentOperations.Highlight.ToString());
                            if (!oFindDlg.UndoSearchButton.Enabled)
                            {
                                if (m_oFindWindowSetting.IsMatchingActive)
                                {
                                    oFindDlg.ShowMatchingButton.Enabled = false;
                                    oFindDlg.UndoSearchButton.Enabled = true;
                                    oFindDlg.HightlightAllButton.Enabled = false;
                                    oFindDlg.FindNextButton.Enabled = false;
                                }
                                else
                                {
                                    oFindDlg.HightlightAllButton.Enabled = true;
                                    oFindDlg.ShowMatchingButton.Enabled = true;
                                    oFindDlg.FindNextButton.Enabled = true;
                                }

                            }


                            oFindDlg.RemoveHighlightButton.Enabled = false;
                        }
                        // The saved FIND expression and the color sequence are dropped once the
                        // highlight is switched off.
                        if (m_oObsr.PreviousOperation.ContainsKey("FIND"))
                        {
                            m_oObsr.PreviousOperation.Remove("FIND");
                        }
                        m_oObsr.ColorSequence.Clear();
                    }
                    else if (m_oObsr.Operation == CurrentOperations.Matching || m_oFindWindowSetting.IsMatchingActive)
                    {
                        m_oObsr.Operation = CurrentOperations.MatchingOff;
                        if (!m_oObsr.MainBackgroundWorker.IsBusy)
                        {
                            oFindDlg.m_obtnUndoSearch_Click(null, null);
                        }
                        if (m_oObsr.PreviousOperation.ContainsKey("FIND"))
                        {
                            m_oObsr.PreviousOperation.Remove("FIND");
                        }
                        m_oObsr.ColorSequence.Clear();
                    }
                    else if (m_oFindWindowSetting.FindPrevOperation == CPreference.ShowMatch)
                    {
                        if (m_oDataGridView.Rows.Count <= 0 && m_oDataGridView.ColumnCount > 0)
                        {
                            oFindDlg.m_obtnUndoSearch_Click(null, null);
                        }
                        else
                        {
                            oFindDlg.m_obtnShowMatching_Click(null, null);
                        }
                    }
                    else if (m_oFindWindowSetting.FindPrevOperation == CPreference.HighLight)
                    {
                        oFindDlg.m_obtnHighlightAll_Click(null, null);
                    }
                    #endregion

                    // Find toolbar item 2 is enabled only when the find settings have selected
                    // columns; a null list leaves it unchanged.
                    if (m_oFindWindowSetting.SelectedColumns != null)
                    {
                        if (m_oFindWindowSetting.SelectedColumns.Count > 0)
                        {
                            m_oObsr.MainFindToolStrip.Items[2].Enabled = true;
                        }
                        else
                        {
                            m_oObsr.MainFindToolStrip.Items[2].Enabled = false;
                        }
                    }


                }
                else if (e.KeyCode == Keys.B)
                {
                    // Ctrl+B asks each busy worker to cancel. CancelAsync only sets
                    // CancellationPending, so each job ends when its own work checks that flag.
                    if (m_oObsr.MainBackgroundWorker.IsBusy)
                    {
                        m_oObsr.MainBackgroundWorker.CancelAsync();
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
                        m_oObsr.PanelBackgroundWorker.CancelAsync();
                    }
                }
                else if (e.KeyCode == Keys.E)
                {
                    // Ctrl+E opens File, then Export As, and selects the PDF entry without running
                    // it.
                    m_oFileToolStripMenuItem.ShowDropDown();
                    m_oExportAs.Select();
                    m_oExportAs.ShowDropDown();
                    m_oPortableDocumentFormatPDF.Select();
                }

            }
            else if (e.Shift) // SHIFT KEY Pressed
            {
                // Shift+F3 searches upward and plain F3 downward; both use the FindDown operation,
                // and the direction comes only from SearchUp.
                if (e.KeyCode == Keys.F3)
                {
                    m_oObsr.Operation = CurrentOperations.FindDown;
                    m_oFindWindowSetting.SearchUp = true;
                    oFindDlg.SearchOprtnBttnClick(true);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape cancels backgroundWorker1 once; its completion handler then takes the
                // cancelled path.
                if (backgroundWorker1.IsBusy && !backgroundWorker1.CancellationPending)
                {
                    backgroundWorker1.CancelAsync();
                }
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter opens the find dialog only when the search box has text and this form owns
                // no other forms.
                if (!string.IsNullOrEmpty(m_oSearchPatternComboBox.Text) && OwnedForms.Count() <= 0)
                {
                    FindDlg();
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                m_oObsr.Operation = CurrentOperations.FindDown;
                m_oFindWindowSetting.SearchUp = false;
                oFindDlg.SearchOprtnBttnClick(true);
            }
            KeyPreview = true;
        }

        /// <summary>
        /// Before closing, clears the search positions and find flags so they are not kept, copies
        /// size, visibility, dock state and position of the filter, find and panel windows, then
        /// stores toolbar visibility, window state, size and toolbar positions. It clears the file
        /// mapping and meta info before SaveAllData runs. Errors are logged and shown, and closing
        /// goes on because e.Cancel is never set.
        /// </summary>
        private void MainFormHistoryViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //Saving All window setting
                m_oObsr.FindPreResultCell = new Point(-1, -1);
                m_oObsr.FindResultCell = new Point(-1, -1);
                m_oFindWindowSetting.PositionSearch = new Point(-1, -1);

                //Saving Filter Setting
                m_oFindWindowSetting.IsHighlightActive = false;
                m_oFindWindowSetting.IsMatchingActive = false;

                m_oFilterSettings.Size = oFilterDlg.Size;
                m_oFilterSettings.IsVisible = oFilter.Visible;
                if (oFilter.Visible)
                {
                    // Dock state and position are copied only for a visible window; a hidden one
                    // keeps its earlier values.
                    m_oFilterSettings.DockingState = oFilter.ParentWindowContent.State;
                    m_oFilterSettings.Position = oFilter.DisplayLocation;
                }
                //Saving Find Setting
                m_oFindWindowSetting.Size = oFindDlg.Size;
                m_oFindWindowSetting.IsVisible = oFindDlg.Visible;
                if (oFind.Visible)
                {
                    m_oFindWindowSetting.DockState = oFind.ParentWindowContent.State;
                    m_oFindWindowSetting.Position = oFind.DisplayLocation;
                }
                //Saving Panel Setting
                m_oPanelOvwSettings.Size = oPanelDlg.Size;
                m_oPanelOvwSettings.IsVisible = oPanelOverView.Visible;
                if (oPanelOverView.Visible)
                {
                    m_oPanelOvwSettings.DockState = oPanelOverView.ParentWindowContent.State;
                    m_oPanelOvwSettings.Position = oPanelOverView.DisplayLocation;
                }
                //Save Main window Setting
                //standard Toolstrip Visibility
                if (!m_oStandardToolStrip.Visible)
                {
                    // ToolBarVisibility uses index 0 for the standard toolbar, 1 for the filter
                    // toolbar and 2 for the find toolbar.
                    m_oMainWindSetting.ToolBarVisibility[0] = false;
                }
                else
                {
                    m_oMainWindSetting.ToolBarVisibility[0] = true;
                }
                //Filter Toolstrip Visibility
                if (!m_oFilterToolStrip.Visible)
                {
                    m_oMainWindSetting.ToolBarVisibility[1] = false;
                }
                else
                {
                    m_oMainWindSetting.ToolBarVisibility[1] = true;
                }
                //Find Toolstrip Visibility
                if (!m_oFindToolStrip.Visible)
                {
                    m_oMainWindSetting.ToolBarVisibility[2] = false;
                }
                else
                {
                    m_oMainWindSetting.ToolBarVisibility[2] = true;
                }
                //Size
                m_oMainWindSetting.WindowState = WindowState;
                m_oMainWindSetting.Size = Size;
                m_oMainWindSetting.Position = Location;

                //Position
                m_oMainWindSetting.FilterToolBarPosition = m_oFilterToolStrip.Location;
                m_oMainWindSetting.FindToolBarPosition = m_oFindToolStrip.Location;
                m_oMainWindSetting.StandardToolBarPosition = m_oStandardToolStrip.Location;

                //Clear FileLoadMapping
                m_oPanelOvwSettings.FileLoadMapping.Clear();
                m_oPanelOvwSettings.MetaInfo.Clear();
                m_oObsr.SaveAllData();
                m_oObsr.MainDataView.Dispose();
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                m_oObsr.LogFile(ex.Message + " " + ex.Source + " " + ex.StackTrace);
                MessageBox.Show(this, m_oObsr.GetResource(10063) + " - " + ex.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void HighlightingGridRow(int m_oRowindex, int m_oCellindex)
        {
            try
            {
                // Row colors come from m_oStyle, which ApplyHighlight sets first; the font is
                // changed only on the given cell.
                m_oDataGridView.Rows[m_oRowindex].DefaultCellStyle.BackColor = m_oStyle.BackColor;
                m_oDataGridView.Rows[m_oRowindex].DefaultCellStyle.ForeColor = m_oStyle.ForeColor;
                m_oDataGridView.Rows[m_oRowindex].Cells[m_oCellindex].Style.Font = m_oStyle.Font;
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(this, m_oObsr.GetResource(10063) + " - " + ex.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void ClearHighlighting(int m_oRowindex, int m_oCellindex)
        {
            try
            {
                // Color.Empty lets the row use the grid's inherited colors again; the cell font is
                // set back from m_oStyle1. Errors here are ignored.
                m_oDataGridView.Rows[m_oRowindex].DefaultCellStyle.BackColor = Color.Empty;
                m_oDataGridView.Rows[m_oRowindex].DefaultCellStyle.ForeColor = Color.Empty;
                m_oDataGridView.Rows[m_oRowindex].Cells[m_oCellindex].Style.Font = m_oStyle1.Font;
            }
            catch
            {
            }
        }

        private void FilterHighlighting()
        {
            try
            {
                // Runs ApplyHighlight through the grid's BeginInvoke, and EndInvoke waits until it
                // finishes; nothing runs when FilterHighLight is empty.
                if (m_oObsr.FilterHighLight.Count > 0)
                {
                    ApplyColorToGrid d = new ApplyColorToGrid(ApplyHighlight);
                    m_oDataGridView.EndInvoke(m_oDataGridView.BeginInvoke(d));
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(this, m_oObsr.GetResource(10063) + " - " + ex.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void ApplyHighlight()
        {

            // The highlight uses the system highlight colors or, when they are turned off, a fixed
            // background with black text.
            if (m_oPrefSettings.UseSystemColors)
            {
                m_oStyle.BackColor = SystemColors.Highlight;
                m_oStyle.ForeColor = SystemColors.HighlightText;
            }
            else
            {
                m_oStyle.BackColor = Color.FromArgb(210, 228, 112);
                m_oStyle.ForeColor = Color.FromArgb(0, 0, 0);
            }
            // Restyles every listed row for each selected filter column, e.g. rows 5 and 9 with
            // columns 1 and 4 give four calls. Each call sets the whole row's colors again and the
            // font on one cell. With no selected columns nothing changes.
            foreach (int m_irowindex in m_oObsr.FilterHighLight)
            {
                if (m_oFilterSettings.SelectedColumns.Count > 0)
                {
                    for (int x = 0; x < m_oFilterSettings.SelectedColumns.Count; x++)
                    {
                        HighlightingGridRow(m_irowindex, m_oFilterSettings.SelectedColumns[x]);
                    }
                }
            }
        }
    }


    #endregion Misc functions
}
