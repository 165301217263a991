using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The controller of the configuration tree view (the node control the panel-view form
	/// creates and attaches under CEnvironmentClassKeys.NodeControl); the parts derive their
	/// panel-family controllers from it. It owns the objects that add, delete, read/write and
	/// show nodes (the panel family makes its own in CreatePanelSpecificObjects; a tool-bar
	/// operations manager already attached to the environment is taken over), keeps the tree
	/// view in step with the configuration and offers the hooks the panel families override.
	/// </summary>
	public partial class CGenericNodeControl
	{
		/// <summary>
		/// Set while the selected node is an LSN element.
		/// </summary>
		public static bool isSelectedLSN;

		protected IEnvironment m_oEnv;

		/// <summary>
		/// The configuration tree view (the environment's TreeViewKey object, else the panel
		/// view's tree).
		/// </summary>
		protected TreeView m_tvTreeView;

		protected CAddition m_oAddition;
		protected CDeletion m_oDeletion;
		protected CXMLReadWrite m_oXMLReadWrite;
		protected CGUIManager m_oGUIManager;
		protected CDependencyManager m_oDependencyManager;
		protected CToolBarOperationsManager m_oToolBarOperationsManager;
		protected CExtendedHelperClass m_oHelperClass = new CExtendedHelperClass();

		/// <summary>
		/// Sorting of the sub-nodes after an edit: by the modifier (a property name, or with
		/// m_bModifierIsNodeName only the nodes of that name) instead of the definition's
		/// AutoSortOn; m_bDisableDefaultSort leaves the definition's sort out.
		/// </summary>
		protected bool m_bUseModifierForSort;
		protected bool m_bModifierIsNodeName;
		protected bool m_bDisableDefaultSort;
		protected string m_sModifier = string.Empty;

		/// <summary>
		/// Set by the panel family while a network is deleted in networked mode: the deletion
		/// first dumps the configuration of the network (ConfigurationBeingDump).
		/// </summary>
		protected bool m_bDumpConfigInCaseOfDelete;

		/// <summary>
		/// The consistency check runs before a save / a download.
		/// </summary>
		protected bool m_bConsistencyCheckRequiredOnSave = true;
		protected bool m_bConsistencyCheckRequiredOnDownLoad = true;

		private CDisplayMessages m_oDisplayMessages;

		public CGenericNodeControl(IEnvironment Env)
		{
			m_oEnv = Env;
			// The rules the panel family's dependency manager makes read the node control, the addition,
			// deletion and XML read/write objects (which attach themselves when made) in their constructors.
			m_oEnv.AttachObject(CEnvironmentClassKeys.NodeControl, this);
			CreatePanelSpecificObjects();
			m_oAddition ??= new CAddition(m_oEnv);
			m_oDeletion ??= new CDeletion(m_oEnv);
			m_oXMLReadWrite ??= new CXMLReadWrite(m_oEnv);
			m_oGUIManager ??= new CGUIManager(m_oEnv);
			m_oDependencyManager ??= new CDependencyManager(m_oEnv);
			m_oToolBarOperationsManager ??= m_oEnv.GetObject(CEnvironmentClassKeys.OperationsManagerKey) as CToolBarOperationsManager ?? new CToolBarOperationsManager(m_oEnv);

			m_oEnv.AttachObject(CEnvironmentClassKeys.AdditionObject, m_oAddition);
			m_oEnv.AttachObject(CEnvironmentClassKeys.DeletionObject, m_oDeletion);
			m_oEnv.AttachObject(CEnvironmentClassKeys.XMLReadWrite, m_oXMLReadWrite);
			m_oEnv.AttachObject(CEnvironmentClassKeys.GUIManagerKey, m_oGUIManager);
			m_oEnv.AttachObject(CEnvironmentClassKeys.DependencyManagerKey, m_oDependencyManager);
			m_oEnv.AttachObject(CEnvironmentClassKeys.OperationsManagerKey, m_oToolBarOperationsManager);
			// The status messages the reports and rules look up in the environment.
			_ = DisplayMessagesObject;
		}

		#region state

		/// <summary>
		/// The configuration editor's window (the environment's PanelViewKey object).
		/// </summary>
		public IBaseFrmPanelView FormPanelView => m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey) as IBaseFrmPanelView;

		public TreeView PanelView_TreeView => m_tvTreeView;

		/// <summary>
		/// The status messages of the editor (the environment's MessagesObject, made on first use).
		/// </summary>
		public CDisplayMessages DisplayMessagesObject
		{
			get
			{
				if (m_oDisplayMessages == null)
				{
					m_oDisplayMessages = m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject) as CDisplayMessages ?? new CDisplayMessages(m_oEnv);
					m_oEnv.AttachObject(CEnvironmentClassKeys.MessagesObject, m_oDisplayMessages);
				}
				return m_oDisplayMessages;
			}
		}

		/// <summary>
		/// Set once the configuration is loaded and the tree view filled; rules that only
		/// matter for edits by the user look at it.
		/// </summary>
		public bool InitOver { get; set; }

		/// <summary>
		/// Long operations show their progress; a rule that runs many of them clears it meanwhile.
		/// </summary>
		public bool ShowProgressBar { get; set; } = true;

		/// <summary>
		/// The tree view follows the changes; a rule that changes many nodes clears it meanwhile.
		/// </summary>
		public bool UpdatedTreeView { get; set; } = true;

		/// <summary>
		/// The full path of the configuration file that is open.
		/// </summary>
		public string FullPathFileName { get; protected set; } = string.Empty;

		/// <summary>
		/// The display value of the T-tap mode of an LSN module.
		/// </summary>
		protected string T_Tap => m_oEnv.GetResource(91085).Split(';')[1].Split(',')[2];

		/// <summary>
		/// The file of the default configuration in the database folder: the given file, else
		/// the environment's default configuration file.
		/// </summary>
		public string GetDefFile(string sFileName)
		{
			return !string.IsNullOrEmpty(sFileName) ? sFileName : Path.GetFileName(m_oEnv.m_sDefaultConfigXMLFileName ?? string.Empty);
		}

		#endregion

		#region panel-family objects and initialisation

		/// <summary>
		/// Makes the panel family's addition, deletion, XML read/write, GUI, dependency and tool
		/// bar objects; the generic objects stand for those a family does not make.
		/// </summary>
		protected virtual void CreatePanelSpecificObjects()
		{
		}

		/// <summary>
		/// The dialog that picks the nodes to insert below a node.
		/// </summary>
		protected virtual CInsertDialog GetInsertDialog()
		{
			return new CInsertDialog(m_oEnv);
		}

		/// <summary>
		/// The form that shows a table of information (ShowDataTable).
		/// </summary>
		public virtual CTabularInfoDisplay GetTabularInfoDisplay()
		{
			return new CTabularInfoDisplay(m_oEnv);
		}

		/// <summary>
		/// Reads the configuration file (bReadFile) or starts a new configuration from the
		/// default configuration file (when there is one, else from the NETWORK definition),
		/// then fills the tree view (Init).
		/// </summary>
		public virtual bool InitTreeView(string sFileName, bool bReadFile)
		{
			var oNodes = new List<IConfigurationNode>();
			if (bReadFile)
			{
				if (!m_oXMLReadWrite.ReadConfigurationXMLFile(oNodes, sFileName, false))
				{
					return false;
				}
				FullPathFileName = sFileName;
			}
			else if (!string.IsNullOrEmpty(m_oEnv.m_sDefaultConfigXMLFileName) && File.Exists(m_oEnv.m_sDefaultConfigXMLFileName))
			{
				if (!m_oXMLReadWrite.ReadConfigurationXMLFile(oNodes, m_oEnv.m_sDefaultConfigXMLFileName, false))
				{
					return false;
				}
			}
			else if (m_oEnv.m_oDefaultNodesTable.TryGetValue("NETWORK", out var oNetwork))
			{
				var oNode = m_oEnv.NodeCreator.CreateNode(oNetwork);
				oNodes.Add(oNode);
				m_oAddition.AddSubNodes(oNode, null);
			}
			if (!bReadFile)
			{
				// A new configuration is saved to the configuration file of the environment.
				FullPathFileName = m_oEnv.m_sConfigurationXMLFileName;
			}
			m_oEnv.m_oSubNodes.Clear();
			m_oEnv.m_oSubNodes.AddRange(oNodes);
			return Init();
		}

		/// <summary>
		/// Fills the tree view with the root nodes of the configuration, runs the load rules of
		/// the nodes (each then shows the display name its rules give) and selects the first node.
		/// </summary>
		protected virtual bool Init()
		{
			if (m_tvTreeView == null)
			{
				m_tvTreeView = m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey) as TreeView
					?? FormPanelView?.PanelTreeView as TreeView
					?? new TreeView();
				m_oEnv.AttachObject(CEnvironmentClassKeys.TreeViewKey, m_tvTreeView);
				m_tvTreeView.AfterSelect += (oSender, oArgs) => TreeViewSingleClick();
				m_tvTreeView.DoubleClick += (oSender, oArgs) => TreeViewDoubleClick(oSender);
				m_tvTreeView.KeyDown += (oSender, oArgs) => oArgs.Handled = ProcessKeyPress(oArgs.KeyCode);
				m_tvTreeView.MouseUp += (oSender, oArgs) => TreeViewMouseUp(oArgs);
				m_tvTreeView.AllowDrop = true;
				m_tvTreeView.ItemDrag += (oSender, oArgs) => TreeViewItemDrag(oArgs);
				m_tvTreeView.DragOver += (oSender, oArgs) => TreeViewDragOver(oArgs);
				m_tvTreeView.DragDrop += (oSender, oArgs) => TreeViewDragDrop(oArgs);
			}
			m_tvTreeView.BeginUpdate();
			m_tvTreeView.Nodes.Clear();
			foreach (var oRoot in m_oEnv.m_oSubNodes)
			{
				oRoot.ClearUIReference(true);
				var oTreeNode = new TreeNode(oRoot.UpdateDisplayName()) { Tag = oRoot };
				m_tvTreeView.Nodes.Add(oTreeNode);
				oRoot.LinkedTreeNode = oTreeNode;
				oRoot.UpdateDisplayIcon();
				oRoot.LoadTreeBranch();
				RunLoadRules(oRoot);
			}
			m_tvTreeView.EndUpdate();
			if (m_tvTreeView.Nodes.Count > 0)
			{
				m_tvTreeView.SelectedNode = m_tvTreeView.Nodes[0];
				TreeViewSingleClick();
			}
			m_oEnv.m_bConfigFileChanged = false;
			InitOver = true;
			return true;
		}

		private void RunLoadRules(IConfigurationNode oNode)
		{
			foreach (var oSubNode in oNode.m_oSubNodes.Concat(oNode.m_oNonVisibleSubNodes).ToList())
			{
				RunLoadRules(oSubNode);
			}
			m_oDependencyManager.GetDependencyObject(oNode).OnLoadFromSavedFile(oNode);
			m_oDependencyManager.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
		}

		/// <summary>
		/// Loads (bLoad) or unloads the tree-view branch of a panel's network: with deferred
		/// loading the branches of the panels are shown only while they are worked on.
		/// </summary>
		public virtual void LoadUnloadNetwork(IConfigurationNode oPanelNode, bool bLoad, bool bShowSpecialMessage)
		{
			var oNetwork = oPanelNode?.GetNodeName() == "NETWORK" ? oPanelNode : CExtendedHelperClass.SetSelectedTreeNode(oPanelNode, "NETWORK", true) ?? oPanelNode;
			if (oNetwork?.LinkedTreeNode == null)
			{
				return;
			}
			if (bShowSpecialMessage)
			{
				DisplayMessagesObject.DisplaySpecialMessage(0);
			}
			m_tvTreeView?.BeginUpdate();
			if (bLoad)
			{
				oNetwork.LoadTreeBranch();
			}
			else
			{
				foreach (var oSubNode in oNetwork.m_oSubNodes)
				{
					oSubNode.ClearUIReference(true);
				}
				oNetwork.LinkedTreeNode.Nodes.Clear();
			}
			m_tvTreeView?.EndUpdate();
			if (bShowSpecialMessage)
			{
				DisplayMessagesObject.EndSpecialMessage();
			}
		}

		#endregion

		#region selection

		/// <summary>
		/// Makes the node selected in the tree view the current node of the environment.
		/// </summary>
		public virtual void TreeViewSingleClick()
		{
			var oSelected = m_tvTreeView?.SelectedNode;
			m_oEnv.m_oCurrentSelectedNode = oSelected;
			m_oEnv.m_oCurrentTreeNode = oSelected?.Tag as IConfigurationNode;
			isSelectedLSN = m_oEnv.m_oCurrentTreeNode != null && CExtendedHelperClass.GetParentLSNElement(m_oEnv.m_oCurrentTreeNode) != null;
		}

		/// <summary>
		/// Opens the dialog of the selected node (the rules may hand another node or dialog file).
		/// Without a sender it is the refresh a panel family runs after an edit: only a dialog
		/// embedded in the editor (UX type) is shown again.
		/// </summary>
		public virtual void TreeViewDoubleClick(object sender)
		{
			if (sender == null && !m_oEnv.IsUXTypeDialog)
			{
				return;
			}
			TreeViewSingleClick();
			var oNode = m_oEnv.m_oCurrentTreeNode;
			if (oNode == null || oNode.m_oDefaultNode == null)
			{
				return;
			}
			var sDialogFile = oNode.m_oDefaultNode.GetProperty(DefaultProperties.ppDialogFile);
			var oToShow = m_oDependencyManager.GetDependencyObject(oNode).OnDoubleClick(oNode, ref sDialogFile);
			if (oToShow != null)
			{
				ShowDialogFor(oToShow, sDialogFile, false);
			}
		}

		/// <summary>
		/// The definition of the folder node that holds nodes of the definition: its parent
		/// node (definition key ParentNode), else the first definition that lists it as a
		/// possible sub-node.
		/// </summary>
		public IDefaultConfigurationNode FindParent(IDefaultConfigurationNode oDefaultNode)
		{
			if (oDefaultNode == null)
			{
				return null;
			}
			if (!string.IsNullOrEmpty(oDefaultNode.m_sParentNode) && m_oEnv.m_oDefaultNodesTable.TryGetValue(oDefaultNode.m_sParentNode, out var oParent))
			{
				return oParent;
			}
			return m_oEnv.m_oDefaultNodesTable.Values.FirstOrDefault(oCandidate => oCandidate.PossibleChildren.Contains(oDefaultNode));
		}

		#endregion

		#region display hooks

		/// <summary>
		/// The panel family decides whether the node's visibility is to be checked (and with
		/// which modifier) before it is shown.
		/// </summary>
		public virtual bool IsVisibleCheckRequired(IConfigurationNode oSelectedNode, ref string sModifier)
		{
			return false;
		}

		public virtual bool IsIconTextToBeShown(string sModifier, IConfigurationNode oSelectedNode, IDefaultConfigurationNode oDefaultNode)
		{
			return true;
		}

		/// <summary>
		/// The help topic of the editor.
		/// </summary>
		public virtual string GetHelpString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Shows the table in the tabular information form.
		/// </summary>
		public virtual DialogResult ShowDataTable(DataTable oTable, string sMessage)
		{
			var oDisplay = GetTabularInfoDisplay();
			oDisplay.Text = oTable.TableName;
			oDisplay.Message = sMessage;
			oDisplay.DataGridDisp.DataSource = oTable;
			return m_oEnv.NewUIMode ? DialogResult.None : oDisplay.ShowDialog(FormPanelView as CGenericFrmPanelView);
		}

		/// <summary>
		/// Refills the list of elements that can be added from the item chosen in the special
		/// combo box of the panel view.
		/// </summary>
		public virtual void UpdateListViewFromSplCombo(List<IDefaultConfigurationNode> oAllElements, BRATEZA.UTIL.CSpecialComboBoxItem oSelectedItem)
		{
			FormPanelView?.RefreshListView();
		}

		#endregion

		#region remote keypads and network dumps (panel-family hooks)

		public virtual void DoRemoteKeypadAdjustments(IConfigurationNode oNewNetworkNode)
		{
		}

		public virtual void AddNodeToRemoteKeypad(IConfigurationNode oNewNetworkNode)
		{
		}

		public virtual void ReplaceFalseActivationConnectNeighbours(IConfigurationNode oReplaceNode, bool blnOldActivated)
		{
		}

		/// <summary>
		/// Called for a network whose configuration is dumped (the network is deleted in
		/// networked mode): the family removes what refers to it; here its branch goes.
		/// </summary>
		public virtual void ConfigurationBeingDump(IConfigurationNode oNodeInQuestion)
		{
			var oParent = oNodeInQuestion?.m_oParent;
			if (oNodeInQuestion != null)
			{
				CallAllDeletionDependencies(oNodeInQuestion, oNodeInQuestion.LinkedTreeNode);
				m_oDeletion.ForcedDeleteNode(oNodeInQuestion, oNodeInQuestion.LinkedTreeNode);
			}
			if (oParent != null)
			{
				PostConfigurationDump(oParent);
			}
		}

		public virtual void PostConfigurationDump(IConfigurationNode oParent)
		{
		}

		#endregion

		#region save and tool bar

		/// <summary>
		/// A button of the panel view: OK and Save save the configuration (after the consistency
		/// check when one is required); the other buttons go to the family's tool-bar operations.
		/// </summary>
		public virtual bool ProcessPanelViewButtonPress(string ButtonTag)
		{
			if (ButtonTag == ButtonTags.Ok || ButtonTag == ButtonTags.Save)
			{
				return SaveConfiguration();
			}
			return m_oToolBarOperationsManager.ProcessButton(ButtonTag, new SortedList());
		}

		/// <summary>
		/// After the consistency check found problems: whether the save goes on.
		/// </summary>
		protected virtual bool ContinueWithSaveAfterConsistencyCheck()
		{
			return true;
		}

		/// <summary>
		/// Saves the configuration to the file that is open.
		/// </summary>
		private bool SaveConfiguration()
		{
			if (m_bConsistencyCheckRequiredOnSave && !m_oDependencyManager.PerformConsistencyCheck() && !ContinueWithSaveAfterConsistencyCheck())
			{
				return false;
			}
			if (string.IsNullOrEmpty(FullPathFileName) || m_oEnv.m_oSubNodes.Count == 0 || !m_oXMLReadWrite.SaveConfigurationXMLFile(m_oEnv.m_oSubNodes[0], FullPathFileName))
			{
				return false;
			}
			m_oEnv.m_bConfigFileChanged = false;
			return true;
		}

		#endregion

		public virtual void Dispose()
		{
			m_oAddition = null;
			m_oDeletion = null;
			m_oXMLReadWrite?.Dispose();
			m_oDependencyManager?.Dispose();
			m_oToolBarOperationsManager?.Dispose();
			m_oEnv.RemoveObject(CEnvironmentClassKeys.NodeControl);
		}
	}
}
