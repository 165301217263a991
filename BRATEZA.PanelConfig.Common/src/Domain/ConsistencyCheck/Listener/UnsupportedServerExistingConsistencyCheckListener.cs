using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	/// <summary>
	/// Reports a network server node of a type (BACnet, FSI, OPC, UGM...) that the account the
	/// configuration is edited under does not support (its node limit is 0). The subclasses name
	/// the server type and the translation key of its name.
	/// </summary>
	public abstract class UnsupportedServerExistingConsistencyCheckListener : IConsistencyCheckListener
	{
		private readonly IDomainContextProvider _domainContextProvider;
		private readonly IConfigurationLimitsApi _configurationLimitsApi;
		private readonly ITranslation _translation;

		protected UnsupportedServerExistingConsistencyCheckListener(IDomainContextProvider domainContextProvider,
			IConfigurationLimitsApi configurationLimitsApi, ITranslation translation)
		{
			_domainContextProvider = domainContextProvider;
			_configurationLimitsApi = configurationLimitsApi;
			_translation = translation;
		}

		protected abstract PanelNodeType GetServerType();

		protected abstract string GetServerTranslation();

		public IEnumerable<ConsistencyCheckOutputItem> Perform(
			ConsistencyCheckSession consistencyCheckSession,
			IConfigurationNode node,
			IConfigurationNode panelNode,
			IConfigurationNode rootNode)
		{
			PanelNodeType serverType = GetServerType();

			if (node == null || !serverType.Equals(node.GetPropertyRaw(DevicePropertyName.NodeType)))
			{
				yield break;
			}

			if (_configurationLimitsApi.MaxNodesOf(serverType) > 0)
			{
				yield break;
			}

			yield return new ConsistencyCheckOutputItem(
				consistencyCheckSession,
				ConsistencyCheckOutputItem.ItemLevel.Fatal,
				string.Format(Localization.Message.FeatureNotSupportedInCurrentRpsConfiguration + " ({0})", _translation.GetString(GetServerTranslation())),
				node);
		}
	}
}
