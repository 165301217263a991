using System.Linq;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules shared by the state-dependent and event-triggered rules.
	/// </summary>
	public class CBaseRulesDependency : CNodeDependency
	{
		public CBaseRulesDependency(IEnvironment Env) : base(Env)
		{
		}

		/// <summary>
		/// Set while the default rules add their nodes without showing them in the tree view.
		/// </summary>
		public static bool HiddenAddition { get; set; }

		/// <summary>
		/// The node helpers with the panel's own ones.
		/// </summary>
		protected new CMagicPanelSpecificHelperClass m_oHelperClass => CMagicPanelSpecificHelperClass.Instance;

		/// <summary>
		/// A rule copied or moved next to others takes the label of its new place ("if", "else if",
		/// default "else"): the display names of it and of its sibling rules are made anew.
		/// </summary>
		protected void NormalizeMovedOrCopiedNode(IConfigurationNode oNode)
		{
			var oSiblings = oNode?.m_oParent?.m_oSubNodes ?? new System.Collections.Generic.List<IConfigurationNode> { oNode };
			foreach (var oRule in oSiblings.ToList())
			{
				if (oRule != null && oRule.GetNodeName() == oNode.GetNodeName())
				{
					DependencyManager?.UpdateDisplayNameOfNode(oRule, oRule.LinkedTreeNode);
				}
			}
		}
	}
}
