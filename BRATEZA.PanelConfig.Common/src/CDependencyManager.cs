using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Runs the dependency rules of the node definitions (add, delete, move, update, display name,
	/// consistency check) for the nodes of one configuration. The rules are registered in
	/// m_oDependencyObject under the node name of their kind (a derived manager fills it); the
	/// rules under CKeys.General apply to the whole configuration.
	/// </summary>
	public partial class CDependencyManager
	{
		protected IEnvironment m_oEnv;

		protected Dictionary<string, CBaseDependency> m_oDependencyObject = new Dictionary<string, CBaseDependency>();

		private readonly CNodeDependency m_oDefaultDependency;

		public CDependencyManager(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
			m_oDefaultDependency = new CNodeDependency(oEnv);
			// The rules a panel's manager creates look up the rules registered before them through the
			// environment while the manager is still being built: the first manager of an
			// environment is its manager from the start.
			m_oEnv.AttachIfNone(CEnvironmentClassKeys.DependencyManagerKey, this);
		}

		/// <summary>
		/// The findings of the last consistency check.
		/// </summary>
		public ArrayList ConsistencyCheckResults { get; } = new ArrayList();

		/// <summary>
		/// The rules of the node's kind: registered under its node name (a variant name
		/// "NAME.VARIANT" falls back to NAME), else under the first of its types that has rules
		/// (e.g. CONDITIONS), else the rules that let everything go on.
		/// </summary>
		public CNodeDependency GetDependencyObject(IConfigurationNode oNode)
		{
			var oDependency = oNode == null ? m_oDefaultDependency : GetDependencyObject(oNode.GetNodeName());
			return oDependency != m_oDefaultDependency || oNode?.m_oDefaultNode == null ? oDependency
				: oNode.m_oDefaultNode.GetAllTypes().Select(GetDependencyObject).FirstOrDefault(oByType => oByType != m_oDefaultDependency) ?? m_oDefaultDependency;
		}

		public CNodeDependency GetDependencyObject(string sNodeName)
		{
			if (sNodeName != null)
			{
				if (m_oDependencyObject.TryGetValue(sNodeName, out var oDependency) && oDependency is CNodeDependency oNodeDependency)
				{
					return oNodeDependency;
				}
				var iDot = sNodeName.IndexOf('.');
				if (iDot > 0 && m_oDependencyObject.TryGetValue(sNodeName.Substring(0, iDot), out oDependency) && oDependency is CNodeDependency oBaseKind)
				{
					return oBaseKind;
				}
			}
			return m_oDefaultDependency;
		}

		private CBaseDependency General => m_oDependencyObject.TryGetValue(CKeys.General, out var oGeneral) ? oGeneral : m_oDefaultDependency;

		public bool OnBeforeAddition(IConfigurationNode oNewAddedNode) => GetDependencyObject(oNewAddedNode).OnBeforeAddition(oNewAddedNode);

		public bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode) => GetDependencyObject(oNewAddedNode).OnAddition(oNewAddedNode, oNewAddedTreeNode);

		public bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects) =>
			GetDependencyObject(oNewAddedNode).OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);

		public bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties) =>
			GetDependencyObject(oCurrentNode).OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

		public bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode) =>
			GetDependencyObject(oCurrentNode).UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

		/// <summary>
		/// Runs the load rules of the node read from a saved file.
		/// </summary>
		public void OnLoadFromSavedFile(IConfigurationNode oNode) => GetDependencyObject(oNode).OnLoadFromSavedFile(oNode);

		public bool IsLSNNodeThenUpdateCurrentProperty(IConfigurationNode oNode) => GetDependencyObject(oNode).IsLSNNodeThenUpdateCurrentProperty(oNode);

		public void GetConditionalSubNodes(IConfigurationNode oNodeInQuestion, List<IDefaultConfigurationNode> oConditionalSubNodes) =>
			GetDependencyObject(oNodeInQuestion).GetConditionalSubNodes(oNodeInQuestion, oConditionalSubNodes);

		/// <summary>
		/// Orders two nodes by the general rules, then by the rules of their kind.
		/// </summary>
		public int CompareCTreeNodeObjects(IConfigurationNode oX, IConfigurationNode oY, ref bool bCompareDone)
		{
			var iResult = General.CompareCTreeNodeObjects(oX, oY, ref bCompareDone);
			return bCompareDone ? iResult : GetDependencyObject(oX).CompareCTreeNodeObjects(oX, oY, ref bCompareDone);
		}

		/// <summary>
		/// Runs the consistency check of every rule over the whole configuration (the visible
		/// nodes, and the non-visible ones of the kinds that ask for it). Nodes checked in
		/// groups are checked once per group (the nodes of the group's type within the scope
		/// node that share the grouping property's value); the rule registered under
		/// CKeys.ConsistencyCheck checks each configuration as a whole. The findings are kept in
		/// ConsistencyCheckResults and listed to the user (CConsistencyCheckDialog, whose result the
		/// environment keeps); the result is false when a finding is an error.
		/// </summary>
		public bool PerformConsistencyCheck()
		{
			ConsistencyCheckResults.Clear();
			var oDoneGroups = new HashSet<string>();
			foreach (var oRoot in m_oEnv.m_oSubNodes.ToList())
			{
				CheckBranch(oRoot, oDoneGroups);
				if (m_oDependencyObject.TryGetValue(CKeys.ConsistencyCheck, out var oWholeCheck))
				{
					Add(oWholeCheck.ExecuteConsistencyCheck(true, oRoot, new List<IConfigurationNode>(), string.Empty, string.Empty, ConsistencyCheckResults, null));
				}
			}
			var eResult = DialogResult.OK;
			if (ConsistencyCheckResults.Count > 0)
			{
				using (var oDialog = new CConsistencyCheckDialog(m_oEnv, ConsistencyCheckResults))
				{
					eResult = oDialog.ShowDialog(m_oEnv.PanelView);
				}
			}
			m_oEnv.AttachObject(CConsistencyCheckDialog.ResultKey, eResult);
			return !ConsistencyCheckResults.OfType<CConsistencyCheckResult>().Any(oResult => oResult.HasErrors);
		}

		private void CheckBranch(IConfigurationNode oNode, HashSet<string> oDoneGroups)
		{
			var oDependency = GetDependencyObject(oNode);
			string sGroupNodesOn = string.Empty, sGroupType = string.Empty, sScope = string.Empty;
			if (oDependency.IsPerNodeConsistencyCheckRequired(oNode, ref sGroupNodesOn, ref sGroupType, ref sScope))
			{
				Add(oDependency.ExecuteConsistencyCheck(true, oNode, new List<IConfigurationNode>(), sGroupNodesOn, sGroupType, ConsistencyCheckResults, null));
			}
			else
			{
				var oScope = CExtendedHelperClass.SetSelectedTreeNode(oNode, sScope, true) ?? oNode.m_oParent ?? oNode;
				var sGroupValue = oNode.GetPropertyValue(sGroupNodesOn);
				var sGroupKey = oScope.InstanceIdKey + "|" + sGroupType + "|" + sGroupNodesOn + "|" + sGroupValue;
				if (oDoneGroups.Add(sGroupKey))
				{
					var oTyped = new List<IConfigurationNode>();
					CBasicHelperClass.GetAllOfSpecificType(oTyped, oScope, sGroupType, true, oDependency.IncludeNonVisibleNodesInChecks);
					var oGroup = oTyped.Where(oCandidate => oCandidate.GetPropertyValue(sGroupNodesOn) == sGroupValue).ToList();
					Add(oDependency.ExecuteConsistencyCheck(false, oNode, oGroup, sGroupNodesOn, sGroupType, ConsistencyCheckResults, null));
				}
			}
			foreach (var oSubNode in oNode.m_oSubNodes.ToList())
			{
				CheckBranch(oSubNode, oDoneGroups);
			}
			if (oDependency.IncludeNonVisibleNodesInChecks)
			{
				foreach (var oSubNode in oNode.m_oNonVisibleSubNodes.ToList())
				{
					CheckBranch(oSubNode, oDoneGroups);
				}
			}
		}

		private void Add(CConsistencyCheckResult oResult)
		{
			if (oResult != null && oResult.ErrorsDefined && !ConsistencyCheckResults.Contains(oResult))
			{
				ConsistencyCheckResults.Add(oResult);
			}
		}

		public virtual void Dispose()
		{
			foreach (var oDependency in m_oDependencyObject.Values.Distinct())
			{
				oDependency.Dispose();
			}
			m_oDependencyObject.Clear();
		}
	}
}
