/*
 * Warns on every RlhvI relay port whose usage type is fire extinguisher. The two-sentence message
 * says the HV relay with that usage does not comply with VdS2496 (1996) and points to the LSN RLE
 * relay instead. Device names come from device metadata when it is available.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Localization;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	[RegisterAs(typeof(IConsistencyCheckListener))]
	class RhvExtinguishingInterfaceNotSupportedConsistencyCheckListener : IConsistencyCheckListener
	{
		private readonly IDeviceMetaQuery _deviceMetaQuery;
		private readonly ITranslation _translation;

		public RhvExtinguishingInterfaceNotSupportedConsistencyCheckListener(IDeviceMetaQuery deviceMetaQuery, ITranslation translation)
		{
			_deviceMetaQuery = deviceMetaQuery;
			_translation = translation;
		}

		public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
		{
			if (!node.IsDevice(DeviceNodeName.RelayPortRlhvi))
			{
				yield break;
			}

			var siType = (SecurityItemType)node.GetPropertyRaw(DevicePropertyName.SiType);
			// Any usage type other than fire extinguisher ends the check silently.
			if (!siType.Equals(SecurityItemType.MpSiFireExtinguisher, true))
			{
				yield break;
			}

			// If no metadata is found, the device node name itself is shown in place of the CTN.
			var hvUsageDeviceMeta = _deviceMetaQuery.GetDeviceMeta(DeviceNodeName.Rlhvi);
			var rleUsageDeviceMeta = _deviceMetaQuery.GetDeviceMeta(DeviceNodeName.LsniRle);
			// The outer format joins the two sentences as "{0}. {1}"; the standard's name is
			// passed as a literal rather than a translation.
			yield return new ConsistencyCheckOutputItem(consistencyCheckSession,
				ConsistencyCheckOutputItem.ItemLevel.Warning,
				string.Format("{0}. {1}",
					string.Format(Message.XWithUsageTypeYIsNotComplaintToZ,
								hvUsageDeviceMeta?.Ctn ?? DeviceNodeName.Rlhvi,
								_translation.GetString(SecurityItemType.MpSiFireExtinguisher.Value),
								"VdS2496 (1996)"),
					string.Format(Message.ForThisUseCasePleaseUseX,
								rleUsageDeviceMeta?.Ctn ?? DeviceNodeName.LsniRle)),
				node);
		}
	}
}
