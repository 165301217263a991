using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public partial class CStateDependentRules
	{
		/// <summary>
		/// The note of a rule: the label the user gave it, empty when there is none.
		/// </summary>
		private void GetNote(ref string sNote, IConfigurationNode oRuleNode)
		{
			sNote = oRuleNode?.GetPropertyValue(CommonlyUsedResources.Label) ?? string.Empty;
			if (sNote == "NOT_FOUND")
			{
				sNote = string.Empty;
			}
		}

		/// <summary>
		/// The node type of the activation a new rule carries (the first of its possible sub-nodes
		/// that is an ACTIVATION_TYPE); null for a rule of an administration (it carries none).
		/// </summary>
		private IDefaultConfigurationNode GetDefaultNodeOfActivationNode(IConfigurationNode oRuleNode)
		{
			var oSubNodes = new List<IDefaultConfigurationNode>();
			oRuleNode.m_oDefaultNode.GetAllPossibleSubNodes(oRuleNode, oSubNodes);
			return oSubNodes.FirstOrDefault(oSubNode => oSubNode.IsType("ACTIVATION_TYPE"));
		}
	}
}
