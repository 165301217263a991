/*
 * Specializes the unsupported-server check for the BACnet server by supplying its panel node type
 * and the translation key for its name. The checking itself is inherited from
 * UnsupportedServerExistingConsistencyCheckListener.
 */
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Panel;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	/// <summary>
	/// Registered under its own concrete type rather than under IConsistencyCheckListener.
	/// </summary>
	[RegisterAs(typeof(UnsupportedBacnetServerExistingConsistencyCheckListener))]
	public class UnsupportedBacnetServerExistingConsistencyCheckListener : UnsupportedServerExistingConsistencyCheckListener
	{
		public UnsupportedBacnetServerExistingConsistencyCheckListener(IDomainContextProvider domainContextProvider,
			IConfigurationLimitsApi configurationLimitsApi, ITranslation translation)
			: base(domainContextProvider, configurationLimitsApi, translation)
		{
		}

		protected override PanelNodeType GetServerType() => PanelNodeType.ServerBacnet;

		protected override string GetServerTranslation() => "95123";
	}
}
