/*
 * Disables specific activation tones in the drill and manual activation combo boxes of sounder
 * device dialogs once the dialog is shown. A dictionary maps each affected device name to the tone
 * value strings it must not offer. OnEvent filters on that dictionary and on the Shown event.
 * DisableActivationTones then greys out matching items with a tooltip and flags a combo box with
 * an error when its current selection is not usable.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using Localization;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
    internal class DisabledSounderActivationTonesUiConfigurationEventListener : UiDeviceConfigurationPostEventListener
    {
        private const string DrillActivationComboBoxName = "m_ocmb_rr61154";
        private const string ManualActivationComboBoxName = "m_ocmb_rr61156";

        /// <summary>
        /// Only devices listed here are processed; adding a device name with its tone value strings
        /// extends the behavior without other changes.
        /// </summary>
        private readonly Dictionary<DeviceNodeName, string[]> _disabledActivationTones = new Dictionary<DeviceNodeName, string[]>
        {
            { DeviceNodeName.Fnx425USounder, new[] { "MP_ACM_INT_UK_MRKT" } }
        };

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Checked first so that the dictionary indexer in DisableActivationTones always finds
            // the device.
            if (!_disabledActivationTones.ContainsKey(deviceConfigurationEvent.Dialog.ConfigurationNode.GetDeviceName()))
            {
                return;
            }

            if (deviceConfigurationEvent.EventName == UiEventName.Shown)
            {
                DisableActivationTones(deviceConfigurationEvent);
            }
        }

        public void DisableActivationTones(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            string[] disabledActivationTonesForDevice = _disabledActivationTones[deviceConfigurationEvent.Dialog.ConfigurationNode.GetDeviceName()];

            ComboBoxExtended disableDrillActivationToneCmb = deviceConfigurationEvent.Dialog.FirstControl<ComboBoxExtended>(DrillActivationComboBoxName);
            foreach (ComboBoxExtendedItem item in disableDrillActivationToneCmb.ItemsExtended())
            {
                // Items are matched by their value string, not by their display text.
                if (disabledActivationTonesForDevice.Contains(item.CastValueTo<string>()))
                {
                    item.Enabled = false;
                    item.ToolTipText = Message.ToneNotAvailableYet;
                }
            }

            // A null selection yields null, and null != true holds, so an empty selection is
            // flagged as an error just like a disabled one.
            if (disableDrillActivationToneCmb.SelectedExtendedItem?.Enabled != true)
            {
                disableDrillActivationToneCmb.Error = Message.ToneNotAvailableYet;
            }

            ComboBoxExtended disableManualActivationToneCmb = deviceConfigurationEvent.Dialog.FirstControl<ComboBoxExtended>(ManualActivationComboBoxName);
            foreach (ComboBoxExtendedItem item in disableManualActivationToneCmb.ItemsExtended())
            {
                if (disabledActivationTonesForDevice.Contains(item.CastValueTo<string>()))
                {
                    item.Enabled = false;
                    item.ToolTipText = Message.ToneNotAvailableYet;
                }
            }

            // Same rule applied to the manual activation combo box.
            if (disableManualActivationToneCmb.SelectedExtendedItem?.Enabled != true)
            {
                disableManualActivationToneCmb.Error = Message.ToneNotAvailableYet;
            }
        }
    }
}
