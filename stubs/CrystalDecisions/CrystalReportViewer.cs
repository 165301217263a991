// Part of the report engine stand-in (CrystalDecisions): the report viewer control is a plain panel
// that holds the report it is given (ReportSource); the toolbar and display settings are kept only.
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : Panel
    {
        public object ReportSource { get; set; }
        public int ActiveViewIndex { get; set; }
        public bool DisplayBackgroundEdge { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool DisplayToolbar { get; set; }
        public bool EnableDrillDown { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowGotoPageButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowPageNavigateButtons { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowTextSearchButton { get; set; }
        public bool ShowZoomButton { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
    }
}
