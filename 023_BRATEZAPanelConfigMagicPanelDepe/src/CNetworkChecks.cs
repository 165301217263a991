using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Look-ups over the panels of a networked configuration (network nodes by address, ...).
	/// </summary>
	public class CNetworkChecks
	{
		private readonly IEnvironment m_oEnv;

		public CNetworkChecks(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}
	}
}
