/*
 * Handles the Unused usage type in device dialogs that have the usage type combo box. This applies
 * to input type nodes and to the Gltport and GltzoneLsniConv4 devices, but not to Flm430Input. On
 * Load it preselects Unused when the SI number is zero or cannot be parsed, and while Unused is
 * selected it disables every visible group box except the one holding the combo box. On Shown it
 * hooks selection changes, so that choosing Unused resets the other controls to their node
 * defaults. On Apply it cancels a used type when the SI number or the sub number is zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
	/// <summary>
	///     This class listens to the <see cref="UiDeviceConfigurationEvent" /> events for a unused usage type check.
	///     Unused usage types are subsequently disabled if selected.
	/// </summary>
	internal class UnusedUsageTypeUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
	{
		private const string UsageTypeComboBoxName = "m_ocmb_rr20059";

		private const string SiNumberTextBoxName = "m_otxti_rr20005";

		private const string SubNumberTextBoxName = "m_otxti_rr20012";

		private readonly ITranslation _translation;

		private readonly IEnvironmentProvider _environmentProvider;

		public UnusedUsageTypeUiDeviceConfigurationEventListener(ITranslation translation, IEnvironmentProvider environmentProvider)
		{
			_translation = translation;
			_environmentProvider = environmentProvider;
		}

		public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
		{
			IConfigurationNode configurationNode = deviceConfigurationEvent.Dialog.ConfigurationNode;
			// Flm430Input is excluded even when it would count as an input type, and dialogs
			// without the usage type combo box are skipped before any event is handled.
			if (deviceConfigurationEvent.Dialog.FirstControl<ComboBoxExtended>(UsageTypeComboBoxName, 300) == null || !configurationNode.IsType(DeviceType.Input) && !configurationNode.IsAnyDevice(DeviceNodeName.Gltport, DeviceNodeName.GltzoneLsniConv4) || configurationNode.IsAnyDevice(DeviceNodeName.Flm430Input))
			{
				return;
			}
			switch (deviceConfigurationEvent.EventName)
			{
			case UiEventName.Load:
				OnLoad(deviceConfigurationEvent.Dialog);
				break;
			case UiEventName.Shown:
				OnShown(deviceConfigurationEvent.Dialog.ConfigurationNode, deviceConfigurationEvent.Dialog);
				break;
			case UiEventName.Apply:
				OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.CancelEventArgs);
				break;
			}
		}

		private void OnShown(IConfigurationNode treeNode, CNodeDialog dialog)
		{
			ComboBoxExtended usageTypeComboBox = dialog.FirstControl<ComboBoxExtended>(UsageTypeComboBoxName);

			// Choosing Unused first resets the other controls to their defaults, and every
			// selection change then reapplies the group box enabling. Switching back to a used
			// type therefore enables the group boxes again.
			usageTypeComboBox.SelectedIndexChanged += delegate 
			{
				if ((UsageType)usageTypeComboBox.SelectedExtendedItem.ValueAs<string>() == UsageType.Unused)
				{
					UpdateControlDefaultValue(dialog, treeNode);
				}
				UpdateControlAppearance(dialog);
			};
		}

		private void OnLoad(CNodeDialog dialog)
		{
			ComboBoxExtended comboBoxExtended = dialog.FirstControl<ComboBoxExtended>(UsageTypeComboBoxName);
			// A missing SI text box, or text that is not a number, parses to 0 and so also
			// preselects Unused.
			int.TryParse(dialog.FirstControl<TextBoxExtended>(SiNumberTextBoxName)?.Text, out var num);
			if (num == 0)
			{
				comboBoxExtended.Try(delegate(ComboBoxExtended a)
				{
					a.TrySelect((ComboBoxExtendedItem item) => (UsageType)item.ValueAs<string>() == UsageType.Unused);
				});
			}
			UpdateControlAppearance(dialog);
		}

		private void OnApply(CNodeDialog dialog, CancelEventArgs cancelEventArgs)
		{
			ComboBoxExtended comboBox = dialog.FirstControl<ComboBoxExtended>(UsageTypeComboBoxName);
			// Dialogs whose list offers no Unused entry skip the number check completely.
			if (comboBox.ItemsExtended().All((ComboBoxExtendedItem a) => (UsageType)a.ValueAs<string>() != UsageType.Unused))
			{
				return;
			}
			UsageType usageType = (UsageType)comboBox.SelectedExtendedItem.ValueAs<string>();
			TextBoxExtended textBoxExtended = dialog.FirstControl<TextBoxExtended>(SiNumberTextBoxName);
			TextBoxExtended textBoxExtended2 = dialog.FirstControl<TextBoxExtended>(SubNumberTextBoxName);
			int.TryParse(textBoxExtended?.Text, out var num);
			int.TryParse(textBoxExtended2?.Text, out var num2);
			// Example: a used type with SI 5 and sub 0 cancels the apply with the notification,
			// while Unused passes whatever the numbers are. Missing text boxes parse to 0, so they
			// also cancel a used type.
			if (usageType != UsageType.Unused && (num == 0 || num2 == 0))
			{
				Notification.ShowDialog(_translation.GetString("94688"), _environmentProvider.GetCurrentEnvironment().m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Information, dialog, null);
				cancelEventArgs.Cancel = true;
			}
		}

		private void UpdateControlAppearance(CNodeDialog dialog)
		{
			ComboBoxExtended comboBoxExtended = dialog.FirstControl<ComboBoxExtended>(UsageTypeComboBoxName);
			UsageType currentUsageType = (UsageType)comboBoxExtended.SelectedExtendedItem.ValueAs<string>();
			// The group box that holds the usage type combo is matched by name and left enabled,
			// so the user can switch back. Hidden group boxes keep their current state.
			foreach (GroupBoxExtended item in dialog.ControlsOf<GroupBoxExtended>())
			{
				if (!item.Name.Equals(comboBoxExtended.Parent.Name) && item.IsVisible)
				{
					item.Enabled = currentUsageType != UsageType.Unused;
				}
			}
		}

		private void UpdateControlDefaultValue(CNodeDialog dialog, IConfigurationNode treeNode)
		{
			ComboBoxExtended comboBoxExtended = dialog.FirstControl<ComboBoxExtended>(UsageTypeComboBoxName);
			// Only the direct children of each group box are visited, and the usage type combo
			// itself is skipped so its Unused selection stays.
			foreach (Control item in from a in dialog.ControlsOf<GroupBoxExtended>()
				from Control control in a.Controls
				select control)
			{
				if (item.Name.Equals(comboBoxExtended.Name))
				{
					continue;
				}
				// The digits after "_rr" at the end of a control name are passed through the
				// translation lookup to get the property name used for the default. Controls
				// without that suffix, or without a default modifier, are left unchanged.
				Match match = new Regex("^\\w+_\\w+_rr(?<property>\\d+)$").Match(item.Name);
				if (!match.Success)
				{
					continue;
				}
				CPropertyModifiers defaultPropertyModifier = treeNode.m_oDefaultNode.GetDefaultPropertyModifier(_translation.GetString(match.Groups["property"].Value));
				if (defaultPropertyModifier == null)
				{
					continue;
				}
				string defaultProperty;
				// Combo boxes select the item whose value matches the raw default, either as a
				// string or as integer text. Text boxes take the display default, and check boxes
				// are checked only when the raw default is ST_YES. Other control types are left
				// alone.
				switch (item)
				{
				case ComboBoxExtended comboBox:
					defaultProperty = defaultPropertyModifier.DefaultRawValue;
					comboBox.TrySelect((ComboBoxExtendedItem a) => a.ValueAs<string>() == defaultProperty || a.ValueAs<int>().ToString() == defaultProperty);
					break;
				case TextBoxExtended textBox:
					textBox.Text = defaultPropertyModifier.DefaultValue;
					break;
				case CheckBox checkBox:
					checkBox.Checked = "ST_YES".Equals(defaultPropertyModifier.DefaultRawValue);
					break;
				}
			}
		}
	}
}
