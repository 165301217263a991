using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Adds nodes to the configuration tree and its tree view, running the dependency rules of
	/// the added nodes (before, on and after the addition).
	/// </summary>
	public partial class CAddition
	{
		/// <summary>
		/// The kind of addition going on, for the rules that act differently on a copy or a move.
		/// </summary>
		public static AdditionType TypeOfAdditionOperationGoingOn { get; set; } = AdditionType.Normal;

		/// <summary>
		/// Runs oCopy as a copy operation (the copy guard set, COPYALL the addition type), both
		/// put back afterwards.
		/// </summary>
		public static void RunAsCopy(System.Action oCopy)
		{
			var bCopyGoingOn = CTreeNode.m_bCopyOperationGoingOn;
			var eAddition = TypeOfAdditionOperationGoingOn;
			CTreeNode.m_bCopyOperationGoingOn = true;
			TypeOfAdditionOperationGoingOn = AdditionType.COPYALL;
			try
			{
				oCopy();
			}
			finally
			{
				CTreeNode.m_bCopyOperationGoingOn = bCopyGoingOn;
				TypeOfAdditionOperationGoingOn = eAddition;
			}
		}

		/// <summary>
		/// Set by a rule that changed the tree so that the progress display must be redrawn.
		/// </summary>
		public static bool ProgressBarRefreshRequired { get; set; }

		protected readonly IEnvironment m_oEnv;

		/// <summary>
		/// The first addition of an environment is its addition object from the start: the rules
		/// the panel family's dependency manager makes next read it in their constructors.
		/// </summary>
		public CAddition(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
			m_oEnv.AttachIfNone(CEnvironmentClassKeys.AdditionObject, this);
		}

		public IConfigurationNode LastAddedCtreeNode { get; private set; }

		/// <summary>
		/// Long additions show their progress.
		/// </summary>
		public bool m_bToShowProgressBar = true;

		/// <summary>
		/// Set by the panel family: the sort position is found among all sub-nodes, not only those
		/// of the added node's kind.
		/// </summary>
		protected bool m_bDisableSortTypeChecking;

		/// <summary>
		/// Set by the panel family: CompareModules does not ask the dependency rules first.
		/// </summary>
		protected bool m_bDisableSpecialCompareProcessing;

		protected CGenericNodeControl m_oNodeControl => m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl) as CGenericNodeControl;

		public CDependencyManager DependencyManager => m_oEnv.DependencyManager;

		/// <summary>
		/// Adds iCount new nodes of the definition below oParent at iIndex (the end for a
		/// negative or too large index). With createSubNodes the sub-nodes the definition
		/// always has are added too; with ignoreCondition the rules may not refuse the
		/// addition. The new nodes are appended to oNewlyCreated. With onlyLogical the nodes go
		/// into the configuration only, without tree-view nodes. False when none was added.
		/// </summary>
		public bool AddNodes(IConfigurationNode oParent, TreeNode oParentTreeNode, IDefaultConfigurationNode oDefaultNode, int iCount,
			bool createSubNodes = true, int iIndex = -1, bool ignoreCondition = false, ArrayList oNewlyCreated = null, bool onlyLogical = false)
		{
			if (onlyLogical)
			{
				oParentTreeNode = null;
			}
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
		/// Adds the node (made elsewhere) as the last one below oParent and runs its rules.
		/// </summary>
		public bool AddNodes(IConfigurationNode oParent, TreeNode oParentTreeNode, IConfigurationNode oNode)
		{
			return AddNodes(oParent, oParentTreeNode, oNode, oParent?.m_oSubNodes.Count ?? -1);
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
		/// Adds the nodes (made elsewhere) as the last ones below oParent, in their order, as a set: all are placed
		/// before the rules of each run, so that these see the whole set (a template's rules bring their own default
		/// rule). Each is taken out and added again at its place; those the rules refuse stay out. The nodes added.
		/// </summary>
		public List<IConfigurationNode> AddNodesAsSet(IConfigurationNode oParent, IList<IConfigurationNode> oNodes, DragDropEffects oDragDropEffects)
		{
			foreach (var oNode in oNodes)
			{
				oParent.AddNode(oNode, oParent.m_oSubNodes.Count);
			}
			return oNodes.Where(oNode => AddNode(oParent, oParent.LinkedTreeNode, oNode, oParent.DeleteNode(oNode), oDragDropEffects, false, true)).ToList();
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

		private bool AddNode(IConfigurationNode oParent, TreeNode oParentTreeNode, IConfigurationNode oNode, int iIndex, DragDropEffects oDragDropEffects, bool ignoreCondition, bool bAtIndex = false)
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
			var bMaintainPosition = oNode.m_oDefaultNode?.GetProperty(DefaultProperties.ppMaintainPosition) == DefaultPropertyValues.YES;
			var bMoveOrCopy = oDragDropEffects == DragDropEffects.Move || oDragDropEffects == DragDropEffects.Copy;
			// Where the definition maintains the insert position (MaintainPosition), as the panel family's addition
			// adjusts positions only then, the node's rule may take the position over (a rule goes before the default rule).
			var oRule = oDependencyManager?.GetDependencyObject(oNode);
			iIndex = bAtIndex ? iIndex
				: oRule != null && bMaintainPosition && oRule.IsPositionControlOverriden(bMaintainPosition, oParent, oNode)
				? oRule.AdjustInsertPosition(iIndex < 0 ? oParent.m_oSubNodes.Count : iIndex, bMaintainPosition, oParent, oNode, !bMoveOrCopy, oDragDropEffects)
				: bMoveOrCopy
				? AdjustInsertPositionForMove(iIndex, bMaintainPosition, oParent, oNode, oDragDropEffects)
				: AdjustInsertPosition(iIndex, bMaintainPosition, oParent, oNode, true, oDragDropEffects);
			if (iIndex == int.MinValue)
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
		/// The position the added node goes to below oBelowNode: the one asked for when the
		/// definition keeps positions (or has no sort), else its place in the sort the definition
		/// asks for (AutoSortOn) among the sub-nodes of its kind. int.MinValue refuses the addition.
		/// </summary>
		public virtual int AdjustInsertPosition(int iSpecifiedPosition, bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode,
			bool bAdditionOperation, DragDropEffects oDragDropEffects)
		{
			var sSortOn = SortRequirement(oAddedNode.m_oDefaultNode);
			if (bMaintainInsertPosition || string.IsNullOrEmpty(sSortOn) || oBelowNode == null)
			{
				return iSpecifiedPosition;
			}
			var iLast = -1;
			for (int i = 0; i < oBelowNode.m_oSubNodes.Count; i++)
			{
				var oSibling = oBelowNode.m_oSubNodes[i];
				if (oSibling == oAddedNode || (!m_bDisableSortTypeChecking && oSibling.GetNodeName() != oAddedNode.GetNodeName()))
				{
					continue;
				}
				if (CompareModules(oAddedNode, oSibling, sSortOn, false) < 0)
				{
					return i;
				}
				iLast = i;
			}
			return iLast < 0 ? iSpecifiedPosition : iLast + 1;
		}

		/// <summary>
		/// The position a moved or copied node goes to (see AdjustInsertPosition).
		/// </summary>
		public virtual int AdjustInsertPositionForMove(int iSpecifiedPosition, bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oMovedOrCopiedNode,
			DragDropEffects oDragDropEffects)
		{
			return AdjustInsertPosition(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oMovedOrCopiedNode, false, oDragDropEffects);
		}

		/// <summary>
		/// Compares two nodes for the sort: the dependency rules first (unless
		/// m_bDisableSpecialCompareProcessing), else by node name (bNameCompare) or by the
		/// property (numerically when both values are numbers).
		/// </summary>
		protected virtual int CompareModules(IConfigurationNode oModule1, IConfigurationNode oModule2, string sPropertyName, bool bNameCompare)
		{
			var bCompareDone = false;
			if (!m_bDisableSpecialCompareProcessing && DependencyManager != null)
			{
				var iResult = DependencyManager.CompareCTreeNodeObjects(oModule1, oModule2, ref bCompareDone);
				if (bCompareDone)
				{
					return iResult;
				}
			}
			if (bNameCompare)
			{
				return string.Compare(oModule1.GetNodeName(), oModule2.GetNodeName(), System.StringComparison.CurrentCulture);
			}
			var sValue1 = oModule1.GetPropertyValue(sPropertyName);
			var sValue2 = oModule2.GetPropertyValue(sPropertyName);
			return int.TryParse(sValue1, out var iValue1) && int.TryParse(sValue2, out var iValue2)
				? iValue1.CompareTo(iValue2)
				: string.Compare(sValue1, sValue2, System.StringComparison.CurrentCulture);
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
				// The tree-view nodes move with their branches (their sub-nodes keep theirs).
				var aTreeNodes = oParent.m_oSubNodes.Select(oNode => oNode.LinkedTreeNode).Where(oTreeNode => oTreeNode != null).ToArray();
				oParent.LinkedTreeNode.Nodes.Clear();
				oParent.LinkedTreeNode.Nodes.AddRange(aTreeNodes);
				oParent.LoadTreeBranch();
			}
		}
	}
}
