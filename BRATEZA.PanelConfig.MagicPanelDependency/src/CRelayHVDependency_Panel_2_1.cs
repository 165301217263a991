using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the high-voltage relay ports from panel 2.1 (RELAY_PORT_HV, RELAY_PORT_RLHVI):
	/// those of 2.0, with the domain context the manager hands in.
	/// </summary>
	public class CRelayHVDependency_Panel_2_1 : CRelayHVDependency_Panel_2_0
	{
		private readonly IDomainContextProvider _domainContextProvider;

		public CRelayHVDependency_Panel_2_1(IEnvironment Env, IDomainContextProvider domainContextProvider) : base(Env)
		{
			_domainContextProvider = domainContextProvider;
		}
	}
}
