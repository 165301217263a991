using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device
{
	/// <summary>
	///     This class listens to the <see cref="T:RAMV.PanelConfig.Common.UI.Event.UiDeviceConfigurationEvent" /> events for a
	///     configurable LED check.
	///     If the check evaluates as true the LED active high/low is hidden as it only applies to LEDs on the main board.
	/// </summary>
	internal class ConfigurableLedUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
	{
		private readonly IDomainContextProvider _domainContextProvider;

		public ConfigurableLedUiDeviceConfigurationEventListener(IDomainContextProvider domainContextProvider)
		{
			_domainContextProvider = domainContextProvider;
		}

		public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
		{
			UiEventName eventName = deviceConfigurationEvent.EventName;
			// Hides the option only for LEDs whose parent is the onboard device, and only from the
			// given account version upward; LEDs without a parent are left alone.
			if (eventName == UiEventName.Load && _domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version3Iteration1.VersionNumber) && deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.Led) && deviceConfigurationEvent.Dialog.ConfigurationNode.HasParent() && deviceConfigurationEvent.Dialog.ConfigurationNode.Parent().IsDevice(DeviceNodeName.Onboard))
			{
				// Throws a null reference if the group box is absent; the conditions above are
				// assumed to guarantee it exists.
				deviceConfigurationEvent.Dialog.FirstControl<GroupBox>("m_ogrp_rr20015").Visible = false;
			}
		}
	}
}
