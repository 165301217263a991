using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the batteries of the power modules (BATTERY). Like the other power rules it
	/// checks the hidden nodes too from panel 2.7 (the manager sets IncludeNonVisibleNodesInChecks).
	/// </summary>
	public class BatteryDependency : CGenericSIDependency
	{
		private readonly IDomainContextProvider _domainContextProvider;

		public BatteryDependency(IEnvironment oEnv, IDomainContextProvider domainContextProvider) : base(oEnv)
		{
			_domainContextProvider = domainContextProvider;
		}
	}
}
