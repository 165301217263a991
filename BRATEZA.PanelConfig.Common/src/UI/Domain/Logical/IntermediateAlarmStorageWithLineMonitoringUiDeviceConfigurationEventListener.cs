/*
 * Narrows the allowed range of one integer box when a dialog is shown for a GltzoneLsniConv4 node
 * whose parent is an LsniConv4 device with a line assigned; in every other case the listener does
 * nothing.
 */
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using System.Diagnostics.CodeAnalysis;
using BRATEZA.PanelConfig.Common.Domain;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Logical
{
    using IntegerTextBox = BRATEZA.PanelConfig.Common.UI.Dialog.Control.IntegerTextBox;

    /// <summary>
    /// Event listener for <see cref="UiDeviceConfigurationEvent"/>.
    /// </summary>
    public class IntermediateAlarmStorageWithLineMonitoringUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        /// <inheritdoc />
        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // The event must be Shown, and the assigned line is read from the parent, not from the
            // node itself.
            if (deviceConfigurationEvent.EventName == UiEventName.Shown &&
                deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.GltzoneLsniConv4) &&
                deviceConfigurationEvent.Dialog.ConfigurationNode.Parent().IsDevice(DeviceNodeName.LsniConv4) &&
                deviceConfigurationEvent.Dialog.ConfigurationNode.Parent().AssignedLine != null)
            {
                var intermediateSoakPeriod = deviceConfigurationEvent.Dialog.FirstControl<IntegerTextBox>("m_otxti_rr62461");

                // If the dialog has no such box, the bounds are left untouched.
                if (intermediateSoakPeriod == null)
                {
                    return;
                }

                // Both limits are written on every qualifying Shown event, replacing whatever
                // bounds the box had before.
                intermediateSoakPeriod.LowerBound = 0;
                intermediateSoakPeriod.UpperBound = 10;
            }
        }
    }
}
