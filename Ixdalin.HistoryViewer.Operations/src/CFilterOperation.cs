/*
 * Turns the filter pane's settings into a DataView row filter expression and applies it to the
 * observer's main view in one of two ways. BuildExpression joins one parenthesized clause per
 * enabled filter with AND. It uses the private helpers to encode addresses as numbers and to quote
 * or escape user text. With the filter active, the expression becomes the main view's RowFilter,
 * joined with a stored find clause when show-matching is on, and is saved in
 * PreviousOperation["FILTER"] so the find can combine with it. Otherwise the expression only
 * selects which positions of the current view to report, and the view stays unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Ixdalin.HistoryViewer.Data;

namespace Ixdalin.HistoryViewer.Operations
{
    /// <summary>
    /// Applies the filter settings (time, node, logical and physical address, device type,
    /// label, operator and event/admin/report types) to the loaded records. An active filter
    /// limits the grid's view to the matching records; an active highlight only names them.
    /// </summary>
    public class CFilterOperation
    {
        private readonly CObserver m_oObs;
        private readonly CMainWindowSettings m_oMainSettings;
        private readonly CFindWindowSettings m_oFindSettings;

        public CFilterOperation(CObserver oObs, CMainWindowSettings oMainSettings, CFindWindowSettings oFindSettings)
        {
            m_oObs = oObs;
            m_oMainSettings = oMainSettings;
            m_oFindSettings = oFindSettings;
        }

        /// <summary>
        /// Filters (IsFilterActive) or finds the records to highlight (IsHighlightActive); returns
        /// the indexes, in the grid's order, of the records that match.
        /// </summary>
        public List<int> ApplyFilterInDataSet(CFilterWindowSettings oSettings)
        {
            // One expression serves both paths. It is empty when no filter is enabled, and Combine
            // then returns the other side unchanged.
            string sExpression = BuildExpression(oSettings);
            DataView oView = m_oObs.MainDataView;
            if (oSettings.IsFilterActive)
            {
                // Saved under FILTER so that a later show-matching find can AND its own clause
                // with this one instead of replacing it.
                m_oObs.PreviousOperation["FILTER"] = sExpression;
                string sFind = null;
                // The find's clause is kept only when both the find settings and the observer say
                // show-matching is on; otherwise the filter replaces it.
                if (m_oFindSettings != null && m_oFindSettings.IsMatchingActive && m_oObs.ShowMatchingActive)
                {
                    m_oObs.PreviousOperation.TryGetValue("FIND", out sFind);
                }
                // Assigning RowFilter makes the grid repaint, so it runs through OnGrid on the
                // grid's thread. When both parts are empty the filter becomes empty and every
                // record shows.
                CSearchOperation.OnGrid(m_oObs.MainDatagrid, () => oView.RowFilter = Combine(sFind, sExpression));
                // FILTER enters ColorSequence once, however often the filter is applied.
                if (!m_oObs.ColorSequence.Contains("FILTER"))
                {
                    m_oObs.ColorSequence.Add("FILTER");
                }
                // Every record left in the filtered view matches, so the result is just 0 to Count
                // - 1, for example [0, 1, 2] for three shown records.
                return Enumerable.Range(0, oView.Count).ToList();
            }

            // Highlight: the records of the current view that match, by their place in the view.
            HashSet<DataRow> oMatches = new HashSet<DataRow>(new DataView(oView.Table, Combine(oView.RowFilter, sExpression), string.Empty, DataViewRowState.CurrentRows)
                .Cast<DataRowView>().Select(r => r.Row));
            // The second view reads the same table with the current RowFilter ANDed with the
            // expression, which yields the matching rows. This loop turns those rows into
            // positions in the main view: if the view shows A, B and C and only B and C match, the
            // result is [1, 2].
            List<int> oResult = new List<int>();
            for (int i = 0; i < oView.Count; i++)
            {
                if (oMatches.Contains(oView[i].Row))
                {
                    oResult.Add(i);
                }
            }
            return oResult;
        }

        /// <summary>The row filter expression of the enabled filters (empty when none is enabled).</summary>
        public static string BuildExpression(CFilterWindowSettings oSettings)
        {
            List<string> oParts = new List<string>();
            if (oSettings.IsTimeFilterEnabled)
            {
                // Dates go in as #MM/dd/yyyy HH:mm:ss# literals written with the invariant
                // culture, so the expression parses the same under any regional setting. Both ends
                // of the range are inclusive.
                oParts.Add(string.Format(CultureInfo.InvariantCulture, "timeDisplay >= #{0}# AND timeDisplay <= #{1}#",
                    oSettings.FromTimeFilter.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                    oSettings.ToTimeFilter.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)));
            }
            if (oSettings.IsNodeIdFilterEnabled)
            {
                // Node ids compare as NetID * 1000 + PanelID, so net 2, panel 15 gives 2015. The
                // 1000L makes the arithmetic long.
                oParts.Add(string.Format(CultureInfo.InvariantCulture, "nodeIDDisplay >= {0} AND nodeIDDisplay <= {1}",
                    oSettings.FromNodeID.NetID * 1000L + oSettings.FromNodeID.PanelID, oSettings.ToNodeID.NetID * 1000L + oSettings.ToNodeID.PanelID));
            }
            if (oSettings.IsLogicalAddrFilterEnabled)
            {
                // Logical addresses use the same encoding, SiNumber * 1000 + SubNumber, so 7 and 3
                // give 7003.
                oParts.Add(string.Format(CultureInfo.InvariantCulture, "logicalAddressDisplay >= {0} AND logicalAddressDisplay <= {1}",
                    oSettings.FromLogical.SiNumber * 1000L + oSettings.FromLogical.SubNumber, oSettings.ToLogical.SiNumber * 1000L + oSettings.ToLogical.SubNumber));
            }
            if (oSettings.IsPhysAddrFilterEnabled)
            {
                oParts.Add(string.Format(CultureInfo.InvariantCulture, "physicalAddressDisplay >= {0} AND physicalAddressDisplay <= {1}",
                    Physical(oSettings.FromPhys), Physical(oSettings.ToPhys)));
            }
            if (oSettings.IsLabelFilterEnabled && !string.IsNullOrEmpty(oSettings.LabelFilterString))
            {
                // The label may match anywhere in the text column. An empty label adds no clause
                // even when the label filter is enabled.
                oParts.Add(string.Format("text LIKE '*{0}*'", EscapeLike(oSettings.LabelFilterString)));
            }
            if (oSettings.IsDeviceTypeFilterEnabled)
            {
                oParts.Add(InList("deviceTypeSaved", oSettings.SelectedDeviceTypes.Values));
            }
            if (oSettings.IsOperatorFilterEnabled)
            {
                oParts.Add(InList("operatorIDDisplay", oSettings.SelectedOperators.Values));
            }
            if (oSettings.IsTypeFilterEnabled)
            {
                // A record passes when its kind (Event, Administration or ReportAdministration,
                // compared by enum name) has its typeSaved value in that kind's selection. A kind
                // with nothing selected contributes 1 = 0 and so never matches.
                oParts.Add(string.Format("(({0} AND {1}) OR ({2} AND {3}) OR ({4} AND {5}))",
                    Equal("eventtypeType", DataType.Event.ToString()), InList("typeSaved", oSettings.SelectedEventTypes.Values),
                    Equal("eventtypeType", DataType.Administration.ToString()), InList("typeSaved", oSettings.SelectedAdminTypes.Values),
                    Equal("eventtypeType", DataType.ReportAdministration.ToString()), InList("typeSaved", oSettings.SelectedReportAdminTypes.Values)));
            }
            // Each clause is parenthesized before joining, so an OR inside one clause cannot bind
            // across the AND. With no clauses the result is the empty string.
            return string.Join(" AND ", oParts.Select(p => "(" + p + ")").ToArray());
        }

        private static long Physical(CPhysicalAddress oAddress)
        {
            // The four parts become one number in steps of 1000: module 1, loop 2, device 3 and
            // port 4 give 1002003004. A single range comparison then covers the whole address.
            return (((long)oAddress.ModuleNumber * 1000 + oAddress.LoopNumber) * 1000 + oAddress.DeviceNumber) * 1000 + oAddress.PortNumber;
        }

        private static string Combine(string sFirst, string sSecond)
        {
            // When either side is null or empty the other comes back as it is, or empty. Only two
            // non-empty parts are wrapped and joined with AND.
            if (string.IsNullOrEmpty(sFirst))
                return sSecond ?? string.Empty;
            if (string.IsNullOrEmpty(sSecond))
                return sFirst;
            return "(" + sFirst + ") AND (" + sSecond + ")";
        }

        private static string Quote(string sValue)
        {
            // Wraps the value in single quotes and doubles any quote inside it, so O'Neil becomes
            // 'O''Neil' and null becomes ''.
            return "'" + (sValue ?? string.Empty).Replace("'", "''") + "'";
        }

        private static string Equal(string sColumn, string sValue)
        {
            return sColumn + " = " + Quote(sValue);
        }

        private static string InList(string sColumn, IEnumerable<string> oValues)
        {
            // Every value is quoted, so the column is compared as text, as in typeSaved IN ('A',
            // 'B').
            List<string> oList = oValues.Select(Quote).ToList();
            // An empty selection matches nothing.
            return oList.Count == 0 ? "1 = 0" : sColumn + " IN (" + string.Join(", ", oList.ToArray()) + ")";
        }

        private static string EscapeLike(string sValue)
        {
            string sEscaped = sValue.Replace("'", "''");
            // Brackets are escaped first so that the brackets added around * and % are not escaped
            // again. * and % are LIKE wildcards, and a bracket pair makes each match literally.
            sEscaped = sEscaped.Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            return sEscaped;
        }
    }
}
