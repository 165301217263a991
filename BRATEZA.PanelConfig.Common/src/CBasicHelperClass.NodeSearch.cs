using System.Collections;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Searches over the configuration tree and small text helpers shared by the parts.
	/// </summary>
	public partial class CBasicHelperClass
	{
		private static CBasicHelperClass m_oInstance;

		public static CBasicHelperClass Instance => m_oInstance ??= new CBasicHelperClass();

		/// <summary>
		/// The text without leading and trailing blanks; empty for null.
		/// </summary>
		public static string SafeTrim(string sText)
		{
			return sText == null ? string.Empty : sText.Trim();
		}

		/// <summary>
		/// Trims the texts of the list in place (the property values of a node).
		/// </summary>
		public static void SafeTrim(System.Collections.ArrayList oValues)
		{
			for (int i = 0; oValues != null && i < oValues.Count; i++)
			{
				if (oValues[i] is string sValue)
				{
					oValues[i] = sValue.Trim();
				}
			}
		}

		/// <summary>
		/// The value of the property as it is saved in the configuration file.
		/// </summary>
		public string GetSaveValue(string sPropertyName, IConfigurationNode oNode)
		{
			return oNode == null ? string.Empty : oNode.GetPropertyRaw(sPropertyName);
		}

		/// <summary>
		/// Collects the nodes of the type below oRoot: with bAnyDepth the whole branch, else the direct sub-nodes.
		/// </summary>
		public static void GetAllOfSpecificType(IList oResult, IConfigurationNode oRoot, string sType, bool bAnyDepth)
		{
			GetAllOfSpecificType(oResult, oRoot, sType, bAnyDepth, false);
		}

		/// <summary>
		/// As the four-argument form; bIncludeNonVisible also searches the non-visible sub-nodes.
		/// </summary>
		public static void GetAllOfSpecificType(IList oResult, IConfigurationNode oRoot, string sType, bool bAnyDepth, bool bIncludeNonVisible)
		{
			Collect(oResult, null, oRoot, oNode => oNode.IsType(sType), bAnyDepth, bIncludeNonVisible);
		}

		public void GetAllOfSpecificName(IList oResult, IConfigurationNode oRoot, string sNodeName, bool bAnyDepth)
		{
			GetAllOfSpecificName(oResult, oRoot, sNodeName, bAnyDepth, false);
		}

		/// <summary>
		/// Collects the nodes with the node name below oRoot (see GetAllOfSpecificType).
		/// </summary>
		public void GetAllOfSpecificName(IList oResult, IConfigurationNode oRoot, string sNodeName, bool bAnyDepth, bool bIncludeNonVisible)
		{
			Collect(oResult, null, oRoot, oNode => oNode.GetNodeName() == sNodeName, bAnyDepth, bIncludeNonVisible);
		}

		/// <summary>
		/// Collects the nodes with the node name in the branch of oRoot into oResult and their
		/// tree-view nodes (from the branch of oRootTreeNode) into oTreeNodes.
		/// </summary>
		public static void GetAllOfSpecificName(IList oResult, IList oTreeNodes, IConfigurationNode oRoot, TreeNode oRootTreeNode, string sNodeName, bool bAnyDepth)
		{
			Collect(oResult, oTreeNodes, oRoot, oNode => oNode.GetNodeName() == sNodeName, bAnyDepth, false);
		}

		private static void Collect(IList oResult, IList oTreeNodes, IConfigurationNode oRoot, System.Func<IConfigurationNode, bool> oMatch, bool bAnyDepth, bool bIncludeNonVisible)
		{
			if (oRoot == null || oResult == null)
			{
				return;
			}
			var oChildren = new System.Collections.Generic.List<IConfigurationNode>(oRoot.m_oSubNodes);
			if (bIncludeNonVisible)
			{
				oChildren.AddRange(oRoot.m_oNonVisibleSubNodes);
			}
			foreach (var oNode in oChildren)
			{
				if (oMatch(oNode))
				{
					oResult.Add(oNode);
					oTreeNodes?.Add(oNode.LinkedTreeNode);
				}
				if (bAnyDepth)
				{
					Collect(oResult, oTreeNodes, oNode, oMatch, true, bIncludeNonVisible);
				}
			}
		}
	}
}
