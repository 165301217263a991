/*
 * Holds what a module zone table needs: label, slot number, module CTN and the zone child
 * elements.
 */
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.RPS.Domain.Export;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.Module
{
    internal class ModuleZonesOverview : BasePageElement
    {
        public string Label { get; set; }
        public int Slot { get; set; }
        public string Ctn { get; set; }
        public ElementChild[] Zones { get; set; }
    }
}
