using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Deletes nodes from the configuration tree and its tree view, asking the dependency rules
	/// of the node first (DeleteNode) or not (ForcedDeleteNode).
	/// </summary>
	public class CDeletion
	{
		protected readonly IEnvironment m_oEnv;

		public CDeletion(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>
		/// A node of the kind may be deleted by the user (definition key Deletable, yes unless "0").
		/// </summary>
		public bool IsDeletable(string sNodeName)
		{
			return !m_oEnv.m_oDefaultNodesTable.TryGetValue(sNodeName ?? string.Empty, out var oDefaultNode)
				|| oDefaultNode.GetProperty(DefaultProperties.ppDeletable) != DefaultPropertyValues.NO;
		}

		public bool DeleteNode(IConfigurationNode oNode, TreeNode oTreeNode)
		{
			if (oNode == null || oNode.PreventDelete || !IsDeletable(oNode.GetNodeName()))
			{
				return false;
			}
			var oDependency = m_oEnv.DependencyManager?.GetDependencyObject(oNode);
			if (oDependency != null && !oDependency.IsDeletionCheckingOverridden(oNode, oTreeNode) && !oDependency.DeletionPossible(oNode, oTreeNode))
			{
				return false;
			}
			return ForcedDeleteNode(oNode, oTreeNode);
		}

		/// <summary>
		/// Deletes the node and its branch (the deepest nodes first), running the deletion rules
		/// of each.
		/// </summary>
		public bool ForcedDeleteNode(IConfigurationNode oNode, TreeNode oTreeNode)
		{
			if (oNode == null)
			{
				return false;
			}
			foreach (var oSubNode in oNode.m_oSubNodes.Concat(oNode.m_oNonVisibleSubNodes).ToList())
			{
				ForcedDeleteNode(oSubNode, oSubNode.LinkedTreeNode);
			}
			var oParent = oNode.m_oParent;
			var oDependency = m_oEnv.DependencyManager?.GetDependencyObject(oNode);
			oDependency?.OnDeletion(oNode, oTreeNode);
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
