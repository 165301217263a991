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
	}
}
