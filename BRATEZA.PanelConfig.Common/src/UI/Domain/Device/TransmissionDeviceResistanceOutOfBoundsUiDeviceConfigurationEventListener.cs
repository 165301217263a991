/*
 * Stops the settings of a Ctie device dialog from being applied when its type combo box holds the
 * custom entry and the resistance text is outside 200 to 1000. OnEvent forwards only Apply events
 * for that node type. OnApply then cancels the apply and shows an error notification, built from
 * localized messages and the environment's general caption. If a control is missing, or the
 * selected item is not an extended item, the check passes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;

using Localization;
using Message = Localization.Message;

using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
	/// <summary>
	///     This class checks to ensure that the <see cref="UiDeviceConfigurationEvent" /> events for a transmission device
	///     are valid.
	///     If a custom value is configured then an error is shown if the resistance value is out of valid range.
	/// </summary>
	internal class TransmissionDeviceResistanceOutOfBoundsUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
	{
		private readonly IEnvironmentProvider _environmentProvider;

		/// <summary>
		/// Both bounds are inclusive: 200 and 1000 are accepted, while 199 and 1001 cancel the
		/// apply.
		/// </summary>
		private const int MinResistanceValue = 200;

		private const int MaxResistanceValue = 1000;

		private const string ControlNameType = "m_ocmb_rr66857";

		private const string ControlNameResistance = "m_otxti_rr66858";

		public TransmissionDeviceResistanceOutOfBoundsUiDeviceConfigurationEventListener(IEnvironmentProvider environmentProvider)
		{
			_environmentProvider = environmentProvider;
		}

		public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
		{
			if (deviceConfigurationEvent.EventName == UiEventName.Apply && deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.Ctie))
			{
				OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.CancelEventArgs);
			}
		}

		private void OnApply(CNodeDialog dialog, CancelEventArgs cancelEventArgs)
		{
			ComboBoxExtended comboBoxExtended = dialog.FirstControl<ComboBoxExtended>(ControlNameType);
			TextBox textBox = dialog.FirstControl<TextBox>(ControlNameResistance);
			if (comboBoxExtended == null || textBox == null || !(comboBoxExtended.SelectedItem is ComboBoxExtendedItem comboBoxExtendedItem))
			{
				return;
			}
			// A null item value becomes an empty string, which never matches the custom type.
			string text = comboBoxExtendedItem.Value?.ToString() ?? string.Empty;
			// A failed parse leaves resistance at 0, which is below the minimum. Empty or
			// non-numeric text is therefore rejected whenever the custom type is selected.
			int.TryParse(textBox.Text, out int resistance);
			// The comparison ignores case, and every non-custom type skips the range check
			// entirely, even with an out-of-range text.
			if (text.Equals("UET_CUSTOM", StringComparison.OrdinalIgnoreCase))
			{
				if (resistance >= MinResistanceValue && resistance <= MaxResistanceValue)
				{
					return;
				}
				cancelEventArgs.Cancel = true;
				// The range part of the message comes from the two constants, giving "200-1000.",
				// so changing the bounds also updates the text.
				Notification.ShowDialog(string.Format(Message.AccordingToXTheYValueMustBeWithingRangeOfZ, Message.Din14675, Message.Resistance.ToLower(), $"{MinResistanceValue}-{MaxResistanceValue}."), _environmentProvider.GetCurrentEnvironment().m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Error, dialog);
			}
		}
	}
}
