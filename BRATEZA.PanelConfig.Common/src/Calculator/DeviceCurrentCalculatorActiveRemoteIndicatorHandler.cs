/*
 * Adds a fixed 20 to the LSN total for a remote indicator on one of a listed set of detectors. It
 * counts that 20 at most once per calculation, however many such detectors have an LED present.
 * The HasRemoteIndicator flag on the shared result carries that once-only state from one request
 * to the next.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Calculator
{
    /// <summary>
    /// Handles Active Remote Indicator's current calculation.
    /// </summary>
    [RegisterAs(typeof(DeviceCurrentCalculatorHandler))]
    public class DeviceCurrentCalculatorActiveRemoteIndicatorHandler : DeviceCurrentCalculatorHandler
    {
        /// <summary>
        /// Only devices named here can add the remote indicator current.
        /// </summary>
        private readonly DeviceNodeName[] _deviceNames = new[]
        {
            DeviceNodeName.LsniBeacon,
            DeviceNodeName.O110I,
            DeviceNodeName.Ot110I,
            DeviceNodeName.O410I,
            DeviceNodeName.Do410I,
            DeviceNodeName.Ot410I,
            DeviceNodeName.Dot410I,
            DeviceNodeName.Oc410I,
            DeviceNodeName.Otc410I,
            DeviceNodeName.Dotc410I,
            DeviceNodeName.DotcoR,
            DeviceNodeName.T410I,
            DeviceNodeName.O500I,
            DeviceNodeName.Oc500I,
            DeviceNodeName.O500Ius,
            DeviceNodeName.Oc500Ius,
            DeviceNodeName.O220Ius,
            DeviceNodeName.T220Ius,
            DeviceNodeName.Ot220Ius,
            DeviceNodeName.Otc220Ius,
            DeviceNodeName.Fab430Rfl,
        };

        /// <inheritdoc />
        public override int Priority => 0;

        internal override bool Calculate(IConfigurationNode device, CalculateCurrentRequest request)
        {
            // A device qualifies only if its name is listed and it has an LEDpresent property
            // whose key is not LP_NONE.
            if (!device.IsAnyDevice(_deviceNames)
                || !device.HasProperty(DevicePropertyName.LEDpresent)
                || string.Equals(device.GetProperty(DevicePropertyName.LEDpresent)?.Key, "LP_NONE"))
            {
                return false;
            }

            // HasRemoteIndicator lives on the shared result, so after the first qualifying device
            // every later one adds nothing.
            if (request.Response.HasRemoteIndicator) return false;

            request.Response.AddDeviceCurrent(device, 20);
            request.Response.HasRemoteIndicator = true;

            // Returns false on this path as well as on the skip paths above.
            return false;
        }

        /// <summary>
        /// Default nodes are never counted by this handler.
        /// </summary>
        internal override bool Calculate(IDefaultConfigurationNode defaultDevice, CalculateCurrentRequest request)
        {
            return false;
        }
    }
}
