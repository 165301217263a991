using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Counts the points (field devices) of the panels against the limits of a panel and of the network.
	/// </summary>
	public class CSensorCounter
	{
		private static CSensorCounter m_oInstance;
		private readonly IEnvironment m_oEnv;

		private CSensorCounter(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		public static CSensorCounter Init(IEnvironment oEnv)
		{
			m_oInstance = new CSensorCounter(oEnv);
			return m_oInstance;
		}

		/// <summary>
		/// How many more nodes of a kind the panel above oBelow can take: the maximum of the
		/// kind's definition less the nodes of that kind already in the panel and those being added
		/// with it; -1 when the definition sets no maximum.
		/// </summary>
		public static int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			var iMax = CBasicHelperClass.ConvertToInt(oNodeToAdd.GetProperty(DefaultProperties.ppMax));
			if (iMax <= 0)
			{
				return -1;
			}
			var iAvailable = iMax - CountInPanel(oBelow, oNodeToAdd.m_sDefaultSaveName, null) - (oAlreadyAddedNodes?.Count ?? 0);
			return iAvailable < 0 ? 0 : iAvailable;
		}

		/// <summary>
		/// Like GetAvailable for a node moved or copied below oBelow: a node moved within its own
		/// panel does not count against it.
		/// </summary>
		public static int GetAvailableForMove(IConfigurationNode oBelow, IConfigurationNode oMovedOrCopiedNode, IDefaultConfigurationNode oNodeToAdd, DragDropEffects oDragDropEffects)
		{
			var iMax = CBasicHelperClass.ConvertToInt(oNodeToAdd.GetProperty(DefaultProperties.ppMax));
			if (iMax <= 0)
			{
				return -1;
			}
			var oLeaveOut = oDragDropEffects == DragDropEffects.Move ? oMovedOrCopiedNode : null;
			var iAvailable = iMax - CountInPanel(oBelow, oNodeToAdd.m_sDefaultSaveName, oLeaveOut);
			return iAvailable < 0 ? 0 : iAvailable;
		}

		private static int CountInPanel(IConfigurationNode oBelow, string sNodeName, IConfigurationNode oLeaveOut)
		{
			var oPanel = CExtendedHelperClass.SetSelectedTreeNode(oBelow, "PANEL", true) ?? oBelow;
			var oNodes = new List<IConfigurationNode>();
			new CBasicHelperClass().GetAllOfSpecificName(oNodes, oPanel, sNodeName, true);
			oNodes.Remove(oLeaveOut);
			return oNodes.Count;
		}

		/// <summary>
		/// The most points (SIs of type MP_SI_POINT) of one panel and of the whole network; a
		/// server node (OPC, MCP, FSI) sees all points of the network.
		/// </summary>
		public const int MaxPointsForOnePanelNode = 4096;
		public const int MaxPointsFPA5000Node = MaxPointsForOnePanelNode;
		public const int MaxPointsForNwk = 32768;

		private const string POINT_SI_TYPE = "MP_SI_POINT";

		/// <summary>
		/// The points of the network node (panel) of the node.
		/// </summary>
		public int GetCurrentNetworkNodePointsCount(IConfigurationNode oNode)
		{
			return CountPoints(CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", true) ?? oNode);
		}

		/// <summary>
		/// The points of all network nodes of the configuration.
		/// </summary>
		public int GetAllPointsCountAcrossNodes(IConfigurationNode oNode)
		{
			var iCount = 0;
			foreach (var oRoot in m_oEnv.m_oSubNodes)
			{
				iCount += CountPoints(oRoot);
			}
			return iCount;
		}

		/// <summary>
		/// The panel of the node, or the network, holds as many points as it may.
		/// </summary>
		public bool IsPointsReachedToMax(IConfigurationNode oNode)
		{
			return GetCurrentNetworkNodePointsCount(oNode) >= MaxPointsForOnePanelNode || GetAllPointsCountAcrossNodes(oNode) >= MaxPointsForNwk;
		}

		/// <summary>
		/// One more server node (which sees all points) may go into the network: the network's
		/// points stay within what one node may see.
		/// </summary>
		public bool IsOneMoreOPCNodeAllowed(IConfigurationNode oNode)
		{
			return GetAllPointsCountAcrossNodes(oNode) <= MaxPointsFPA5000Node;
		}

		/// <summary>
		/// How many more points the panel of the network node may hold.
		/// </summary>
		public int GetAvailableNumberOfSensors(IConfigurationNode oNetworkNode, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			var iAvailable = MaxPointsForOnePanelNode - GetCurrentNetworkNodePointsCount(oNetworkNode) - (oAlreadyAddedNodes?.Count ?? 0);
			return iAvailable < 0 ? 0 : iAvailable;
		}

		private static int CountPoints(IConfigurationNode oNode)
		{
			if (oNode == null)
			{
				return 0;
			}
			var iCount = oNode.GetPropertyRaw(BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName.SiType) == POINT_SI_TYPE ? 1 : 0;
			foreach (var oSubNode in oNode.m_oSubNodes)
			{
				iCount += CountPoints(oSubNode);
			}
			return iCount;
		}

		/// <summary>
		/// Lets go of the counter the manager made (the last one made is the one in use).
		/// </summary>
		public void Dispose()
		{
			if (ReferenceEquals(m_oInstance, this))
			{
				m_oInstance = null;
			}
		}
	}
}
