/*
 * Hides the capacity and consumption fields of a Battery or AuxpowerBcmb dialog. This happens only
 * when the dialog is shown in the non-advanced form and the node's parent is neither an
 * LsniFpp5000Ifm nor an Fpe8000BcmModule device. Each field is made of a label, an input and a
 * legend, and all six controls are looked up by name and hidden.
 */
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Event;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Domain;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Module.Lsn
{
    /// <summary>
    ///     An event listener for <see cref="UiDeviceConfigurationEvent" />.
    /// </summary>
    public class HideTi13BatteryPowerPropertiesUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        /// <inheritdoc />
        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // The parent test is negated, so these two parent types keep the fields visible; the
            // advanced dialog also keeps them.
            var isProperConditionMet =
                deviceConfigurationEvent.EventName == UiEventName.Shown &&
                deviceConfigurationEvent.Dialog.ConfigurationNode.IsAnyDevice(
                    DeviceNodeName.Battery,
                    DeviceNodeName.AuxpowerBcmb) &&
                !deviceConfigurationEvent.Dialog.ConfigurationNode.Parent().IsAnyDevice(
                    DeviceNodeName.LsniFpp5000Ifm,
                    DeviceNodeName.Fpe8000BcmModule) &&
                !deviceConfigurationEvent.Dialog.IsAdvancedDialog;
            if (!isProperConditionMet)
            {
                return;
            }

            // Battery capacity
            deviceConfigurationEvent.Dialog.FirstControl<Control>("m_olbl_capacity").Try(item => item.Visible = false);
            // Only visibility changes; the content of the input is not cleared.
            deviceConfigurationEvent.Dialog.FirstControl<Control>("m_otxti_rr20102").Try(item => item.Visible = false);
            deviceConfigurationEvent.Dialog.FirstControl<Control>("m_olbl_capacityLegend").Try(item => item.Visible = false);

            // Consumption
            deviceConfigurationEvent.Dialog.FirstControl<Control>("m_olbl_consumption").Try(item => item.Visible = false);
            // The consumption group is hidden under exactly the same conditions as the capacity
            // group above.
            deviceConfigurationEvent.Dialog.FirstControl<Control>("m_otxti_rr20082").Try(item => item.Visible = false);
            deviceConfigurationEvent.Dialog.FirstControl<Control>("m_olbl_consumptionLegend").Try(item => item.Visible = false);
        }
    }
}
