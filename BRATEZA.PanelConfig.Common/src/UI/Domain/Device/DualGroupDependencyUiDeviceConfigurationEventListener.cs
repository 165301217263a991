/*
 * Sets up the dual group dependency controls of a device dialog when it loads. A check box turns
 * the dependency on or off, and a text box holds its number, which comes from the node's AndZoneNr
 * property. OnEvent reacts only to Load, and only when both named controls exist. OnLoad then
 * fills the controls from the property and attaches a handler that keeps the text box enabled only
 * while the box is checked.
 */
using System;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
	/// <summary>
	///     This class listens to the <see cref="UiDeviceConfigurationEvent" /> events for a dual group dependency check.
	///     After a dual group dependency check shows if the configuration necessitates a display or not.
	/// </summary>
	internal class DualGroupDependencyUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
	{
		/// <summary>
		/// Zero in AndZoneNr means the dependency is off; any other value counts as on, and
		/// unchecking the box writes this zero back into the text box.
		/// </summary>
		private const int DisabledDualGroupDependencyNumber = 0;

		private const string DualGroupDependencyCheckBoxName = "m_ochk_ANDZONING";

		private const string DualGroupDependencyTextBoxName = "m_otxti_rr62459";

		private readonly ILogger _logger;

		public DualGroupDependencyUiDeviceConfigurationEventListener(ILogger logger)
		{
			_logger = logger;
		}

		public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
		{
			switch (deviceConfigurationEvent.EventName)
			{
			case UiEventName.Load:
				// Dialogs that lack either control are skipped here without error, so the
				// exception in OnLoad is reached only if a control disappears in between.
				if (deviceConfigurationEvent.Dialog.FirstControl<CheckBox>(DualGroupDependencyCheckBoxName) != null && deviceConfigurationEvent.Dialog.FirstControl<TextBox>(DualGroupDependencyTextBoxName) != null)
				{
					OnLoad(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
				}
				break;
			}
		}

		private void OnLoad(CNodeDialog dialog, IConfigurationNode treeNode)
		{
			// Dialogs that are closing or already disposed are left alone, since their controls
			// can no longer be changed.
			if (!dialog.Disposing && !dialog.IsDisposed)
			{
				_logger.Trace($"Activating Dual Group Dependency on `{dialog.GetType().FullName}` for `{treeNode}`");
				CheckBox dualGroupDependencyCheckBox = dialog.FirstControl<CheckBox>(DualGroupDependencyCheckBoxName);
				TextBox dualGroupDependencyNumberTextBox = dialog.FirstControl<TextBox>(DualGroupDependencyTextBoxName);
				if (dualGroupDependencyCheckBox == null || dualGroupDependencyNumberTextBox == null)
				{
					throw new InvalidOperationException("Dual dependency was activated but a control is missing");
				}
				int propertyValueAsInteger = treeNode.GetPropertyValueAsInteger(DevicePropertyName.AndZoneNr);
				bool flag = propertyValueAsInteger != DisabledDualGroupDependencyNumber;
				// The handler is attached before Checked is set below, so the initial assignment
				// already runs it whenever that assignment changes the check state.
				dualGroupDependencyCheckBox.CheckedChanged += delegate
				{
					if (!dualGroupDependencyCheckBox.Disposing && !dualGroupDependencyCheckBox.IsDisposed)
					{
						dualGroupDependencyNumberTextBox.Enabled = dualGroupDependencyCheckBox.Checked;
						if (!dualGroupDependencyCheckBox.Checked)
						{
							dualGroupDependencyNumberTextBox.Text = DisabledDualGroupDependencyNumber.ToString();
						}
					}
				};
				// Example: AndZoneNr 3 gives a checked box with an enabled text box showing 3, and
				// 0 gives an unchecked box with a disabled text box showing 0. Text and Enabled
				// are also set directly, because the handler does not fire when Checked keeps its
				// value.
				dualGroupDependencyCheckBox.Checked = flag;
				dualGroupDependencyNumberTextBox.Text = propertyValueAsInteger.ToString();
				dualGroupDependencyNumberTextBox.Enabled = flag;
			}
		}
	}
}
