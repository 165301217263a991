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
