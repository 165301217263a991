using System;
using System.Collections.Generic;
using System.Data;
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

        public Dictionary<int, List<int>> SearchInDataset(CFindWindowSettings oSettings)
        {
            Dictionary<int, List<int>> oResult = new Dictionary<int, List<int>>();
            DataView oView = m_oObs.MainDataView;
            if (string.IsNullOrEmpty(oSettings.SearchString) || oView == null)
            {
                m_oObs.SearchResultKeyList = oResult;
                return oResult;
            }

            // Grid columns to look in: name and index (hidden ones only with SearchHidden).
            List<KeyValuePair<string, int>> oColumns = new List<KeyValuePair<string, int>>();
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
                if (iIndex >= 0 && (bVisible || oSettings.SearchHidden) && oView.Table.Columns.Contains(sName))
                {
                    oColumns.Add(new KeyValuePair<string, int>(sName, iIndex));
                }
            }

            string sPattern = Regex.Escape(oSettings.SearchString);
            if (oSettings.MatchWholeWord)
            {
                sPattern = @"(?<!\w)" + sPattern + @"(?!\w)";
            }
            Regex oRegex = new Regex(sPattern, oSettings.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

            List<DataRow> oMatchedRows = new List<DataRow>();
            for (int iRow = 0; iRow < oView.Count; iRow++)
            {
                if (m_oObs.FindBackgroundWorker != null && m_oObs.FindBackgroundWorker.CancellationPending)
                {
                    break;
                }
                DataRow oRow = oView[iRow].Row;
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
                m_oObs.PreviousOperation["FIND"] = sFind;
                m_oObs.ShowMatchingActive = true;
                if (!m_oObs.ColorSequence.Contains("FIND"))
                {
                    m_oObs.ColorSequence.Add("FIND");
                }
                string sFilter;
                m_oObs.PreviousOperation.TryGetValue("FILTER", out sFilter);
                oView.RowFilter = string.IsNullOrEmpty(sFilter) ? sFind : "(" + sFilter + ") AND (" + sFind + ")";
                Dictionary<int, List<int>> oShown = new Dictionary<int, List<int>>();
                List<List<int>> oCellLists = oResult.Values.ToList();
                for (int i = 0; i < oView.Count && i < oCellLists.Count; i++)
                {
                    oShown[i] = oCellLists[i];
                }
                oResult = oShown;
            }
            m_oObs.SearchResultKeyList = oResult;
            return oResult;
        }

        private static string CellText(object oValue)
        {
            if (oValue is DateTime oTime)
            {
                return oTime.ToString(Constants.BaseTimeFormat);
            }
            return Convert.ToString(oValue, CultureInfo.CurrentCulture) ?? string.Empty;
        }
    }
}
