/*
 * Enables the allowed-administration checkboxes of a device dialog when its SI type combo selects
 * one of four security item types. On Shown, the checkboxes are enabled and their checked state is
 * copied from the node's properties. Later combo changes only re-enable them, without reading the
 * node. For any other SI type the checkboxes are left as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
	internal class RelayAllowedAdministrationUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
	{
		/// <summary>
		/// Maps each checkbox name to the node property whose Yes value the checkbox mirrors.
		/// </summary>
		private static readonly Dictionary<string, DevicePropertyName> _allowedAdministrationProperty = new Dictionary<string, DevicePropertyName>
		{
			{
				"m_ochk_rr20077",
				DevicePropertyName.Bypassable
			},
			{
				"m_ochk_rr20079",
				DevicePropertyName.Blockable
			},
			{
				"m_ochk_rr20086",
				DevicePropertyName.Silenceable
			},
			{
				"m_ochk_rr20087",
				DevicePropertyName.Drillable
			}
		};

		private static readonly SecurityItemType[] _targetSecurityItemTypes = new SecurityItemType[4]
		{
			SecurityItemType.MpSiControl,
			SecurityItemType.MpSiHvac,
			SecurityItemType.MpSiFireExtinguisher_MpStFireExVds,
			SecurityItemType.MpSiFireExtinguisher_MpStFireExVds05
		};

		private readonly IEnvironmentProvider _environmentProvider;

		public RelayAllowedAdministrationUiDeviceConfigurationEventListener(IEnvironmentProvider environmentProvider)
		{
			_environmentProvider = environmentProvider;
		}

		public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
		{
			// Only nodes with an SI type or a type property are handled; either one is enough.
			if (!deviceConfigurationEvent.Dialog.ConfigurationNode.HasProperty(DevicePropertyName.SiType) && !deviceConfigurationEvent.Dialog.ConfigurationNode.HasProperty(DevicePropertyName.Type))
			{
				return;
			}
			if (deviceConfigurationEvent.EventName != UiEventName.Shown)
			{
				return;
			}
			OnShown(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
		}

		private void OnShown(CNodeDialog dialog, IConfigurationNode node)
		{
			ComboBoxExtended control = FindSiTypeCombo(dialog);
			if (control == null)
			{
				return;
			}
			UpdateAllowedAdministrations(control, node);
			// Both change events rerun the update without a node. They enable the checkboxes but
			// never reset their checked state.
			control.SelectedIndexChanged += delegate (object o, EventArgs _)
			{
				UpdateAllowedAdministrations(o as ComboBoxExtended);
			};
			control.SelectionChangeCommitted += delegate (object o, EventArgs _)
			{
				UpdateAllowedAdministrations(o as ComboBoxExtended);
			};
			// The flag is cleared after the initial sync, which may have toggled checkboxes.
			_environmentProvider.GetCurrentEnvironment().IsDataUpdated = false;
		}

		private static ComboBoxExtended FindSiTypeCombo(CNodeDialog dialog)
		{
			// Falls back to the type combo name when the SI type combo is absent.
			return dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr20010") ?? dialog.FirstControl<ComboBoxExtended>("m_ocmb_Type");
		}

		private static void UpdateAllowedAdministrations(ComboBox siType, IConfigurationNode node = null)
		{
			// Returns if the selection is not an extended item or the combo is not yet on a form.
			if (!(siType.SelectedItem is ComboBoxExtendedItem comboBoxExtendedItem) || !(siType.FindForm() is Form form))
			{
				return;
			}
			SecurityItemType selectedSecurityItemType = (SecurityItemType)comboBoxExtendedItem.Value?.ToString();
			if (!_targetSecurityItemTypes.Any((SecurityItemType a) => a.Equals(selectedSecurityItemType, true)))
			{
				return;
			}
			foreach (KeyValuePair<string, DevicePropertyName> item in _allowedAdministrationProperty)
			{
				CheckBox checkBox = form.FirstControl<CheckBox>(item.Key);
				if (checkBox != null)
				{
					checkBox.Enabled = true;
					// Example: property Yes with the box unchecked flips the box to checked. Any
					// non-Yes value means unchecked, and a matching state is left alone.
					if (node != null && StandardType.YesType.Equals(node.GetPropertyRaw(item.Value)) != checkBox.Checked)
					{
						checkBox.Checked = !checkBox.Checked;
					}
				}
			}
		}
	}
}
