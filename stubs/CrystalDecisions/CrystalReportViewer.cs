// Part of the report engine stand-in (CrystalDecisions): the report viewer control is a plain panel that shows the
// report it is given (ReportSource): its title and the rows of its main table, as the PDF export prints them; the
// toolbar and display settings are kept only.
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : Panel
    {
        private readonly Label m_oTitle = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24 };
        private readonly ListView m_oRows = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
        private object m_oReportSource;

        public CrystalReportViewer()
        {
            Controls.Add(m_oRows);
            Controls.Add(m_oTitle);
        }

        public object ReportSource
        {
            get { return m_oReportSource; }
            set
            {
                m_oReportSource = value;
                m_oRows.Clear();
                m_oTitle.Text = (value as ReportDocument)?.Title;
                if (value is ReportDocument oReport)
                {
                    var oTable = oReport.PrintedRows();
                    foreach (string sHeader in oTable[0])
                    {
                        m_oRows.Columns.Add(sHeader, 160);
                    }
                    m_oRows.Items.AddRange(oTable.Skip(1).Select(oRow => new ListViewItem(oRow)).ToArray());
                }
            }
        }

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
