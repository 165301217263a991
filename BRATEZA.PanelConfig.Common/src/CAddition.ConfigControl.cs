using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
	public partial class CAddition
	{
		/// <summary>
		/// The place of oAddedNode among the sorted nodes: the index of the first node that sorts
		/// after it (CompareModules on the property, or on the node name with bNameCompare), else
		/// the end of the list.
		/// </summary>
		protected int FindSortedPosition(List<IConfigurationNode> oSortedNodes, IConfigurationNode oAddedNode, string sPropertyName, bool bNameCompare)
		{
			for (int i = 0; i < oSortedNodes.Count; i++)
			{
				if (oSortedNodes[i] != oAddedNode && CompareModules(oAddedNode, oSortedNodes[i], sPropertyName, bNameCompare) < 0)
				{
					return i;
				}
			}
			return oSortedNodes.Count;
		}

		/// <summary>
		/// Sorts the sub-nodes of the node: the nodes of each kind on the property their definition
		/// sorts on (SortRequirement); kinds without one keep their order.
		/// </summary>
		public void SortNodes(IConfigurationNode oParent)
		{
			foreach (var oDefaultNode in oParent?.m_oSubNodes.Select(oNode => oNode.m_oDefaultNode).Distinct().ToList() ?? new List<IDefaultConfigurationNode>())
			{
				var sSortOn = SortRequirement(oDefaultNode);
				if (!string.IsNullOrEmpty(sSortOn))
				{
					SortNodes(oParent, false, sSortOn, true, true, oDefaultNode.m_sNodeName);
				}
			}
		}
	}
}
