/*
 * Builds a report page for one exported device. The constructor sets fixed margins and spacing and
 * places a single DeviceZonesOverview element, filled from the device, whose zones are the child
 * devices chosen by the device's CTN.
 */
using Ixdalin.BT.PDFGenerator.Domain;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.RPS.Domain;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnDevice
{
    public class ConventionalDeviceOverviewPage : BaseReportPage
    {
        public ConventionalDeviceOverviewPage(Domain.Export.Device device)
        {
            LeftMargin = 20;
            RightMargin = 20;
            BottomMargin = 20;
            TopMargin = 0;
            HorizontalSpacing = 7;
            VerticalSpacing = 15;
            PageElements = new List<BasePageElement> {
                new DeviceZonesOverview()
                {
                    Ctn = device.CTN,
                    Label = device.Label,
                    Address = device.Group,
                    CommunicationAddress = device.ComAddress,
                    Zones = GetZones(device)
                },
            };
        }

        /// <summary>
        /// Only two CTNs yield zones: Flm420Nac keeps children whose RawType is MP_SI_NAC, and
        /// Flm4Con keeps those with MP_SI_POINT. Any other CTN gets an empty array, so the overview
        /// shows the device information with no zone rows.
        /// </summary>
        private static Domain.Export.ElementChild[] GetZones(Domain.Export.Device device)
        {
            if (DeviceCtnName.Flm420Nac.Equals(device.CTN))
                return device.ConventionalChildDevices.Where(e => e.RawType.Equals("MP_SI_NAC")).ToArray();
            else if (DeviceCtnName.Flm4Con.Equals(device.CTN))
                return device.ConventionalChildDevices.Where(e => e.RawType.Equals("MP_SI_POINT")).ToArray();

            return System.Array.Empty<Domain.Export.ElementChild>();
        }
    }
}
