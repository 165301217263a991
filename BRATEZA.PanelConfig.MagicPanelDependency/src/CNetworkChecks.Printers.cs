using System.Collections;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public partial class CNetworkChecks
	{
		/// <summary>
		/// Imports the exported printer into the network and into the networks its scope reaches from
		/// there: with bIsGroupScope those of the network's group, else all of them.
		/// </summary>
		public void AutoImportPrinters(CExportedSi oExported, CTreeNodeNetwork oNetwork, bool bIsGroupScope)
		{
			var oNetworks = new ArrayList();
			GetNetworkNodesByScope(oNetworks, oNetwork, oNetwork.NetGroup, (bIsGroupScope ? SCOPE_OPTION.GROUP : SCOPE_OPTION.NETWORK).ToString(), true);
			var oReplication = new CReplicationOfMiscSis(m_oEnv);
			foreach (CTreeNodeNetwork oTarget in oNetworks)
			{
				oReplication.ImportSi(oExported, oTarget, true);
			}
		}
	}
}
