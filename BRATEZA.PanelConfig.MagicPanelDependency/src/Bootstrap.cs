using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelDependency.ConsistencyCheck;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Registers the services of the dependency-rule library that carry no RegisterAs attribute:
	/// the consistency-check handlers of the panel's devices.
	/// </summary>
	public class Bootstrap : IContainerRegister
	{
		public void RegisterServices(IContainer container)
		{
			container.RegisterType<MisconfiguredDeviceLogicalAddressConsistencyCheckHandler, IConsistencyCheckHandler>();
			container.RegisterType<Eol4WireCalculationConsistencyCheckHandler, IConsistencyCheckHandler>();
		}

		public void AfterBuild(IContainer container)
		{
		}
	}
}
