/*
 * When the dialog of an FDM273O, FDM275O or FDOOT271O device loads under an FWI270 bus, this gives
 * its radio ID box the radio IDs of the other devices on that bus as values it must not repeat. It
 * also sets a translated text for a duplicate entry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using Ixdalin.ST.RPS.CrossCutting.l10n;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device.WirelessGateway
{
	internal class WirelessGatewayDeviceUniqueRadioIdUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
	{
		private readonly ITranslation _translation;

		public WirelessGatewayDeviceUniqueRadioIdUiDeviceConfigurationEventListener(ITranslation translation)
		{
			_translation = translation;
		}

		public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
		{
			IConfigurationNode treeNode = deviceConfigurationEvent.Dialog.ConfigurationNode;
			// Any other event, parent or device type leaves the dialog unchanged.
			if (deviceConfigurationEvent.EventName != UiEventName.Load || !treeNode.Parent().IsDevice(DeviceNodeName.Fwi270Bus) || (!treeNode.IsDevice(DeviceNodeName.Fdm273O) && !treeNode.IsDevice(DeviceNodeName.Fdm275O) && !treeNode.IsDevice(DeviceNodeName.Fdoot271O)))
			{
				return;
			}
			TextBoxHexNumber radioIdTextBox = GetRadioIdTextBox(deviceConfigurationEvent.Dialog);
			// Nothing is set when the dialog has no such box.
			if (radioIdTextBox != null)
			{
				radioIdTextBox.DuplicateErrorText = _translation.GetString("94930");
				// The edited node is skipped so its own ID never counts as a duplicate. Empty IDs
				// are dropped, so several unset devices do not clash.
				radioIdTextBox.UniqueValues = DeviceFwi270Logic.EnumerateChildDevices(treeNode.Parent(), (DeviceFwi270Logic.WirelessDeviceData wirelessDevice) => !wirelessDevice.Node.Equals(treeNode)).Select((DeviceFwi270Logic.WirelessDeviceData sibling) => sibling.RadioIdValue).Where((DeviceSerialNumber serialNumber) => !serialNumber.IsEmpty)
					.Cast<IEquatable<string>>()
					.ToArray();
			}
		}

		private static TextBoxHexNumber GetRadioIdTextBox(CNodeDialog dialog)
		{
			// Matches the control by its exact, case-sensitive name.
			return dialog.FirstControl<TextBoxHexNumber>((TextBoxHexNumber control) => string.Equals(control.Name, "m_otxtx_rr91529", StringComparison.Ordinal));
		}
	}
}
