using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The edits of the configuration tree: adding (context menu, insert dialog, drag and drop),
	/// deleting, moving and copying nodes, the node dialogs and the keys of the tree view. Each
	/// runs the dependency rules of the nodes it changes and keeps the tree view in step.
	/// </summary>
	public partial class CGenericNodeControl
	{
		#region deletion

		/// <summary>
		/// Deletes the node, asking its rules first.
		/// </summary>
		public bool DeleteNode(IConfigurationNode oNode)
		{
			return DeleteNode(oNode, null);
		}

		/// <summary>
		/// Deletes the node when it may be deleted: in networked mode a network's configuration is
		/// dumped first (m_bDumpConfigInCaseOfDelete); the deletion rules of the branch run, then
		/// the node and its branch go.
		/// </summary>
		public virtual bool DeleteNode(IConfigurationNode oNode, SortedList oAdditionalInformationPassed)
		{
			if (oNode == null || !m_oDeletion.IsDeletable(oNode, oNode.LinkedTreeNode))
			{
				return false;
			}
			if (m_bDumpConfigInCaseOfDelete && m_oEnv.NetworkedMode && oNode.GetNodeName() == "NETWORK")
			{
				ConfigurationBeingDump(oNode);
				return true;
			}
			var oParent = oNode.m_oParent;
			CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
			var bDeleted = m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
			if (bDeleted && oParent != null && oParent == m_oEnv.m_oCurrentTreeNode?.m_oParent)
			{
				TreeViewSingleClick();
			}
			return bDeleted;
		}

		/// <summary>
		/// Deletes the nodes one by one (see DeleteNode).
		/// </summary>
		public void DeleteNodes(IEnumerable<IConfigurationNode> oNodes)
		{
			foreach (var oNode in oNodes.ToList())
			{
				DeleteNode(oNode, null);
			}
		}

		/// <summary>
		/// Deletes all sub-nodes of the node, without asking their rules whether they may go.
		/// </summary>
		public void DeleteSubNodes(IConfigurationNode oNode)
		{
			if (oNode == null)
			{
				return;
			}
			foreach (var oSubNode in oNode.m_oSubNodes.ToList())
			{
				CallAllDeletionDependencies(oSubNode, oSubNode.LinkedTreeNode);
				m_oDeletion.ForcedDeleteNode(oSubNode, oSubNode.LinkedTreeNode);
			}
		}

		/// <summary>
		/// Runs the deletion rules of the node and of its whole branch (the deepest nodes first).
		/// </summary>
		public void CallAllDeletionDependencies(IConfigurationNode oNode, TreeNode oTreeNode)
		{
			if (oNode == null)
			{
				return;
			}
			// A sub node that an earlier sibling's rule deleted (a rule's default rule) is left out.
			foreach (var oSubNode in oNode.m_oSubNodes.Concat(oNode.m_oNonVisibleSubNodes).ToList().Where(oSubNode => oSubNode.m_oParent == oNode))
			{
				CallAllDeletionDependencies(oSubNode, oSubNode.LinkedTreeNode);
			}
			m_oDependencyManager.GetDependencyObject(oNode).OnDeletion(oNode, oTreeNode);
		}

		#endregion

		#region addition

		/// <summary>
		/// Whether iNoOfTimes nodes of the kind may be added below the tree-view node: the kind
		/// must be a possible sub-node, and the count stays within the maximum (iMaxSpecified when
		/// given, else the definition's Max).
		/// </summary>
		public virtual bool IsAdditionPossible(TreeNode InsertBelow, string NodeToInsert, int iNoOfTimes, int iMaxSpecified, bool bNormalizeFirst)
		{
			var oBelow = InsertBelow?.Tag as IConfigurationNode;
			if (oBelow == null || NodeToInsert == null || !m_oEnv.m_oDefaultNodesTable.TryGetValue(NodeToInsert, out var oDefaultNode) || !oBelow.CanBeSubNode(oDefaultNode))
			{
				return false;
			}
			var iMax = iMaxSpecified > 0 ? iMaxSpecified : CBasicHelperClass.ConvertToInt(oDefaultNode.GetProperty(DefaultProperties.ppMax));
			if (iMax <= 0)
			{
				return true;
			}
			var iExisting = oBelow.m_oSubNodes.Concat(oBelow.m_oNonVisibleSubNodes).Count(oNode => oNode.GetNodeName() == NodeToInsert);
			return iExisting + iNoOfTimes <= iMax;
		}

		/// <summary>
		/// Adds NoOfTimes nodes of the dragged kind below the node it was dropped at.
		/// </summary>
		public virtual bool ProcessDragAndDrop(TreeNode DroppedAt, IDefaultConfigurationNode oDroppedItem, int NoOfTimes)
		{
			// Beside the node dropped over: below the nearest node up the tree that can hold the item,
			// after the branch the drop was over.
			var iIndex = -1;
			if (oDroppedItem != null && DroppedAt?.Tag is IConfigurationNode oOver && !oOver.CanBeSubNode(oDroppedItem)
				&& (DragAndDropAdditionPositionControl & AdditionOptions.AddAsSubNodeAdjacent) != 0)
			{
				var oValidParent = GetValidParent(DroppedAt, oDroppedItem.m_sNodeName);
				if (oValidParent != null)
				{
					var oChild = DroppedAt;
					while (oChild.Parent != oValidParent)
					{
						oChild = oChild.Parent;
					}
					iIndex = ((IConfigurationNode)oValidParent.Tag).m_oSubNodes.IndexOf(oChild.Tag as IConfigurationNode) + 1;
					DroppedAt = oValidParent;
				}
			}
			if (DroppedAt?.Tag is not IConfigurationNode oBelow || oDroppedItem == null
				|| !IsAdditionPossible(DroppedAt, oDroppedItem.m_sNodeName, NoOfTimes, 0, false))
			{
				return false;
			}
			m_tvTreeView?.BeginUpdate();
			var bAdded = m_oAddition.AddNodes(oBelow, DroppedAt, oDroppedItem, NoOfTimes, true, iIndex);
			SortAfterEdit(oBelow);
			m_tvTreeView?.EndUpdate();
			return bAdded;
		}

		/// <summary>
		/// Where the insert dialog puts the nodes it adds, beside the node it was opened at.
		/// </summary>
		protected AdditionOptions m_oInsertDialogAdditionPositionControl = AdditionOptions.AfterCurrent;

		public AdditionOptions InsertDialogAdditionPositionControl => m_oInsertDialogAdditionPositionControl;

		/// <summary>
		/// How many more nodes of the kind may be added below oBelow (besides oAlreadyAddedNodes,
		/// the names being added with them), as the rules of oBelow tell; int.MinValue when they set
		/// no limit.
		/// </summary>
		public virtual int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			var iAvailable = m_oDependencyManager.GetDependencyObject(oBelow).GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
			return iAvailable == -1 ? int.MinValue : iAvailable;
		}

		/// <summary>
		/// Opens the insert dialog for the selected node; the nodes chosen there are added
		/// below it, beside the dialog's ActualSelection when that is one of its sub-nodes
		/// (oCurrentNode, or the ring element chosen): after it, or before it as
		/// InsertDialogAdditionPositionControl says.
		/// </summary>
		protected virtual bool ShowInsertDialog(IConfigurationNode oSelectedNode, IConfigurationNode oCurrentNode)
		{
			if (oSelectedNode?.LinkedTreeNode == null)
			{
				return false;
			}
			using (var oDialog = GetInsertDialog())
			{
				oDialog.SetValue(oSelectedNode, oSelectedNode.LinkedTreeNode);
				oDialog.ActualSelection = oCurrentNode != null && oCurrentNode.m_oParent == oSelectedNode ? oCurrentNode : null;
				if (oDialog.ShowDialog(FormPanelView as CGenericFrmPanelView) != DialogResult.OK || oDialog.NodesToAdd.Count == 0)
				{
					return false;
				}
				var oBeside = oDialog.ActualSelection;
				var iIndex = oBeside != null && oBeside.m_oParent == oSelectedNode
					? oSelectedNode.m_oSubNodes.IndexOf(oBeside) + (m_oInsertDialogAdditionPositionControl == AdditionOptions.BeforeCurrent ? 0 : 1)
					: -1;
				var bAdded = false;
				m_tvTreeView?.BeginUpdate();
				foreach (var sNodeName in oDialog.NodesToAdd)
				{
					if (m_oEnv.m_oDefaultNodesTable.TryGetValue(sNodeName, out var oDefaultNode)
						&& m_oAddition.AddNodes(oSelectedNode, oSelectedNode.LinkedTreeNode, oDefaultNode, oDialog.NumberOfTimes, true, iIndex))
					{
						bAdded = true;
						iIndex = iIndex < 0 ? -1 : iIndex + oDialog.NumberOfTimes;
					}
				}
				SortAfterEdit(oSelectedNode);
				m_tvTreeView?.EndUpdate();
				return bAdded;
			}
		}

		/// <summary>
		/// Sorts the sub-nodes of the node as the modifier or the definition asks (see
		/// m_bUseModifierForSort).
		/// </summary>
		private void SortAfterEdit(IConfigurationNode oParent)
		{
			if (oParent == null)
			{
				return;
			}
			if (m_bUseModifierForSort && !string.IsNullOrEmpty(m_sModifier))
			{
				m_oAddition.SortNodes(oParent, false, m_bModifierIsNodeName ? string.Empty : m_sModifier, true, true, m_bModifierIsNodeName ? m_sModifier : string.Empty);
				return;
			}
			if (m_bDisableDefaultSort)
			{
				return;
			}
			foreach (var oDefaultNode in oParent.m_oSubNodes.Select(oNode => oNode.m_oDefaultNode).Distinct().ToList())
			{
				var sSortOn = m_oAddition.SortRequirement(oDefaultNode);
				if (!string.IsNullOrEmpty(sSortOn))
				{
					m_oAddition.SortNodes(oParent, false, sSortOn, true, true, oDefaultNode.m_sNodeName);
				}
			}
		}

		#endregion

		#region move and copy

		/// <summary>
		/// Whether the tree-view node may be dragged (a root node may not, nor a node whose
		/// definition has no cut/copy type for a copy).
		/// </summary>
		public virtual bool IsMovable(TreeNode TreeNodeToBeMoved, DragDropEffects oDragDropEffects)
		{
			return TreeNodeToBeMoved?.Tag is IConfigurationNode oNode && oNode.m_oParent != null && !oNode.PreventEdit;
		}

		/// <summary>
		/// A tree-view node dropped on another: moved (below the node dropped at, or beside it when
		/// they have the same parent) or copied iCopyNumberOfTimes times.
		/// </summary>
		public virtual bool ProcessMoveOperation(TreeNode oDroppedAt, TreeNode oDroppedItem, DragDropEffects oDragDropEffects, bool bDuplicate, int iCopyNumberOfTimes, bool bIsLabelRequired)
		{
			if (oDroppedAt?.Tag is not IConfigurationNode oTarget || oDroppedItem?.Tag is not IConfigurationNode oDragged || oTarget == oDragged)
			{
				return false;
			}
			var bSameParent = oTarget.m_oParent != null && oTarget.m_oParent == oDragged.m_oParent;
			var oBelow = bSameParent ? oTarget.m_oParent : oTarget;
			var iIndex = bSameParent ? oBelow.m_oSubNodes.IndexOf(oTarget) : oBelow.m_oSubNodes.Count;
			var oDependency = m_oDependencyManager.GetDependencyObject(oDragged);
			if (!oDependency.IsMoveCheckingOverridden(oDragged, oTarget, oDragDropEffects)
				&& (!oBelow.CanBeSubNode(oDragged.m_oDefaultNode) && !bSameParent || !oDependency.CheckMoveRequest(oDragged, oTarget, oDragDropEffects)))
			{
				return false;
			}
			m_tvTreeView?.BeginUpdate();
			if (oDragDropEffects == DragDropEffects.Copy)
			{
				ProcessCopy(oBelow, oDragged, iIndex, bDuplicate, bIsLabelRequired, iCopyNumberOfTimes);
			}
			else
			{
				ProcessMove(oBelow, oDragged, iIndex, bSameParent);
			}
			m_tvTreeView?.EndUpdate();
			return true;
		}

		/// <summary>
		/// Moves the node below oBelow at iNewIndex, running its move rules.
		/// </summary>
		protected void ProcessMove(IConfigurationNode oBelow, IConfigurationNode oMove, int iNewIndex, bool bSameParent)
		{
			var oDependency = m_oDependencyManager.GetDependencyObject(oMove);
			if (!oDependency.OnBeforeMove(oMove, oBelow, ref iNewIndex))
			{
				return;
			}
			var bMoveSetup = false;
			oDependency.MoveSetup(oMove, oBelow, ref iNewIndex, ref bMoveSetup);
			var oOldParent = oMove.m_oParent;
			if (bSameParent && oOldParent.m_oSubNodes.IndexOf(oMove) < iNewIndex)
			{
				iNewIndex--;
			}
			oMove.LinkedTreeNode?.Remove();
			oOldParent?.m_oSubNodes.Remove(oMove);
			oOldParent?.m_oNonVisibleSubNodes.Remove(oMove);
			if (!oBelow.AddNode(oMove, iNewIndex))
			{
				oOldParent?.AddNode(oMove);
				return;
			}
			oMove.ClearUIReference(true);
			if (oBelow.LinkedTreeNode != null && oMove.Visible)
			{
				CExtendedHelperClass.AddToTree(oBelow.LinkedTreeNode, oMove, oBelow.m_oSubNodes.IndexOf(oMove));
			}
			m_oEnv.m_bConfigFileChanged = true;
			oDependency.OnMove(oMove, oMove.LinkedTreeNode);
			m_oDependencyManager.OnAfterAddition(oMove, oMove.LinkedTreeNode, DragDropEffects.Move);
			if (oOldParent != null && oOldParent != oBelow)
			{
				m_oDependencyManager.GetDependencyObject(oOldParent).OnAfterDeletion(oOldParent);
			}
			PositionShift(oMove, oMove.LinkedTreeNode);
			if (oMove.LinkedTreeNode != null && m_tvTreeView != null)
			{
				m_tvTreeView.SelectedNode = oMove.LinkedTreeNode;
			}
		}

		/// <summary>
		/// Called after a node changed its place (the family renumbers what depends on positions).
		/// </summary>
		protected virtual void PositionShift(IConfigurationNode oMovedNode, TreeNode oMovedTreeNode)
		{
		}

		/// <summary>
		/// Puts iCopyNumberOfTimes copies of the node (with its branch) below oBelow at iAtIndex,
		/// running the copy and addition rules of each copy.
		/// </summary>
		protected virtual void ProcessCopy(IConfigurationNode oBelow, IConfigurationNode oCopy, int iAtIndex, bool bDuplicate, bool bIsLabelRequired, int iCopyNumberOfTimes)
		{
			CAddition.RunAsCopy(() =>
			{
				for (int i = 0; i < System.Math.Max(1, iCopyNumberOfTimes); i++)
				{
					var oNewNode = CopyBranch(oCopy);
					var iIndex = iAtIndex < 0 ? -1 : iAtIndex + i;
					var oDependency = m_oDependencyManager.GetDependencyObject(oNewNode);
					if (!oDependency.OnBeforeCopy(oCopy, oBelow, oNewNode, ref iIndex)
						|| !m_oAddition.AddNodes(oBelow, oBelow.LinkedTreeNode, oNewNode, iIndex, DragDropEffects.Copy))
					{
						break;
					}
					oDependency.OnCopyOfMainNode(oNewNode, oNewNode.LinkedTreeNode);
					RunCopyRules(oNewNode);
				}
			});
		}

		private IConfigurationNode CopyBranch(IConfigurationNode oOriginal)
		{
			var oNode = m_oEnv.NodeCreator.CreateNode(oOriginal.m_oDefaultNode);
			foreach (var sProperty in oOriginal.GetPropertyNames())
			{
				oNode.SetPropertySaveValue(sProperty, oOriginal.GetPropertyRaw(sProperty));
			}
			foreach (var oSubNode in oOriginal.m_oSubNodes)
			{
				oNode.AddNode(CopyBranch(oSubNode));
			}
			return oNode;
		}

		private void RunCopyRules(IConfigurationNode oNode)
		{
			foreach (var oSubNode in oNode.m_oSubNodes.ToList())
			{
				m_oDependencyManager.GetDependencyObject(oSubNode).OnCopy(oSubNode, oSubNode.LinkedTreeNode);
				RunCopyRules(oSubNode);
			}
		}

		#endregion

		#region context menu and keys

		/// <summary>
		/// Adds an entry per kind of node that can be added below the current node (its tag is
		/// the definition; choosing it goes to ProcessContextMenu, see BuildContextMenu). True when
		/// one was added.
		/// </summary>
		public virtual bool AddDetailsToContextMenu(ContextMenu CurrentContextMenu)
		{
			var oNode = m_oEnv.m_oCurrentTreeNode;
			if (oNode == null || CurrentContextMenu == null)
			{
				return false;
			}
			var oPossible = new List<IDefaultConfigurationNode>();
			oNode.GetAllPossibleSubNodes(oPossible);
			var bAdded = false;
			foreach (var oDefaultNode in oPossible.Where(oDefault => oDefault.IsUserAddPossible))
			{
				var oItem = new CExtendedMenuItem { Text = oDefaultNode.m_sDefaultDisplayName, Tag = oDefaultNode, Modifier = AdditionViaContextMenu };
				CurrentContextMenu.MenuItems.Add(oItem);
				bAdded = true;
			}
			return bAdded;
		}

		/// <summary>
		/// The modifier of the context menu's entries that add a kind of node (the panel family
		/// hands such an entry back to ProcessContextMenu here).
		/// </summary>
		public const string AdditionViaContextMenu = "AdditionOperationViaContextMenu";

		/// <summary>
		/// A context-menu entry: an entry tagged with a definition adds one such node below the
		/// current node.
		/// </summary>
		public virtual bool ProcessContextMenu(string Selection, object sender)
		{
			var oNode = m_oEnv.m_oCurrentTreeNode;
			if (sender is CExtendedMenuItem oItem && oItem.Tag is IDefaultConfigurationNode oDefaultNode && oNode != null)
			{
				m_tvTreeView?.BeginUpdate();
				var bAdded = m_oAddition.AddNodes(oNode, m_oEnv.m_oCurrentSelectedNode ?? oNode.LinkedTreeNode, oDefaultNode, 1);
				SortAfterEdit(oNode);
				m_tvTreeView?.EndUpdate();
				return bAdded;
			}
			return true;
		}

		/// <summary>
		/// A key pressed in the tree view: Delete deletes the selected node, Return opens its dialog,
		/// Insert opens the insert dialog beside it.
		/// </summary>
		public virtual bool ProcessKeyPress(Keys KeyPress)
		{
			TreeViewSingleClick();
			var oNode = m_oEnv.m_oCurrentTreeNode;
			if (oNode == null)
			{
				return false;
			}
			switch (KeyPress)
			{
				case Keys.Delete:
					return DeleteNode(oNode, null);
				case Keys.Return:
					TreeViewDoubleClick(m_tvTreeView);
					return true;
				case Keys.Insert:
					return oNode.m_oParent != null && ShowInsertDialog(oNode.m_oParent, oNode);
				default:
					return false;
			}
		}

		#endregion

		#region node dialogs

		/// <summary>
		/// Shows the dialog of the node (the GUI manager makes it from the dialog file) and,
		/// when the user confirmed it, applies the changes (UpdateEndProperties).
		/// </summary>
		public virtual DialogResult ShowDialogFor(IConfigurationNode oNode, string dlgResxfFileName, bool bIsAdvancedDlg, CreatePanelConfiguration createPanelConfiguration = null)
		{
			if (oNode == null)
			{
				return DialogResult.None;
			}
			m_oEnv.m_oCurrentTreeNode = oNode;
			m_oEnv.PopulateEnvironmentOldProperties(oNode);
			var sOldAddress = oNode.GetPropertyValue(m_oEnv.GetResource(20005));
			var oResult = m_oGUIManager.ShowDialog(oNode, dlgResxfFileName, bIsAdvancedDlg, FormPanelView as CGenericFrmPanelView);
			if (oResult == DialogResult.OK && !bIsAdvancedDlg)
			{
				// A modal (base) dialog's edit is applied here; the panel family's UpdateEndProperties
				// serves the dialogs its editor embeds (it shows the node's dialog again afterwards).
				if (m_oEnv.IsBaseDialog)
				{
					ApplyEdit(oResult, oNode);
				}
				else
				{
					UpdateEndProperties(oResult, oNode);
				}
				OverrideAddress(oNode, sOldAddress);
			}
			return oResult;
		}

		/// <summary>
		/// Where an address was given that another node holds, the family moves that node off it.
		/// </summary>
		protected virtual void OverrideAddress(IConfigurationNode oToShowDialogFor, string sOldSiNum)
		{
		}

		/// <summary>
		/// Applies the edit of the node's properties: its update rules run (with the values before
		/// the edit), its display name follows and its siblings are sorted again.
		/// </summary>
		public virtual void UpdateEndProperties(DialogResult Result, IConfigurationNode oNode)
		{
			ApplyEdit(Result, oNode);
		}

		private void ApplyEdit(DialogResult Result, IConfigurationNode oNode)
		{
			if (!UpdateEndPropertiesWithoutReloadUi(Result, oNode))
			{
				return;
			}
			if (oNode.m_oParent != null)
			{
				m_tvTreeView?.BeginUpdate();
				SortAfterEdit(oNode.m_oParent);
				m_tvTreeView?.EndUpdate();
			}
			if (oNode.LinkedTreeNode != null && m_tvTreeView != null)
			{
				m_tvTreeView.SelectedNode = oNode.LinkedTreeNode;
			}
		}

		/// <summary>
		/// As UpdateEndProperties, without sorting or selecting in the tree view. False when the
		/// edit was not confirmed.
		/// </summary>
		public bool UpdateEndPropertiesWithoutReloadUi(DialogResult Result, IConfigurationNode oNode)
		{
			if (Result != DialogResult.OK || oNode == null)
			{
				return false;
			}
			var oOldProperties = m_oEnv.OldPropertiesNode ?? new ArrayList();
			m_oDependencyManager.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oOldProperties);
			m_oDependencyManager.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
			m_oEnv.m_bConfigFileChanged = true;
			m_oEnv.IsDataUpdated = true;
			return true;
		}

		#endregion
	}
}
