/*
 * Filter part of a history grid user control: it copies the filter checkboxes, pickers and checked
 * list boxes into the shared m_oFilterSettings, runs m_oFilterOperation, and paints or unpaints
 * the grid rows it returns. HighlightFilterDataSet and ClearOperationDataSet report progress
 * through m_oBackGroundWorker and send every grid, status strip and tooltip change to the grid's
 * thread with Invoke or EndInvoke(BeginInvoke), waiting for each to finish.
 * observer.FilterHighLight holds the matched row indexes: ApplyHighlight paints them and
 * ApplyClearHighlight restores them, both over m_oFilterSettings.SelectedColumns, which
 * UpdateGroupBoxBar keeps in step with the checkboxes. TimeFilter, NodeFilter and LogicalFilter
 * work out default ranges from the distinct values in oDataView. Most methods catch exceptions,
 * write them to the log and show a message box, so errors do not reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.Operations;
using Ixdalin.HistoryViewer.UI_Localization;
using Ixdalin.HistoryViewer.ControlLibrary;
using Ixdalin.HistoryViewer.ControlLibrary.CustomEditControl;

namespace Ixdalin.HistoryViewer.UI
{
    public partial class CFilterSettingsDlg : UserControl
    {
        /// <summary>
        /// Runs the filter and paints its hits while reporting progress 20, 30, 55, then 60 and 90
        /// when there are hits, and finally 95. The status strip and tooltip texts depend on the
        /// find mode, and all of them are written in one Invoke so the user never sees a partial
        /// update.
        /// </summary>
        private void HighLightFilterDataSet()
        {
            try
            {
                // A null or empty view returns before any progress is reported, so a listener
                // waiting for 95 gets nothing from this call.
                if (oDataView == null || oDataView.Count <= 0)
                {
                    return;
                }

                m_oBackGroundWorker.ReportProgress(20);

                // Highlighting is active when any one group is checked; with none checked the
                // status texts are skipped but existing FilterHighLight rows are still repainted
                // below.
                if ((m_oTimeSetting.Checked == true) || (m_oDeviceTypeSetting.Checked == true) || (m_oLabelSetting.Checked == true) || (m_oLogicalAddressSetting.Checked == true) || (m_oNodeIdSetting.Checked == true) || (m_oOperatorSetting.Checked == true) || (m_oPhysicalAddressSetting.Checked == true) || (m_oTypeSetting.Checked == true))
                {
                    m_oFilterSettings.IsHighlightActive = true;
                }
                else
                {
                    m_oFilterSettings.IsHighlightActive = false;
                }

                // The colors chosen here, together with the bold font below, go into m_oStyle.
                // HighlightingGridRow reads m_oStyle for every cell, so it has to be set before
                // ApplyHighlight runs. Without system colors, a fixed RGB background with black
                // text is used.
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

                // The bold font uses the grid's default family and size, so highlighted cells
                // differ from normal ones only in weight.
                m_oStyle.Font = new Font(m_oGridView.DefaultCellStyle.Font.FontFamily, m_oGridView.DefaultCellStyle.Font.Size, FontStyle.Bold);

                m_oBackGroundWorker.ReportProgress(30);

                // With no rows in the grid, nothing is filtered: progress stops at 30, and
                // FilterHighLight keeps its previous contents.
                if (m_oGridView.RowCount > 0)
                {
                    // The picker values and their displayed text are copied before
                    // ApplyFilterInDataSet so the filter runs on the range currently shown.
                    m_oFilterSettings.FromTimeFilter = m_odtpFrom.Value;
                    // FromTimeFilter and ToTimeFilter hold the DateTime values, while FromTime and
                    // ToTime hold the pickers' formatted text. Both pairs are refreshed together,
                    // so any use of either one matches what the pickers show.
                    m_oFilterSettings.ToTimeFilter = toPicker.Value;
                    m_oFilterSettings.FromTime = m_odtpFrom.Text;
                    m_oFilterSettings.ToTime = toPicker.Text;

                    if (m_oFilterSettings.IsHighlightActive)
                    {
                        // Invoke blocks until the UI thread has written the apply text, so the
                        // label is shown before the slow filter call starts.
                        observer.MainDatagrid.Invoke((MethodInvoker)delegate { observer.MainStatusSrip.Items[0].Text = observer.GetResource(Enums.Button.APPLY_FILTER); });

                        // ApplyFilterInDataSet runs on the calling thread, outside Invoke. Its
                        // result replaces observer.FilterHighLight, the list that ApplyHighlight
                        // now paints and ApplyClearHighlight later walks again.
                        observer.FilterHighLight = m_oFilterOperation.ApplyFilterInDataSet(m_oFilterSettings);

                        // Branch order matters: a non-empty result with find matching wins over
                        // find highlighting; the later two branches also rewrite the first tooltip
                        // item.
                        observer.MainDatagrid.Invoke((MethodInvoker)delegate
                        {
                            // Example: the grid shows 40 of 200 table rows and the filter finds 12
                            // rows. %x becomes 40 and %y becomes 200, and the line reads "<match
                            // text> <MATCHES> (12).".
                            if (m_oFindSettings.IsMatchingActive && observer.FilterHighLight.Count > 0)
                            {
                                string m_oResource = observer.GetResource(Enums.ToolTip.APPLY_FILTER_MATCH);
                                m_oResource = m_oResource.Replace("%x", m_oGridView.Rows.Count.ToString());
                                m_oResource = m_oResource.Replace("%y", observer.MainDataView.Table.Rows.Count.ToString());

                                observer.MainStatusSrip.Items[1].Text = string.Format("{0} {1} ({2}).", m_oResource, observer.GetResource(Enums.StatusStrip.MATCHES), observer.FilterHighLight.Count);
                            }
                            else if (m_oFindSettings.IsHighlightActive && observer.FilterHighLight.Count > 0)
                            {
                                // In highlight mode, %x is the number of filter hits and %y is the
                                // number of find result rows. The line is "<ITEMS> (grid rows).
                                // <text>." For example, with 12 hits and 5 find rows and 200 grid
                                // rows: "<ITEMS> (200). <text with 12 and 5>.".
                                string m_oResource = observer.GetResource(Enums.ToolTip.APPLY_FILTER_HIGHLIGHT);
                                m_oResource = m_oResource.Replace("%x", observer.FilterHighLight.Count.ToString());
                                m_oResource = m_oResource.Replace("%y", observer.SearchResultKeyList.Count.ToString());

                                observer.MainStatusSrip.Items[1].Text = string.Format("{0} ({1}). {2}.", observer.GetResource(Enums.StatusStrip.ITEMS), observer.MainDatagrid.Rows.Count, m_oResource);
                            }
                            else if (m_oFindSettings.IsMatchingActive)
                            {
                                // This branch is reached only when matching is on but the filter
                                // found nothing, so the MATCHES count shown is 0. Tooltip item 0
                                // also gets the APPLY_FILTER_FIND text with visible and total row
                                // counts.
                                string m_oResource = observer.GetResource(Enums.ToolTip.APPLY_FILTER_MATCH);
                                m_oResource = m_oResource.Replace("%x", m_oGridView.Rows.Count.ToString());
                                m_oResource = m_oResource.Replace("%y", observer.MainDataView.Table.Rows.Count.ToString());

                                observer.MainStatusSrip.Items[1].Text = string.Format("{0} {1} ({2}).", m_oResource, observer.GetResource(Enums.StatusStrip.MATCHES), observer.FilterHighLight.Count);

                                string m_oToolResource = observer.GetResource(Enums.ToolTip.APPLY_FILTER_FIND);
                                m_oToolResource = m_oToolResource.Replace("%x", observer.MainDatagrid.Rows.Count.ToString());
                                m_oToolResource = m_oToolResource.Replace("%y", observer.MainDataView.Table.Rows.Count.ToString());
                                observer.MainCustomToolTip.Items[0].Text = m_oToolResource;
                            }
                            else if (m_oFindSettings.IsHighlightActive)
                            {
                                // Highlight mode with no filter hits: %x is 0 in the status text,
                                // and tooltip item 0 is rebuilt the same way as in the matching
                                // branch.
                                string m_oResource = observer.GetResource(Enums.ToolTip.APPLY_FILTER_HIGHLIGHT);
                                m_oResource = m_oResource.Replace("%x", observer.FilterHighLight.Count.ToString());
                                m_oResource = m_oResource.Replace("%y", observer.SearchResultKeyList.Count.ToString());

                                observer.MainStatusSrip.Items[1].Text = string.Format("{0} ({1}). {2}.", observer.GetResource(Enums.StatusStrip.ITEMS), observer.MainDatagrid.Rows.Count, m_oResource);

                                string m_oToolResource = observer.GetResource(Enums.ToolTip.APPLY_FILTER_FIND);
                                m_oToolResource = m_oToolResource.Replace("%x", observer.MainDatagrid.Rows.Count.ToString());
                                m_oToolResource = m_oToolResource.Replace("%y", observer.MainDataView.Table.Rows.Count.ToString());
                                observer.MainCustomToolTip.Items[0].Text = m_oToolResource;
                            }
                            else
                            {
                                // With no find mode active, APPLY_FILTER_MATHCHES uses the visible
                                // grid row count for %x and the hit count for %y. The tooltip %x
                                // also uses m_oGridView rows here, not observer.MainDatagrid.
                                string m_oResource = observer.GetResource(Enums.ToolTip.APPLY_FILTER_MATHCHES);
                                m_oResource = m_oResource.Replace("%x", m_oGridView.Rows.Count.ToString());
                                m_oResource = m_oResource.Replace("%y", observer.FilterHighLight.Count.ToString());
                                observer.MainStatusSrip.Items[1].Text = m_oResource;

                                string m_oToolResource = observer.GetResource(Enums.ToolTip.APPLY_FILTER_FIND);
                                m_oToolResource = m_oToolResource.Replace("%x", m_oGridView.Rows.Count.ToString());
                                m_oToolResource = m_oToolResource.Replace("%y", observer.MainDataView.Table.Rows.Count.ToString());
                                observer.MainCustomToolTip.Items[0].Text = m_oToolResource;
                            }

                            // Status slot 0 shows the apply text only while the filter runs and is
                            // reset to ready afterwards.
                            observer.MainStatusSrip.Items[0].Text = observer.GetResource(Enums.Button.READY);
                        });
                    }

                    // Progress 55 is reported whether highlighting was active or not, once the
                    // grid has rows.
                    m_oBackGroundWorker.ReportProgress(55);

                    // With no highlighted rows the UI thread is not touched and progress jumps
                    // from 55 to 95.
                    if (observer.FilterHighLight.Count > 0)
                    {
                        m_oBackGroundWorker.ReportProgress(60);
                        // The delegate wraps ApplyHighlight, which walks FilterHighLight and
                        // SelectedColumns. Both must already be current when it is queued.
                        ApplyColorToGrid m_oApplyColorToGrid = new ApplyColorToGrid(ApplyHighlight);
                        // EndInvoke(BeginInvoke(...)) marshals the grid update onto the UI thread
                        // and blocks this worker until it finishes, so progress 90 is reported
                        // only after every row is painted.
                        observer.MainDatagrid.EndInvoke(observer.MainDatagrid.BeginInvoke(m_oApplyColorToGrid));
                        m_oBackGroundWorker.ReportProgress(90);
                    }

                    // 95 marks the end of the highlight pass, and it is also reported when a
                    // cancel stopped ApplyHighlight partway through.
                    m_oBackGroundWorker.ReportProgress(95);
                }
            }
            catch (Exception oException)
            {
                // The wait cursor is turned off first so the error box is not shown under a busy
                // cursor. The log line joins the message, source and stack trace, and the box is
                // owned by observer.MainForm.
                Application.UseWaitCursor = false;
                observer.LogFile("" + oException.Message + " " + oException.Source + " " + oException.StackTrace);
                MessageBox.Show(observer.MainForm, observer.GetResource(Enums.Messages.EXCEPTION_LOG_FILE) + " - " + oException.Message, observer.GetResource(Enums.Title.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reverses a filter. It puts back the saved FIND row filter, drops the FILTER entry,
        /// resets the apply and highlight flags, restores the colors of the rows in
        /// FilterHighLight, rewrites the status texts and empties ColorSequence, reporting progress
        /// 20 and 85. FilterHighLight itself is not emptied here, so its indexes stay available
        /// after the clear.
        /// </summary>
        private void ClearOperationDataSet()
        {
            try
            {
                // Returning here skips every step, including flag resets and ColorSequence
                // clearing, and reports no progress.
                if (observer.MainDataView == null)
                {
                    return;
                }

                // The grid paints this view and shows the tool tip and status strip: they change on the
                // UI thread, and this worker waits for it.
                // Restores the saved find row filter so clearing the filter leaves the find result
                // visible; an empty or absent FIND entry leaves the view unchanged.
                observer.MainDatagrid.Invoke((MethodInvoker)delegate
                {
                    if (m_oFindSettings.IsMatchingActive && observer.PreviousOperation.ContainsKey("FIND") && !string.IsNullOrEmpty(observer.PreviousOperation["FIND"]) && observer.ShowMatchingActive)
                    {
                        observer.MainDataView.RowFilter = observer.PreviousOperation["FIND"];
                    }
                });

                // Only the FILTER entry is dropped; the FIND entry and any other keys in
                // PreviousOperation stay in place.
                if (observer.PreviousOperation.ContainsKey("FILTER"))
                {
                    observer.PreviousOperation.Remove("FILTER");
                }

                m_oBackGroundWorker.ReportProgress(20);

                // The lambdas below capture m_oResource and reassign it. The first Invoke formats
                // the CLEAR_FILTER text, and the status Invoke further down may overwrite it
                // before use.
                String m_oResource = observer.GetResource(Enums.ToolTip.CLEAR_FILTER);
                // Only the first 12 tooltip items are blanked; item 15 is set separately in the
                // matching branch.
                observer.MainDatagrid.Invoke((MethodInvoker)delegate
                {
                    for (int i = 0; i < 12; i++)
                    {
                        observer.MainCustomToolTip.Items[i].Text = "";
                    }

                    // %x is the number of rows now visible and %y is the table's total row count.
                    // For example, 200 visible of 200 reads as the full set after the clear.
                    m_oResource = m_oResource.Replace("%x", m_oGridView.Rows.Count.ToString());
                    m_oResource = m_oResource.Replace("%y", observer.MainDataView.Table.Rows.Count.ToString());
                    observer.MainCustomToolTip.Items[0].Text = m_oResource;
                    // Item 0 is set in bold so the clear summary stands apart from the blanked
                    // items below it.
                    observer.MainCustomToolTip.Items[0].Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
                });
                

                // Both flags are reset before the rows are restored, so anything checking them
                // during the repaint already sees the filter as off.
                observer.IsApplyFilter = false;
                observer.IsHighLightFilter = false;

                // m_oStyle is switched to regular weight before clearing because ClearHighlighting
                // writes m_oStyle.Font back into each cell.
                m_oStyle.BackColor = SystemColors.Window;
                m_oStyle.ForeColor = SystemColors.WindowText;
                m_oStyle.Font = new Font(m_oGridView.DefaultCellStyle.Font.FontFamily, m_oGridView.DefaultCellStyle.Font.Size, FontStyle.Regular);
                // ApplyClearHighlight walks the same FilterHighLight indexes that ApplyHighlight
                // painted. An empty list skips the UI round trip.
                if (observer.FilterHighLight.Count > 0)
                {
                    ApplyClearColorToGrid m_oApplyClearColorToGrid = new ApplyClearColorToGrid(ApplyClearHighlight);
                    // Runs the clearing on the UI thread and waits for it, so ColorSequence is
                    // cleared below only after the rows are restored.
                    observer.MainDatagrid.EndInvoke(observer.MainDatagrid.BeginInvoke(m_oApplyClearColorToGrid));
                }

                // Progress jumps from 20 to 85 because the row restore above has no progress of
                // its own.
                m_oBackGroundWorker.ReportProgress(85);
                observer.MainDatagrid.Invoke((MethodInvoker)delegate
                {
                    // Four status cases, checked in order. Matching that is shown gets the match
                    // text, and tooltip item 15 gets "NOTE : n". Matching that is not shown gets
                    // "<ITEMS> (n)". Find highlighting gets, for example with 200 rows and 7 find
                    // rows, "<ITEMS> (200). <HIGHLIGHTS> (7).". Any other case repeats the
                    // CLEAR_FILTER text.
                    if (m_oFindSettings.IsMatchingActive && observer.ShowMatchingActive)
                    {
                        m_oResource = observer.GetResource(Enums.ToolTip.APPLY_FILTER_MATCH);
                        m_oResource = m_oResource.Replace("%x", m_oGridView.Rows.Count.ToString());
                        m_oResource = m_oResource.Replace("%y", observer.MainDataView.Table.Rows.Count.ToString());
                        observer.MainStatusSrip.Items[1].Text = m_oResource;
                        observer.MainCustomToolTip.Items[15].Text = observer.GetResource(Enums.Other.NOTE) + " : " + observer.MainDatagrid.Rows.Count;
                    }
                    else if (m_oFindSettings.IsMatchingActive && !observer.ShowMatchingActive)
                    {
                        observer.MainStatusSrip.Items[1].Text = string.Format("{0} ({1})", observer.GetResource(Enums.StatusStrip.ITEMS), m_oGridView.RowCount);
                    }
                    else if (m_oFindSettings.IsHighlightActive)
                    {
                        observer.MainStatusSrip.Items[1].Text = string.Format("{0} ({1}). {2} ({3}).", observer.GetResource(Enums.StatusStrip.ITEMS), observer.MainDatagrid.Rows.Count, observer.GetResource(Enums.StatusStrip.HIGHLIGHTS), observer.SearchResultKeyList.Count);
                    }
                    else
                    {
                        m_oResource = observer.GetResource(Enums.ToolTip.CLEAR_FILTER);
                        m_oResource = m_oResource.Replace("%x", m_oGridView.Rows.Count.ToString());
                        m_oResource = m_oResource.Replace("%y", observer.MainDataView.Table.Rows.Count.ToString());
                        observer.MainStatusSrip.Items[1].Text = m_oResource;
                    }
                });

                // Emptying the color sequence last means no row keeps an assigned filter color
                // after a clear.
                observer.ColorSequence.Clear();
            }
            catch (Exception oException)
            {
                // Same handling as the filter path: the cursor is reset, the error is logged with
                // its stack trace, and the user is told through a message box.
                Application.UseWaitCursor = false;
                observer.LogFile("" + oException.Message + " " + oException.Source + " " + oException.StackTrace);
                MessageBox.Show(observer.MainForm, observer.GetResource(Enums.Messages.EXCEPTION_LOG_FILE) + " - " + oException.Message, observer.GetResource(Enums.Title.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the grid's thread through BeginInvoke from HighlightFilterDataSet. For every hit
        /// row it calls HighlightingGridRow once per selected column. For example, a row with three
        /// selected columns gets its row colors set three times and three of its cells bolded.
        /// </summary>
        private void ApplyHighlight()
        {
            Font m_oFont = new Font(observer.MainDatagrid.DefaultCellStyle.Font.FontFamily, observer.MainDatagrid.DefaultCellStyle.Font.Size, FontStyle.Bold);
            // Each value is used directly as an m_oGridView row index, so the list must match the
            // grid's current row order.
            foreach (int i in observer.FilterHighLight)
            {
                // Cancellation is checked per highlighted row; on cancel the rows already painted
                // stay highlighted and the status shows canceled.
                if (m_oBackGroundWorker.CancellationPending == false)
                {
                    int m_oRowIndex = i;
                    // Rows are painted only in the columns whose filter groups are enabled; with
                    // no column selected nothing changes.
                    if (m_oFilterSettings.SelectedColumns.Count > 0)
                    {
                        for (int j = 0; j < m_oFilterSettings.SelectedColumns.Count; j++)
                        {
                            HighlightingGridRow(m_oRowIndex, m_oFilterSettings.SelectedColumns[j]);
                        }
                    }
                }
                else
                {
                    // CANCELED goes into status slot 0. The remaining rows keep their previous
                    // look, and ApplyHighlight has no rollback of the rows already painted.
                    observer.MainStatusSrip.Items[0].Text = observer.GetResource(Enums.Button.CANCELED);
                    return;
                }
            }
        }

        /// <summary>
        /// Mirror of ApplyHighlight over the same FilterHighLight and SelectedColumns, with no
        /// cancellation check. Only columns still listed in SelectedColumns get their cell font
        /// reset, so SelectedColumns should be the same as when the rows were painted.
        /// </summary>
        private void ApplyClearHighlight()
        {
            Font m_oFont = new Font(m_oGridView.DefaultCellStyle.Font.FontFamily, m_oGridView.DefaultCellStyle.Font.Size, FontStyle.Regular);
            foreach (int i in observer.FilterHighLight)
            {
                int m_oRowIndex = i;
                if (m_oFilterSettings.SelectedColumns.Count > 0)
                {
                    for (int j = 0; j < m_oFilterSettings.SelectedColumns.Count; j++)
                    {
                        ClearHighlighting(m_oRowIndex, m_oFilterSettings.SelectedColumns[j]);
                    }
                }
            }

            // Clearing the filter colors also wipes find highlights in the same rows, so find
            // results are repainted from SearchResultKeyList afterwards.
            if (m_oFindSettings.IsHighlightActive)
            {
                // Find matches are repainted in bold, independently of m_oStyle, which
                // ClearOperationDataSet has just switched to regular.
                m_oFont = new Font(m_oGridView.DefaultCellStyle.Font.FontFamily, m_oGridView.DefaultCellStyle.Font.Size, FontStyle.Bold);
                if (observer.SearchResultKeyList.Count > 0)
                {
                    // Only the keys and values are needed, so the entries are walked with a
                    // non-generic dictionary enumerator.
                    System.Collections.IDictionaryEnumerator iRow = observer.SearchResultKeyList.GetEnumerator();

                    while (iRow.MoveNext())
                    {
                        // Each key is a row index and each value is the list of cell indexes in
                        // that row that matched the find.
                        Int32 m_oRowIndex = Convert.ToInt32(iRow.Key);

                        System.Collections.IEnumerator iCell = (iRow.Value as List<int>).GetEnumerator();

                        while (iCell.MoveNext())
                        {
                            Int32 m_oCellIndex = Convert.ToInt32(iCell.Current);
                            // Theme highlight colors are used with system colors; otherwise Aqua
                            // and Aquamarine are passed to observer's find painter.
                            if (m_oPrefSettings.UseSystemColors)
                            {
                                observer.HighlightingFindGridRowSystemColor(m_oRowIndex, m_oCellIndex, SystemColors.Highlight, SystemColors.HighlightText, m_oFont);
                            }
                            else
                            {
                                observer.HighlightingFindGridRow(m_oRowIndex, m_oCellIndex, Color.Aqua, Color.Aquamarine, m_oFont);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the eight filter group checkboxes into m_oFilterSettings. Each group's grid
        /// column index is added to or removed from SelectedColumns: time 0, node ID 2, logical
        /// address 3, device type 4, type 5, physical address 6, operator 7 and label 8. Column 1
        /// is never added. The enabled flag and the group title are updated as well, and then the
        /// five checked list selections are rebuilt. Call it after checkbox changes so
        /// ApplyHighlight and the filter see the current state.
        /// </summary>
        private void UpdateGroupBoxBar()
        {
            try
            {
                //Device type
                UpdateSelectedColumns(4, m_oFilterSettings.SelectedColumns, m_oDeviceTypeSetting.Checked);
                // SelectedColumns is updated before the enabled flag and title, so
                // DeviceTypeFilterTitleName runs against settings that already reflect the
                // checkbox.
                m_oFilterSettings.IsDeviceTypeFilterEnabled = m_oDeviceTypeSetting.Checked;
                DeviceTypeFilterTitleName();

                //Label
                UpdateSelectedColumns(8, m_oFilterSettings.SelectedColumns, m_oLabelSetting.Checked);
                m_oFilterSettings.IsLabelFilterEnabled = m_oLabelSetting.Checked;
                LabelFilterTitleName();

                //Logical address
                UpdateSelectedColumns(3, m_oFilterSettings.SelectedColumns, m_oLogicalAddressSetting.Checked);
                m_oFilterSettings.IsLogicalAddrFilterEnabled = m_oLogicalAddressSetting.Checked;
                LogicalFilterTitleName();

                //Node ID
                UpdateSelectedColumns(2, m_oFilterSettings.SelectedColumns, m_oNodeIdSetting.Checked);
                m_oFilterSettings.IsNodeIdFilterEnabled = m_oNodeIdSetting.Checked;
                NodeIDFilterTitleName();

                //Operator
                UpdateSelectedColumns(7, m_oFilterSettings.SelectedColumns, m_oOperatorSetting.Checked);
                m_oFilterSettings.IsOperatorFilterEnabled = m_oOperatorSetting.Checked;
                OperatorFilterTitleName();

                //Physical address
                UpdateSelectedColumns(6, m_oFilterSettings.SelectedColumns, m_oPhysicalAddressSetting.Checked);
                m_oFilterSettings.IsPhysAddrFilterEnabled = m_oPhysicalAddressSetting.Checked;
                PhysicalFilterTitleName();

                //Type
                UpdateSelectedColumns(5, m_oFilterSettings.SelectedColumns, m_oTypeSetting.Checked);
                m_oFilterSettings.IsTypeFilterEnabled = m_oTypeSetting.Checked;
                TypeGroupBoxName();

                //Time
                UpdateSelectedColumns(0, m_oFilterSettings.SelectedColumns, m_oTimeSetting.Checked);
                // Time is handled last, but SelectedColumns keeps insertion order. The order of
                // columns in the list therefore depends on the order in which groups were checked
                // over time, not on this sequence.
                m_oFilterSettings.IsTimeFilterEnabled = m_oTimeSetting.Checked;
                TimeFilterTitleName();

                // Each selection map is rebuilt from scratch, keyed by list index with the item's
                // SaveObject text, so unchecked items do not linger.
                m_oFilterSettings.SelectedDeviceTypes.Clear();
                // Items are expected to be CComboBoxItemsClass. Any other item makes the as-cast
                // null, and reading SaveObject then ends in the catch with the later maps still
                // cleared.
                foreach (int i in m_oclb_DeviceType.CheckedIndices)
                {
                    CComboBoxItemsClass oItem = m_oclb_DeviceType.Items[i] as CComboBoxItemsClass;
                    m_oFilterSettings.SelectedDeviceTypes.Add(i, oItem.SaveObject.ToString());
                }
                m_oFilterSettings.SelectedOperators.Clear();
                foreach (int i in m_oclbOperator.CheckedIndices)
                {
                    CComboBoxItemsClass oItem = m_oclbOperator.Items[i] as CComboBoxItemsClass;
                    m_oFilterSettings.SelectedOperators.Add(i, oItem.SaveObject.ToString());
                }
                m_oFilterSettings.SelectedEventTypes.Clear();
                foreach (int i in m_ocklEvent.CheckedIndices)
                {
                    CComboBoxItemsClass oItem = m_ocklEvent.Items[i] as CComboBoxItemsClass;
                    m_oFilterSettings.SelectedEventTypes.Add(i, oItem.SaveObject.ToString());
                }
                m_oFilterSettings.SelectedAdminTypes.Clear();
                foreach (int i in m_oclb_Admin.CheckedIndices)
                {
                    CComboBoxItemsClass oItem = m_oclb_Admin.Items[i] as CComboBoxItemsClass;
                    m_oFilterSettings.SelectedAdminTypes.Add(i, oItem.SaveObject.ToString());
                }
                m_oFilterSettings.SelectedReportAdminTypes.Clear();
                foreach (int i in m_oclb_ReportAdmin.CheckedIndices)
                {
                    CComboBoxItemsClass oItem = m_oclb_ReportAdmin.Items[i] as CComboBoxItemsClass;
                    m_oFilterSettings.SelectedReportAdminTypes.Add(i, oItem.SaveObject.ToString());
                }
            }
            catch (Exception oException)
            {
                Application.UseWaitCursor = false;
                observer.LogFile("" + oException.Message + " " + oException.Source + " " + oException.StackTrace);
                MessageBox.Show(observer.MainForm, observer.GetResource(Enums.Messages.EXCEPTION_LOG_FILE) + " - " + oException.Message, observer.GetResource(Enums.Title.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Colors set on the row's DefaultCellStyle apply to every cell, so painting one selected
        /// column already colors the whole row. Only the bold font is limited to the selected
        /// cells.
        /// </summary>
        private void HighlightingGridRow(int m_oRowindex, int m_oCellindex)
        {
            // The back and fore colors apply to the whole row, while the font changes only in the
            // given cell.
            m_oGridView.Rows[m_oRowindex].DefaultCellStyle.BackColor = m_oStyle.BackColor;
            m_oGridView.Rows[m_oRowindex].DefaultCellStyle.ForeColor = m_oStyle.ForeColor;
            m_oGridView.Rows[m_oRowindex].Cells[m_oCellindex].Style.Font = m_oStyle.Font;
        }

        /// <summary>
        /// The font written back is m_oStyle.Font, so the result depends on what m_oStyle holds at
        /// the time. ClearOperationDataSet sets it to regular weight before calling this.
        /// </summary>
        private void ClearHighlighting(int m_oRowindex, int m_oCellindex)
        {
            // Color.Empty makes the row fall back to the grid's default colors.
            m_oGridView.Rows[m_oRowindex].DefaultCellStyle.BackColor = Color.Empty;
            m_oGridView.Rows[m_oRowindex].DefaultCellStyle.ForeColor = Color.Empty;
            m_oGridView.Rows[m_oRowindex].Cells[m_oCellindex].Style.Font = m_oStyle.Font;
        }

        /// <summary>
        /// Adds the index at most once when bAdd is true and removes it otherwise, so calling it
        /// repeatedly with the same state leaves the list unchanged.
        /// </summary>
        private static void UpdateSelectedColumns(int iIndex, List<int> oCollection, bool bAdd)
        {
            // Example: starting from [0, 4], adding 4 leaves [0, 4] and removing 4 leaves [0].
            // Removing an index that is not present does nothing.
            if (bAdd)
            {
                if (!oCollection.Contains(iIndex))
                {
                    oCollection.Add(iIndex);
                }
            }
            else
            {
                oCollection.Remove(iIndex);
            }
        }

        /// <summary>
        /// With bSave the map follows a single check change; without it the saved selection is
        /// applied back to the list box.
        /// </summary>
        private static void UpdateListBoxes(bool bSave, Dictionary<int, string> oSelectedIndices, int iIndex, CheckState oNewValue, CheckedListBox oListBox)
        {
            // Example: item 3 with text "X" checked gives the entry (3, "X") unless key 3 or the
            // text "X" is already present. Unchecked or indeterminate removes key 3, and a missing
            // key is ignored.
            if (bSave)
            {
                if (oNewValue == CheckState.Checked)
                {
                    // An item is skipped if its index or its text is already stored, so no text is
                    // ever stored twice.
                    if (!oSelectedIndices.ContainsKey(iIndex) && !oSelectedIndices.ContainsValue(oListBox.Items[iIndex].ToString()))
                    {
                        // The save path stores Items[i].ToString(), while the restore path below
                        // matches on SaveObject text. A saved entry is found again only when the
                        // two strings agree.
                        oSelectedIndices.Add(iIndex, oListBox.Items[iIndex].ToString());
                    }
                }
                else
                {
                    oSelectedIndices.Remove(iIndex);
                }
            }
            else
            {
                // The restore path checks the list items whose text appears in the map and rekeys
                // the map to the items' current positions.
                if(oSelectedIndices.Count > 0)
                {
                    System.Collections.IDictionaryEnumerator enumerator = oSelectedIndices.GetEnumerator();

                    // The rekeyed entries are gathered in side collections and applied only after
                    // enumeration ends, because changing oSelectedIndices while its enumerator is
                    // live would make MoveNext throw.
                    Dictionary<int, string> oNewList = new Dictionary<int, string>();
                    Dictionary<int, string> oInvalidIndex = new Dictionary<int, string>();
                    List<string> oItemsList = new List<string>();

                    int LastindexFound = -1;
                    int LastSaveIndex = -1;
                    int index = 0;

                    // Saved entries are matched by SaveObject text, not by index, so a selection
                    // survives reordering of the list items.
                    foreach(CComboBoxItemsClass obj in oListBox.Items)
                    {
                        String sLanguageEnumValue = obj.SaveObject.ToString();
                        oItemsList.Add(sLanguageEnumValue);
                    }
                    // Example: the map holds {5: "A"} and the list now reads ["B", "A"]. "A" is
                    // found at index 1 and checked, oNewList gets {1: "A"} and oInvalidIndex gets
                    // {5: "A"}, so the map ends as {1: "A"}. A saved "C" that is no longer listed
                    // has its key queued and is dropped.
                    while (enumerator.MoveNext())
                    {
                        int key = Convert.ToInt32(enumerator.Key);
                        // With an empty list box no entry is matched or queued, so the saved map
                        // is left as it was.
                        if (oListBox.Items.Count > 0)
                        {
                            // Find returns null when the saved text no longer exists in the list;
                            // such entries are dropped below.
                            string search = oItemsList.Find(p => p == oSelectedIndices[key]);

                            if (search != null)
                            {
                                // IndexOf returns the first match, so if several items share the
                                // same text only the first one is checked.
                                index = oItemsList.IndexOf(search);
                                if (index != -1)
                                {
                                    // Items that are already checked but absent from the map are
                                    // not unchecked here; only the empty-map branch unchecks
                                    // items.
                                    oListBox.SetItemChecked(index, true);
                                    LastindexFound = index;
                                    LastSaveIndex = key;
                                    oNewList.Add(LastindexFound, search);
                                    // Every matched old key is queued for removal and re-added
                                    // under the item's current index, so the map ends up keyed by
                                    // current positions.
                                    oInvalidIndex.Add(LastSaveIndex, search);
                                }
                            }
                            else
                            {
                                oInvalidIndex.Add(key, search);
                            }
                        }
                    }
                   
                    // Removals run before additions so an old key equal to a new index is not
                    // deleted after being re-added.
                    foreach (int key in oInvalidIndex.Keys)
                    { 
                        oSelectedIndices.Remove(key);
                    }

                    foreach(int key in oNewList.Keys)
                    {
                        oSelectedIndices.Add(key, oNewList[key]);
                    }

                    oNewList.Clear();
                    oInvalidIndex.Clear();
                }
                else
                {
                    // With nothing saved, every item in the list is unchecked.
                    for (int i = 0; i < oListBox.Items.Count; i++)
                    {
                        if(oListBox.Items.Count > i)
                            oListBox.SetItemChecked(i, false);
                    }
                }
            }
        }


        /// <summary>
        /// Fills the time, node ID, logical and physical range inputs and the label text from
        /// m_oFilterSettings. The other groups' list boxes are not touched here. Titles are
        /// refreshed afterwards only for the four range groups.
        /// </summary>
        private void DefaultFilterSettings()
        {
            // Enabled ranges restore their saved bounds; disabled ones are recomputed from the
            // data.
            if (m_oFilterSettings.IsTimeFilterEnabled)
            {
                m_odtpFrom.Value = m_oFilterSettings.FromTimeFilter;
                toPicker.Value = m_oFilterSettings.ToTimeFilter;
            }
            else
            {
                TimeFilter();
            }
            if (m_oFilterSettings.IsNodeIdFilterEnabled)
            {
                m_otxtbFrom.Value = m_oFilterSettings.FromNodeID.NodId();
                m_otxtTo.Value = m_oFilterSettings.ToNodeID.NodId();
            }
            else
            {
                NodeFilter();
            }
            if (m_oFilterSettings.IsLogicalAddrFilterEnabled)
            {
                m_otxtbLogicalFrom.Value = m_oFilterSettings.FromLogical.LogAddr();
                m_otxtbLogicalTo.Value = m_oFilterSettings.ToLogical.LogAddr();
            }
            else
            {
                LogicalFilter();
            }
            if (m_oFilterSettings.IsPhysAddrFilterEnabled)
            {
                physicalFromBox.Value = m_oFilterSettings.FromPhys.ToString('-');
                physicalToBox.Value = m_oFilterSettings.ToPhys.ToString('-');
            }
            else
            {
                PhysicalFilter();
            }
            if (m_oFilterSettings.IsLabelFilterEnabled)
            {
                // A disabled label filter clears the text box rather than restoring
                // LabelFilterString, so the saved string is not shown again until the group is
                // enabled.
                m_otxtbLabel.Text = m_oFilterSettings.LabelFilterString;
            }
            else
            {
                m_otxtbLabel.Text = "";
            }

            TimeFilterTitleName();
            NodeIDFilterTitleName();
            LogicalFilterTitleName();
            PhysicalFilterTitleName();
        }

        /// <summary>
        /// Recomputes all four ranges from the data whatever their enabled flags are, and clears
        /// the label text. The flags themselves, SelectedColumns and the list box selections stay
        /// unchanged.
        /// </summary>
        private void ResetFilterSettings()
        {
            TimeFilter();
            NodeFilter();
            LogicalFilter();
            PhysicalFilter();
            m_otxtbLabel.Text = "";

            TimeFilterTitleName();
            NodeIDFilterTitleName();
            LogicalFilterTitleName();
            PhysicalFilterTitleName();
        }

        private void TimeFilter()
        {
            try
            {
                // Only distinct timeMax values are copied before min and max are computed; an
                // empty view yields now for both ends.
                DataTable m_oDataTable = oDataView.ToTable(true, "timeMax");
                // Both placeholders are overwritten in either branch below, so the zero tick value
                // never reaches the pickers.
                DateTime m_oFromValue = new DateTime(0);
                DateTime m_oToValue = new DateTime(0);

                if (m_oDataTable.Rows.Count > 0)
                {
                    // Compute runs over the distinct copy, which gives the same min and max as the
                    // full view with fewer rows to scan.
                    m_oFromValue = Convert.ToDateTime(m_oDataTable.Compute("min(timeMax)", string.Empty));
                    m_oToValue = Convert.ToDateTime(m_oDataTable.Compute("max(timeMax)", string.Empty));
                }
                else
                {
                    m_oFromValue = DateTime.Now;
                    m_oToValue = DateTime.Now;
                }

                // DateTimePicker throws if a value lies outside its MinDate to MaxDate range; such
                // a case ends in the catch below with the pickers unchanged.
                m_odtpFrom.Value = m_oFromValue;
                toPicker.Value = m_oToValue;
            }
            catch (Exception oException)
            {
                Application.UseWaitCursor = false;
                observer.LogFile("" + oException.Message + " " + oException.Source + " " + oException.StackTrace);
                MessageBox.Show(observer.MainForm, observer.GetResource(Enums.Messages.EXCEPTION_LOG_FILE) + " - " + oException.Message, observer.GetResource(Enums.Title.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Derives the node ID range from oDataView. Min and max come from nodeIDDisplay, and the
        /// dotted nodeIDMax values supply the net and panel parts stored in m_oFilterSettings,
        /// which then fill the From and To boxes.
        /// </summary>
        private void NodeFilter()
        {
            try
            {
                // Each call to ToTable(true, ...) keeps one row per distinct value of the named
                // column.
                DataTable m_oDataNodeIDMax = oDataView.ToTable(true, "nodeIDMax");
                DataTable m_oDataNodeIDDisplay = oDataView.ToTable(true, "nodeIDDisplay");
                int m_iMinNodeId = 0, m_iMaxNodeId = 0;

                // Min and max are taken from the numeric display column because the dotted values
                // in the Max column do not sort numerically as text.
                if (m_oDataNodeIDDisplay.Rows.Count > 0)
                {
                    // If nodeIDDisplay has no rows, both extremes stay 0 and the loops below can
                    // match only a row whose padded key is 0.
                    m_iMinNodeId = Convert.ToInt32(m_oDataNodeIDDisplay.Compute("min(nodeIDDisplay)", string.Empty));
                    m_iMaxNodeId = Convert.ToInt32(m_oDataNodeIDDisplay.Compute("max(nodeIDDisplay)", string.Empty));
                }

                // When no dotted value matches a display extreme, the Min/Max parts in the filter
                // settings keep their previous values, so the boxes show the old range.
                if (m_oDataNodeIDMax.Rows.Count > 0)
                {
                    string[] sNIDPID = null;
                    foreach (DataRow oRow in m_oDataNodeIDMax.Rows)
                    {
                        // A value without a dot leaves sNIDPID with one element, so reading
                        // sNIDPID[1] throws and the rest of the method is skipped through the
                        // catch.
                        sNIDPID = oRow[0].ToString().Split('.');
                        // The node key is built by left-padding each dot-separated part to three
                        // digits and joining them, e.g. "1.25" becomes "001025" = 1025, which
                        // matches the numeric form in nodeIDDisplay; the row whose key equals the
                        // display minimum supplies the min net and panel parts.
                        if (Convert.ToInt32(string.Format("{0}{1}", sNIDPID[0].PadLeft(3, '0'), sNIDPID[1].PadLeft(3, '0'))) == m_iMinNodeId)
                        {
                            // The loop stops at the first row whose key equals the minimum, so a
                            // later duplicate cannot overwrite the parts.
                            m_oFilterSettings.MinNetID = Convert.ToInt32(sNIDPID[0]);
                            m_oFilterSettings.MinPanelID = Convert.ToInt32(sNIDPID[1]);
                            break;
                        }
                    }
                    // Second pass for the maximum. Example: with display extremes 1025 and 3007,
                    // the rows "1.25" and "3.7" give min net 1 and panel 25, and max net 3 and
                    // panel 7.
                    foreach (DataRow oRow in m_oDataNodeIDMax.Rows)
                    {
                        sNIDPID = oRow[0].ToString().Split('.');
                        if (Convert.ToInt32(string.Format("{0}{1}", sNIDPID[0].PadLeft(3, '0'), sNIDPID[1].PadLeft(3, '0'))) == m_iMaxNodeId)
                        {
                            m_oFilterSettings.MaxNetID = Convert.ToInt32(sNIDPID[0]);
                            m_oFilterSettings.MaxPanelID = Convert.ToInt32(sNIDPID[1]);
                            break;
                        }
                    }

                    // The boxes are filled from the settings object, not from the extremes found
                    // above, so they show whatever the two loops last stored. When nodeIDMax is
                    // empty, the boxes are not changed.
                    m_otxtbFrom.Value = m_oFilterSettings.MinNodeId().ToString();
                    m_otxtTo.Value = m_oFilterSettings.MaxNodeId().ToString();
                }
            }
            catch (Exception oException)
            {
                Application.UseWaitCursor = false;
                observer.LogFile("" + oException.Message + " " + oException.Source + " " + oException.StackTrace);
                MessageBox.Show(observer.MainForm, observer.GetResource(Enums.Messages.EXCEPTION_LOG_FILE) + " - " + oException.Message, observer.GetResource(Enums.Title.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same two-pass scheme as NodeFilter, applied to logical addresses. The minimum and
        /// maximum from logicalAddressDisplay select the dotted logicalAddressMax rows whose parts
        /// become MinSINumber/MinSubNumber and MaxSINumber/MaxSubNumber.
        /// </summary>
        private void LogicalFilter()
        {
            try
            {
                DataTable m_oDataLogicalAddressMax = oDataView.ToTable(true, "logicalAddressMax");
                DataTable m_oDataLogicalAddressDisplay = oDataView.ToTable(true, "logicalAddressDisplay");
                // Declared as long so they compare directly with the Int64 keys built in the loops
                // below.
                long m_lMinLogicalAddress = 0, m_lMaxLogicalAddress = 0;

                if (m_oDataLogicalAddressDisplay.Rows.Count > 0)
                {
                    m_lMinLogicalAddress = Convert.ToInt64(m_oDataLogicalAddressDisplay.Compute("min(logicalAddressDisplay)", string.Empty));
                    m_lMaxLogicalAddress = Convert.ToInt64(m_oDataLogicalAddressDisplay.Compute("max(logicalAddressDisplay)", string.Empty));
                }

                if (m_oDataLogicalAddressMax.Rows.Count > 0)
                {
                    string[] sLTPT = null;
                    foreach (DataRow oRow in m_oDataLogicalAddressMax.Rows)
                    {
                        // As with node IDs, a value without a dot makes the index access throw and
                        // ends in the catch.
                        sLTPT = oRow[0].ToString().Split('.');
                        // Same scheme as the node range but with five digits for the first part,
                        // e.g. "12.3" becomes "00012003" = 12003, compared against the
                        // logicalAddressDisplay minimum; Int64 is used because the joined value
                        // can exceed eight digits.
                        if (Convert.ToInt64(string.Format("{0}{1}", sLTPT[0].PadLeft(5, '0'), sLTPT[1].PadLeft(3, '0'))) == m_lMinLogicalAddress)
                        {
                            // Each part is stored as Int32; only the joined, padded key needs
                            // Int64.
                            m_oFilterSettings.MinSINumber = Convert.ToInt32(sLTPT[0]);
                            m_oFilterSettings.MinSubNumber = Convert.ToInt32(sLTPT[1]);
                            break;
                        }
                    }
                    foreach (DataRow oRow in m_oDataLogicalAddressMax.Rows)
                    {
                        sLTPT = oRow[0].ToString().Split('.');
                        if (Convert.ToInt64(string.Format("{0}{1}", sLTPT[0].PadLeft(5, '0'), sLTPT[1].PadLeft(3, '0'))) == m_lMaxLogicalAddress)
                        {
                            m_oFilterSettings.MaxSINumber = Convert.ToInt32(sLTPT[0]);
                            m_oFilterSettings.MaxSubNumber = Convert.ToInt32(sLTPT[1]);
                            break;
                        }
                    }

                    // As with node IDs, the boxes show the stored parts, which keep their earlier
                    // values when no row matched an extreme.
                    m_otxtbLogicalFrom.Value = m_oFilterSettings.MinLogicalAddress().ToString();
                    m_otxtbLogicalTo.Value = m_oFilterSettings.MaxLogicalAddress().ToString();
                }
            }
            catch (Exception oException)
            {
                Application.UseWaitCursor = false;
                observer.LogFile("" + oException.Message + " " + oException.Source + " " + oException.StackTrace);
                MessageBox.Show(observer.MainForm, observer.GetResource(Enums.Messages.EXCEPTION_LOG_FILE) + " - " + oException.Message, observer.GetResource(Enums.Title.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
