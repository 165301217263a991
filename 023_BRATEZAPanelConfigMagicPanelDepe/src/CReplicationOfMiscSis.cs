using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Replication (export) of SIs to the other panels of the network.
	/// </summary>
	public class CReplicationOfMiscSis
	{
		private readonly IEnvironment m_oEnv;

		public CReplicationOfMiscSis(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}
	}
}
