using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The kinds of sensor (asked by the tree controller's address override): a
	/// manual sensor (call point) is a kind of node whose definition is of the MANUALDETECTOR type,
	/// in the current configuration's node definitions.
	/// </summary>
	public class CSensorTypes
	{
		public bool IsManualSensor(string sNodeName)
		{
			var oEnv = ServiceLocator.GetService<IEnvironmentProvider>()?.GetCurrentEnvironment();
			return sNodeName != null && oEnv?.m_oDefaultNodesTable != null
				&& oEnv.m_oDefaultNodesTable.TryGetValue(sNodeName, out var oDefaultNode) && oDefaultNode.IsType("MANUALDETECTOR");
		}
	}
}
