using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelReports;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    /// <summary>
    /// This class coordinates Report Generation
    /// </summary>
    public class CReport : CToolBarButtonOperation
    {
        #region Construtor / Destructor

        /// <summary>
        /// Constructor for CReport
        /// </summary>
        /// <param name="Env">Environment</param>
        public CReport(IEnvironment Env) : base(Env)
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Invokes Magic Panel Report Manager to start the subject.
        /// </summary>
        /// <param name="ButtonTag">Button Identifier</param>
        /// <param name="DataToBePassed">Additional data in a sorted list</param>
        /// <returns>true, if Magic Panel Report Manager initialized and loaded successfully.</returns>
        public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
        {
            // The report manager is shown modally, so this call returns only after the user closes
            // it.
            CReportManager oReportManager = new CReportManager(m_oEnv);
            oReportManager.ShowDialog();

            // The result is true however the report dialog was closed.
            return true;
        }

        #endregion
    }
}
