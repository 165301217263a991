using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The check of a fire brigade transmission unit's (FAT) connections to its transmission
	/// system (MTS), run from the tree controller's context menu: the FAT has its
	/// MTS connection, and a redundant connection has the node it is connected to.
	/// </summary>
	public class CMTSConsistencyCheck
	{
		private readonly IEnvironment m_oEnv;

		public CMTSConsistencyCheck(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>
		/// Runs the check for the FAT node; the result is shown unless bSilent. True when it passed.
		/// </summary>
		public bool ExecuteConsistencyCheckForMTS(IConfigurationNode oFatNode, bool bSilent)
		{
			var oMts = new CMTSDependency(m_oEnv, oFatNode);
			var bPassed = oMts.GetPrimaryMtsConnection() != null
				&& (!oMts.HasRedundantConnection() || oMts.GetRedundantConnectedNode() != null);
			if (!bSilent)
			{
				CMessageBox.Show(oFatNode.m_sDisplayName + ": " + (bPassed ? "OK" : m_oEnv.GetResource(94136)), m_oEnv.m_sGeneralCaption);
			}
			return bPassed;
		}
	}
}
