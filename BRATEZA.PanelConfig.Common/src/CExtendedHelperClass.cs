using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Domain.Device;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Tree helpers on top of CBasicHelperClass: finding the node of a kind above or below a
	/// node, and placing nodes in the configuration tree and its tree view.
	/// </summary>
	public partial class CExtendedHelperClass : CBasicHelperClass
	{
		/// <summary>
		/// The node with the node name: with bSearchUpwards the node itself or its nearest
		/// parent, else the node itself or the first one in its branch. Null when there is none.
		/// </summary>
		public static IConfigurationNode SetSelectedTreeNode(IConfigurationNode oNode, string sNodeName, bool bSearchUpwards)
		{
			return Find(oNode, oCandidate => oCandidate.GetNodeName() == sNodeName, bSearchUpwards);
		}

		/// <summary>
		/// As SetSelectedTreeNode, for the node of the type.
		/// </summary>
		public IConfigurationNode SetSelectedPPTypeNode(IConfigurationNode oNode, string sType, bool bSearchUpwards)
		{
			return Find(oNode, oCandidate => oCandidate.IsType(sType), bSearchUpwards);
		}

		/// <summary>
		/// The LSN element (a node of type LSNMODULES) the node is part of.
		/// </summary>
		public static IConfigurationNode GetParentLSNElement(IConfigurationNode oNode)
		{
			return Find(oNode, oCandidate => oCandidate.IsType(Domain.Data.DeviceType.LsnModules), true);
		}

		/// <summary>
		/// Places the node below the parent at the position (its callers show it with AddToTree).
		/// </summary>
		public static bool AddNode(IConfigurationNode oParent, IConfigurationNode oNode, int iPosition)
		{
			return oParent != null && oNode != null && oParent.AddNode(oNode, iPosition);
		}

		/// <summary>
		/// Files the node as a hidden sub-node of the parent (saved with it, not shown in the tree).
		/// </summary>
		public void AddToNonVisibleSubNodes(IConfigurationNode oParent, IConfigurationNode oNode)
		{
			if (oParent == null || oNode == null)
			{
				return;
			}
			oParent.m_oNonVisibleSubNodes ??= new System.Collections.Generic.List<IConfigurationNode>();
			oNode.m_oParent = oParent;
			oParent.m_oNonVisibleSubNodes.Add(oNode);
		}

		/// <summary>
		/// Shows the node (and its visible branch) below the tree-view node at the position.
		/// </summary>
		public static TreeNode AddToTree(TreeNode oBelow, IConfigurationNode oNode, int iPosition)
		{
			var oTreeNode = new TreeNode(oNode.UpdateDisplayName()) { Tag = oNode };
			if (iPosition < 0 || iPosition > oBelow.Nodes.Count)
			{
				iPosition = oBelow.Nodes.Count;
			}
			oBelow.Nodes.Insert(iPosition, oTreeNode);
			oNode.LinkedTreeNode = oTreeNode;
			oNode.UpdateDisplayIcon();
			oNode.LoadTreeBranch();
			return oTreeNode;
		}

		/// <summary>
		/// A classic-only (CL) LSN sensor: an LSN device that is not of the improved kind, so the
		/// LSN module it goes to must run in classic mode.
		/// </summary>
		public bool IsCLTypeSensor(IDefaultConfigurationNode oDefaultNode, IEnvironment oEnv)
		{
			return oDefaultNode.IsLsnSensorDevice() && !oDefaultNode.IsImproved();
		}

		/// <summary>
		/// Whether one of the node names (of the environment's definitions) is a CL-type sensor.
		/// </summary>
		public bool IsCLTypeSensorPresent(System.Collections.ArrayList oNodeNames, IEnvironment oEnv)
		{
			foreach (string sNodeName in oNodeNames)
			{
				if (oEnv.m_oDefaultNodesTable.TryGetValue(sNodeName, out var oDefaultNode) && IsCLTypeSensor(oDefaultNode, oEnv))
				{
					return true;
				}
			}
			return false;
		}

		private static IConfigurationNode Find(IConfigurationNode oNode, System.Func<IConfigurationNode, bool> oMatch, bool bSearchUpwards)
		{
			if (oNode == null)
			{
				return null;
			}
			if (oMatch(oNode))
			{
				return oNode;
			}
			if (bSearchUpwards)
			{
				return Find(oNode.m_oParent, oMatch, true);
			}
			foreach (var oChild in oNode.m_oSubNodes)
			{
				var oFound = Find(oChild, oMatch, false);
				if (oFound != null)
				{
					return oFound;
				}
			}
			return null;
		}
	}
}
