using System.Collections;
using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Node searches used by the dependency rules.
	/// </summary>
	public partial class CBasicHelperClass
	{
		/// <summary>
		/// Searches the sub-nodes of oRoot (with bAnyDepth its whole branch) for the nodes whose
		/// node name (with bByType: whose type) is one of sNames (null: any) and whose properties
		/// sPropertyNames have the values sPropertyValues. The matches are added to oFoundNodes
		/// (when given); bStopAtFirst ends the search at the first match. Returns the first match,
		/// null when there is none.
		/// </summary>
		public IConfigurationNode SearchForNode(bool bStopAtFirst, bool bAnyDepth, bool bByType, string[] sNames, IList oFoundNodes, IConfigurationNode oRoot, string[] sPropertyNames, string[] sPropertyValues)
		{
			IConfigurationNode oFirst = null;
			Search(oRoot);
			return oFirst;

			bool Search(IConfigurationNode oParent)
			{
				if (oParent == null)
				{
					return false;
				}
				foreach (var oNode in oParent.m_oSubNodes.ToList())
				{
					if (IsMatch(oNode))
					{
						oFirst ??= oNode;
						oFoundNodes?.Add(oNode);
						if (bStopAtFirst)
						{
							return true;
						}
					}
					if (bAnyDepth && Search(oNode))
					{
						return true;
					}
				}
				return false;
			}

			bool IsMatch(IConfigurationNode oNode)
			{
				if (sNames != null && !sNames.Any(sName => bByType ? oNode.IsType(sName) : oNode.GetNodeName() == sName))
				{
					return false;
				}
				for (var i = 0; sPropertyNames != null && i < sPropertyNames.Length; i++)
				{
					if (oNode.GetPropertyValue(sPropertyNames[i]) != sPropertyValues[i])
					{
						return false;
					}
				}
				return true;
			}
		}
			/// <summary>
		/// Collects the nodes with the node name whose property has the value (below oRoot; with
		/// bAnyDepth in its whole branch, with bIncludeNonVisible the hidden nodes too).
		/// </summary>
		public void GetAllOfSpecificProperty(IList oResult, IConfigurationNode oRoot, string sNodeName, string sPropertyName, string sPropertyValue, bool bAnyDepth, bool bIncludeNonVisible)
		{
			Collect(oResult, null, oRoot, oNode => oNode.GetNodeName() == sNodeName && oNode.GetPropertyValue(sPropertyName) == sPropertyValue, bAnyDepth, bIncludeNonVisible);
		}

		/// <summary>
		/// Collects the nodes of any name whose property has the value.
		/// </summary>
		public void GetAllNoddeOfSpecificPropValue(IList oResult, IConfigurationNode oRoot, string sPropertyName, string sPropertyValue, bool bAnyDepth)
		{
			Collect(oResult, null, oRoot, oNode => oNode.GetPropertyValue(sPropertyName) == sPropertyValue, bAnyDepth, false);
		}

		/// <summary>
		/// Gives the node's property the first number from iStartsWith to iMaxValue that none of the
		/// other nodes holds; leaves it as it is when every number is taken.
		/// </summary>
		public void FillUpWithFirstAvailable(IConfigurationNode oNode, IEnumerable oExistingNodes, string sPropertyName, int iMaxValue, int iStartsWith)
		{
			var oUsed = UsedNumbers(oNode, oExistingNodes, sPropertyName);
			for (var i = iStartsWith; i <= iMaxValue; i++)
			{
				if (!oUsed.Contains(i))
				{
					oNode.SetPropertyValue(sPropertyName, i.ToString());
					return;
				}
			}
		}

		/// <summary>
		/// Gives the node's property the number after the highest one the other nodes hold (at least
		/// iStartsWith, at most iMaxValue); leaves it as it is past iMaxValue.
		/// </summary>
		public void FillUpWithNextAvailable(IConfigurationNode oNode, IEnumerable oExistingNodes, string sPropertyName, int iMaxValue, int iStartsWith)
		{
			var oUsed = UsedNumbers(oNode, oExistingNodes, sPropertyName);
			var iNext = oUsed.Count == 0 ? iStartsWith : System.Math.Max(iStartsWith, oUsed.Max() + 1);
			if (iNext <= iMaxValue)
			{
				oNode.SetPropertyValue(sPropertyName, iNext.ToString());
			}
		}

		private static System.Collections.Generic.HashSet<int> UsedNumbers(IConfigurationNode oNode, IEnumerable oExistingNodes, string sPropertyName)
		{
			return new System.Collections.Generic.HashSet<int>(oExistingNodes.OfType<IConfigurationNode>().Where(oOther => oOther != oNode).Select(oOther => ConvertToInt(oOther.GetPropertyValue(sPropertyName))));
		}
	}
}
