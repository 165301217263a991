using Ixdalin.BT.PDFGenerator.Domain;
using Ixdalin.BT.RPS.Domain.Export;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SwitchOverview.SummaryOverview
{
    /// <summary>
    /// Represents the Switch Overview page.
    /// </summary>
    public class SwitchOverviewPage : BaseReportPage
    {
        /// <summary>
        /// Construct a new instance of the switch table overview page.
        /// </summary>
        /// <param name="networkSwitches">Switch component elements from domain.</param>
        public SwitchOverviewPage(Switch[] networkSwitches)
        {
            // The top margin is zero so the table can start at the top edge, while the other three
            // sides keep a 20-point margin.
            LeftMargin = 20;
            RightMargin = 20;
            TopMargin = 0;
            BottomMargin = 20;
            // The switches array is stored as is, so every switch in it becomes part of this
            // page's table.
            PageElements.Add(new SwitchOverviewTableElement(){ Switches = networkSwitches });

        }
    }
}
