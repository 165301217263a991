/*
 * Moves the grid's current cell step by step through the filter's selected columns and runs the
 * form's background operations. The plain next/previous moves walk every grid row. The HighLight
 * variants visit only the rows listed in m_oObsr.FilterHighLight and move CurrentCell without
 * restyling cells. The shared fields iRowIndex, iColIndex, oHighlightIndex and iRow carry the
 * target position between the helpers. Before most styled moves the cell being left loses its
 * highlight, or gets its find-result font back when find highlighting is active, and the new
 * position is copied into m_oObsr. backgroundWorker1_DoWork first disables the menus and find
 * dialog on the UI thread, then loads, filters, resets, finds or clears find results according to
 * m_oObsr.Operation and writes counts to the status strip, while backgroundWorker1_ProgressChanged
 * feeds the status strip's progress bar.
 */
using Ixdalin.HistoryViewer.ControlLibrary;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.Operations;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Ixdalin.HistoryViewer.UI
{
    /// <summary>
    ///             This Class holds all the Controls and Views of DataGridView
    /// </summary>
    public partial class MainFormHistoryViewer : Form
    {
        #region MainFormHistoryViewerRegion
        /// <summary>        
        /// This Method updates the Resources depends on Language of Application
        /// </summary>
        /// <param name="oTag"></param>
        private void UpdateResources(string oTag)
        {
            // Only the calling thread's UI culture changes. An unknown tag makes the CultureInfo
            // constructor throw before anything on m_oObsr is updated.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(oTag);
            m_oObsr.CurrentLanguage = oTag;
            m_oObsr.ReadResources(oTag);
            // RunWorkerAsync throws InvalidOperationException on a worker that is still running,
            // and WorkerReportsProgress cannot be changed while it runs, so a language change
            // during a running sort skips the restart.
            if (!m_oSortBackgroundWorker.IsBusy)
            {
                m_oSortBackgroundWorker.WorkerReportsProgress = true;
                m_oSortBackgroundWorker.RunWorkerAsync();
            }            
        }

        /// <summary>        
        /// This Method clears the Custom tool tip text.
        /// </summary>
        private void ClearCustomToolTipText()
        {
            // The loop starts at index 1, so item 0 of the custom tooltip keeps its text; DoWork
            // writes the filter load status there. With one item or none, nothing changes.
            for (int i = 1; i < m_oObsr.MainCustomToolTip.Items.Count; i++)
            {
                m_oObsr.MainCustomToolTip.Items[i].Text = "";
            }
        }

        /// <summary>        
        /// This Method clears the Range of Clear Highlighting
        /// </summary>
        private void ToggleClearHighLighting()
        {
            #region Try
            try
            {
                // ApplyClearHighlight runs on the grid's UI thread, and EndInvoke blocks until it
                // has finished, so the flag and button changes below happen only after the clear
                // is done.
                MainFormHistoryViewer.ApplyClearColorToGrid oApplyColorDelegate = new MainFormHistoryViewer.ApplyClearColorToGrid(ApplyClearHighlight);
                m_oDataGridView.EndInvoke(m_oDataGridView.BeginInvoke(oApplyColorDelegate));
                // If anything above throws, the highlight flag and the three dialog buttons keep
                // their previous state.
                m_oFilterSettings.IsHighlightActive = false;
                oFilterDlg.ClearButton.Enabled = false;
                oFilterDlg.ApplyButton.Enabled = true;
                oFilterDlg.HighlightButton.Enabled = true;
            }
            #endregion
            #region Catch
            catch (Exception ex)
            {
                // The wait cursor is dropped before the error box, so the user does not see a busy
                // cursor while the message is shown.
                Application.UseWaitCursor = false;
                MessageBox.Show(this, m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.iBarExceptionText) + "  - " + ex.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>        
        /// This Method highlights the next Cell
        /// </summary>
        private void MoveToNextCell()
        {
            // The shared m_oStyle colours are reset from the preferences on every move, so a
            // change to UseSystemColors takes effect at the next step; the other branch uses fixed
            // RGB values.
            if (m_oPrefSettings.UseSystemColors)
            {
                m_oStyle.BackColor = System.Drawing.SystemColors.Highlight;
                m_oStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            }
            else
            {
                m_oStyle.BackColor = Color.FromArgb(210, 228, 112);
                m_oStyle.ForeColor = Color.FromArgb(0, 0, 0);
            }
            // Navigation only visits the filter's selected columns. With none selected, or an
            // empty grid, the method returns before the previous cell is cleared or the position
            // changes.
            oHighlightIndex = m_oFilterSettings.SelectedColumns;
            if (oHighlightIndex.Count == 0 || m_oDataGridView.RowCount <= 0)
            {
                return;
            }
            // In ascending order the last element is the rightmost selected column, and the loop
            // below can stop at the first column to the right of the current one.
            oHighlightIndex.Sort();
            // iRowIndex still holds the row from the last move. The cell recorded in
            // m_oObsr.RowIndex and ColIndex is restored before the new position is worked out.
            if (iRowIndex <= m_oDataGridView.RowCount)
            {
                if (!m_oFindWindowSetting.IsHighlightActive)
                {
                    ClearHighlighting(m_oObsr.RowIndex, m_oObsr.ColIndex);
                }
                else
                {
                    MoveToNextCellFindColor(m_oObsr.RowIndex, m_oObsr.ColIndex);
                }
            }
            // From here the move is measured from the grid's current cell rather than from the
            // stored position.
            iRowIndex = m_oDataGridView.CurrentCell.RowIndex;
            #region Try
            try
            {
                // Example: selected columns {5, 2, 7} sort to {2, 5, 7}. With the current cell in
                // column 3, the loop stops at index 1 and MoveHighLight moves to column 5 on the
                // same row.
                if (m_oDataGridView.CurrentCell.ColumnIndex < oHighlightIndex[oHighlightIndex.Count - 1])
                {
                    for (int iDefHighLightIndex = 0; iDefHighLightIndex < oHighlightIndex.Count; iDefHighLightIndex++)
                    {
                        if (oHighlightIndex[iDefHighLightIndex] > m_oDataGridView.CurrentCell.ColumnIndex)
                        {
                            MoveHighLight(iDefHighLightIndex);
                            break;
                        }
                    }

                }
                else if (m_oDataGridView.CurrentCell.ColumnIndex >= oHighlightIndex[oHighlightIndex.Count - 1])
                {
                    // The cell is at or past the rightmost selected column, so the move goes to
                    // the next row, wrapping from the last row to row 0. FindNextRowLoop then
                    // lands on the smallest selected column. Example: with 10 rows and columns {2,
                    // 5, 7}, row 9 column 7 becomes row 0 column 2.
                    if (iRowIndex == m_oDataGridView.RowCount - 1)
                    {
                        iRowIndex = 0;
                    }
                    else
                    {
                        iRowIndex = iRowIndex + 1;
                    }
                    FindNextRowLoop();
                }
            }
            #endregion
            #region Catch
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                // Any failure during the move, such as assigning a cell that cannot become
                // current, is reported here instead of reaching the caller.
                MessageBox.Show(this, m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.iBarExceptionText) + "  - " + ex.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion

        }

        /// <summary>        
        /// This Method highlights the previous cell
        /// </summary>
        private void MoveToPreviousCell()
        {
            // Same colour refresh as in MoveToNextCell.
            if (m_oPrefSettings.UseSystemColors)
            {

                m_oStyle.BackColor = System.Drawing.SystemColors.Highlight;
                m_oStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            }
            else
            {
                m_oStyle.BackColor = Color.FromArgb(210, 228, 112);
                m_oStyle.ForeColor = Color.FromArgb(0, 0, 0);
            }
            oHighlightIndex = m_oFilterSettings.SelectedColumns;
            if (oHighlightIndex.Count == 0 || m_oDataGridView.RowCount <= 0)
            {
                return;
            }
            // Sorting and then reversing gives descending order. Index 0 is now the rightmost
            // selected column, and oHighlightIndex[Count - 1], used in every test below, is the
            // leftmost.
            oHighlightIndex.Sort();
            oHighlightIndex.Reverse();
            if (iRowIndex <= m_oDataGridView.RowCount)
            {
                if (!m_oFindWindowSetting.IsHighlightActive)
                {
                    ClearHighlighting(m_oObsr.RowIndex, m_oObsr.ColIndex);
                }
                else
                {
                    MoveToNextCellFindColor(m_oObsr.RowIndex, m_oObsr.ColIndex);
                }
            }
            iRowIndex = m_oDataGridView.CurrentCell.RowIndex;
            #region Try
            try
            {
                // Wrap case: the cell is in column 0 of row 0, or it is left of every selected
                // column. The row steps up, with row 0 going to the last row, and MoveHighLight(0)
                // picks the rightmost selected column. Example: {7, 5, 2}, row 4 column 1 becomes
                // row 3 column 7.
                if ((iRowIndex == 0 && m_oDataGridView.CurrentCell.ColumnIndex == 0) || oHighlightIndex[oHighlightIndex.Count - 1] > m_oDataGridView.CurrentCell.ColumnIndex)
                {
                    if (iRowIndex == 0)
                    {
                        iRowIndex = m_oDataGridView.RowCount - 1;
                    }
                    else
                    {
                        iRowIndex = iRowIndex - 1;
                    }
                    MoveHighLight(0);
                }
                else if (oHighlightIndex[oHighlightIndex.Count - 1] < m_oDataGridView.CurrentCell.ColumnIndex)
                {
                    // Example: descending {7, 5, 2} with the current cell in column 5. The first
                    // entry smaller than 5 is 2, at index 2, so MoveHighLight(2) moves to column 2
                    // on the same row.
                    for (int iDefHighLightIndex = 0; iDefHighLightIndex < oHighlightIndex.Count; iDefHighLightIndex++)
                    {
                        if (oHighlightIndex[iDefHighLightIndex] < m_oDataGridView.CurrentCell.ColumnIndex)
                        {
                            MoveHighLight(iDefHighLightIndex);
                            break;
                        }
                    }
                }
                else if (oHighlightIndex[oHighlightIndex.Count - 1] == m_oDataGridView.CurrentCell.ColumnIndex)
                {
                    // The cell sits exactly on the leftmost selected column, so the move goes to
                    // the previous row, wrapping from row 0 to the last row. FindPreviousRowLoop
                    // takes the first descending entry at or right of the current column, which is
                    // the rightmost. Example: {7, 5, 2}, row 4 column 2 becomes row 3 column 7.
                    if (iRowIndex == 0)
                    {
                        iRowIndex = m_oDataGridView.RowCount - 1;
                    }
                    else
                    {
                        iRowIndex = iRowIndex - 1;
                    }
                    FindPreviousRowLoop();
                }
            }
            #endregion
            #region Catch
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(this, m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.iBarExceptionText) + "  - " + ex.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>        
        /// This Method highlights the Next Cell Highlight
        /// </summary>
        private void MoveToNextCellHighLight()
        {
            #region Try
            // The whole body, including the early checks, is inside the try, so a null or faulty
            // FilterHighLight is reported rather than thrown.
            try
            {
                if (m_oPrefSettings.UseSystemColors)
                {
                    m_oStyle.BackColor = System.Drawing.SystemColors.Highlight;
                    m_oStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
                }
                else
                {
                    m_oStyle.BackColor = Color.FromArgb(210, 228, 112);
                    m_oStyle.ForeColor = Color.FromArgb(0, 0, 0);
                }
                // FilterHighLight supplies the row indices matched by the highlight filter. An
                // empty list, no selected columns or an empty grid ends the move here.
                oFilterResultDataSet = m_oObsr.FilterHighLight;
                oHighlightIndex = m_oFilterSettings.SelectedColumns;
                oHighlightIndex.Sort();
                if (oHighlightIndex.Count == 0 || m_oDataGridView.RowCount <= 0 || oFilterResultDataSet.Count == 0)
                {
                    return;
                }
                // The matched rows are copied into the iRow field and sorted ascending.
                // FindNextRowIndex and FindPreviousRowIndex read iRow and rely on iRow[0] being
                // the lowest matched row and iRow[Count - 1] the highest.
                iRow = new System.Collections.ArrayList();
                foreach (int i in oFilterResultDataSet)
                {
                    iRow.Add(i);
                }
                iRow.Sort();
                iRowIndex = m_oDataGridView.CurrentCell.RowIndex;
                // On a matched row the move first tries the next selected column to the right. Off
                // a matched row it jumps straight to the next matched row at its smallest selected
                // column.
                if (iRow.Contains(iRowIndex))
                {
                    if (m_oDataGridView.CurrentCell.ColumnIndex < oHighlightIndex[oHighlightIndex.Count - 1])
                    {
                        for (int iDefHighLightIndex = 0; iDefHighLightIndex < oHighlightIndex.Count; iDefHighLightIndex++)
                        {
                            if (oHighlightIndex[iDefHighLightIndex] > m_oDataGridView.CurrentCell.ColumnIndex)
                            {
                                MoveHighLightVisible(iDefHighLightIndex);
                                break;
                            }
                        }
                    }
                    else if (m_oDataGridView.CurrentCell.ColumnIndex >= oHighlightIndex[oHighlightIndex.Count - 1])
                    {
                        // Past the rightmost selected column, FindNextRowIndex picks the next
                        // matched row. The ascending scan then settles on the smallest selected
                        // column, which is always at or left of the current one. Example: rows {3,
                        // 8, 12}, columns {2, 5, 7}, row 8 column 7 becomes row 12 column 2.
                        FindNextRowIndex();
                        for (int i = 0; i < oHighlightIndex.Count; i++)
                        {
                            if (oHighlightIndex[i] <= m_oDataGridView.CurrentCell.ColumnIndex)
                            {
                                iColIndex = oHighlightIndex[i];
                                m_oDataGridView.CurrentCell = m_oDataGridView[iColIndex, iRowIndex];
                                break;
                            }
                        }
                    }
                }
                else
                {
                    FindNextRowIndex();
                    MoveHighLightVisible(0);
                }
            }
            #endregion
            #region Catch
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(this, m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.iBarExceptionText) + "  - " + ex.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>        
        /// This Method highlights the previous Cell Highlight
        /// </summary>
        private void MoveToPreviousCellHighLight()
        {
            #region Try
            // Mirrors MoveToNextCellHighLight, walking left and then up through the matched rows
            // only, without restyling cells.
            try
            {
                if (m_oPrefSettings.UseSystemColors)
                {
                    m_oStyle.BackColor = System.Drawing.SystemColors.Highlight;
                    m_oStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
                }
                else
                {
                    m_oStyle.BackColor = Color.FromArgb(210, 228, 112);
                    m_oStyle.ForeColor = Color.FromArgb(0, 0, 0);
                }
                oFilterResultDataSet = m_oObsr.FilterHighLight;
                oHighlightIndex = m_oFilterSettings.SelectedColumns;
                oHighlightIndex.Sort();
                // Descending order again: index 0 is the rightmost selected column and index Count
                // - 1 the leftmost.
                oHighlightIndex.Reverse();
                if (oHighlightIndex.Count == 0 || m_oDataGridView.RowCount <= 0 || oFilterResultDataSet.Count == 0)
                {
                    return;
                }
                iRow = new System.Collections.ArrayList();
                foreach (int i in oFilterResultDataSet)
                {
                    iRow.Add(i);
                }
                iRow.Sort();
                iRowIndex = m_oDataGridView.CurrentCell.RowIndex;
                if (iRow.Contains(iRowIndex))
                {
                    // A selected column still lies left of the current cell, so the first
                    // descending entry smaller than the current column is chosen on the same row.
                    // Example: {7, 5, 2} from column 7 gives column 5.
                    if (oHighlightIndex[oHighlightIndex.Count - 1] < m_oDataGridView.CurrentCell.ColumnIndex)
                    {
                        for (int iDefHighLightIndex = 0; iDefHighLightIndex < oHighlightIndex.Count; iDefHighLightIndex++)
                        {
                            if (oHighlightIndex[iDefHighLightIndex] < m_oDataGridView.CurrentCell.ColumnIndex)
                            {
                                MoveHighLightVisible(iDefHighLightIndex);
                                break;
                            }
                        }
                    }

                    else if (oHighlightIndex[oHighlightIndex.Count - 1] >= m_oDataGridView.CurrentCell.ColumnIndex && iRowIndex != 0)
                    {
                        // At or left of the leftmost selected column on a row other than 0,
                        // FindPreviousRowIndex picks the previous matched row, and the scan takes
                        // the rightmost selected column. Example: rows {3, 8, 12}, columns {7, 5,
                        // 2}, row 8 column 2 becomes row 3 column 7.
                        FindPreviousRowIndex();

                        for (int i = 0; i < oHighlightIndex.Count; i++)
                        {
                            if (oHighlightIndex[i] >= m_oDataGridView.CurrentCell.ColumnIndex)
                            {
                                iColIndex = oHighlightIndex[i];
                                m_oDataGridView.CurrentCell = m_oDataGridView[iColIndex, iRowIndex];
                                break;
                            }
                        }
                    }
                    else if (oHighlightIndex[oHighlightIndex.Count - 1] >= m_oDataGridView.CurrentCell.ColumnIndex && iRowIndex == 0)
                    {
                        // On grid row 0 the move wraps to the highest matched row, iRow[Count -
                        // 1], at the rightmost selected column.
                        iRowIndex = Convert.ToInt32(iRow[iRow.Count - 1]);
                        MoveHighLightVisible(0);
                    }
                }
                else
                {
                    // Off a matched row, FindPreviousRowIndex picks the nearest matched row above.
                    // If none qualifies, iRowIndex keeps the current row, and only the column
                    // changes to the rightmost selected one.
                    FindPreviousRowIndex();
                    MoveHighLightVisible(0);
                }
            }
            #endregion
            #region Catch
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(this, m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.iBarExceptionText) + "  - " + ex.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>        
        /// This is the method for the loop to Find Previous row
        /// </summary>
        private void FindPreviousRowLoop()
        {
            // Expects oHighlightIndex in descending order and iRowIndex already set to the target
            // row. The first entry at or right of the current column becomes iColIndex; with any
            // selected column at or right of it, that is the rightmost. If no entry qualifies,
            // nothing moves, but m_oObsr still receives iRowIndex and the old iColIndex.
            for (int i = 0; i < oHighlightIndex.Count; i++)
            {
                if (oHighlightIndex[i] >= m_oDataGridView.CurrentCell.ColumnIndex)
                {
                    iColIndex = oHighlightIndex[i];
                    // This cleanup runs before CurrentCell is reassigned because it reads
                    // CurrentCell.RowIndex to find the row being left. Every selected column on
                    // that row is cleared, or gets its find-result font back.
                    foreach (int currentColIdx in oHighlightIndex)
                    {
                        if (!m_oFindWindowSetting.IsHighlightActive)
                        {
                            ClearHighlighting(m_oDataGridView.CurrentCell.RowIndex, currentColIdx);
                        }
                        else
                        {
                            MoveToNextCellFindColor(m_oDataGridView.CurrentCell.RowIndex, currentColIdx);
                        }
                    }
                    // Assigning CurrentCell throws when the target cell is not visible. Every
                    // shown caller runs this inside its try block.
                    m_oDataGridView.CurrentCell = m_oDataGridView[iColIndex, iRowIndex];
                    if (!m_oFindWindowSetting.IsHighlightActive)
                    {
                        HighlightingGridRow(iRowIndex, iColIndex);
                        break;
                    }
                    else
                    {
                        // With find highlighting active, the target cell only takes m_oStyle's
                        // font instead of going through HighlightingGridRow.
                        m_oObsr.MainDatagrid.Rows[iRowIndex].Cells[iColIndex].Style.Font = m_oStyle.Font;
                        break;
                    }
                }
            }
            m_oObsr.RowIndex = iRowIndex;
            m_oObsr.ColIndex = iColIndex;
        }

        /// <summary>        
        /// This is the method to Find Next Row Index
        /// </summary>
        private void FindNextRowIndex()
        {
            // Needs iRow sorted ascending. Example with rows {3, 8, 12} in a 20-row grid: from row
            // 8 the loop passes 3 and 8 and stops at 12. From row 12, any row past 12, or grid row
            // 19, the else branch wraps to row 3. If iRow is empty, iRowIndex is left as it was.
            for (int i = 0; i < iRow.Count; i++)
            {
                if (Convert.ToInt32(iRow[i]) > m_oDataGridView.CurrentCell.RowIndex && m_oDataGridView.CurrentCell.RowIndex != m_oDataGridView.RowCount - 1)
                {
                    iRowIndex = Convert.ToInt32(iRow[i]);
                    break;
                }
                else if (m_oDataGridView.CurrentCell.RowIndex == m_oDataGridView.RowCount - 1 || m_oDataGridView.CurrentCell.RowIndex == (int)iRow[iRow.Count - 1] || m_oDataGridView.CurrentCell.RowIndex > Convert.ToInt32(iRow[iRow.Count - 1]))
                {
                    iRowIndex = Convert.ToInt32(iRow[0]);
                    break;
                }
            }
        }

        /// <summary>        
        /// This is the method to Find Previous Row Index
        /// </summary>
        private void FindPreviousRowIndex()
        {
            // Walks iRow from the highest entry down and takes the first matched row above the
            // current one. Example with {3, 8, 12}: from row 8 it chooses 3, and from row 3 or row
            // 0 it wraps to 12. From a row such as 1, which is above every match and not 0,
            // neither test passes and iRowIndex keeps its value.
            for (int i = iRow.Count - 1; i >= 0; i--)
            {
                if (Convert.ToInt32(iRow[i]) < m_oDataGridView.CurrentCell.RowIndex)
                {
                    iRowIndex = Convert.ToInt32(iRow[i]);
                    break;
                }
                else if (Convert.ToInt32(iRow[0]) == m_oDataGridView.CurrentCell.RowIndex || m_oDataGridView.CurrentCell.RowIndex == 0)
                {
                    iRowIndex = Convert.ToInt32(iRow[iRow.Count - 1]);
                    break;
                }
            }
        }

        /// <summary>        
        /// This is the method for the loop to Find Next row
        /// </summary>
        private void FindNextRowLoop()
        {
            // Counterpart of FindPreviousRowLoop for an ascending oHighlightIndex. The first entry
            // at or left of the current column becomes the target, which is oHighlightIndex[0]
            // whenever the current column is at or right of it. Otherwise nothing qualifies and
            // only m_oObsr is updated.
            for (int i = 0; i < oHighlightIndex.Count; i++)
            {
                if (oHighlightIndex[i] <= m_oDataGridView.CurrentCell.ColumnIndex)
                {
                    iColIndex = oHighlightIndex[i];
                    foreach (int currentColIdx in oHighlightIndex)
                    {
                        if (!m_oFindWindowSetting.IsHighlightActive)
                        {
                            ClearHighlighting(m_oDataGridView.CurrentCell.RowIndex, currentColIdx);
                        }
                        else
                        {
                            MoveToNextCellFindColor(m_oDataGridView.CurrentCell.RowIndex, currentColIdx);
                        }
                    }
                    m_oDataGridView.CurrentCell = m_oDataGridView[iColIndex, iRowIndex];
                    if (!m_oFindWindowSetting.IsHighlightActive)
                    {
                        HighlightingGridRow(iRowIndex, iColIndex);
                        break;
                    }
                    else
                    {
                        m_oObsr.MainDatagrid.Rows[iRowIndex].Cells[iColIndex].Style.Font = m_oStyle.Font;
                        break;
                    }
                }
            }
            m_oObsr.RowIndex = iRowIndex;
            m_oObsr.ColIndex = iColIndex;
        }

        /// <summary>
        /// This Method Moves the Highlight Cell
        /// </summary>
        /// <param name="iIndex"></param>
        private void MoveHighLight(int iIndex)
        {
            // Expects iRowIndex to hold the target row and oHighlightIndex in the caller's sort
            // order. The cell at iRowIndex in the current column is restored before CurrentCell
            // moves, because afterwards the current column is already the new one.
            if (!m_oFindWindowSetting.IsHighlightActive)
            {
                ClearHighlighting(iRowIndex, m_oDataGridView.CurrentCell.ColumnIndex);
            }
            else
            {
                MoveToNextCellFindColor(iRowIndex, m_oDataGridView.CurrentCell.ColumnIndex);
            }
            // iIndex is a position in oHighlightIndex, not a column number. In descending order,
            // index 0 is the rightmost selected column.
            iColIndex = oHighlightIndex[iIndex];
            m_oDataGridView.CurrentCell = m_oDataGridView[iColIndex, iRowIndex];
            if (!m_oFindWindowSetting.IsHighlightActive)
            {
                HighlightingGridRow(iRowIndex, iColIndex);
            }
            else
            {
                m_oObsr.MainDatagrid.Rows[iRowIndex].Cells[iColIndex].Style.Font = m_oStyle.Font;
            }
            m_oObsr.RowIndex = iRowIndex;
            m_oObsr.ColIndex = iColIndex;
        }

        /// <summary>
        /// This Method Moves the Highlight Cell Visible
        /// </summary>
        /// <param name="iIndex"></param>
        private void MoveHighLightVisible(int iIndex)
        {
            // Unlike MoveHighLight, this neither restyles any cell nor updates m_oObsr.RowIndex
            // and ColIndex, which suits the highlight-filter moves that leave cell styles alone.
            iColIndex = oHighlightIndex[iIndex];
            m_oDataGridView.CurrentCell = m_oDataGridView[iColIndex, iRowIndex];
        }

        /// <summary>
        /// This Method Toggles between normal and Find style for Current Cell and Next Cell 
        /// </summary>
        /// <param name="irow"></param>
        /// <param name="icol"></param>
        private void MoveToNextCellFindColor(int irow, int icol)
        {
            // SearchResultKeyList maps a row to its search-result columns. When it is empty,
            // nothing changes. On a row with results, a listed column gets m_oStyle's font and any
            // other column gets m_oStyle1's font. A row without an entry gets m_oStyle1's font,
            // and a row whose list is empty is left unchanged. Example: {4: [1, 3]} gives cell (4,
            // 3) m_oStyle.Font, while (4, 2) and (6, 3) get m_oStyle1.Font.
            List<int> allKeys = (m_oObsr.SearchResultKeyList.Keys).ToList();
            if (allKeys.Count > 0)
            {
                if (allKeys.Contains(irow))
                {
                    List<int> allValues = (m_oObsr.SearchResultKeyList[irow]).ToList();
                    if (allValues.Count > 0)
                    {
                        if (allValues.Contains(icol))
                        {
                            m_oObsr.MainDatagrid.Rows[irow].Cells[icol].Style.Font = m_oStyle.Font;
                        }
                        else
                        {
                            m_oObsr.MainDatagrid.Rows[irow].Cells[icol].Style.Font = m_oStyle1.Font;
                        }
                    }
                }
                else
                {
                    m_oObsr.MainDatagrid.Rows[irow].Cells[icol].Style.Font = m_oStyle1.Font;
                }
            }
        }
        #endregion

        #region Thread Events

        /// <summary>
        /// Runs on a thread-pool thread. The operation blocks below are separate if statements, so
        /// only the ones whose name matches sOperation do any work, and the cancel check at the end
        /// always runs.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Menus, buttons and the find dialog are disabled for the whole operation so that no
            // second operation starts while this one runs. This and the wait cursor are done on the
            // UI thread: Mono's controls and its walk of the open forms take no lock, and the UI
            // thread may be showing the window while this worker starts.
            Invoke((MethodInvoker)delegate
            {
                m_oEnableDisableMenuAndToolStripButtons(false);
                Application.UseWaitCursor = true;
                oFindDlg.Enabled = false;
            });
            // The operation is read once, so a later change to m_oObsr.Operation does not switch
            // branches midway. Each branch compares against an enum member's name.
            sOperation = m_oObsr.Operation.ToString();
            if (sOperation == CurrentOperations.Load.ToString())
            {
                #region Try
                try
                {
                    // When FilterHighLight exists, both find result points are set to (-1, -1),
                    // outside any grid index. The navigation position always returns to row 0,
                    // column 0 for the new file.
                    if (m_oObsr.FilterHighLight != null)
                    {
                        m_oObsr.FindResultCell = new Point(-1, -1);
                        m_oObsr.FindPreResultCell = new Point(-1, -1);
                    }
                    m_oObsr.RowIndex = 0;
                    m_oObsr.ColIndex = 0;
                    // A pending cancel on the main worker skips the load and reports the cancel in
                    // status item 1. The filter and status steps after it still run.
                    if (!this.m_oObsr.MainBackgroundWorker.CancellationPending)
                    {
                        // The panel dialog is disabled only while LoadFile runs, and is re-enabled
                        // afterwards if it is still visible.
                        if (oPanelDlg.Visible)
                        {
                            oPanelDlg.Enabled = false;
                        }
                        m_oPanelOperations.LoadFile(m_sCurrentFile, true);
                        // A grid with neither rows nor columns after the load is passed to
                        // OnPanelChanged with both flags false, and the wait cursor is dropped
                        // here.
                        if (m_oDataGridView.Rows.Count <= 0 && m_oDataGridView.ColumnCount <= 0)
                        {
                            m_oObsr.OnPanelChanged(m_sCurrentFile, false, false);
                            Application.UseWaitCursor = false;
                        }
                        if (oPanelDlg.Visible)
                        {
                            oPanelDlg.Enabled = true;
                        }
                    }
                    else
                    {
                        m_oObsr.MainStatusSrip.Items[1].Text = m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.iBarOperationCanceled);
                    }
                    // With a filter or highlight active, the filter dialog reloads its settings
                    // and tooltip item 0 shows the load status. %x becomes the visible grid rows
                    // and %y the rows of the underlying table. Example: 40 of 250 rows shown gives
                    // %x = 40 and %y = 250.
                    if (m_oFilterSettings.IsFilterActive || m_oFilterSettings.IsHighlightActive)
                    {
                        oFilterDlg.InitializeFilterSetting();
                        string ofilterresult = m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.iFilterLoadStatus);
                        ofilterresult = ofilterresult.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                        ofilterresult = ofilterresult.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());
                        m_oObsr.MainCustomToolTip.Items[0].Text = ofilterresult;
                    }
                    if (m_oFilterSettings.IsHighlightActive && m_oObsr.FilterHighLight.Count > 0)
                    {
                        // Highlighting is reapplied on the grid's UI thread, and the worker waits
                        // for it through EndInvoke before checking the row count.
                        MainFormHistoryViewer.ApplyColorToGrid oApplyColorDelegate = new MainFormHistoryViewer.ApplyColorToGrid(ApplyHighlight);
                        m_oDataGridView.EndInvoke(m_oDataGridView.BeginInvoke(oApplyColorDelegate));
                    }
                    if (m_oDataGridView.RowCount <= 0)
                    {
                        m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.iBarStatus);
                    }

                }
                #endregion
                #region Catch
                catch (Exception eCatchLoadFile)
                {
                    // Errors from LoadFile and the steps after it are logged with source and stack
                    // trace before the message box. The later operation checks still run, but none
                    // of them matches Load.
                    m_oObsr.LogFile(eCatchLoadFile.Message + " " + eCatchLoadFile.Source + " " + eCatchLoadFile.StackTrace);
                    MessageBox.Show(this, m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.iBarExceptionText) + " - " + eCatchLoadFile.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                #endregion
            }

            if (sOperation == CurrentOperations.StatisticalOperations.ToString())
            {
                // Status item 3 is the progress bar that backgroundWorker1_ProgressChanged writes
                // to; it is made visible for statistical operations.
                m_oObsr.MainStatusSrip.Items[3].Visible = true;
            }
            if (sOperation == CurrentOperations.Filter.ToString() || sOperation == CurrentOperations.Reset.ToString())
            {
                // After a filter or reset, if the grid has rows, find tool strip items 2, 4 and 5
                // are enabled when the table has rows too. With an empty grid, item 2 follows
                // whether the find settings have selected columns, unchanged when that list is
                // null, and items 4 and 5 are disabled.
                m_oToolStripButtonState();
                if (m_oObsr.MainDatagrid.RowCount > 0)
                {
                    if (m_oObsr.MainDataView.Table.Rows.Count > 0)
                    {
                        m_oFindToolStrip.Items[2].Enabled = true;
                        m_oFindToolStrip.Items[4].Enabled = true;
                        m_oFindToolStrip.Items[5].Enabled = true;
                    }
                }
                else
                {
                    if (m_oFindWindowSetting.SelectedColumns != null)
                    {
                        if (m_oFindWindowSetting.SelectedColumns.Count > 0)
                        {
                            m_oFindToolStrip.Items[2].Enabled = true;
                        }
                        else
                        {
                            m_oFindToolStrip.Items[2].Enabled = false;
                        }

                    }
                    m_oFindToolStrip.Items[4].Enabled = false;
                    m_oFindToolStrip.Items[5].Enabled = false;
                }

                if (sOperation == CurrentOperations.Reset.ToString())
                {
                    // A reset then applies the empty-grid rule even when rows are visible, so
                    // items 4 and 5 always end up disabled after a reset.
                    if (m_oFindWindowSetting.SelectedColumns != null)
                    {
                        if (m_oFindWindowSetting.SelectedColumns.Count > 0)
                        {
                            m_oFindToolStrip.Items[2].Enabled = true;
                        }
                        else
                        {
                            m_oFindToolStrip.Items[2].Enabled = false;
                        }

                    }
                    m_oFindToolStrip.Items[4].Enabled = false;
                    m_oFindToolStrip.Items[5].Enabled = false;
                }
            }
            if (sOperation == CurrentOperations.Find.ToString() || sOperation == CurrentOperations.FindPrevious.ToString() || sOperation == CurrentOperations.FindClear.ToString())
            {
                // FindPrevious disables the previous and next buttons, while Find and FindClear
                // enable them. Items 4 and 5 of the main find tool strip follow whether the search
                // pattern box has text.
                if (sOperation == CurrentOperations.FindPrevious.ToString())
                {
                    m_oFindPreviousToolStripButton.Enabled = false;
                    m_oFindNextToolStripButton.Enabled = false;
                }
                else
                {
                    m_oFindPreviousToolStripButton.Enabled = true;
                    m_oFindNextToolStripButton.Enabled = true;
                }
                if (!String.IsNullOrEmpty(m_oSearchPatternComboBox.Text))
                {
                    m_oObsr.MainFindToolStrip.Items[4].Enabled = true;
                    m_oObsr.MainFindToolStrip.Items[5].Enabled = true;
                }
                else
                {
                    m_oObsr.MainFindToolStrip.Items[4].Enabled = false;
                    m_oObsr.MainFindToolStrip.Items[5].Enabled = false;
                }
                // The search work runs only if neither the main worker nor the find worker is
                // cancelling and the grid has rows. The final cancel check runs either way.
                if (!this.m_oObsr.MainBackgroundWorker.CancellationPending && !this.m_oObsr.FindBackgroundWorker.CancellationPending && m_oObsr.MainDatagrid.Rows.Count > 0)
                {
                    if (sOperation == CurrentOperations.Find.ToString() || sOperation == CurrentOperations.FindPrevious.ToString())
                    {
                        // The find dialog's SearchOprtnBttnClick(false) is called for Find and
                        // FindPrevious. Afterwards, item 2 is set from the selected-column count,
                        // but only when results exist and the selected-column list is not null.
                        oFindDlg.SearchOprtnBttnClick(false);
                        if (m_oObsr.SearchResultKeyList.Count > 0 && m_oFindWindowSetting.SelectedColumns != null)
                        {
                            if (m_oFindWindowSetting.SelectedColumns.Count > 0)
                            {
                                m_oFindToolStrip.Items[2].Enabled = true;
                            }
                            else
                            {
                                m_oFindToolStrip.Items[2].Enabled = false;
                            }
                        }
                    }
                    if (sOperation == CurrentOperations.FindClear.ToString())
                    {
                        // Tooltip items from index 12 to the end are emptied, and items 0 to 11
                        // keep their text.
                        for (int idx = 12; idx <= m_oObsr.MainCustomToolTip.Items.Count - 1; idx++)
                        {
                            m_oObsr.MainCustomToolTip.Items[idx].Text = "";
                        }
                        if (m_oObsr.SearchResultKeyList.Count > 0)
                        {
                            if (m_oFindWindowSetting.SelectedColumns != null)
                            {
                                if (m_oFindWindowSetting.SelectedColumns.Count > 0)
                                {
                                    m_oFindToolStrip.Items[2].Enabled = true;
                                }
                                else
                                {
                                    m_oFindToolStrip.Items[2].Enabled = false;
                                }
                            }
                            // Each recorded result cell is passed to ClearFindHighlighting with a
                            // regular-style font built from the grid's default font family and
                            // size.
                            System.Drawing.Font regularFont = new Font(m_oDataGridView.DefaultCellStyle.Font.FontFamily, m_oDataGridView.DefaultCellStyle.Font.Size, FontStyle.Regular);
                            IDictionaryEnumerator IDENum = m_oObsr.SearchResultKeyList.GetEnumerator();
                            while (IDENum.MoveNext())
                            {
                                int _row = Convert.ToInt32(IDENum.Key);
                                IEnumerator _IENUM = (IDENum.Value as List<int>).GetEnumerator();
                                while (_IENUM.MoveNext())
                                {
                                    int _col = Convert.ToInt32(_IENUM.Current);
                                    if (sOperation == CurrentOperations.FindClear.ToString())
                                    {
                                        m_oObsr.ClearFindHighlighting(_row, _col, regularFont);
                                    }
                                }
                            }
                            if (m_oFilterSettings.IsHighlightActive)
                            {
                                // With highlighting active, ApplyFindClearHighlight runs on the UI
                                // thread, and the worker waits for it before the results are
                                // dropped.
                                MainFormHistoryViewer.ApplyClearColorToGrid oApplyColorDelegate = new MainFormHistoryViewer.ApplyClearColorToGrid(ApplyFindClearHighlight);
                                m_oDataGridView.EndInvoke(m_oDataGridView.BeginInvoke(oApplyColorDelegate));
                            }
                            // The result map is replaced only after the loop above has enumerated
                            // it. Replacing it first would leave nothing to clear.
                            m_oObsr.SearchResultKeyList = new Dictionary<int, List<int>>();
                            if (m_oFilterSettings.IsHighlightActive)
                            {

                                // BeginLoadData and EndLoadData suspend the table's notifications,
                                // index upkeep and constraints while FilterHighLight is
                                // recomputed. FilterHighlighting is called on the fresh result.
                                m_oObsr.MainDataView.Table.BeginLoadData();
                                m_oObsr.FilterHighLight = m_oFilterOperation.ApplyFilterInDataSet(m_oFilterSettings);
                                m_oObsr.MainDataView.Table.EndLoadData();
                                FilterHighlighting();
                            }
                        }
                    }
                    if (sOperation == CurrentOperations.FindPrevious.ToString())
                    {
                        // SearchResultKeyList.Count counts rows with results, not cells. With a
                        // filter active, %x and %y both take that count. Example: results on 6
                        // rows give 6 and 6, followed by the found text, " (6)." and the
                        // filter-applied text.
                        iSearchResultCount = m_oObsr.SearchResultKeyList.Count;
                        m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.iBarStatus);
                        if (m_oFilterSettings.IsFilterActive)
                        {
                            string sFilterResult = m_oObsr.GetResource((int)EnResource.iFilterFindResultPointsCount);
                            sFilterResult = sFilterResult.Replace("%x", iSearchResultCount.ToString());
                            sFilterResult = sFilterResult.Replace("%y", iSearchResultCount.ToString());
                            m_oObsr.MainStatusSrip.Items[1].Text = string.Format("{0}{1} ({2}).{3}.", sFilterResult, m_oObsr.GetResource((int)EnResource.iFound), m_oObsr.SearchResultKeyList.Count, m_oObsr.GetResource((int)EnResource.iFilterApplied));
                        }
                        else if (m_oFilterSettings.IsHighlightActive)
                        {
                            // With highlighting instead of a filter, the same counts are used, and
                            // the row count is appended once more after the filter-applied text.
                            string sFilterResult = m_oObsr.GetResource((int)EnResource.iFilterFindResultPointsCount);
                            sFilterResult = sFilterResult.Replace("%x", iSearchResultCount.ToString());
                            sFilterResult = sFilterResult.Replace("%y", iSearchResultCount.ToString());
                            m_oObsr.MainStatusSrip.Items[1].Text = string.Format("{0}{1} ({2}).{3} ({4}).", sFilterResult, m_oObsr.GetResource((int)EnResource.iFound), m_oObsr.SearchResultKeyList.Count, m_oObsr.GetResource((int)EnResource.iFilterApplied), iSearchResultCount);
                        }
                        else
                        {
                            // Without a filter or highlight, %x and %y are the visible grid rows
                            // and the table rows, as in the load status.
                            string sFilterResult = m_oObsr.GetResource((int)EnResource.iFilterFindResultPointsCount);
                            sFilterResult = sFilterResult.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                            sFilterResult = sFilterResult.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());
                            m_oObsr.MainStatusSrip.Items[1].Text = string.Format("{0}{1} ({2}).", sFilterResult, m_oObsr.GetResource((int)EnResource.iFound), m_oObsr.SearchResultKeyList.Count);
                        }
                    }
                    if (sOperation == CurrentOperations.FindClear.ToString())
                    {
                        // After a clear, status item 1 shows visible rows against total rows, with
                        // the filter-applied text added when a filter is active. With highlighting
                        // it uses the highlight template instead, where %y is the number of rows
                        // in FilterHighLight.
                        m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.iBarStatus);
                        if (m_oFilterSettings.IsFilterActive)
                        {
                            String rowsVisible = m_oObsr.GetResource(10247);
                            rowsVisible = rowsVisible.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                            rowsVisible = rowsVisible.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());
                            m_oObsr.MainStatusSrip.Items[1].Text = string.Format("{0} {1}", rowsVisible, m_oObsr.GetResource((int)EnResource.iFilterApplied));
                        }
                        else if (m_oFilterSettings.IsHighlightActive)
                        {
                            String sHighLightResult = m_oObsr.GetResource((int)Ixdalin.HistoryViewer.Data.EnResource.sHighlightResult);
                            sHighLightResult = sHighLightResult.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                            sHighLightResult = sHighLightResult.Replace("%y", m_oObsr.FilterHighLight.Count.ToString());
                            m_oObsr.MainStatusSrip.Items[1].Text = sHighLightResult;
                        }
                        else
                        {
                            String rowsVisible = m_oObsr.GetResource(10247);
                            rowsVisible = rowsVisible.Replace("%x", m_oObsr.MainDatagrid.Rows.Count.ToString());
                            rowsVisible = rowsVisible.Replace("%y", m_oObsr.MainDataView.Table.Rows.Count.ToString());
                            m_oObsr.MainStatusSrip.Items[1].Text = rowsVisible;
                        }
                    }
                }
            }
            // Setting e.Cancel marks the run as cancelled in the worker's completion arguments. It
            // is checked only once, after all branches have run.
            if (this.backgroundWorker1.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ProgressChanged is raised through the synchronization context captured when the worker
        /// was started, not on the DoWork thread.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!this.backgroundWorker1.CancellationPending)
            {
                // Progress is shown only for the seven listed operations and is ignored while a
                // cancel is pending. ProgressPercentage must lie within the bar's Minimum and
                // Maximum, or the Value setter throws.
                if (m_oObsr.Operation == CurrentOperations.Load || m_oObsr.Operation == CurrentOperations.Find || m_oObsr.Operation == CurrentOperations.FindPrevious || m_oObsr.Operation == CurrentOperations.StatisticalOperations || m_oObsr.Operation == CurrentOperations.Highlight || m_oObsr.Operation == CurrentOperations.ClearHighlight || m_oObsr.Operation == CurrentOperations.LoadFilterSettings)
                {
                    ((ToolStripProgressBar)this.m_oObsr.MainStatusSrip.Items[3]).Value = e.ProgressPercentage;
                }
            }
        }

        #endregion

    }
}
