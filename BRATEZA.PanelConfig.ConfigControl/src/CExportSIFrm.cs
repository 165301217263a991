using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Picks the SIs (or counters) below the selected node that are exported to the other panels
	/// (for the tree controller's export commands): the SIs not yet exported
	/// are listed; the scope is the network, or the panel's group when "group" is ticked.
	/// </summary>
	public class CExportSIFrm : CNodeListDialog
	{
		private readonly CheckBox m_ochkGroupScope = new CheckBox { Text = "Group", Dock = DockStyle.Bottom };

		public bool m_bExportToGroup;

		public CExportSIFrm(IEnvironment oEnv)
			: base(oEnv, oEnv.GetResource(40278), null)
		{
			Controls.Add(m_ochkGroupScope);
			SetNodes(Find(oEnv.m_oCurrentTreeNode, oNode => oNode is CExportableSi oSi && !(oNode is CImportedSi) && oSi.LinkedNode == null
				&& oNode.GetNodeName() != "REPLICATED_SI" && oNode.GetNodeName() != "REPLICATED_COUNTER"));
			FormClosing += (oSender, oArgs) => m_bExportToGroup = m_ochkGroupScope.Checked;
		}

		public bool IsGroupScope => m_ochkGroupScope.Checked;

		public ArrayList SIItemsToBeExported => CheckedNodes;
	}
}
