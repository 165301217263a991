/*
 * Checks user-management nodes in accounts at Version3Iteration1 or later against four
 * remote-access entries, each pairing a required Id with a device kind. For every entry it counts
 * matching children and compares that count with the per-node maximum from
 * IConfigurationLimitsApi. It yields a fatal item for each entry over its limit. After the loop it
 * yields one more fatal item if no entry matched at all. The result is lazy, so the limit and
 * environment lookups happen only while the caller enumerates.
 */
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Localization;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	[RegisterAs(typeof(IConsistencyCheckListener))]
	public class OperatorRemoteAccessLimitConsistencyCheckListener : IConsistencyCheckListener
	{
		private readonly IDomainContextProvider _domainContextProvider;
		private readonly IConfigurationLimitsApi _configurationLimitsApi;
		private readonly IEnvironmentProvider _environmentProvider;
		private readonly ITranslation _translation;

		/// <summary>
		/// Maps an Id value to the device kind it goes with; a child counts for a pair when it is a
		/// User or that kind and its Id equals the key.
		/// </summary>
		private readonly Dictionary<int, DeviceNodeName> _remoteAccess = new Dictionary<int, DeviceNodeName> {
            { 10016, DeviceNodeName.RemoteAccessLevel1 },
            { 10015, DeviceNodeName.RemoteAccessLevel2 },
            { 10014, DeviceNodeName.RemoteAccessLevel3 },
            { 10001, DeviceNodeName.RemoteAccessLevel4 }
        };

		public OperatorRemoteAccessLimitConsistencyCheckListener(IDomainContextProvider domainContextProvider, IConfigurationLimitsApi configurationLimitsApi, IEnvironmentProvider environmentProvider, ITranslation translation)
		{
			_domainContextProvider = domainContextProvider;
			_configurationLimitsApi = configurationLimitsApi;
			_environmentProvider = environmentProvider;
			_translation = translation;

		}

		public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
		{
			if (node != null && node.IsDevice(DeviceNodeName.UserManagement))
			{
				if (_domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version3Iteration1))
				{
					yield break;
				}

				var numberOfRemoteAccessNodes = 0;
				foreach (var remoteAccess in _remoteAccess)
				{
					// The limit is looked up per device kind and per node, so different
					// user-management nodes may allow different counts.
					var maximumOfDevicesAllowed = _configurationLimitsApi.MaxDeviceOf(remoteAccess.Value, node);
					var remoteAccessNode = node.Children(childNode => childNode.IsAnyDevice(DeviceNodeName.User, remoteAccess.Value) 
						&& childNode.GetPropertyValueAsInteger(DevicePropertyName.Id) == remoteAccess.Key);

					var remoteAccessNodesCount = remoteAccessNode.Length;

					numberOfRemoteAccessNodes += remoteAccessNodesCount;
					// Example: two children with Id 10016 against a maximum of 1 yield one fatal
					// item for that entry, and the remaining entries are still checked.
					if (remoteAccessNodesCount > maximumOfDevicesAllowed)
					{
						// The display name comes from the environment's default-node table keyed
						// by the kind's name; with no entry, the text of key 86952 is used, and a
						// null translation becomes an empty message.
						_environmentProvider.GetCurrentEnvironment().m_oDefaultNodesTable.TryGetValue(
							remoteAccess.Value.ToString(), out var defaultNodeDeviceLimitRange);

						yield return new ConsistencyCheckOutputItem(
							consistencyCheckSession,
							ConsistencyCheckOutputItem.ItemLevel.Fatal,
							_translation.GetString("95031", defaultNodeDeviceLimitRange?.m_sDefaultDisplayName ?? _translation.GetString("86952")) ?? string.Empty,
							node);
					}
				}

				// Counts from all four entries are summed, so this fires only when none of them
				// matched; an exceeded limit alone never triggers it.
				if (numberOfRemoteAccessNodes == 0)
				{
					var uniqueName = Localization.Message.Operator + " - " + _translation.GetString("86952");
					yield return new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Fatal, string.Format(Message.MissingX, uniqueName), node);
				}
			}
		}
	}
}
