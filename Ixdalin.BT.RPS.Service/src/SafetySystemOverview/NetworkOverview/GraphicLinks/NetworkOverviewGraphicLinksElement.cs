/*
 * A page element that carries the nodes the graphic links component draws; SetElementData throws
 * unless it receives this type.
 */
using System.Collections.Generic;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.RPS.Domain.Export;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks
{
    internal class NetworkOverviewGraphicLinksElement : BasePageElement
    {
        #region Properties

        public IEnumerable<Node> Nodes { get; set; }

        #endregion
    }
}
