/*
 * Holds the data one device zone table needs: the device's CTN, label, address, communication
 * address and its zone child elements.
 */
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.RPS.Domain.Export;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnDevice
{
    public class DeviceZonesOverview : BasePageElement
    {
        public string Label { get; set; }
        public int Address { get; set; }
        public int CommunicationAddress { get; set; }
        public string Ctn { get; set; }
        public ElementChild[] Zones { get; set; }
    }
}
