/*
 * Builds default rule subtrees under a logical configuration node, choosing the rule set from the
 * node's name. AddDefaultRulesFor raises two static flags, dispatches to one builder and lowers
 * the flags again. Each builder asks the shared addition object to create rule nodes from
 * templates in the environment's default-node table. It then walks the created nodes to write
 * condition, event, trigger or action properties and refreshes their display names through the
 * dependency manager. Networked mode wraps each state rule in a RULE_STATE_BLOCK whose second
 * child holds the switch-off action; single-panel mode adds bare RULE_STATE rules, and panel-level
 * flags pick further variants.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Ixdalin.BT.RPS.Domain;
namespace BRATEZA.PanelConfig.MagicPanelDependency;

public class CDefaultRules
{
	/// <summary>
	/// Static, so it is shared by every instance; AddDefaultRulesFor sets it true before
	/// dispatching and false after, letting other code tell generated rules from user-made ones.
	/// </summary>
	public static bool DefaultRulesAreBeingAdded;

	protected CDeletion m_oDeletion;

	protected CAddition m_oAddition;

	protected CDependencyManager m_oDependencyManager;

	protected IEnvironment m_oEnv;

	protected CMagicPanelSpecificHelperClass m_oHelperClass;

	/// <summary>
	/// Holds the network node returned by the most recent SetSelectedTreeNode call, made both in
	/// AddDefaultRulesFor and in DefaultKeyDepotRule.
	/// </summary>
	protected CTreeNodeNetwork m_oNetworkInquestion;

	private CCommonlyUsedResources m_oCommonlyUsedResources;

	/// <summary>
	/// Fetched lazily on first use and cached afterwards; it depends on m_oEnv, which the
	/// constructor assigns.
	/// </summary>
	private CCommonlyUsedResources CommonlyUsedResources
	{
		get
		{
			if (m_oCommonlyUsedResources == null)
			{
				m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
			}
			return m_oCommonlyUsedResources;
		}
	}

	/// <summary>
	/// The addition, deletion and dependency-manager objects must already be registered in the
	/// environment; an object of a different type under one of these keys makes the explicit cast
	/// throw InvalidCastException.
	/// </summary>
	public CDefaultRules(IEnvironment oEnv)
	{
		m_oEnv = oEnv;
		m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
		m_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
		m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
		m_oHelperClass = CMagicPanelSpecificHelperClass.Instance;
	}

	/// <summary>
	/// Adds default rules only for the node names listed in the switches below; any other name gets
	/// none, but the network selection and flag handling still run.
	/// </summary>
	public void AddDefaultRulesFor(IConfigurationNode oLogicalNode)
	{
		string nodeName = oLogicalNode.GetNodeName();
		// Both flags are raised before any node is added, so every addition made by the builders
		// is seen as hidden or default.
		CBaseRulesDependency.HiddenAddition = true;
		DefaultRulesAreBeingAdded = true;
		m_oNetworkInquestion = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oLogicalNode, "NETWORK", true);
		// During a copy the node may already carry copied rules. Defaults are added only when it
		// has no RULE_EVENT and no RULE_STATE (single-panel) or RULE_STATE_BLOCK (otherwise)
		// child, which avoids a second set.
		if (CTreeNode.m_bCopyOperationGoingOn)
		{
			// In the copy path any exception from lookup or building is swallowed, and the flags
			// are still reset below.
			try
			{
				IConfigurationNode defNde = oLogicalNode.GetNode("RULE_EVENT");
				if (defNde == null)
				{
					if (m_oEnv.SinglePanelMode)
					{
						defNde = oLogicalNode.GetNode("RULE_STATE");
					}
					else
					{
						defNde = oLogicalNode.GetNode("RULE_STATE_BLOCK");
					}
				}
				if (defNde == null)
				{
					// Same dispatch as the non-copy branch below; the two lists must be kept in
					// step.
					switch (nodeName)
					{
					case "NAC_GROUP_MODULE":
					case "DOORHOLDER":
					case "CONTROL":
						CounterOneRule(oLogicalNode, nodeName);
						break;
					case "LOGICAL_CITYTIE":
						CounterOneRule_Logical_CityTie(oLogicalNode);
						break;
					case "FIRE":
						PointZeroRule(oLogicalNode);
						break;
					case "PRINTER":
						DefaultPrinterRule(oLogicalNode);
						break;
					case "LOGICAL_KEYDEPOT":
						DefaultKeyDepotRule(oLogicalNode, null);
						break;
					}
				}
			}
			catch
			{
			}
		}
		else
		{
			switch (nodeName)
			{
			case "NAC_GROUP_MODULE":
			case "DOORHOLDER":
			case "CONTROL":
				CounterOneRule(oLogicalNode, nodeName);
				break;
			case "LOGICAL_CITYTIE":
				CounterOneRule_Logical_CityTie(oLogicalNode);
				break;
			case "FIRE":
				PointZeroRule(oLogicalNode);
				break;
			case "PRINTER":
				DefaultPrinterRule(oLogicalNode);
				break;
			case "LOGICAL_KEYDEPOT":
				DefaultKeyDepotRule(oLogicalNode, null);
				break;
			}
		}
		DefaultRulesAreBeingAdded = false;
		CBaseRulesDependency.HiddenAddition = false;
	}

	/// <summary>
	/// Accepts either the logical key-depot node or its physical node, and the logical one wins
	/// when both are given. The counterpart is the first node returned by the dependency object's
	/// GetAssignedNodes. Nothing is added when a counterpart is missing, when the physical node's
	/// parent is not ENOT, when that parent has no CTie child, or when its property is "0" or
	/// empty.
	/// </summary>
	public void DefaultKeyDepotRule(IConfigurationNode oLogicalNode, IConfigurationNode oPhysicalNode)
	{
		IConfigurationNode oCitytie = null;
		IConfigurationNode oEnot = null;
		IConfigurationNode oActualLNode = null;
		IConfigurationNode oActualPNode = null;
		List<IConfigurationNode> oAssignedNodes = new List<IConfigurationNode>();
		IDefaultConfigurationNode ofconfstate = m_oEnv.m_oDefaultNodesTable["RULE_STATE"];
		if (oLogicalNode != null)
		{
			oActualLNode = oLogicalNode;
			((CSingleLogicalClassBaseDependency)m_oDependencyManager.GetDependencyObject(oLogicalNode.GetNodeName())).GetAssignedNodes(oAssignedNodes, oActualLNode);
			if (oAssignedNodes.Count > 0)
			{
				oActualPNode = oAssignedNodes[0];
			}
		}
		else if (oPhysicalNode != null)
		{
			oActualPNode = oPhysicalNode;
			((CSingleLogicalClassBaseDependency)m_oDependencyManager.GetDependencyObject(oPhysicalNode.GetNodeName())).GetAssignedNodes(oAssignedNodes, oActualPNode);
			if (oAssignedNodes.Count > 0)
			{
				oActualLNode = oAssignedNodes[0];
			}
		}
		if (oActualLNode == null || oActualPNode == null)
		{
			return;
		}
		oEnot = oActualPNode.m_oParent;
		// The network is selected from the physical node's parent before its name is checked, so
		// the selection changes even when the method returns next.
		m_oNetworkInquestion = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oEnot, "NETWORK", true);
		if (!(oEnot.GetNodeName() == "ENOT"))
		{
			return;
		}
		oCitytie = oEnot.GetNode("CTie");
		if (oCitytie != null)
		{
			string text = m_oEnv.GetResource(20005);
			string propertyValue = oCitytie.GetPropertyValue(text);
			// Returns for "0" or ""; any other value, for example "3", continues and is copied
			// below as the condition value of every generated city-tie condition.
			if (propertyValue == "0" || !(propertyValue != ""))
			{
				return;
			}
			int num = 0;
			int i = 0;
			IConfigurationNode configurationNode = null;
			IConfigurationNode configurationNode2 = null;
			string resource = m_oEnv.GetResource(64604);
			string resource2 = m_oEnv.GetResource(64607);
			string resource3 = m_oEnv.GetResource(64610);
			// Networked: appends one RULE_STATE_BLOCK, then reads child 0 of the logical node as
			// the block and appends one RULE_STATE to it, or two when IsPanel_2_5_And_Above.
			if (m_oEnv.NetworkedMode)
			{
				IDefaultConfigurationNode ofconfrulestate = m_oEnv.m_oDefaultNodesTable["RULE_STATE_BLOCK"];
				m_oAddition.AddNodes(oActualLNode, oActualLNode.LinkedTreeNode, ofconfrulestate, 1, createSubNodes: true, oActualLNode.m_iNoOfSubNodes, ignoreCondition: true);
				IConfigurationNode node = oActualLNode.GetNode(0);
				m_oAddition.AddNodes(node, node.LinkedTreeNode, ofconfstate, 1, createSubNodes: true, node.m_iNoOfSubNodes, ignoreCondition: true);
				if (m_oEnv.IsPanel_2_5_And_Above)
				{
					m_oAddition.AddNodes(node, node.LinkedTreeNode, ofconfstate, 1, createSubNodes: true, node.m_iNoOfSubNodes, ignoreCondition: true);
				}
			}
			else
			{
				// Single-panel: appends two RULE_STATE rules directly to the logical node.
				m_oAddition.AddNodes(oActualLNode, oActualLNode.LinkedTreeNode, ofconfstate, 2, createSubNodes: true, oActualLNode.m_iNoOfSubNodes, ignoreCondition: true);
			}
			if (m_oEnv.NetworkedMode)
			{
				IConfigurationNode node2 = oActualLNode.GetNode(0);
				IConfigurationNode configurationNode3 = null;
				i = 0;
				// Scans every child of the block in order. The n-th RULE_STATE that has a
				// CONDITIONS node gets the city-tie source and value, and event type ACTIVATION
				// (n=1), ACTIVATION_BYPASS (n=2) or ACTIVATION_BLOCKED (n=3), plus a switch-on
				// action on its first non-visible child.
				for (; i < node2.m_iNoOfSubNodes; i++)
				{
					configurationNode = node2.GetNode(i);
					if (!(configurationNode.GetNodeName() == "RULE_STATE"))
					{
						continue;
					}
					configurationNode2 = configurationNode.GetNodeByType("CONDITIONS");
					if (configurationNode2 != null)
					{
						num++;
						configurationNode2.SetPropertyValue(resource, "MP_SI_CITYTIE");
						configurationNode2.SetPropertyValue(resource2, propertyValue);
						// A fourth or later rule with conditions gets only the source and value,
						// with no event type or action.
						switch (num)
						{
						case 1:
							configurationNode2.SetPropertyValue(resource3, "MP_ET_ACTIVATION");
							configurationNode3 = configurationNode.GetNonVisibleNode(0);
							configurationNode3.SetPropertyValue(CommonlyUsedResources.Action, "MP_ACT_SWITCHON");
							break;
						case 2:
							configurationNode2.SetPropertyValue(resource3, "MP_ET_ACTIVATION_BYPASS");
							configurationNode3 = configurationNode.GetNonVisibleNode(0);
							configurationNode3.SetPropertyValue(CommonlyUsedResources.Action, "MP_ACT_SWITCHON");
							break;
						case 3:
							configurationNode2.SetPropertyValue(resource3, "MP_ET_ACTIVATION_BLOCKED");
							configurationNode3 = configurationNode.GetNonVisibleNode(0);
							configurationNode3.SetPropertyValue(CommonlyUsedResources.Action, "MP_ACT_SWITCHON");
							break;
						}
						m_oDependencyManager.UpdateDisplayNameOfNode(configurationNode2, configurationNode2.LinkedTreeNode);
					}
					else
					{
						configurationNode3 = configurationNode.GetNode(0);
						configurationNode3.SetPropertyValue(CommonlyUsedResources.Action, "MP_ACT_SWITCHOFF");
						m_oDependencyManager.UpdateDisplayNameOfNode(configurationNode3, configurationNode3.LinkedTreeNode);
					}
				}
				// Returning here keeps the single-panel loop below from also running on networked
				// layouts.
				return;
			}
			i = 0;
			// Counts RULE_STATE children from index 0, so a state rule already present before the
			// two new ones takes a number first. Only n=1 (ACTIVATION) and n=2 (BYPASS) get an
			// event type here.
			for (; i < oActualLNode.m_iNoOfSubNodes; i++)
			{
				configurationNode = oActualLNode.GetNode(i);
				if (!(configurationNode.GetNodeName() == "RULE_STATE"))
				{
					continue;
				}
				configurationNode2 = configurationNode.GetNodeByType("CONDITIONS");
				if (configurationNode2 != null)
				{
					num++;
					configurationNode2.SetPropertyValue(resource, "MP_SI_CITYTIE");
					configurationNode2.SetPropertyValue(resource2, propertyValue);
					switch (num)
					{
					case 1:
						configurationNode2.SetPropertyValue(resource3, "MP_ET_ACTIVATION");
						break;
					case 2:
						configurationNode2.SetPropertyValue(resource3, "MP_ET_ACTIVATION_BYPASS");
						break;
					}
					m_oDependencyManager.UpdateDisplayNameOfNode(configurationNode2, configurationNode2.LinkedTreeNode);
				}
			}
		}
	}

	/// <summary>
	/// Appends eight RULE_EVENT rules and then numbers every RULE_EVENT child in order. Events 1
	/// and 2 keep their trigger and match any source for fire and for trouble. Events 3 to 8 swap
	/// their trigger for an admin or download trigger, and the first child of each event is treated
	/// as its trigger.
	/// </summary>
	protected void DefaultPrinterRule(IConfigurationNode oLogicalNode)
	{
		int num = 0;
		int num2 = 0;
		IConfigurationNode configurationNode = null;
		IConfigurationNode configurationNode2 = null;
		ArrayList arrayList = new ArrayList();
		IDefaultConfigurationNode defaultConfigurationNode = m_oEnv.m_oDefaultNodesTable["RULE_EVENT"];
		IDefaultConfigurationNode defaultConfigurationNode2 = m_oEnv.m_oDefaultNodesTable["TRIGGER_ADMIN"];
		IDefaultConfigurationNode defaultConfigurationNode3 = m_oEnv.m_oDefaultNodesTable["TRIGGER_DOWNLOAD"];
		string resource = m_oEnv.GetResource(64553);
		string resource2 = m_oEnv.GetResource(64556);
		string resource3 = m_oEnv.GetResource(64557);
		string resource4 = m_oEnv.GetResource(64561);
		string resource5 = m_oEnv.GetResource(64563);
		string resource6 = m_oEnv.GetResource(64562);
		string resource7 = m_oEnv.GetResource(64567);
		// The created nodes are collected in arrayList, but the loop below reads the node's
		// children instead, so earlier RULE_EVENT children shift the numbering.
		m_oAddition.AddNodes(oLogicalNode, oLogicalNode.LinkedTreeNode, defaultConfigurationNode, 8, createSubNodes: true, oLogicalNode.m_iNoOfSubNodes, ignoreCondition: true, arrayList, onlyLogical: true);
		num = 0;
		while (num < oLogicalNode.m_iNoOfSubNodes)
		{
			configurationNode = oLogicalNode.GetNode(num);
			if (configurationNode.GetNodeName() == "RULE_EVENT")
			{
				num2++;
				configurationNode2 = configurationNode.GetNode(0);
				switch (num2)
				{
				case 1:
				case 2:
					configurationNode2.SetPropertyValue(resource, "MP_SI_ANY");
					configurationNode2.SetPropertyValue(resource2, "*");
					configurationNode2.SetPropertyValue(resource3, "*");
					if (num2 == 1)
					{
						configurationNode2.SetPropertyValue(resource4, "MP_ET_FIRE");
					}
					else
					{
						configurationNode2.SetPropertyValue(resource4, "MP_ET_TROUBLE");
					}
					break;
				// For example, event 3 gets its trigger replaced by a TRIGGER_ADMIN node holding
				// command MP_CMD_BYPASS and OOT_ON, while event 4 gets the same command with
				// OOT_OFF.
				case 3:
				case 4:
					// The old trigger is deleted, so the returned replacement is the node that
					// must be written and refreshed.
					configurationNode2 = ReplaceTriggerRuleWith(configurationNode, configurationNode2, defaultConfigurationNode2);
					configurationNode2.SetPropertyValue(resource5, "MP_CMD_BYPASS");
					if (num2 == 3)
					{
						configurationNode2.SetPropertyValue(resource6, "OOT_ON");
					}
					else
					{
						configurationNode2.SetPropertyValue(resource6, "OOT_OFF");
					}
					break;
				case 5:
				case 6:
					configurationNode2 = ReplaceTriggerRuleWith(configurationNode, configurationNode2, defaultConfigurationNode2);
					configurationNode2.SetPropertyValue(resource5, "MP_CMD_BLOCKED");
					if (num2 == 5)
					{
						configurationNode2.SetPropertyValue(resource6, "OOT_ON");
					}
					else
					{
						configurationNode2.SetPropertyValue(resource6, "OOT_OFF");
					}
					break;
				// Only event 7 uses the download template; event 8 goes back to the admin template
				// with a reset command.
				case 7:
					configurationNode2 = ReplaceTriggerRuleWith(configurationNode, configurationNode2, defaultConfigurationNode3);
					configurationNode2.SetPropertyValue(resource7, "TYPE_SUCCEEDED");
					break;
				case 8:
					configurationNode2 = ReplaceTriggerRuleWith(configurationNode, configurationNode2, defaultConfigurationNode2);
					configurationNode2.SetPropertyValue(resource5, "MP_CMD_RESET");
					break;
				}
				// Events numbered above 8 fall through the switch and only get their display name
				// refreshed.
				m_oDependencyManager.UpdateDisplayNameOfNode(configurationNode2, configurationNode2.LinkedTreeNode);
			}
			num++;
		}
	}

	/// <summary>
	/// Adds one state rule for a FIRE node and sets event type MP_ET_FIRE on the first child of the
	/// rule. In networked mode the rule is child 0 of the new block. Its ACTIVATION_TYPE
	/// non-visible node, or its ADMINISTRATION_TYPE node when that is absent, gets switch-on, and
	/// the block's second child's first child gets switch-off.
	/// </summary>
	protected void PointZeroRule(IConfigurationNode oLogicalNode)
	{
		IConfigurationNode configurationNode = null;
		IConfigurationNode configurationNode2 = null;
		ArrayList arrayList = new ArrayList();
		string resource = m_oEnv.GetResource(64610);
		IDefaultConfigurationNode ofconf;
		if (m_oEnv.NetworkedMode)
		{
			ofconf = m_oEnv.m_oDefaultNodesTable["RULE_STATE_BLOCK"];
		}
		else
		{
			ofconf = m_oEnv.m_oDefaultNodesTable["RULE_STATE"];
		}
		m_oAddition.AddNodes(oLogicalNode, oLogicalNode.LinkedTreeNode, ofconf, 1, createSubNodes: true, oLogicalNode.m_iNoOfSubNodes, ignoreCondition: true, arrayList, onlyLogical: true);
		// Any failure, such as an empty result list or a missing child, is swallowed and leaves
		// the node with whatever was added so far.
		try
		{
			if (m_oEnv.NetworkedMode)
			{
				configurationNode = (IConfigurationNode)arrayList[0];
				configurationNode = configurationNode.GetNode(0);
				IConfigurationNode nonVisibleNodeByType = configurationNode.GetNonVisibleNodeByType("ACTIVATION_TYPE");
				if (nonVisibleNodeByType == null)
				{
					nonVisibleNodeByType = configurationNode.GetNonVisibleNodeByType("ADMINISTRATION_TYPE");
				}
				// Path: new block, then its child 1, then that child's child 0, which holds the
				// switch-off action.
				IConfigurationNode node = ((IConfigurationNode)arrayList[0]).GetNode(1).GetNode(0);
				nonVisibleNodeByType.SetPropertyValue(CommonlyUsedResources.Action, "MP_ACT_SWITCHON");
				node.SetPropertyValue(CommonlyUsedResources.Action, "MP_ACT_SWITCHOFF");
				m_oDependencyManager.UpdateDisplayNameOfNode(node, node.LinkedTreeNode);
			}
			else
			{
				configurationNode = (IConfigurationNode)arrayList[0];
			}
			configurationNode2 = configurationNode.GetNode(0);
			if (configurationNode2 != null)
			{
				configurationNode2.SetPropertyValue(resource, "MP_ET_FIRE");
				m_oDependencyManager.UpdateDisplayNameOfNode(configurationNode2, configurationNode2.LinkedTreeNode);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Adds one state rule to a logical city-tie node and replaces the rule's first child with a
	/// new CONDITION_COUNTER node. Networked mode writes a scope value and its display text to the
	/// counter, while single-panel mode writes "1". The same counter setup is repeated per target
	/// in CounterOneRule.
	/// </summary>
	protected void CounterOneRule_Logical_CityTie(IConfigurationNode oLogicalNode)
	{
		IConfigurationNode oInProx = null;
		IConfigurationNode configurationNode = null;
		ArrayList arrayList = new ArrayList();
		IDefaultConfigurationNode defaultConfigurationNode = null;
		IDefaultConfigurationNode ofcoCounter = m_oEnv.m_oDefaultNodesTable["CONDITION_COUNTER"];
		string resource = m_oEnv.GetResource(64607);
		string resource2 = m_oEnv.GetResource(64609);
		m_oEnv.GetResource(68601);
		m_oEnv.GetResource(20005);
		if (m_oEnv.NetworkedMode)
		{
			defaultConfigurationNode = m_oEnv.m_oDefaultNodesTable["RULE_STATE_BLOCK"];
		}
		else
		{
			defaultConfigurationNode = m_oEnv.m_oDefaultNodesTable["RULE_STATE"];
		}
		m_oAddition.AddNodes(oLogicalNode, oLogicalNode.LinkedTreeNode, defaultConfigurationNode, 1, createSubNodes: true, oLogicalNode.m_iNoOfSubNodes, ignoreCondition: true, arrayList, onlyLogical: true);
		if (m_oEnv.NetworkedMode)
		{
			// arrayList[0] is the new block; its child 0 is the state rule that receives the
			// counter, and its child 1 holds the switch-off action.
			IConfigurationNode configurationNode3 = (IConfigurationNode)arrayList[0];
			oInProx = configurationNode3.GetNode(0);
			IConfigurationNode nonVisibleNode = oInProx.GetNonVisibleNode(0);
			IConfigurationNode node = configurationNode3.GetNode(1).GetNode(0);
			nonVisibleNode.SetPropertyValue(CommonlyUsedResources.Action, "MP_ACT_SWITCHON");
			node.SetPropertyValue(CommonlyUsedResources.Action, "MP_ACT_SWITCHOFF");
			m_oDependencyManager.UpdateDisplayNameOfNode(node, node.LinkedTreeNode);
		}
		else
		{
			oInProx = (IConfigurationNode)arrayList[0];
		}
		configurationNode = oInProx.GetNode(0);
		// The template's first child is removed before the counter is inserted at index 0, so the
		// counter takes its place instead of sitting beside it.
		m_oDeletion.ForcedDeleteNode(configurationNode, configurationNode.LinkedTreeNode);
		configurationNode = m_oEnv.NodeCreator.CreateNode(ofcoCounter);
		// The parent link and node count are set before the dependency hooks run. The hooks are
		// called in the order before-addition, then the data and tree inserts, then on-addition
		// and after-addition.
		configurationNode.m_oParent = oInProx;
		m_oEnv.m_iNoOfNodes++;
		m_oDependencyManager.OnBeforeAddition(configurationNode);
		CExtendedHelperClass.AddNode(oInProx, configurationNode, 0);
		CExtendedHelperClass.AddToTree(oInProx.LinkedTreeNode, configurationNode, 0);
		m_oDependencyManager.OnAddition(configurationNode, configurationNode.LinkedTreeNode);
		m_oDependencyManager.OnAfterAddition(configurationNode, configurationNode.LinkedTreeNode, DragDropEffects.None);
		if (m_oEnv.NetworkedMode)
		{
			string text = "FIRE_SCOPE";
			// ALARM_SCOPE on panels at level 2.6 or above, FIRE_SCOPE otherwise; the translator
			// supplies the matching display text.
			text = ((!m_oEnv.IsPanel_2_6_And_Above) ? "FIRE_SCOPE" : "ALARM_SCOPE");
			configurationNode.SetPropertyValue(resource, text);
			ISiTypeTranslator iSiTypeTranslator = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			configurationNode.SetPropertyValue(m_oEnv.GetResource(64612), iSiTypeTranslator.GetDisplayValue(text));
		}
		else
		{
			configurationNode.SetPropertyValue(resource, "1");
		}
		// Set in both modes, after the mode-specific value.
		configurationNode.SetPropertyValue(resource2, "0");
		m_oDependencyManager.UpdateDisplayNameOfNode(configurationNode, configurationNode.LinkedTreeNode);
	}

	/// <summary>
	/// Adds counter rules for NAC group, door-holder and control nodes. In networked mode on level
	/// 2.5 or above, a NAC group gets two RULE_EVENT rules whose first child becomes a
	/// TRIGGER_COUNTER. Every other case gets one state rule, inside a block when networked. iFlag
	/// is the number of rules requested.
	/// </summary>
	protected void CounterOneRule(IConfigurationNode oLogicalNode, string sLogicalNodeName)
	{
		ArrayList arrayList = new ArrayList();
		IConfigurationNode configurationNode = null;
		ArrayList arrayList2 = new ArrayList();
		IDefaultConfigurationNode defaultConfigurationNode = null;
		IDefaultConfigurationNode ofcoCounter = m_oEnv.m_oDefaultNodesTable["CONDITION_COUNTER"];
		string resource = m_oEnv.GetResource(64607);
		string resource2 = m_oEnv.GetResource(64609);
		m_oEnv.GetResource(68601);
		m_oEnv.GetResource(20005);
		int iFlag = 1;
		if (m_oEnv.NetworkedMode)
		{
			if (m_oEnv.IsPanel_2_5_And_Above && oLogicalNode.GetNodeName() == "NAC_GROUP_MODULE")
			{
				// This branch also changes the property key written with the local scope value
				// below, because a trigger counter uses a different field than a condition
				// counter.
				resource = m_oEnv.GetResource(64556);
				ofcoCounter = m_oEnv.m_oDefaultNodesTable["TRIGGER_COUNTER"];
				defaultConfigurationNode = m_oEnv.m_oDefaultNodesTable["RULE_EVENT"];
				iFlag = 2;
			}
			else
			{
				defaultConfigurationNode = m_oEnv.m_oDefaultNodesTable["RULE_STATE_BLOCK"];
			}
		}
		else
		{
			defaultConfigurationNode = m_oEnv.m_oDefaultNodesTable["RULE_STATE"];
		}
		m_oAddition.AddNodes(oLogicalNode, oLogicalNode.LinkedTreeNode, defaultConfigurationNode, iFlag, createSubNodes: true, oLogicalNode.m_iNoOfSubNodes, ignoreCondition: true, arrayList2, onlyLogical: true);
		if (m_oEnv.NetworkedMode)
		{
			IConfigurationNode configurationNode3 = null;
			IConfigurationNode node = null;
			IConfigurationNode node2 = null;
			string resource3 = "";
			string propertyValue = "";
			string bla = "";
			// Collects the RULE_EVENT nodes among the created ones and uses child 1 of the first
			// and second events as the on and off nodes. At least two events must be present, or
			// the index throws.
			if (m_oEnv.IsPanel_2_5_And_Above && oLogicalNode.GetNodeName() == "NAC_GROUP_MODULE")
			{
				foreach (IConfigurationNode item in arrayList2)
				{
					if (item.GetNodeName() == "RULE_EVENT")
					{
						arrayList.Add(item);
					}
				}
				node = ((IConfigurationNode)arrayList[0]).GetNode(1);
				node2 = ((IConfigurationNode)arrayList[1]).GetNode(1);
			}
			else
			{
				// Block case: the inner state rule is the counter target, its first non-visible
				// child is the on node, and the block's child 1 child 0 is the off node.
				configurationNode3 = (IConfigurationNode)arrayList2[0];
				arrayList.Add(configurationNode3.GetNode(0));
				node = ((IConfigurationNode)arrayList[0]).GetNonVisibleNode(0);
				node2 = configurationNode3.GetNode(1).GetNode(0);
			}
			// A NAC_ACTION node stores its value under the pattern property; any other node uses
			// the action property, and both on and off nodes share the chosen key.
			if (node.GetNodeName() == "NAC_ACTION")
			{
				resource3 = CommonlyUsedResources.Pattern;
			}
			else
			{
				resource3 = CommonlyUsedResources.Action;
			}
			// A NAC group starts from continuous activation. GetDefaultActivation may change it
			// based on the first connected node, and passes null when there is none.
			if (oLogicalNode.GetNodeName() == "NAC_GROUP_MODULE")
			{
				propertyValue = "MP_ACM_CONTINOUS";
				List<IConfigurationNode> list = new List<IConfigurationNode>();
				CMagicPanelSpecificHelperClass.GetConnectedNodes(oLogicalNode, list, m_oEnv);
				IConfigurationNode defNdeNACGrp = null;
				if (list.Count > 0)
				{
					defNdeNACGrp = list[0];
				}
				m_oHelperClass.GetDefaultActivation(node, defNdeNACGrp, m_oEnv, ref propertyValue);
				bla = "MP_ACT_SWITCHOFF";
			}
			else
			{
				propertyValue = "MP_ACT_SWITCHON";
				bla = "MP_ACT_SWITCHOFF";
			}
			node.SetPropertyValue(resource3, propertyValue);
			// Only the on node's refresh is guarded by a tree-node check; the off node is
			// refreshed unconditionally.
			if (node.LinkedTreeNode != null)
			{
				m_oDependencyManager.UpdateDisplayNameOfNode(node, node.LinkedTreeNode);
			}
			node2.SetPropertyValue(resource3, bla);
			m_oDependencyManager.UpdateDisplayNameOfNode(node2, node2.LinkedTreeNode);
		}
		else
		{
			// Single-panel: the created RULE_STATE itself is the only counter target.
			arrayList.Add(arrayList2[0]);
		}
		// For each target, the first child is replaced by a new counter in the same way as in
		// CounterOneRule_Logical_CityTie. Example: a NAC group on a networked level-2.5 panel has
		// two targets, so i=0 gets comparison INC and i=1 gets LT_EQ.
		for (int i = 0; i < arrayList.Count; i++)
		{
			IConfigurationNode configurationNode4 = (IConfigurationNode)arrayList[i];
			configurationNode = configurationNode4.GetNode(0);
			m_oDeletion.ForcedDeleteNode(configurationNode, configurationNode.LinkedTreeNode);
			configurationNode = m_oEnv.NodeCreator.CreateNode(ofcoCounter);
			configurationNode.m_oParent = configurationNode4;
			m_oEnv.m_iNoOfNodes++;
			m_oDependencyManager.OnBeforeAddition(configurationNode);
			CExtendedHelperClass.AddNode(configurationNode4, configurationNode, 0);
			CExtendedHelperClass.AddToTree(configurationNode4.LinkedTreeNode, configurationNode, 0);
			m_oDependencyManager.OnAddition(configurationNode, configurationNode.LinkedTreeNode);
			m_oDependencyManager.OnAfterAddition(configurationNode, configurationNode.LinkedTreeNode, DragDropEffects.None);
			if (m_oEnv.NetworkedMode)
			{
				ISiTypeTranslator iSiTypeTranslator = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
				string text = "FIRE_LOCAL";
				// ALARM_LOCAL on panels at level 2.6 or above, FIRE_LOCAL otherwise.
				text = ((!m_oEnv.IsPanel_2_6_And_Above) ? "FIRE_LOCAL" : "ALARM_LOCAL");
				configurationNode.SetPropertyValue(resource, text);
				if (m_oEnv.IsPanel_2_5_And_Above)
				{
					if (oLogicalNode.GetNodeName() == "NAC_GROUP_MODULE")
					{
						configurationNode.SetPropertyValue(m_oEnv.GetResource(64613), iSiTypeTranslator.GetDisplayValue(text));
						if (i == 0)
						{
							configurationNode.SetPropertyValue(m_oEnv.GetResource(64559), "INC");
						}
						else
						{
							configurationNode.SetPropertyValue(m_oEnv.GetResource(64559), "LT_EQ");
						}
						m_oDependencyManager.UpdateDisplayNameOfNode(configurationNode, configurationNode.LinkedTreeNode);
					}
					else
					{
						// Non-NAC nodes on level-2.5 panels and all nodes on older networked
						// panels write the display text under the same key.
						configurationNode.SetPropertyValue(m_oEnv.GetResource(64612), iSiTypeTranslator.GetDisplayValue(text));
					}
				}
				else
				{
					configurationNode.SetPropertyValue(m_oEnv.GetResource(64612), iSiTypeTranslator.GetDisplayValue(text));
				}
			}
			else
			{
				configurationNode.SetPropertyValue(resource, "1");
			}
			configurationNode.SetPropertyValue(resource2, "0");
			m_oDependencyManager.UpdateDisplayNameOfNode(configurationNode, configurationNode.LinkedTreeNode);
		}
	}

	/// <summary>
	/// Deletes oTriggerNode and adds one node from oRuleToBeAdded under oBelow, passing 0 where
	/// other calls pass the current child count. It returns the first node the addition reports,
	/// which throws if none is created.
	/// </summary>
	protected IConfigurationNode ReplaceTriggerRuleWith(IConfigurationNode oBelow, IConfigurationNode oTriggerNode, IDefaultConfigurationNode oRuleToBeAdded)
	{
		ArrayList arrayList = new ArrayList();
		m_oDeletion.ForcedDeleteNode(oTriggerNode, oTriggerNode.LinkedTreeNode);
		m_oAddition.AddNodes(oBelow, oBelow.LinkedTreeNode, oRuleToBeAdded, 1, createSubNodes: true, 0, ignoreCondition: true, arrayList, onlyLogical: true);
		return (IConfigurationNode)arrayList[0];
	}
}
