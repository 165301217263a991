using System.Collections;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Picks the SIs (or, below a counter node, the counters) the other panels export that the
	/// selected panel imports (for the tree controller's import commands):
	/// the exports of the other networks not yet imported into this one are listed.
	/// m_oPositionArray holds the local numbers of the counters already imported.
	/// </summary>
	public class CImportReplicatedSi : CNodeListDialog
	{
		public ArrayList m_oPositionArray = new ArrayList();

		public CImportReplicatedSi(IEnvironment oEnv) : this(oEnv, null)
		{
		}

		protected CImportReplicatedSi(IEnvironment oEnv, string sSiType)
			: base(oEnv, oEnv.GetResource(40285), null)
		{
			var oNetwork = CExtendedHelperClass.SetSelectedTreeNode(oEnv.m_oCurrentTreeNode, "NETWORK", true) as CTreeNodeNetwork;
			var bCounters = sSiType == null && CExtendedHelperClass.SetSelectedTreeNode(oEnv.m_oCurrentTreeNode, "COUNTER_ADMIN", true) != null;
			var oImported = Find(oNetwork, oNode => oNode is CImportedSi).Cast<CImportedSi>().Select(oSi => (CExportableSi)oSi.ImportedFrom).ToList();
			SetNodes(FindInConfiguration(oNode => oNode is CExportedSi && (oNode.GetNodeName() == "REPLICATED_SI" || oNode.GetNodeName() == "REPLICATED_COUNTER")
				&& (oNode is CTreeNodeExportedCounter) == (bCounters || sSiType == "COUNTER")
				&& (sSiType == null || sSiType == "COUNTER" || ((CExportedSi)oNode).LinkedNode?.GetPropertyRaw(Common.Domain.Data.DevicePropertyName.SiType) == sSiType)
				&& CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", true) != oNetwork && !oImported.Contains((CExportableSi)oNode)));
			foreach (var oCounter in Find(oNetwork, oNode => oNode.GetNodeName() == "REMOTE_COUNTER"))
			{
				m_oPositionArray.Add(CBasicHelperClass.ConvertToInt(oCounter.GetPropertyValue(oEnv.GetResource(20005))));
			}
		}

		public ArrayList SIItemsToBeImported => CheckedNodes;
	}
}
