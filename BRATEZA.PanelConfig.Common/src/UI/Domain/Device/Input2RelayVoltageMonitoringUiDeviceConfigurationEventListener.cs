/*
 * Adds threshold checking to the dialog of an LsniIn2Port device node. On Shown it turns the low
 * and high threshold combo box entries into extended items, each carrying its numeric threshold as
 * an appendix, and then hooks selection handlers. While the operating mode is VOLTAGE, or whenever
 * either threshold changes, each list then enables only the entries that keep low below high. A
 * low value that is not below the high one puts an error on the low box. On Apply, the low box's
 * validation state decides whether the apply is cancelled with an error notification.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.l10n;

using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Helper;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using BRATEZA.UTIL;
using Ixdalin.HistoryViewer.Data;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
	/// <summary>
	///     This class listens to the <see cref="UiDeviceConfigurationEvent" /> events for an INPUT2-RELAY voltage monitoring
	///     check.
	///     For INPUT2-RELAY voltage monitoring correctness is validated with a notification.
	/// </summary>
	internal class Input2RelayVoltageMonitoringUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
	{
		/// <summary>
		/// This is the save value of the operating mode item that triggers a threshold check; any
		/// other mode value skips the check on mode changes.
		/// </summary>
		private const string OperatingModeVoltage = "VOLTAGE";

		private readonly ITranslation _translation;

		private readonly IEnvironmentProvider _environmentProvider;

		public Input2RelayVoltageMonitoringUiDeviceConfigurationEventListener(ITranslation translation, IEnvironmentProvider environmentProvider)
		{
			_translation = translation;
			_environmentProvider = environmentProvider;
		}

		public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
		{
			// Events for every other node type are ignored, whatever their name.
			if (!deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.LsniIn2Port))
			{
				return;
			}
			switch (deviceConfigurationEvent.EventName)
			{
			case UiEventName.Shown:
				OnShown(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
				break;
			case UiEventName.Apply:
				OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.CancelEventArgs);
				break;
			}
		}

		/// <summary>
		/// Apply is blocked only by the low threshold box's IsValidated state. The same two
		/// translated strings also make up the inline error text set in
		/// ThresholdOnSelectedIndexChanged.
		/// </summary>
		private void OnApply(CNodeDialog dialog, CancelEventArgs cancelEventArgs)
		{
			ComboBoxExtended comboBoxExtended = dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr30168");
			if (!comboBoxExtended.IsValidated)
			{
				cancelEventArgs.Cancel = true;
				Notification.ShowDialog(_translation.GetString("95011"), _translation.GetString("95010"), MessageBoxButtons.OK, SystemIcons.Error, dialog);
			}
		}

		/// <summary>
		/// Each plain string item is replaced in place by an extended item, built from the
		/// environment helper's save value and the display text, with its threshold parsed from
		/// that text as the appendix. Items that are already extended only get their appendix
		/// refreshed, and other item types stay as they are. Replacing by index keeps the order and
		/// count of the items.
		/// </summary>
		private void ConvertComboBoxItems(ComboBox comboBox, CPropertyModifiers deviceProperty, IConfigurationNode configurationNode)
		{
			for (int i = 0; i < comboBox.Items.Count; i++)
			{
				object obj = comboBox.Items[i];
				if (!(obj is string text))
				{
					if (!(obj is ComboBoxExtendedItem comboBoxExtendedItem))
					{
						continue;
					}
					comboBoxExtendedItem.Appendix = comboBoxExtendedItem.Text.GetThresholdValue();
					continue;
				}
				string saveValue = _environmentProvider.GetCurrentEnvironment().HelperClass.GetSaveValue(deviceProperty.PropertyName, configurationNode, text);
				ComboBoxExtendedItem convertedItem = new ComboBoxExtendedItem(saveValue, text, true);
				convertedItem.Appendix = text.GetThresholdValue();
				comboBox.Items[i] = convertedItem;
			}
		}

		private void OnShown(CNodeDialog dialog, IConfigurationNode configurationNode)
		{
			ComboBoxExtended operatingModeComboBox = dialog.FirstControl<ComboBoxExtended>("m_ocmb_OperatingMode");
			ComboBoxExtended lowThresholdComboBox = dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr30168");
			ComboBoxExtended highThresholdComboBox = dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr30169");
			if (operatingModeComboBox == null || lowThresholdComboBox == null || highThresholdComboBox == null)
			{
				return;
			}
			// This conversion must run before the handlers are hooked.
			// ThresholdOnSelectedIndexChanged iterates the lists as ComboBoxExtendedItem and reads
			// each appendix as a float.
			ConvertComboBoxItems(lowThresholdComboBox, configurationNode.m_oDefaultNode.GetDefaultPropertyModifier(DevicePropertyName.ThresholdLow), configurationNode);
			ConvertComboBoxItems(highThresholdComboBox, configurationNode.m_oDefaultNode.GetDefaultPropertyModifier(DevicePropertyName.ThresholdHigh), configurationNode);
			lowThresholdComboBox.SelectFirstEnabledItem = true;
			highThresholdComboBox.SelectFirstEnabledItem = true;
			_environmentProvider.GetCurrentEnvironment().IsDataUpdated = false;
			operatingModeComboBox.SelectedIndexChanged += delegate(object sender, EventArgs args)
			{
				OperatingModeComboBoxOnSelectedIndexChanged((ComboBoxExtended)sender, lowThresholdComboBox, highThresholdComboBox);
			};
			lowThresholdComboBox.SelectedIndexChanged += delegate(object sender, EventArgs args)
			{
				ThresholdOnSelectedIndexChanged((ComboBoxExtended)sender, highThresholdComboBox);
			};
			// The comparison always takes the low box first, so the high box's handler passes
			// itself as the second argument.
			highThresholdComboBox.SelectedIndexChanged += delegate(object sender, EventArgs args)
			{
				ThresholdOnSelectedIndexChanged(lowThresholdComboBox, (ComboBoxExtended)sender);
			};
			// One initial run narrows the lists and sets any error for the selections the dialog
			// opens with, but only in voltage mode.
			OperatingModeComboBoxOnSelectedIndexChanged(operatingModeComboBox, lowThresholdComboBox, highThresholdComboBox);
		}

		/// <summary>
		/// Nothing changes if either selection is missing or is not an extended item. Example: low
		/// 2.5 and high 10 clears the error, enables only high entries above 2.5 and only low
		/// entries below 10. Low 10 and high 10 instead sets the error text and leaves the Enabled
		/// states untouched.
		/// </summary>
		private void ThresholdOnSelectedIndexChanged(ComboBoxExtended lowThresholdComboBox, ComboBoxExtended highThresholdComboBox)
		{
			if (!(lowThresholdComboBox.SelectedItem is ComboBoxExtendedItem comboBoxExtendedItem))
			{
				return;
			}
			if (!(highThresholdComboBox.SelectedItem is ComboBoxExtendedItem comboBoxExtendedItem2))
			{
				return;
			}
			float num = comboBoxExtendedItem.AppendixAs<float>();
			float num2 = comboBoxExtendedItem2.AppendixAs<float>();
			if (num >= num2)
			{
				if (!lowThresholdComboBox.IsValidated)
				{
					return;
				}
				lowThresholdComboBox.Error = _translation.GetString("95010") + ". " + _translation.GetString("95011");
				return;
			}
			lowThresholdComboBox.Error = string.Empty;
			foreach (ComboBoxExtendedItem item in highThresholdComboBox.Items)
			{
				item.Enabled = item.AppendixAs<float>() > num;
			}
			foreach (ComboBoxExtendedItem item2 in lowThresholdComboBox.Items)
			{
				item2.Enabled = item2.AppendixAs<float>() < num2;
			}
		}

		private void OperatingModeComboBoxOnSelectedIndexChanged(ComboBoxExtended operatingModeComboBox, ComboBoxExtended lowThresholdComboBox, ComboBoxExtended highThresholdComboBox)
		{
			// A null SaveObject is treated as an empty string, so only an exact VOLTAGE save value
			// reruns the threshold check.
			if (operatingModeComboBox.SelectedItem is CComboBoxItemsClass cComboBoxItemsClass && (cComboBoxItemsClass.SaveObject?.ToString() ?? string.Empty) == OperatingModeVoltage)
			{
				ThresholdOnSelectedIndexChanged(lowThresholdComboBox, highThresholdComboBox);
			}
		}
	}
}
