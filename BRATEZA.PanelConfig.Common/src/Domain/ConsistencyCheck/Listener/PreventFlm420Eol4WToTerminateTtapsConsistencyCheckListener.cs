/*
 * Yields one fatal item for an LsniEol4W device that has no LsnSensors child and whose nearest
 * LsnModules ancestor is in TTAP mode or is absent. Devices whose direct parent is an LSN bus are
 * exempt.
 */
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using System.Collections.Generic;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.BT.RPS.Domain.Data;
using Localization;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	[RegisterAs(typeof(IConsistencyCheckListener))]
	class PreventFlm420Eol4WToTerminateTtapsConsistencyCheckListener : IConsistencyCheckListener
	{
		public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession,
			IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
		{
			// The != false test passes when the mode equals LsnTtap, and also when the ancestor or
			// its mode is missing, because the null-propagated result is then null.
			if (node != null && node.IsDevice(DeviceNodeName.LsniEol4W)
							 && node.FirstParent(a => a.IsType(DeviceType.LsnModules))?.GetPropertyRaw(DevicePropertyName.Mode)?.Equals(OptionDeviceModeLsnModules.LsnTtap) != false
							 && node.FirstChild(a => a.IsType(DeviceType.LsnSensors)) == null)
			{
				if (node.Parent().IsDevice(DeviceNodeName.LsnBus))
					yield break;

				yield return new ConsistencyCheckOutputItem(consistencyCheckSession,
					ConsistencyCheckOutputItem.ItemLevel.Fatal, string.Format(Message.XCanNotBeUsedAsLastDeviceOnTtap, node.GetCtnOrDeviceName()), node);
			}
		}
	}
}
