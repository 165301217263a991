using System.Data;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
    /// <summary>
    /// A report dialog: a viewer that shows the report GetReport builds (from the data GetData gives) when the
    /// dialog loads. Its one subclass is CShortReport1.
    /// </summary>
    public abstract class CStandardReport : CGeneralForm
    {
        private readonly CrystalReportViewer m_oViewer;

        protected CStandardReport(IEnvironment Env)
            : base(Env)
        {
            m_oViewer = new CrystalReportViewer { Dock = DockStyle.Fill };
            ClientSize = new System.Drawing.Size(800, 600);
            Controls.Add(m_oViewer);
            Load += (sender, args) => m_oViewer.ReportSource = GetReport();
        }

        public abstract void ShowReport();

        protected abstract object GetReport();

        protected abstract DataSet GetData();

        /// <summary>
        /// Puts the texts of the environment's resources into the layout's text objects; the report-engine stand-in's
        /// sections hold no text objects, so there is nothing to put.
        /// </summary>
        protected virtual void UpdateReportResources(Sections oSections, ReportDocument oReport)
        {
        }

        /// <summary>
        /// The customer fields of the report's header: the account name of the environment; the customer name,
        /// contract number and address are kept nowhere the environment reaches, so they stay empty.
        /// </summary>
        protected void SetCutomerInfo(ReportDocument oReport)
        {
            oReport.SetParameterValue("CustomerName", string.Empty);
            oReport.SetParameterValue("ContractNumber", string.Empty);
            oReport.SetParameterValue("Street", string.Empty);
            oReport.SetParameterValue("PostalCode", string.Empty);
            oReport.SetParameterValue("AccountName", m_oEnv.m_sAccountName ?? string.Empty);
            oReport.SetParameterValue("City", string.Empty);
            oReport.SetParameterValue("Country", string.Empty);
        }
    }
}
