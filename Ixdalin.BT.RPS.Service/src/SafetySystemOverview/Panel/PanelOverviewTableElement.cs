/*
 * Holds the data for the panel slot table: three localized header texts and the ordered rows, each
 * with a slot number, module type and description, as the table component reads them.
 */
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.Panel
{
    public class PanelOverviewTableElement : BasePageElement
    {
        public string SlotNumberHeader { get; set; }
        public string TypeHeader { get; set; }
        public string DescriptionHeader { get; set; }
        public List<PanelOverviewContent> PanelModuleOverviewContents { get; set; }
    }

    public class PanelOverviewContent
    {
        public int SlotNumber { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
    }
}
