using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	public partial class CTreeNodePanel
	{
		/// <summary>
		/// Adds the nodes below the panel (at any depth) whose SI type (the property named by
		/// resource 20010) is sSiType to oNodes, in tree order.
		/// </summary>
		public void GetSiTypeList(string sSiType, List<IConfigurationNode> oNodes)
		{
			AddOfSiType(this, m_oDefaultNode.m_oEnv.GetResource(20010), sSiType, oNodes);
		}

		private static void AddOfSiType(IConfigurationNode oParent, string sSiTypeProperty, string sSiType, List<IConfigurationNode> oNodes)
		{
			foreach (var oNode in oParent.m_oSubNodes)
			{
				if (oNode.GetPropertyValue(sSiTypeProperty) == sSiType)
				{
					oNodes.Add(oNode);
				}
				AddOfSiType(oNode, sSiTypeProperty, sSiType, oNodes);
			}
		}
	}
}
