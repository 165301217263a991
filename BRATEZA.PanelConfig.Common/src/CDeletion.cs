using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Deletes nodes from the configuration tree and its tree view, asking the dependency rules
	/// of the node first (DeleteNode) or not (ForcedDeleteNode). The deletion rules of the branch
	/// (OnDeletion) are run by the node control before (CGenericNodeControl.CallAllDeletionDependencies).
	/// </summary>
	public class CDeletion
	{
		protected readonly IEnvironment m_oEnv;

		/// <summary>
		/// The first deletion of an environment is its deletion object from the start (see CAddition).
		/// </summary>
		public CDeletion(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
			m_oEnv.AttachIfNone(CEnvironmentClassKeys.DeletionObject, this);
		}

		/// <summary>
		/// A node of the kind may be deleted by the user (definition key Deletable, yes unless "0").
		/// </summary>
		/// <summary>
		/// The dependency manager whose rules the deletions run.
		/// </summary>
		public CDependencyManager DependencyManager => m_oEnv.DependencyManager;

		public bool IsDeletable(string sNodeName)
		{
			return !m_oEnv.m_oDefaultNodesTable.TryGetValue(sNodeName ?? string.Empty, out var oDefaultNode)
				|| oDefaultNode.GetProperty(DefaultProperties.ppDeletable) != DefaultPropertyValues.NO;
		}

		/// <summary>
		/// The node may be deleted: its kind is deletable and its rules allow it (unless they
		/// override the check).
		/// </summary>
		public bool IsDeletable(IConfigurationNode oNode, TreeNode oTreeNode)
		{
			if (oNode == null || oNode.PreventDelete || !IsDeletable(oNode.GetNodeName()))
			{
				return false;
			}
			var oDependency = m_oEnv.DependencyManager?.GetDependencyObject(oNode);
			return oDependency == null || oDependency.IsDeletionCheckingOverridden(oNode, oTreeNode) || oDependency.DeletionPossible(oNode, oTreeNode);
		}

		public bool DeleteNode(IConfigurationNode oNode, TreeNode oTreeNode)
		{
			return IsDeletable(oNode, oTreeNode) && ForcedDeleteNode(oNode, oTreeNode);
		}

		/// <summary>
		/// Deletes the node and its branch (the deepest nodes first) without asking.
		/// </summary>
		public virtual bool ForcedDeleteNode(IConfigurationNode oNode, TreeNode oTreeNode)
		{
			if (oNode == null)
			{
				return false;
			}
			UI.ConfigurationTreeEventDispatcher.Instance.OnBeforeDelete(oNode);
			foreach (var oSubNode in oNode.m_oSubNodes.Concat(oNode.m_oNonVisibleSubNodes).ToList())
			{
				ForcedDeleteNode(oSubNode, oSubNode.LinkedTreeNode);
			}
			var oParent = oNode.m_oParent;
			oTreeNode?.Remove();
			oNode.DeleteShallow();
			m_oEnv.m_bConfigFileChanged = true;
			if (oParent != null)
			{
				m_oEnv.DependencyManager?.GetDependencyObject(oParent).OnAfterDeletion(oParent);
			}
			return true;
		}
	}
}
