using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Adds nodes to the configuration tree and its tree view, running the dependency rules of
	/// the added nodes (before, on and after the addition).
	/// </summary>
	public class CAddition
	{
		/// <summary>
		/// The kind of addition going on, for the rules that act differently on a copy or a move.
		/// </summary>
		public static AdditionType TypeOfAdditionOperationGoingOn { get; set; } = AdditionType.Normal;

		/// <summary>
		/// Set by a rule that changed the tree so that the progress display must be redrawn.
		/// </summary>
		public static bool ProgressBarRefreshRequired { get; set; }

		protected readonly IEnvironment m_oEnv;

		public CAddition(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		public IConfigurationNode LastAddedCtreeNode { get; private set; }

		public CDependencyManager DependencyManager => m_oEnv.DependencyManager;

		/// <summary>
		/// Adds iCount new nodes of the definition below oParent at iIndex (the end for a
		/// negative or too large index). With createSubNodes the sub-nodes the definition
		/// always has are added too; with ignoreCondition the rules may not refuse the
		/// addition. The new nodes are appended to oNewlyCreated. False when none was added.
		/// </summary>
		public bool AddNodes(IConfigurationNode oParent, TreeNode oParentTreeNode, IDefaultConfigurationNode oDefaultNode, int iCount,
			bool createSubNodes = true, int iIndex = -1, bool ignoreCondition = false, ArrayList oNewlyCreated = null)
		{
			var bAdded = false;
			for (int i = 0; i < iCount; i++)
			{
				var oNode = m_oEnv.NodeCreator.CreateNode(oDefaultNode);
				if (oNode == null || !AddNode(oParent, oParentTreeNode, oNode, iIndex < 0 ? -1 : iIndex + i, DragDropEffects.None, ignoreCondition))
				{
					break;
				}
				if (createSubNodes)
				{
					AddSubNodes(oNode, oNode.LinkedTreeNode);
				}
				oNewlyCreated?.Add(oNode);
				bAdded = true;
			}
			return bAdded;
		}

		/// <summary>
		/// Adds the node (made elsewhere) below oParent at iIndex and runs its rules.
		/// </summary>
		public bool AddNodes(IConfigurationNode oParent, TreeNode oParentTreeNode, IConfigurationNode oNode, int iIndex,
			DragDropEffects oDragDropEffects = DragDropEffects.None, bool ignoreCondition = false, bool createSubNodes = false)
		{
			if (!AddNode(oParent, oParentTreeNode, oNode, iIndex, oDragDropEffects, ignoreCondition))
			{
				return false;
			}
			if (createSubNodes)
			{
				AddSubNodes(oNode, oNode.LinkedTreeNode);
			}
			return true;
		}

		/// <summary>
		/// Adds the sub-nodes the definition of the node always has (definition key AddSubNodes:
		/// node names separated by ';').
		/// </summary>
		public void AddSubNodes(IConfigurationNode oNode, TreeNode oTreeNode)
		{
			var sSubNodes = oNode.m_oDefaultNode?.GetProperty(DefaultProperties.ppAddSubNodes) ?? string.Empty;
			foreach (var sName in sSubNodes.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				if (m_oEnv.m_oDefaultNodesTable.TryGetValue(sName.Trim(), out var oDefaultNode))
				{
					AddNodes(oNode, oTreeNode, oDefaultNode, 1, true);
				}
			}
		}

		/// <summary>
		/// Adds those sub-nodes the definition of the node always has (see AddSubNodes) that the
		/// node lacks; onAdded is told of each node added.
		/// </summary>
		public void AddDefaultSubNodesIfRequired(IConfigurationNode oNode, TreeNode oTreeNode, bool createSubNodes, System.Action<IConfigurationNode> onAdded = null)
		{
			var sSubNodes = oNode.m_oDefaultNode?.GetProperty(DefaultProperties.ppAddSubNodes) ?? string.Empty;
			foreach (var sName in sSubNodes.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				if (m_oEnv.m_oDefaultNodesTable.TryGetValue(sName.Trim(), out var oDefaultNode)
					&& !oNode.m_oSubNodes.Any(oChild => oChild.m_oDefaultNode == oDefaultNode))
				{
					var oAdded = new ArrayList();
					AddNodes(oNode, oTreeNode, oDefaultNode, 1, createSubNodes, -1, false, oAdded);
					foreach (IConfigurationNode oChild in oAdded)
					{
						onAdded?.Invoke(oChild);
					}
				}
			}
		}

		private bool AddNode(IConfigurationNode oParent, TreeNode oParentTreeNode, IConfigurationNode oNode, int iIndex, DragDropEffects oDragDropEffects, bool ignoreCondition)
		{
			var oDependencyManager = DependencyManager;
			if (oParent == null || oNode == null)
			{
				return false;
			}
			if (oDependencyManager != null && !oDependencyManager.OnBeforeAddition(oNode) && !ignoreCondition)
			{
				return false;
			}
			if (!oParent.AddNode(oNode, iIndex))
			{
				return false;
			}
			if (oParentTreeNode != null && oNode.Visible)
			{
				CExtendedHelperClass.AddToTree(oParentTreeNode, oNode, oParent.m_oSubNodes.IndexOf(oNode));
			}
			LastAddedCtreeNode = oNode;
			m_oEnv.m_bConfigFileChanged = true;
			oDependencyManager?.OnAddition(oNode, oNode.LinkedTreeNode);
			oDependencyManager?.OnAfterAddition(oNode, oNode.LinkedTreeNode, oDragDropEffects);
			oDependencyManager?.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
			return true;
		}

		/// <summary>
		/// The sort the definition asks for (definition key AutoSortOn), empty for none.
		/// </summary>
		public string SortRequirement(IDefaultConfigurationNode oDefaultNode)
		{
			return oDefaultNode?.GetProperty(DefaultProperties.ppAutoSortOn) ?? string.Empty;
		}

		/// <summary>
		/// Sorts the sub-nodes of oParent by the property (numerically when bNumeric, and in
		/// reverse with bDescending); with bRefreshTree the tree view follows. Nodes of another
		/// kind than sOnlyNodeName (when given) keep their places.
		/// </summary>
		public void SortNodes(IConfigurationNode oParent, bool bDescending, string sPropertyName, bool bNumeric, bool bRefreshTree, string sOnlyNodeName)
		{
			if (oParent == null)
			{
				return;
			}
			var oSortable = oParent.m_oSubNodes.Where(oNode => string.IsNullOrEmpty(sOnlyNodeName) || oNode.GetNodeName() == sOnlyNodeName).ToList();
			var oSorted = bNumeric
				? oSortable.OrderBy(oNode => CBasicHelperClass.ConvertToInt(oNode.GetPropertyValue(sPropertyName))).ToList()
				: oSortable.OrderBy(oNode => oNode.GetPropertyValue(sPropertyName), System.StringComparer.CurrentCulture).ToList();
			if (bDescending)
			{
				oSorted.Reverse();
			}
			var iNext = 0;
			for (int i = 0; i < oParent.m_oSubNodes.Count; i++)
			{
				if (oSortable.Contains(oParent.m_oSubNodes[i]))
				{
					oParent.m_oSubNodes[i] = oSorted[iNext++];
				}
			}
			if (bRefreshTree && oParent.LinkedTreeNode != null)
			{
				oParent.LinkedTreeNode.Nodes.Clear();
				foreach (var oNode in oParent.m_oSubNodes)
				{
					oNode.LinkedTreeNode = null;
				}
				oParent.LoadTreeBranch();
			}
		}
	}
}
