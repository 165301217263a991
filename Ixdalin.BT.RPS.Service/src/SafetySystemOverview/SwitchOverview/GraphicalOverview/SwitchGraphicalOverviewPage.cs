/*
 * Builds the report page for the switch graphical overview, holding one element that carries the
 * given switch array.
 */
using System.Collections.Generic;
using Ixdalin.BT.PDFGenerator.Domain;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.RPS.Domain.Export;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SwitchOverview.GraphicalOverview
{
    /// <summary>
    /// Switch graphical overview page.
    /// </summary>
    public class SwitchGraphicalOverviewPage : BaseReportPage
    {
        /// <summary>
        /// Initialize an instance of <see cref="SwitchGraphicalOverviewPage" />
        /// </summary>
        /// <param name="networkSwitches">Network switch list.</param>
        public SwitchGraphicalOverviewPage(Switch[] networkSwitches)
        {
            // Margins are 20 on left, right and bottom, and 0 on top; the overview component adds
            // its own 15-unit top padding inside the page.
            LeftMargin = 20;
            RightMargin = 20;
            BottomMargin = 20;
            TopMargin = 0;

            PageElements = new List<BasePageElement>
            {
                new SwitchGraphicalOverviewElement()
                {
                    // Marked dynamic so the element's content can be composed page by page rather
                    // than as one fixed block.
                    IsDynamicElement = true,
                    Switches = networkSwitches
                }
            };
        }
    }
}
