using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// The Ethernet settings of all panels in one grid (opened from the tree
	/// controller's context menu): a row per Ethernet parameter
	/// node (ETHERNET_PARAM) of the configuration and a column per property; OK writes the changed
	/// values back and runs the nodes' update rules.
	/// </summary>
	public class CEthernetConfig_DataGrid : CElementTableDialog
	{
		public CEthernetConfig_DataGrid(IEnvironment oEnv) : base(oEnv, null, oEnv.m_oSubNodes.SelectMany(Collect))
		{
			Text = "Ethernet";
		}

		private static IEnumerable<IConfigurationNode> Collect(IConfigurationNode oNode)
		{
			return (oNode.GetNodeName() == "ETHERNET_PARAM" ? new[] { oNode } : Enumerable.Empty<IConfigurationNode>())
				.Concat(oNode.m_oSubNodes.Concat(oNode.m_oNonVisibleSubNodes).SelectMany(Collect));
		}
	}
}
