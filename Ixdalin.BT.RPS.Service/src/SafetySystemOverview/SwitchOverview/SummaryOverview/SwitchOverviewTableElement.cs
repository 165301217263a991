/*
 * Carries the switches that SwitchOverviewTableComponent iterates in Compose, one table block per
 * switch, in this sequence's order.
 */
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.RPS.Domain.Export;
using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SwitchOverview.SummaryOverview
{
    /// <summary>
    /// Represents the Switch Overview element.
    /// </summary>
    public class SwitchOverviewTableElement : BasePageElement
    {
        public IEnumerable<Switch> Switches { get; set; }
    }
}
