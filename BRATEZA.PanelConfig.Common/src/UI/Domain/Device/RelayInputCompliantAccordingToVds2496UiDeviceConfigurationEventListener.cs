/*
 * Applies a VdS 2496 rule to the configuration dialog of an input relay. It acts only when the
 * account version is at least Version4Iteration5 and the relay's parent is an HV or RLE relay port
 * whose type is fire extinguisher and whose subtype is MpStFireexVds05. On Load it adds an Unused
 * usage type and selects it when the site number is 0. It then wires selection changes to
 * UpdateControls, which disables the other group boxes and zeroes the site and module numbers
 * while Unused is chosen. On Apply it blocks saving unless the usage type is Unused or the site
 * number is positive.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Localization;
using Message = Localization.Message;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
	public class RelayInputCompliantAccordingToVds2496UiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
	{
		private readonly IDomainContextProvider _domainContextProvider;

		private readonly IEnvironmentProvider _environmentProvider;

		private readonly ITranslation _translation;

		public RelayInputCompliantAccordingToVds2496UiDeviceConfigurationEventListener(
			IDomainContextProvider domainContextProvider, IEnvironmentProvider environmentProvider,
			ITranslation translation)
		{
			_domainContextProvider = domainContextProvider;
			_environmentProvider = environmentProvider;
			_translation = translation;
		}

		public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
		{
			// Each guard returns without touching the dialog, so every other event, device or
			// account version is ignored.
			if (!_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration5))
				return;
            
			if (!deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.InputRelay))
				return;

			if (!deviceConfigurationEvent.Dialog.ConfigurationNode.Parent().IsAnyDevice(
				DeviceNodeName.RelayPortHv, DeviceNodeName.RelayPortRle))
				return;

			// The raw SiType and SubType values are cast straight to SecurityItemType before being
			// compared.
			if ((SecurityItemType)deviceConfigurationEvent.Dialog.ConfigurationNode.Parent()
				.GetPropertyRaw(DevicePropertyName.SiType) != SecurityItemType.MpSiFireExtinguisher)
				return;

			if ((SecurityItemType)deviceConfigurationEvent.Dialog.ConfigurationNode.Parent()
				.GetPropertyRaw(DevicePropertyName.SubType) != SecurityItemType.MpStFireexVds05)
				return;

			// Event names other than Load and Apply fall through with no effect.
			switch (deviceConfigurationEvent.EventName)
			{
				case UiEventName.Load:
					OnLoad(deviceConfigurationEvent.Dialog);
					break;

				case UiEventName.Apply:
					OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.CancelEventArgs);
					break;
			}
		}

		private void OnApply(Form dialog, CancelEventArgs cancelEventArgs)
		{
			var usageTypeComboBox = dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr20059");
			// An empty, non-numeric or out-of-range text leaves siteNumber at 0, so such text is
			// treated like a site number of 0.
			Int32.TryParse(dialog.FirstControl<TextBoxExtended>("m_otxti_rr20005").Text, out var siteNumber);

			// Example: a usage type other than Unused with site text "abc" parses to 0, so the
			// apply is cancelled and the notice is shown.
			if ((UsageType)usageTypeComboBox.SelectedExtendedItem.CastValueTo<String>() == UsageType.Unused ||
				siteNumber > 0)
				return;

			cancelEventArgs.Cancel = true;

			Notification.ShowDialog(
			   _translation.GetString("94688"),
				_environmentProvider.GetCurrentEnvironment().m_sGeneralCaption,
				MessageBoxButtons.OK,
				SystemIcons.Information,
				dialog);
		}

		private void OnLoad(Form dialog)
		{
			var usageTypeComboBox = dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr20059");
			var siteNumberTextBox = dialog.FirstControl<TextBox>("m_otxti_rr20005");
			var moduleNumberTextBox = dialog.FirstControl<TextBox>("m_otxti_rr20012");

			// The Unused entry must exist before the selection below and the checks in
			// UpdateControls and OnApply can match it.
			usageTypeComboBox.Items.Add
			(
				new ComboBoxExtendedItem(
					UsageType.Unused.Value,
					Message.Unused
				)
			);

			// Text that fails to parse also yields 0, so it is replaced by "0", and the module
			// number is reset along with it.
			Int32.TryParse(siteNumberTextBox.Text, out var siteNumber);
			if (siteNumber == 0)
			{
				if (siteNumberTextBox.Text != "0")
				{
					siteNumberTextBox.Text = "0";
				}
				if (moduleNumberTextBox.Text != "0")
				{
					moduleNumberTextBox.Text = "0";
				}

				// Chooses the Unused item added above, so a zero site number loads as an unused
				// input.
				usageTypeComboBox.Try
				(
					a => a.TrySelect
					(
						item => (UsageType)item.CastValueTo<string>() == UsageType.Unused
					)
				);
			}

			// Subscribing before the direct call keeps later user selections in step with the
			// state set at load.
			usageTypeComboBox.SelectedIndexChanged += UsageTypeComboBoxOnSelectedIndexChanged;

			UpdateControls(dialog);
		}

		private void UpdateControls(Form dialog)
		{
			// A null dialog also returns here, for example when the sender is not a control or has
			// no form.
			if ((dialog?.Disposing ?? true) || dialog.IsDisposed)
			{
				return;
			}
			var usageTypeComboBox = dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr20059");
			var isUnused = (UsageType)usageTypeComboBox.SelectedExtendedItem.CastValueTo<string>() == UsageType.Unused;
            
			// The combo box's own group box stays enabled so the user can switch back from Unused.
			// Its sibling group boxes under the grandparent are toggled.
			foreach (var groupBox in usageTypeComboBox.Parent.Parent.ControlsOf<GroupBox>().Where(item => item.Name != usageTypeComboBox.Parent.Name))
			{
				groupBox.Enabled = !isUnused;
			}

			var siteNumberTextBox = dialog.FirstControl<TextBox>("m_otxti_rr20005");
			var moduleNumberTextBox = dialog.FirstControl<TextBox>("m_otxti_rr20012");
			// Zeroed numbers stay consistent with OnApply, which accepts Unused whatever the site
			// number is.
			if (isUnused)
			{
				if (siteNumberTextBox.Text != "0")
				{
					siteNumberTextBox.Text = "0";
				}
				if (moduleNumberTextBox.Text != "0")
				{
					moduleNumberTextBox.Text = "0";
				}
			}
		}

		private void UsageTypeComboBoxOnSelectedIndexChanged(object sender, EventArgs e)
		{
			// The dialog is found again from the sender, because this handler does not keep a
			// reference to the form.
			UpdateControls((sender as Control)?.FindForm());
		}
	}
}
