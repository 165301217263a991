using System.Collections.Generic;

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
	}
}
