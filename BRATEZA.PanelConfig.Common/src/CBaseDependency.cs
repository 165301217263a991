using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The rule hooks the dependency manager calls for the nodes of one kind (add, copy, move,
	/// delete, update, load, save, display name, tool tip, consistency check). The base lets
	/// every operation go on and changes nothing; the rules of the parts override the hooks
	/// they need.
	/// </summary>
	public class CBaseDependency : Domain.Dependency.IDependency
	{
		protected IEnvironment m_oEnv;

		public CBaseDependency()
		{
		}

		public CBaseDependency(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>
		/// The consistency check also visits the non-visible nodes of this kind.
		/// </summary>
		public bool IncludeNonVisibleNodesInChecks { get; set; }

		protected CDependencyManager DependencyManager => m_oEnv?.DependencyManager;

		protected CAddition Addition => m_oEnv?.GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition;

		protected CDeletion Deletion => m_oEnv?.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion;

		protected CGenericNodeControl NodeControl => m_oEnv?.GetObject(CEnvironmentClassKeys.NodeControl) as CGenericNodeControl;

		#region addition

		public virtual bool OnBeforeAddition(IConfigurationNode oNewAddedNode) => true;

		/// <summary>
		/// The added node is numbered by the auto-increment rules of its definition.
		/// </summary>
		public virtual bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
		{
			ExecuteAutoIncrDependency(oNewAddedNode);
			return true;
		}

		public virtual bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects) => true;

		public virtual void SetAdditionParameters(IConfigurationNode oNewAddedNode)
		{
		}

		public virtual void GetConditionalSubNodes(IConfigurationNode oNodeInQuestion, List<IDefaultConfigurationNode> oConditionalSubNodes)
		{
		}

		/// <summary>
		/// How many more nodes of the kind may be added below oBelow; -1: no limit of this rule.
		/// </summary>
		public virtual int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes) => -1;

		public virtual int GetAvailableForMove(IConfigurationNode oBelow, IConfigurationNode oMovedOrCopiedNode, IDefaultConfigurationNode oNodeToAdd, DragDropEffects oDragDropEffects) => -1;

		public virtual bool IsPositionControlOverriden(bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode) => false;

		public virtual int AdjustInsertPosition(int iSpecifiedPosition, bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode, bool bAdditionOperation, DragDropEffects oDragDropEffects) => iSpecifiedPosition;

		#endregion

		#region copy and move

		public virtual bool OnBeforeCopy(IConfigurationNode oOriginalNode, IConfigurationNode oCopyBelow, IConfigurationNode oCopiedNode, ref int iIndex) => true;

		public virtual bool OnCopy(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode) => true;

		public virtual bool OnCopyOfMainNode(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode) => true;

		public virtual bool OnBeforeMove(IConfigurationNode oMovedNode, IConfigurationNode oNewParent, ref int iIndex) => true;

		public virtual bool OnMove(IConfigurationNode oMovedNode, TreeNode oMovedTreeNode) => true;

		public virtual bool MoveSetup(IConfigurationNode oMovedNode, IConfigurationNode oNewParent, ref int iNewIndex, ref bool bMoveSetup) => true;

		public virtual bool CheckMoveRequest(IConfigurationNode oCTreeNodeDroppedItem, IConfigurationNode oCTreeNodeDroppedAt, DragDropEffects oDragDropEffects) => true;

		public virtual bool IsMoveCheckingOverridden(IConfigurationNode oCTreeNodeDroppedItem, IConfigurationNode oCTreeNodeDroppedAt, DragDropEffects oDragDropEffects) => false;

		#endregion

		#region deletion

		public virtual bool DeletionPossible(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode) => !oCurrentNode.PreventDelete;

		public virtual bool IsDeletionCheckingOverridden(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode) => false;

		public virtual bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted) => true;

		public virtual bool OnAfterDeletion(IConfigurationNode oParentCTreeNode) => true;

		#endregion

		#region update, load, save

		public virtual bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties) => true;

		/// <summary>
		/// Checks the values a node dialog is about to store; oErrors gets the positions of the
		/// properties in error. True when an error was found (the rules of the parts read it so).
		/// </summary>
		public virtual bool CheckForCorrectValues(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oErrors, SortedList oControlPropertyMapping, SortedList oControlList) => false;

		public virtual bool ExecuteComputeDependency(IConfigurationNode oTreeNode, string sModifier) => ExecuteOnAdditionOnDeletionOnUpdationDependency(oTreeNode, sModifier);

		protected virtual bool ExecuteOnAdditionOnDeletionOnUpdationDependency(IConfigurationNode oCurrentNode, string sModifier) => true;

		/// <summary>
		/// While set (the default), the automatic numbering of a rule looks at the visible nodes of
		/// its scope only; a rule clears it to number across the hidden nodes too.
		/// </summary>
		protected bool LocalScopeForAutoIncrement { get; set; } = true;

		/// <summary>
		/// Numbers the node by the auto-increment rules of its definition: each rule's property gets,
		/// from StartsWith to EndsWith, the first value (FillUpWithFirstAvailable) or the value after
		/// the highest one that the other nodes of the node's name (UniqueForNTM: of the type the
		/// definition key UniqueFor names) below the node ScopeOfUniqueness above it hold. A rule
		/// suppressed on the definition (SupressExecution) or taken over by
		/// OverRideDefaultAutoIncrFunctionality is left out; nothing is numbered while the manager
		/// leaves the numbering out. True when the definition has a rule.
		/// </summary>
		protected virtual bool ExecuteAutoIncrDependency(IConfigurationNode oCurrentNode)
		{
			var oDefaultNode = oCurrentNode.m_oDefaultNode;
			if (oDefaultNode == null || DependencyManager?.m_bLeaveOutAutoIncrDependency == true)
			{
				return false;
			}
			var oHelper = CBasicHelperClass.Instance;
			for (int iCounter = 0; iCounter < oDefaultNode.NoOfAutoIncrProperties; iCounter++)
			{
				var oRule = oDefaultNode.GetAutoIncrProperty(iCounter);
				if (!oDefaultNode.IsExecutionPermitted(oRule.Key)
					|| OverRideDefaultAutoIncrFunctionality(oCurrentNode, oRule.PropertyName, oRule.StartsWith, oRule.EndsWith, oRule.UniqueFor, oRule.ScopeOfUniqueness))
				{
					continue;
				}
				var oScopeNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, oRule.ScopeOfUniqueness, true);
				var oAllNodes = new List<IConfigurationNode>();
				if (oRule.UniqueForNTM)
				{
					CBasicHelperClass.GetAllOfSpecificType(oAllNodes, oScopeNode, oDefaultNode.GetType(oRule.UniqueFor), true, !LocalScopeForAutoIncrement);
				}
				else
				{
					oHelper.GetAllOfSpecificName(oAllNodes, oScopeNode, oCurrentNode.GetNodeName(), true, !LocalScopeForAutoIncrement);
				}
				if (oRule.FillUpWithFirstAvailable)
				{
					oHelper.FillUpWithFirstAvailable(oCurrentNode, oAllNodes, oRule.PropertyName, oRule.EndsWith, oRule.StartsWith);
				}
				else
				{
					oHelper.FillUpWithNextAvailable(oCurrentNode, oAllNodes, oRule.PropertyName, oRule.EndsWith, oRule.StartsWith);
				}
			}
			return oDefaultNode.NoOfAutoIncrProperties > 0;
		}

		protected virtual bool OverRideDefaultAutoIncrFunctionality(IConfigurationNode oCurrentNode, string sPropertyName, int iStartsWith, int iEndsWith, string sUniqueFor, string sScopeOfUniqueness) => false;

		public virtual bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode) => true;

		public virtual bool OnSave(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode) => true;

		public virtual bool OnPhysicalConnectionLogin(IConfigurationNode oPanel) => true;

		public virtual bool IsLSNNodeThenUpdateCurrentProperty(IConfigurationNode oNode) => false;

		public virtual bool GetAssignedAndFreeNodes(List<IConfigurationNode> oAssignedNodes, List<IConfigurationNode> oFreeNodes, IConfigurationNode oNodeInQuestion, ArrayList oProperties) => false;

		public virtual bool ProcessButton(string ButtonTag, SortedList DataToBePassed) => false;

		public virtual IConfigurationNode OnDoubleClick(IConfigurationNode oNodeDoubleClickedUpon, ref string sDialogResourceFile) => oNodeDoubleClickedUpon;

		#endregion

		#region display

		/// <summary>
		/// Recomputes the display name of the node and shows it on its tree-view node.
		/// </summary>
		public virtual bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			var sName = oCurrentNode.UpdateDisplayName();
			if (oCurrentTreeNode != null)
			{
				oCurrentTreeNode.Text = sName;
			}
			return true;
		}

		public virtual bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode) => true;

		public virtual void SetFont(IConfigurationNode oNodeInQuestion, bool bResetTextFiled)
		{
		}

		/// <summary>
		/// Orders two nodes for sorting; bCompareDone tells whether this rule ordered them.
		/// </summary>
		public virtual int CompareCTreeNodeObjects(IConfigurationNode oX, IConfigurationNode oY, ref bool bCompareDone)
		{
			bCompareDone = false;
			return 0;
		}

		#endregion

		#region consistency check

		/// <summary>
		/// Whether the node is checked on its own (true) or grouped with others: the group is
		/// formed by the property sGroupNodesOn among the nodes of sGroupType within sScope.
		/// </summary>
		public virtual bool IsPerNodeConsistencyCheckRequired(IConfigurationNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope) => true;

		public virtual CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, IConfigurationNode oCTreeNodeObject, List<IConfigurationNode> oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar) => null;

		#endregion

		public virtual void Dispose()
		{
		}
	}
}
