using System.Collections;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The choices the state rules of a networked configuration offer (actions, operators) and the
	/// activation nodes they carry.
	/// </summary>
	public partial class CNetworkChecks
	{
		/// <summary>
		/// Gives the rule its activation node (sTargetNodeName): a visible one goes into the tree
		/// below the rule; a hidden one is kept with the rule's non-visible nodes.
		/// </summary>
		public void AddActivationNode(string sTargetNodeName, IConfigurationNode oRuleNode, TreeNode oRuleTreeNode, bool bVisible)
		{
			if (!m_oEnv.m_oDefaultNodesTable.TryGetValue(sTargetNodeName ?? string.Empty, out var oDefaultNode))
			{
				return;
			}
			var oActivation = m_oEnv.NodeCreator.CreateNode(oDefaultNode);
			oActivation.Visible = bVisible;
			if (bVisible && m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) is CAddition oAddition)
			{
				oAddition.AddNodes(oRuleNode, oRuleTreeNode ?? oRuleNode.LinkedTreeNode, oActivation, -1);
			}
			else
			{
				oRuleNode.AddNode(oActivation);
			}
		}

		/// <summary>
		/// Drops from oActions (display texts) the actions the other blocks of the state logic
		/// already use: each action of a state logic is taken by one block only.
		/// </summary>
		public void FilterActivationComboBoxDetails(IConfigurationNode oActionNode, ArrayList oActions)
		{
			var oStateLogic = oActionNode?.m_oParent?.m_oParent;
			if (oStateLogic == null)
			{
				return;
			}
			var sProperty = ActionProperty(oActionNode);
			var sEnum = oActionNode.m_oDefaultNode?.GetDefaultPropertyModifier(sProperty)?.Enum;
			foreach (var oBlock in oStateLogic.m_oSubNodes.ToList())
			{
				var sUsed = oBlock.GetPropertyValue(sProperty);
				oActions.Remove(CEnumsTranslater.TranslateEnumeration(sUsed, sEnum, false));
			}
		}

		/// <summary>
		/// Adds the operators (stored values of the action's direction) a login or logoff action can
		/// be given.
		/// </summary>
		public void FillOperatorList(IConfigurationNode oActionNode, ArrayList oOperators)
		{
			var oModifier = oActionNode?.m_oDefaultNode?.GetDefaultPropertyModifier(CCommonlyUsedResources.GetInstance(m_oEnv).Direction);
			oOperators.AddRange(CEnumsTranslater.EnumerateEnumDefinition(oModifier?.Enum).Select(oEntry => oEntry.Item1).ToArray());
		}

		/// <summary>
		/// Drops from oOperators the operators the login and logoff blocks below oScope already use.
		/// </summary>
		public void FilterOperatorList(IConfigurationNode oScope, ArrayList oOperators)
		{
			var sDirection = CCommonlyUsedResources.GetInstance(m_oEnv).Direction;
			var oBlocks = new ArrayList();
			CBasicHelperClass.Instance.GetAllNoddeOfSpecificPropValue(oBlocks, oScope, CCommonlyUsedResources.GetInstance(m_oEnv).Action, "MP_CMD_LOGIN", true);
			CBasicHelperClass.Instance.GetAllNoddeOfSpecificPropValue(oBlocks, oScope, CCommonlyUsedResources.GetInstance(m_oEnv).Action, "MP_CMD_LOGOFF", true);
			foreach (IConfigurationNode oBlock in oBlocks)
			{
				oOperators.Remove(oBlock.GetPropertyValue(sDirection));
			}
		}

		/// <summary>
		/// The action (and direction) that undoes the action: login and logoff, on and off switch each
		/// other; an activation is undone by switching off; an administration by itself in the
		/// opposite direction.
		/// </summary>
		public void GetNegationOfSelectedActivation(string sAction, string sDirection, ref string sNegativeAction, ref string sNegativeDirection, IConfigurationNode oStateLogic)
		{
			string[,] sOpposites =
			{
				{ "MP_CMD_LOGIN", "MP_CMD_LOGOFF" }, { "MP_ACT_SWITCHON", "MP_ACT_SWITCHOFF" }, { "OOT_ON", "OOT_OFF" },
				{ "SDL_AT_ON", "SDL_AT_OFF" }, { "MP_ET_ON", "MP_ET_OFF" }, { "MP_ACT_HEAT_ON", "MP_ACT_HEAT_OFF" }
			};
			sNegativeDirection = sDirection;
			for (var i = 0; i < sOpposites.GetLength(0); i++)
			{
				if (sAction == sOpposites[i, 0] || sAction == sOpposites[i, 1])
				{
					sNegativeAction = sAction == sOpposites[i, 0] ? sOpposites[i, 1] : sOpposites[i, 0];
					return;
				}
			}
			sNegativeAction = (sAction ?? string.Empty).StartsWith("MP_ACM_") ? "MP_ACT_SWITCHOFF" : sAction;
		}

		private string ActionProperty(IConfigurationNode oActionNode)
		{
			var oResources = CCommonlyUsedResources.GetInstance(m_oEnv);
			return oActionNode.GetNodeName() == "NAC_ACTION" ? oResources.Pattern : oResources.Action;
		}
	}
}
