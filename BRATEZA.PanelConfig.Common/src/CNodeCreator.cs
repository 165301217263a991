using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Creates configuration nodes from the node definitions of the environment, with the default
	/// property values of their definition.
	/// </summary>
	public class CNodeCreator
	{
		protected readonly IEnvironment m_oEnv;

		public CNodeCreator(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>
		/// A new node of the definition. Parts with their own node classes derive from this
		/// class and create those here.
		/// </summary>
		public virtual IConfigurationNode CreateNode(IDefaultConfigurationNode oDefaultNode)
		{
			if (oDefaultNode == null)
			{
				return null;
			}
			m_oEnv.m_iNoOfNodes++;
			return new CTreeNode(oDefaultNode);
		}

		/// <summary>
		/// A copy of the node (its properties; with bCopySubNodes its branch, with bCopyNamesAlso its
		/// display name), not linked to any tree.
		/// </summary>
		public virtual IConfigurationNode CreateNode(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso)
		{
			if (oTreeNodeToUse == null)
			{
				return null;
			}
			m_oEnv.m_iNoOfNodes++;
			return new CTreeNode(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso);
		}

		public IConfigurationNode CreateNode(string sNodeName)
		{
			return sNodeName != null && m_oEnv.m_oDefaultNodesTable.TryGetValue(sNodeName, out var oDefaultNode) ? CreateNode(oDefaultNode) : null;
		}

		public IConfigurationNode CreateNode(DeviceNodeName nodeName)
		{
			return CreateNode(nodeName?.Name);
		}

		public IConfigurationNode CreateNode(DeviceNodeName nodeName, IEnumerable<(DevicePropertyName, string)> properties)
		{
			var oNode = CreateNode(nodeName);
			if (oNode != null)
			{
				foreach (var (oName, sValue) in properties)
				{
					oNode.SetPropertyValue(oName, sValue);
				}
			}
			return oNode;
		}
	}
}
