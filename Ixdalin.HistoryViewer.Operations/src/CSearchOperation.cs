/*
 * Searches the text of chosen grid columns in each record of the observer's main view and records,
 * for each matching view position, the grid column indexes whose text matched. SearchInDataset
 * builds one regex from the find settings and scans the view row by row, stopping early when
 * FindBackgroundWorker is cancelled. It can narrow the view to the matches with a rowIndex IN
 * clause ANDed with any saved filter. It then stores the result in SearchResultKeyList and either
 * marks every hit or steps to the next one. Changes the grid paints go through OnGrid, and the
 * observer's FindResultCell and FindPreResultCell carry the current and previous hit between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.Data;

namespace Ixdalin.HistoryViewer.Operations
{
    /// <summary>
    /// Finds the search text of the find settings in the selected columns of the shown records.
    /// The result (row index in the grid's order to the indexes of the matching grid columns) is
    /// kept in CObserver.SearchResultKeyList; with "show matching" the grid's view is limited to
    /// the matching records.
    /// </summary>
    public class CSearchOperation
    {
        private readonly CObserver m_oObs;

        public CSearchOperation(CObserver oObs)
        {
            m_oObs = oObs;
        }

        /// <summary>
        /// Returns a map from row position in the view to matching grid column indexes. Every
        /// return path also stores the same dictionary in SearchResultKeyList, even when it is
        /// empty.
        /// </summary>
        public Dictionary<int, List<int>> SearchInDataset(CFindWindowSettings oSettings)
        {
            Dictionary<int, List<int>> oResult = new Dictionary<int, List<int>>();
            DataView oView = m_oObs.MainDataView;
            // With no search text or no view, an empty result replaces any previous one and the
            // grid is left untouched.
            if (string.IsNullOrEmpty(oSettings.SearchString) || oView == null)
            {
                m_oObs.SearchResultKeyList = oResult;
                return oResult;
            }

            // Grid columns to look in: name and index (hidden ones only with SearchHidden).
            List<KeyValuePair<string, int>> oColumns = new List<KeyValuePair<string, int>>();
            // A null column selection searches nothing and gives an empty result.
            foreach (string sName in oSettings.SelectedColumns ?? new List<string>())
            {
                int iIndex = -1;
                bool bVisible = true;
                if (m_oObs.MainDatagrid != null && m_oObs.MainDatagrid.Columns.Contains(sName))
                {
                    DataGridViewColumn oColumn = m_oObs.MainDatagrid.Columns[sName];
                    iIndex = oColumn.Index;
                    bVisible = oColumn.Visible;
                }
                // A column is searched only when the grid has it, it is visible or hidden columns
                // are wanted, and the data table has a column of the same name to read from.
                if (iIndex >= 0 && (bVisible || oSettings.SearchHidden) && oView.Table.Columns.Contains(sName))
                {
                    oColumns.Add(new KeyValuePair<string, int>(sName, iIndex));
                }
            }

            // The text is escaped, so characters such as . or * match literally.
            string sPattern = Regex.Escape(oSettings.SearchString);
            if (oSettings.MatchWholeWord)
            {
                // A match must have no letter, digit or underscore right before or after it. For
                // example, "ab" is found in "x ab." but not in "xab".
                sPattern = @"(?<!\w)" + sPattern + @"(?!\w)";
            }
            // Without match case, case is ignored using the invariant culture; with it, case must
            // match exactly.
            Regex oRegex = new Regex(sPattern, oSettings.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

            List<DataRow> oMatchedRows = new List<DataRow>();
            for (int iRow = 0; iRow < oView.Count; iRow++)
            {
                // A cancel stops the scan at this row, and the rows scanned so far still form the
                // result.
                if (m_oObs.FindBackgroundWorker != null && m_oObs.FindBackgroundWorker.CancellationPending)
                {
                    break;
                }
                DataRow oRow = oView[iRow].Row;
                // Keys are positions in the current view, not table rows, so they hold only while
                // the view's filter and sort stay the same.
                List<int> oCells = oColumns.Where(c => oRegex.IsMatch(CellText(oRow[c.Key]))).Select(c => c.Value).ToList();
                if (oCells.Count > 0)
                {
                    oResult[iRow] = oCells;
                    oMatchedRows.Add(oRow);
                }
            }

            if (oSettings.IsMatchingActive)
            {
                // Show only the matching records: they are named by their rowIndex.
                string sFind = oMatchedRows.Count == 0 ? "1 = 0"
                    : "rowIndex IN (" + string.Join(", ", oMatchedRows.Select(r => "'" + Convert.ToString(r["rowIndex"], CultureInfo.InvariantCulture) + "'").ToArray()) + ")";
                // Saved under FIND so that a later filter, or removing the filter, keeps only the
                // matches shown.
                m_oObs.PreviousOperation["FIND"] = sFind;
                m_oObs.ShowMatchingActive = true;
                if (!m_oObs.ColorSequence.Contains("FIND"))
                {
                    m_oObs.ColorSequence.Add("FIND");
                }
                string sFilter;
                // Any applied filter is ANDed in, so the view shows only records that pass both.
                m_oObs.PreviousOperation.TryGetValue("FILTER", out sFilter);
                // The grid paints this view on the UI thread: the filter changes there.
                OnGrid(m_oObs.MainDatagrid, () => oView.RowFilter = string.IsNullOrEmpty(sFilter) ? sFind : "(" + sFilter + ") AND (" + sFind + ")");
                // The keys must now point into the narrowed view, so the i-th shown row is paired
                // with the i-th entry of oResult.Values. For example, hits at positions 3 and 7
                // become 0 and 1.
                Dictionary<int, List<int>> oShown = new Dictionary<int, List<int>>();
                List<List<int>> oCellLists = oResult.Values.ToList();
                for (int i = 0; i < oView.Count && i < oCellLists.Count; i++)
                {
                    oShown[i] = oCellLists[i];
                }
                oResult = oShown;
            }
            m_oObs.SearchResultKeyList = oResult;
            DataGridView oGrid = m_oObs.MainDatagrid;
            // With no hits nothing is marked and the current cell stays where it is.
            if (oGrid != null && oResult.Count > 0)
            {
                if (oSettings.IsHighlightActive)
                {
                    OnGrid(oGrid, () => HighlightAll(oGrid, oResult));
                }
                else if (!oSettings.IsMatchingActive && (m_oObs.Operation == CurrentOperations.IDLE_NEXT || m_oObs.Operation == CurrentOperations.FindDown))
                {
                    // Stepping to a single hit happens only for a plain find, not show-matching,
                    // and only while the operation is IDLE_NEXT or FindDown.
                    OnGrid(oGrid, () => MoveToNextHit(oGrid, oResult, oSettings));
                }
            }
            return oResult;
        }

        /// <summary>Runs a change the grid shows on the grid's thread (Mono's controls take no lock).</summary>
        internal static void OnGrid(Control oGrid, MethodInvoker oAction)
        {
            // Invoke blocks until the UI thread has run the action. With a null grid, or when
            // already on the UI thread, the action runs at once.
            if (oGrid != null && oGrid.InvokeRequired)
                oGrid.Invoke(oAction);
            else
                oAction();
        }

        private bool UseSystemColors()
        {
            CPreferencesWindowSettings oPrefs = m_oObs.GetData(CPreference.PreferencesWindowSettingsName) as CPreferencesWindowSettings;
            // Missing preferences count as not using system colors.
            return oPrefs != null && oPrefs.UseSystemColors;
        }

        /// <summary>Marks every matching cell.</summary>
        private void HighlightAll(DataGridView oGrid, Dictionary<int, List<int>> oHits)
        {
            // All marked cells share one bold font built from the grid's default cell font.
            Font oFont = new Font(oGrid.DefaultCellStyle.Font.FontFamily, oGrid.DefaultCellStyle.Font.Size, FontStyle.Bold);
            foreach (KeyValuePair<int, List<int>> oHit in oHits)
            {
                foreach (int iColumn in oHit.Value)
                {
                    // The preference is read again for each cell. System colors use the theme's
                    // highlight pair; otherwise the cell gets aqua and aquamarine.
                    if (UseSystemColors())
                        m_oObs.HighlightingFindGridRowSystemColor(oHit.Key, iColumn, SystemColors.Highlight, SystemColors.HighlightText, oFont);
                    else
                        m_oObs.HighlightingFindGridRow(oHit.Key, iColumn, Color.Aqua, Color.Aquamarine, oFont);
                }
            }
        }

        /// <summary>
        /// Steps to the next (or, searching up, the previous) matching cell after the last hit or
        /// the clicked cell, wrapping around; marks it and makes it the grid's current cell.
        /// FindResultCell and FindPreResultCell hold (row, column) of the current and last hit.
        /// </summary>
        private void MoveToNextHit(DataGridView oGrid, Dictionary<int, List<int>> oHits, CFindWindowSettings oSettings)
        {
            // Hits are flattened into (row, column) points in reading order: by row, then by
            // column.
            List<Point> oCells = oHits.SelectMany(h => h.Value.Select(c => new Point(h.Key, c)))
                .OrderBy(p => p.X).ThenBy(p => p.Y).ToList();
            // The search starts after the previous hit, or at PositionSearch when no hit is
            // recorded (X below zero).
            Point oStart = m_oObs.FindResultCell.X >= 0 ? m_oObs.FindResultCell : oSettings.PositionSearch;
            // A cell ranks as row * 1000 + column, and any cell with a negative row ranks -1. From
            // (4, 2), rank 4002, with hits at (4, 1), (4, 5) and (9, 0), searching down gives (4,
            // 5) and searching up gives (4, 1).
            Func<Point, int> oOrder = p => p.X < 0 ? -1 : p.X * 1000 + p.Y;
            int iNext = oSettings.SearchUp
                ? oCells.FindLastIndex(p => oStart.X < 0 || oOrder(p) < oOrder(oStart))
                : oCells.FindIndex(p => oOrder(p) > oOrder(oStart));
            if (iNext < 0)
            {
                // When no hit lies beyond the start, the search wraps: down goes to the first hit,
                // up to the last.
                iNext = oSettings.SearchUp ? oCells.Count - 1 : 0;
            }
            Point oNext = oCells[iNext];
            Font oRegular = new Font(oGrid.DefaultCellStyle.Font.FontFamily, oGrid.DefaultCellStyle.Font.Size, FontStyle.Regular);
            if (m_oObs.FindResultCell.X >= 0)
            {
                // The old hit returns to the regular font before the new one is marked bold.
                m_oObs.ClearFindHighlighting(m_oObs.FindResultCell.X, m_oObs.FindResultCell.Y, oRegular);
            }
            // The previous current hit becomes FindPreResultCell before FindResultCell moves on.
            m_oObs.FindPreResultCell = m_oObs.FindResultCell;
            m_oObs.FindResultCell = oNext;
            Font oBold = new Font(oRegular, FontStyle.Bold);
            if (UseSystemColors())
                m_oObs.HighlightingFindGridRowSystemColor(oNext.X, oNext.Y, SystemColors.Highlight, SystemColors.HighlightText, oBold);
            else
                m_oObs.HighlightingFindGridRow(oNext.X, oNext.Y, Color.Aqua, Color.Aquamarine, oBold);
            // Only a cell inside the grid and in a visible column becomes current, because
            // WinForms throws when CurrentCell is set to a cell in a hidden column.
            if (oNext.X < oGrid.RowCount && oNext.Y < oGrid.ColumnCount && oGrid.Columns[oNext.Y].Visible)
            {
                oGrid.CurrentCell = oGrid[oNext.Y, oNext.X];
            }
        }

        private static string CellText(object oValue)
        {
            // Dates are matched as text in Constants.BaseTimeFormat. Other values use the current
            // culture, and null becomes an empty string.
            if (oValue is DateTime oTime)
            {
                return oTime.ToString(Constants.BaseTimeFormat);
            }
            return Convert.ToString(oValue, CultureInfo.CurrentCulture) ?? string.Empty;
        }
    }
}
