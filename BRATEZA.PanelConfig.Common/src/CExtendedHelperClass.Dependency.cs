using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The short forms of the tree searches the dependency rules call.
	/// </summary>
	public partial class CExtendedHelperClass
	{
		/// <summary>
		/// The node itself or its nearest parent with the node name.
		/// </summary>
		public static IConfigurationNode SetSelectedTreeNode(IConfigurationNode oNode, string sNodeName)
		{
			return SetSelectedTreeNode(oNode, sNodeName, true);
		}

		/// <summary>
		/// The node itself or its nearest parent of the type.
		/// </summary>
		public IConfigurationNode SetSelectedPPTypeNode(IConfigurationNode oNode, string sType)
		{
			return SetSelectedPPTypeNode(oNode, sType, true);
		}

		/// <summary>
		/// As SetSelectedPPTypeNode; searching the branch (not upwards), bFirst picks the first node
		/// of the type, else the last one.
		/// </summary>
		public IConfigurationNode SetSelectedPPTypeNode(IConfigurationNode oNode, string sType, bool bSearchUpwards, bool bFirst)
		{
			if (bSearchUpwards || bFirst)
			{
				return SetSelectedPPTypeNode(oNode, sType, bSearchUpwards);
			}
			return oNode == null ? null : Last(oNode, sType);
		}

		private static IConfigurationNode Last(IConfigurationNode oNode, string sType)
		{
			foreach (var oChild in oNode.m_oSubNodes.AsEnumerable().Reverse())
			{
				var oFound = Last(oChild, sType);
				if (oFound != null)
				{
					return oFound;
				}
			}
			return oNode.IsType(sType) ? oNode : null;
		}
	}
}
