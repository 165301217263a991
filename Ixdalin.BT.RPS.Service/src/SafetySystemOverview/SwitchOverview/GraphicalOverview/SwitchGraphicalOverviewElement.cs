using System.Collections.Generic;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.RPS.Domain.Export;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SwitchOverview.GraphicalOverview
{
    /// <summary>
    /// Switch graphical overview page element.
    /// </summary>
    public class SwitchGraphicalOverviewElement : BasePageElement
    {
        /// <summary>
        /// Network switch list.
        /// </summary>
        public IEnumerable<Switch> Switches { get; set; }
    }
}
