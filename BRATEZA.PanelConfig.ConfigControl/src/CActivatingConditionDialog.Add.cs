using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// What OK of the activating-condition dialog does: a node of the activating-condition kind (the kind of node the element may hold
	/// whose name holds ACTIVATING_CONDITION) is added below the element, naming the picked element
	/// by its net, panel, SI number and sub-number.
	/// </summary>
	public partial class CActivatingConditionDialog
	{
		private void AddActivatingConditions()
		{
			if (m_oActivatingConditionsFor == null || m_oSelectedNode == null)
			{
				return;
			}
			var oPossible = new List<IDefaultConfigurationNode>();
			m_oActivatingConditionsFor.GetAllPossibleSubNodes(oPossible);
			var oDefault = oPossible.FirstOrDefault(oCandidate => oCandidate.m_sNodeName.Contains("ACTIVATING_CONDITION"));
			var oAddition = m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition;
			var oNewNodes = new System.Collections.ArrayList();
			if (oDefault == null || oAddition == null
				|| !oAddition.AddNodes(m_oActivatingConditionsFor, m_oActivatingConditionsFor.LinkedTreeNode, oDefault, 1, true, -1, false, oNewNodes))
			{
				return;
			}
			var oCondition = (IConfigurationNode)oNewNodes[0];
			oCondition.SetPropertyValue("net", m_sNet ?? string.Empty);
			oCondition.SetPropertyValue("panel", m_sPanel ?? string.Empty);
			oCondition.SetPropertyValue(m_oEnv.GetResource(20005), m_sSiNumber ?? string.Empty);
			oCondition.SetPropertyValue(DevicePropertyName.SubNumber, m_sSubNumber ?? string.Empty);
			m_oEnv.DependencyManager?.UpdateDisplayNameOfNode(oCondition, oCondition.LinkedTreeNode);
			m_oEnv.m_bConfigFileChanged = true;
		}
	}
}
