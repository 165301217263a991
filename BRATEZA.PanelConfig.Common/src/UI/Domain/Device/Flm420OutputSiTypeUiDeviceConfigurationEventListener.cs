/*
 * Adds SI type rules to the dialog of a switchpoint whose parent is an LSNI output device, for
 * accounts at version 3 iteration 1 or later. On Shown, a handler on the SI type combo keeps the
 * sub-number box, the SI number box and the rest position combo in step with the chosen type. On
 * Apply, the SI number is checked against the type, and a mismatch cancels the apply with a
 * message. Both paths find their controls by the name constants.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
	internal class Flm420OutputSiTypeUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
	{
		private readonly ITranslation _translation;

		private readonly IEnvironmentProvider _environmentProvider;

		private readonly IDomainContextProvider _domainContextProvider;

		/// <summary>
		/// OnApply does nothing if the SI number box or the SI type combo is missing. OnShown does
		/// nothing without the SI type combo.
		/// </summary>
		private const string CONTROL_NAME_SI_TYPE = "m_ocmb_rr20010";

		private const string CONTROL_NAME_REST_POSITION = "m_ocmb_rr20015";

		private const string CONTROL_NAME_SUB_NUMBER = "m_otxti_rr20012";

		private const string CONTROL_NAME_SI_NUMBER = "m_otxti_rr20005";

		public Flm420OutputSiTypeUiDeviceConfigurationEventListener(ITranslation translation, IEnvironmentProvider environmentProvider, IDomainContextProvider domainContextProvider)
		{
			_translation = translation;
			_environmentProvider = environmentProvider;
			_domainContextProvider = domainContextProvider;
		}

		public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
		{
			CNodeDialog dialog;
			IConfigurationNode configurationNode;
			dialog = deviceConfigurationEvent.Dialog;
			configurationNode = dialog.ConfigurationNode;

			if (!_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version3Iteration1.VersionNumber) ||
				!NodeDomainExtension.IsDevice(configurationNode, DeviceNodeName.Switchpoint))
			{
				return;
			}
			// Parent() may give null, so the null check comes before the result is tested as a
			// boolean.
			QueryExpressionBoolean<IConfigurationNode> isLsniParent =
			configurationNode.Parent()?.IsAnyDevice(DeviceNodeName.LsniOut1In1, DeviceNodeName.LsniOut8In2, DeviceNodeName.LsniOut2, DeviceNodeName.LsniOut2D);
			if (isLsniParent is null || !isLsniParent)
			{
				return;
			}
			switch (deviceConfigurationEvent.EventName)
			{
				case UiEventName.Shown:
					OnShown(deviceConfigurationEvent.Dialog);
					break;
				case UiEventName.Apply:
					OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.CancelEventArgs);
					break;
			}
		}

		private void OnApply(CNodeDialog dialog, CancelEventArgs cancelEventArgs)
		{
			TextBox textBoxSiNumber;

			textBoxSiNumber = dialog.FirstControl<TextBox>(CONTROL_NAME_SI_NUMBER);

			ComboBoxExtended comboSiType;

			comboSiType = dialog.FirstControl<ComboBoxExtended>(CONTROL_NAME_SI_TYPE);
			if (textBoxSiNumber == null || comboSiType == null)
			{
				return;
			}
			string sType;

			// With no selection the type is empty, and the checks below treat that as a valid,
			// non-invalid type.
			sType = comboSiType.SelectedItem<ComboBoxExtendedItem>()?.CastValueTo<string>() ?? string.Empty;
			// Text that does not parse, including an empty box, counts as SI number 0.
			if (!int.TryParse(textBoxSiNumber.Text, out var result))
			{
				result = 0;
			}
			// Example: type MP_SI_STATUS with SI number text "abc" gives 0, so the apply is
			// cancelled and message 94688 is shown. Both checks run, but at most one of them can
			// match.
			if (!sType.Equals("MP_SI_INVALID", StringComparison.Ordinal) && result == 0)
			{
				cancelEventArgs.Cancel = true;
				Notification.ShowDialog(_translation.GetString("94688"), _environmentProvider.GetCurrentEnvironment().m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Information, dialog);
			}
			// Example: MP_SI_INVALID with SI number 12 cancels the apply with message 94689. An
			// invalid type therefore needs SI number 0.
			if (sType.Equals("MP_SI_INVALID", StringComparison.Ordinal) && result != 0)
			{
				cancelEventArgs.Cancel = true;
				Notification.ShowDialog(_translation.GetString("94689"), _environmentProvider.GetCurrentEnvironment().m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Information, dialog);
			}
		}

		private static void OnShown(CNodeDialog dialog)
		{
			ComboBoxExtended siTypeCombo = dialog.FirstControl<ComboBoxExtended>(CONTROL_NAME_SI_TYPE);
			if (siTypeCombo == null)
			{
				return;
			}
			ComboBoxExtended restPosition = dialog.FirstControl<ComboBoxExtended>(CONTROL_NAME_REST_POSITION);
			TextBox textBox = dialog.FirstControl<TextBox>(CONTROL_NAME_SUB_NUMBER);
			TextBox siNumber = dialog.FirstControl<TextBox>(CONTROL_NAME_SI_NUMBER);

			textBox.Try(delegate (TextBox a)
			{
				// This sets only the initial state. The box is enabled for MP_SI_STATUS, and also
				// when nothing is selected, because the null result falls back to true.
				a.Enabled = siTypeCombo.SelectedItem<ComboBoxExtendedItem>()?.CastValueTo<string>().Equals("MP_SI_STATUS") ?? true;
			});
			// The SI number and rest position are not adjusted for the selection present at Shown.
			// They change only on later selection changes.
			siTypeCombo.SelectedIndexChanged += delegate (object comboSender, EventArgs args)
			{
				string siType;
				ComboBoxExtendedItem comboBoxExtendedItem;

				comboBoxExtendedItem = siTypeCombo.SelectedItem<ComboBoxExtendedItem>();
				siType = comboBoxExtendedItem?.CastValueTo<string>() ?? string.Empty;
				textBox.Try(delegate (TextBox a)
				{
					a.Enabled = siType.Equals("MP_SI_STATUS", StringComparison.Ordinal);

					if (!a.Enabled)
					{
						// A disabled sub-number box is reset to 0, so only MP_SI_STATUS keeps a
						// non-zero sub number.
						a.Text = 0.ToString();
					}
				});
				// Choosing MP_SI_INVALID zeroes the SI number, which is the rule OnApply enforces.
				if (siType.Equals("MP_SI_INVALID", StringComparison.Ordinal))
				{
					siNumber.Try(delegate (TextBox a)
					{
						a.Text = 0.ToString();
					});
				}
				string restPositionValue;

				// Example: MP_SI_DOORHOLDER selects OOT_ON. Every other type, including an empty
				// one, selects OOT_OFF.
				restPositionValue = (siType.Equals("MP_SI_DOORHOLDER") ? "OOT_ON" : "OOT_OFF");
				restPosition.Try(delegate (ComboBoxExtended a)
				{
					a.TrySelect((ComboBoxExtendedItem item) => item.CastValueTo<string>() == restPositionValue);
				});
			};
		}
	}
}
