using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The members the panel families' tree controllers (017) use besides the hooks: the node
	/// definitions, the tree building of a loaded branch, the node-adding helpers of the context
	/// menu and drops, and the editor's options.
	/// </summary>
	public partial class CGenericNodeControl
	{
		/// <summary>
		/// The node definitions of the environment, by node name.
		/// </summary>
		protected Dictionary<string, IDefaultConfigurationNode> m_oDefaultNodesTable => m_oEnv.m_oDefaultNodesTable;

		/// <summary>
		/// BuildTree runs the load rules of the nodes it shows while this is set.
		/// </summary>
		protected bool m_bExecuteOnLoadDependency = true;

		/// <summary>
		/// Set while a new configuration is made (the editor was opened for a new panel).
		/// </summary>
		public bool NewPanelMode { get; set; }

		/// <summary>
		/// The options of the editor: the user is asked before the consistency check runs.
		/// </summary>
		protected bool m_bAlwaysAskAQuestionForConsistencyCheck;

		/// <summary>
		/// Where a drop adds the node (see AdditionOptions).
		/// </summary>
		protected AdditionOptions DragAndDropAdditionPositionControl = AdditionOptions.AddAsSubNodeAdjacent | AdditionOptions.AdditionPositionOver;

		/// <summary>
		/// Builds the tree-view nodes of the (visible) nodes below oParentTreeNode, with their
		/// branches (bOnlyThisLevel: without), running their load rules (m_bExecuteOnLoadDependency)
		/// unless bSkipLoadRules.
		/// </summary>
		protected void BuildTree(List<IConfigurationNode> oNodes, IConfigurationNode oParent, TreeNode oParentTreeNode, bool bOnlyThisLevel, bool bSkipLoadRules)
		{
			if (oParentTreeNode == null)
			{
				return;
			}
			foreach (var oNode in oNodes.ToList())
			{
				if (!oNode.Visible)
				{
					continue;
				}
				if (oNode.LinkedTreeNode == null)
				{
					var oTreeNode = new TreeNode(oNode.UpdateDisplayName()) { Tag = oNode };
					oParentTreeNode.Nodes.Add(oTreeNode);
					oNode.LinkedTreeNode = oTreeNode;
					oNode.UpdateDisplayIcon();
				}
				if (!bOnlyThisLevel)
				{
					BuildTree(oNode.m_oSubNodes, oNode, oNode.LinkedTreeNode, false, bSkipLoadRules);
				}
				if (m_bExecuteOnLoadDependency && !bSkipLoadRules)
				{
					m_oDependencyManager.OnLoadFromSavedFile(oNode);
				}
			}
		}

		/// <summary>
		/// How many more nodes of the kind (its node name or display name) may be added below the
		/// tree-view node besides oAlreadyAddedNodes; int.MaxValue when the rules set no limit.
		/// </summary>
		public int GetAvailable(TreeNode oBelowTreeNode, string sNodeName, System.Collections.ArrayList oAlreadyAddedNodes)
		{
			var oBelow = oBelowTreeNode?.Tag as IConfigurationNode;
			var oDefaultNode = sNodeName == null ? null : m_oEnv.m_oDefaultNodesTable.TryGetValue(sNodeName, out var oByName) ? oByName
				: m_oEnv.m_oDefaultNodesTable.Values.FirstOrDefault(oDefault => oDefault.m_sDefaultDisplayName == sNodeName);
			if (oBelow == null || oDefaultNode == null)
			{
				return 0;
			}
			var oSameName = oBelow.m_oSubNodes.Where(oNode => oNode.GetNodeName() == oDefaultNode.m_sNodeName).ToList();
			var iAvailable = GetAvailable(oBelow, oDefaultNode, oSameName, oSameName, oAlreadyAddedNodes ?? new System.Collections.ArrayList());
			return iAvailable == int.MinValue ? int.MaxValue : iAvailable;
		}

		/// <summary>
		/// A right click on a node of the tree selects it and shows its context menu (what the
		/// panel family puts in it, AddDetailsToContextMenu).
		/// </summary>
		public void TreeViewMouseUp(MouseEventArgs oArgs)
		{
			if (oArgs.Button != MouseButtons.Right || m_tvTreeView == null)
			{
				return;
			}
			var oTreeNode = m_tvTreeView.GetNodeAt(oArgs.X, oArgs.Y);
			if (oTreeNode == null)
			{
				return;
			}
			m_tvTreeView.SelectedNode = oTreeNode;
			var oMenu = BuildContextMenu();
			if (oMenu.MenuItems.Count > 0)
			{
				oMenu.Show(m_tvTreeView, new System.Drawing.Point(oArgs.X, oArgs.Y));
			}
		}

		/// <summary>
		/// The context menu of the node selected in the tree: the entries the panel family adds
		/// (AddDetailsToContextMenu); choosing an entry (one without sub-entries) hands its text and
		/// the entry to ProcessContextMenu.
		/// </summary>
		public ContextMenu BuildContextMenu()
		{
			TreeViewSingleClick();
			var oMenu = new ContextMenu();
			if (m_oEnv.m_oCurrentTreeNode != null)
			{
				AddDetailsToContextMenu(oMenu);
				WireContextMenu(oMenu.MenuItems);
			}
			return oMenu;
		}

		private void WireContextMenu(Menu.MenuItemCollection oItems)
		{
			foreach (MenuItem oItem in oItems)
			{
				if (oItem.MenuItems.Count > 0)
				{
					WireContextMenu(oItem.MenuItems);
				}
				else if (oItem.Text != "-")
				{
					oItem.Click += (oSender, oArgs) => ProcessContextMenu(((MenuItem)oSender).Text, oSender);
				}
			}
		}

		/// <summary>
		/// A node dragged in the tree is moved, or with Ctrl copied, where it is dropped.
		/// </summary>
		private void TreeViewItemDrag(ItemDragEventArgs oArgs)
		{
			if (oArgs.Item is TreeNode oTreeNode && IsMovable(oTreeNode, DragDropEffects.Move))
			{
				m_tvTreeView.DoDragDrop(oTreeNode, DragDropEffects.Move | DragDropEffects.Copy);
			}
		}

		private void TreeViewDragOver(DragEventArgs oArgs)
		{
			var bCopy = (oArgs.KeyState & 8) != 0 || (Control.ModifierKeys & Keys.Control) != 0;
			oArgs.Effect = oArgs.Data.GetDataPresent(typeof(TreeNode)) ? (bCopy ? DragDropEffects.Copy : DragDropEffects.Move)
				: oArgs.Data.GetDataPresent(typeof(CDefaultNode)) || oArgs.Data.GetDataPresent(typeof(ListViewItem)) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// A drop on a node of the tree: a node of the tree is moved or copied there
		/// (ProcessMoveOperation), a kind of node (a definition, or an item of the list of elements
		/// that carries one) is added there (ProcessDragAndDrop).
		/// </summary>
		private void TreeViewDragDrop(DragEventArgs oArgs)
		{
			var oTarget = m_tvTreeView.GetNodeAt(m_tvTreeView.PointToClient(new System.Drawing.Point(oArgs.X, oArgs.Y)));
			if (oTarget == null)
			{
				return;
			}
			if (oArgs.Data.GetData(typeof(TreeNode)) is TreeNode oDragged)
			{
				ProcessMoveOperation(oTarget, oDragged, oArgs.Effect == DragDropEffects.Copy ? DragDropEffects.Copy : DragDropEffects.Move, false, 1, false);
				return;
			}
			var oDefault = oArgs.Data.GetData(typeof(CDefaultNode)) as IDefaultConfigurationNode ?? (oArgs.Data.GetData(typeof(ListViewItem)) as ListViewItem)?.Tag as IDefaultConfigurationNode;
			if (oDefault != null)
			{
				ProcessDragAndDrop(oTarget, oDefault, 1);
			}
		}

		/// <summary>
		/// The insert dialog serves a node that can hold nodes the user may add.
		/// </summary>
		protected bool IsInsertDialogRequired(IConfigurationNode oParentNode)
		{
			if (oParentNode == null)
			{
				return false;
			}
			var oPossible = new List<IDefaultConfigurationNode>();
			oParentNode.GetAllPossibleSubNodes(oPossible);
			return oPossible.Any(oDefault => oDefault.IsUserAddPossible);
		}

		/// <summary>
		/// The tree-view node, from the one dropped at up the tree, whose node can hold a node of
		/// the name; null when none can.
		/// </summary>
		protected TreeNode GetValidParent(TreeNode oDroppedAt, string sNodeName)
		{
			if (sNodeName == null || !m_oEnv.m_oDefaultNodesTable.TryGetValue(sNodeName, out var oDefaultNode))
			{
				return null;
			}
			for (var oTreeNode = oDroppedAt; oTreeNode != null; oTreeNode = oTreeNode.Parent)
			{
				if (oTreeNode.Tag is IConfigurationNode oNode && oNode.CanBeSubNode(oDefaultNode))
				{
					return oTreeNode;
				}
			}
			return null;
		}

		/// <summary>
		/// The editor window sets its buttons for the state of the configuration.
		/// </summary>
		protected void CheckForButtonEnabling()
		{
			m_oEnv.PanelView?.CheckForButtonEnabling();
		}

		/// <summary>
		/// Replaces the node by a new node of the other definition at its place: the properties both
		/// kinds have keep their values, the sub-nodes the new kind can hold move over, and the old
		/// node goes (its deletion rules run).
		/// </summary>
		protected bool ProcessReplaceWith(IConfigurationNode oNode, IDefaultConfigurationNode oReplaceWith)
		{
			var oParent = oNode?.m_oParent;
			if (oParent == null || oReplaceWith == null)
			{
				return false;
			}
			var oNewNode = m_oEnv.NodeCreator.CreateNode(oReplaceWith);
			foreach (var sProperty in oNode.GetPropertyNames())
			{
				if (oReplaceWith.m_oPropertyNames.Contains(sProperty))
				{
					oNewNode.SetPropertySaveValue(sProperty, oNode.GetPropertyRaw(sProperty));
				}
			}
			var iIndex = oParent.m_oSubNodes.IndexOf(oNode);
			CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
			var oSubNodes = oNode.m_oSubNodes.Where(oSubNode => oNewNode.CanBeSubNode(oSubNode.m_oDefaultNode)).ToList();
			foreach (var oSubNode in oSubNodes)
			{
				oSubNode.ClearUIReference(true);
				oNode.m_oSubNodes.Remove(oSubNode);
				oNewNode.AddNode(oSubNode);
			}
			m_oDeletion.ForcedDeleteNode(oNode, oNode.LinkedTreeNode);
			if (!m_oAddition.AddNodes(oParent, oParent.LinkedTreeNode, oNewNode, iIndex, DragDropEffects.None, true))
			{
				return false;
			}
			oNewNode.LoadTreeBranch();
			m_oEnv.m_bConfigFileChanged = true;
			if (oNewNode.LinkedTreeNode != null && m_tvTreeView != null)
			{
				m_tvTreeView.SelectedNode = oNewNode.LinkedTreeNode;
			}
			return true;
		}

		/// <summary>
		/// Adds a panel to the network of panels (networked mode): with bAllowCopy a copy of the
		/// selected panel's network node when one is selected, else a new one.
		/// </summary>
		protected void CreateFPA5000Node(bool bAllowCopy)
		{
			var oCurrentNetwork = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "NETWORK", true);
			if (bAllowCopy && oCurrentNetwork?.m_oParent != null)
			{
				m_tvTreeView?.BeginUpdate();
				ProcessCopy(oCurrentNetwork.m_oParent, oCurrentNetwork, -1, false, false, 1);
				m_tvTreeView?.EndUpdate();
				return;
			}
			CreateFPA5000Node("NETWORK");
		}

		/// <summary>
		/// Adds a node of the kind (a panel's network node or a server node) to the network of
		/// panels, the node that holds the network nodes.
		/// </summary>
		protected void CreateFPA5000Node(string sNodeType)
		{
			if (!m_oEnv.m_oDefaultNodesTable.TryGetValue(sNodeType, out var oDefaultNode))
			{
				return;
			}
			var oHolder = m_oEnv.m_oCurrentTreeNode;
			while (oHolder != null && !oHolder.CanBeSubNode(oDefaultNode))
			{
				oHolder = oHolder.m_oParent;
			}
			oHolder ??= m_oEnv.m_oSubNodes.FirstOrDefault(oRoot => oRoot.CanBeSubNode(oDefaultNode));
			if (oHolder == null)
			{
				return;
			}
			m_tvTreeView?.BeginUpdate();
			m_oAddition.AddNodes(oHolder, oHolder.LinkedTreeNode, oDefaultNode, 1);
			m_tvTreeView?.EndUpdate();
		}
	}
}
