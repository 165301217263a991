/*
 * Declares private delegate signatures for the form's grid language, color, sort and clear steps,
 * title updates, and filtering, so matching methods can be referenced through these types.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Ixdalin.HistoryViewer.Data;

namespace Ixdalin.HistoryViewer.UI
{
    public partial class MainFormHistoryViewer : Form
    {
        private delegate void ApplyLangToGrid();

        private delegate void ApplyColorToGrid();

        private delegate void ApplySortToGrid(CPreferencesWindowSettings m_oPrefSettings, CFilterWindowSettings m_oFilterSettings);

        private delegate void ApplyClearColorToGrid();

        private delegate void UpdateTitle(string sTitleText);

        /// <summary>
        /// Maps filter settings to a list of integers; what the integers mean depends on the bound
        /// method.
        /// </summary>
        private delegate List<int> dataFilter(CFilterWindowSettings oFilter);
    }
}
