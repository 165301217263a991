/*
 * Keeps a configuration node's activation settings and tree label in line with its surroundings
 * when the node is added or copied. OnAddition (only after the base call succeeds) and OnCopy both
 * call SetActivation. SetActivation first sets the command type from the connection type of the
 * related "Area" node. In networked mode it then picks an activation pattern and a numeric
 * property from the kind of sounder or trigger the group is tied to. UpdateDisplayNameOfNode
 * rewrites the label's suffix with a localized pattern name when the enclosing NAC group module is
 * connected to a monitored zone or output device.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Localization;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Message = Localization.Message;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CAllActivationAdminDependency : CNodeDependency
    {
        readonly CMagicPanelSpecificHelperClass _helperClass;
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IConnectedNodesDependencyProvider _connectedNodesDependencyProvider;

        /// <summary>
        /// Only these three patterns get a relabelled display name. The property is
        /// expression-bodied, so each read builds a new dictionary.
        /// </summary>
        Dictionary<ActivationPattern, string> LsnMonitoredActionPatterName => new Dictionary<ActivationPattern, string>
        {
            { ActivationPattern.Code3, Message.TemporalCode3 },
            { ActivationPattern.Silence, Message.SignalsOnOff },
            { ActivationPattern.Drill, Message.DrillAndEMatrix }
        };

        public CAllActivationAdminDependency(IEnvironment Env) : base(Env)
        {
            _helperClass = CMagicPanelSpecificHelperClass.Instance;
            _domainContextProvider = ServiceLocator.GetService<IDomainContextProvider>();
            _connectedNodesDependencyProvider = ServiceLocator.GetService<IConnectedNodesDependencyProvider>();
        }

        public void SetActivation(IConfigurationNode oNodeInQuestion)
        {
            // When no node is found, the whole command block, including its early returns, is
            // skipped and only the networked step can run.
            var oNodeGroup = oNodeInQuestion.SetSelectedTreeNode("Area", true);
            if (oNodeGroup != null)
            {
                string sConnectionType = _helperClass.GetSaveValue(m_oEnv.GetResource(20010), oNodeGroup);
                string sGroupType = _helperClass.GetSaveValue(m_oEnv.GetResource(20091), oNodeInQuestion);
                // Reset and day-mode commands are kept as they are, and the return ends the whole
                // method, so the networked step is skipped for them too.
                if ((sGroupType == "MP_CMD_RESET") || (sGroupType == "MP_CMD_DAYMODE"))
                {
                    return;
                }

                // Under a walk-test group, a simultaneous walk test is kept and any other command
                // is forced to plain walk test. For example, MP_CMD_BLOCKED becomes
                // MP_CMD_WALKTEST.
                if (sConnectionType == "MP_SI_WT_GROUP")
                {
                    if (sGroupType == "MP_CMD_WALKTEST_SIMULTANEOUS")
                    {
                        return;
                    }
                    oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20091), "MP_CMD_WALKTEST");
                }
                else if (sConnectionType == "MP_SI_BLOCK_GROUP")
                {
                    oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20091), "MP_CMD_BLOCKED");
                }
                else if (sConnectionType == "MP_SI_BYPASS_GROUP")
                {
                    oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20091), "MP_CMD_BYPASS");
                }
                // Any exception from the label refresh is caught and dropped, so the command
                // change already made stays and the networked step still runs.
                try
                {
                    if (oNodeInQuestion.LinkedTreeNode != null)
                    {
                        oNodeInQuestion.LinkedTreeNode.TreeView.BeginUpdate();

                        UpdateDisplayNameOfNode(oNodeInQuestion, oNodeInQuestion.LinkedTreeNode);

                        oNodeInQuestion.LinkedTreeNode.TreeView.EndUpdate();
                    }
                }
                catch (Exception)
                {

                }
            }

            // This step runs whether or not an "Area" node was found, and every exception inside
            // it is likewise caught and ignored.
            if (m_oEnv.NetworkedMode)
            {
                try
                {
                    List<IConfigurationNode> lConnectedNodeList = new List<IConfigurationNode>();
                    IConfigurationNode oNodeAWG = null;
                    IConfigurationNode oNodeTrg = null;
                    // Only NAC_ACTION nodes look up a trigger. The rule-based node with optional
                    // rules is tried first, then the one with mandatory rules. If that node is a
                    // NAC group module or a NAC, the first connected node becomes the trigger;
                    // otherwise oNodeTrg stays null.
                    if (oNodeInQuestion.GetNodeName() == "NAC_ACTION")
                    {
                        oNodeAWG = _helperClass.SetSelectedPPTypeNode(oNodeInQuestion, "LOGICAL_WITH_OPTIONAL_RULES", true);
                        if (oNodeAWG == null)
                        {
                            oNodeAWG = _helperClass.SetSelectedPPTypeNode(oNodeInQuestion, "LOGICAL_WITH_RULES", true);
                        }

                        if (oNodeAWG != null)
                        {
                            if (oNodeAWG.GetNodeName() == "NAC_GROUP_MODULE" || oNodeAWG.GetNodeName() == "NAC")
                            {
                                CMagicPanelSpecificHelperClass.GetConnectedNodes(oNodeAWG, lConnectedNodeList, m_oEnv);
                                if (lConnectedNodeList.Count > 0)
                                {
                                    oNodeTrg = lConnectedNodeList[0];
                                }
                            }
                        }
                    }
                    // Fulleon sounders take priority over the panel-version checks. Both variants
                    // set the resource-20025 property to "5" and differ only in the pattern.
                    if (CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFulleonSounder(oNodeInQuestion))
                    {
                        if (CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFulleonStandaloneVSounder(oNodeInQuestion))
                        {
                            oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(68601), "MP_ACM_SIGNAL01");
                            oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20025), "5");
                        }
                        else
                        {
                            oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(68601), "MP_ACM_DIN33404");
                            oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20025), "5");
                        }
                    }
                    else if (m_oEnv.IsPanel_2_1_And_Above)
                    {
                        if (_helperClass.IsNodeNacGroupRelatedWithMSS40xSounder(oNodeInQuestion))
                        {
                            // Only the pattern is set here, so the resource-20025 property keeps
                            // whatever value it had.
                            oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(68601), "MP_ACM_DE_DIN");
                        }
                        else if (CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFnx425USounder(oNodeInQuestion))
                        {
                            oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(68601), "MP_ACM_DIN33404");
                            oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20025), "4");
                        }
                        else if (oNodeTrg.IsDevice(DeviceNodeName.Fnx425UStrobe) &&
                                 _domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4))
                        {
                            string pattern = string.Empty;
                            // The pattern starts empty and is filled in by the helper through the
                            // ref argument before it is written to the node.
                            _helperClass.GetDefaultActivation(oNodeInQuestion, oNodeTrg, m_oEnv, ref pattern);
                            oNodeInQuestion.SetPropertyValue(DevicePropertyName.Pattern, pattern);
                        }
                        else
                        {
                            // In the default case the property is reset to "0". A VAS trigger also
                            // gets the switch-on action.
                            oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20025), "0");
                            if (oNodeTrg != null && oNodeTrg.GetNodeName() == "VAS_TRIGGER")
                            {
                                oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(68601), "MP_ACT_SWITCHON");
                            }
                        }
                    }
                    else if (!_helperClass.IsNodeNacGroupRelatedWithMSS40xSounder(oNodeInQuestion))
                    {
                        oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20025), "0");
                    }
                    // The tree view is null-checked here, so a node whose tree node is not yet
                    // attached to a view is still relabelled.
                    if (oNodeInQuestion.LinkedTreeNode != null)
                    {
                        oNodeInQuestion.LinkedTreeNode.TreeView?.BeginUpdate();

                        UpdateDisplayNameOfNode(oNodeInQuestion, oNodeInQuestion.LinkedTreeNode);

                        oNodeInQuestion.LinkedTreeNode.TreeView?.EndUpdate();
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        public override bool OnCopy(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
        {
            // Activation is applied before the base copy handling and runs whatever the base call
            // returns.
            SetActivation(oCopiedNode);
            return base.OnCopy(oCopiedNode, oCopiedTreeNode);
        }

        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            // Activation is set only when the base addition succeeds, and the base result is
            // returned unchanged.
            bool bResult = base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
            if (bResult)
            {
                SetActivation(oNewAddedNode);
            }

            return bResult;
        }

        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // The base call sets the name first; the code below only adjusts the suffix of that
            // name.
            base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

            // Without an enclosing NAC group module the method returns false, but the base name
            // update has already happened.
            var actionNode = oCurrentNode.FirstParentOf(DeviceNodeName.NacGroupModule);
            if (actionNode == null)
            {
                return false;
            }

            // The Pattern property is preferred. When it reports the not-found value, the Action
            // property is used instead.
            string strPattern = oCurrentNode.GetPropertyRaw(DevicePropertyName.Pattern);
            if (strPattern == DeviceNodeName.NotFound)
            {
                strPattern = oCurrentNode.GetPropertyRaw(DevicePropertyName.Action);
            }

            // The relabel applies only if at least one node connected to the group module is an
            // LSN monitored NAC zone or an FLM430 output.
            var isTrgLsnZoneMonitored = _connectedNodesDependencyProvider
                .GetConnectedNodesDependency(actionNode)
                .GetConnectedNodes(actionNode)
                .Any(node => node.IsAnyDevice(DeviceNodeName.LsnNacZoneMonitored, DeviceNodeName.Flm430Output));

            if (isTrgLsnZoneMonitored && LsnMonitoredActionPatterName.ContainsKey(strPattern.ToActivationPattern()))
            {
                // The regex keeps a leading run of words ending in " - " and replaces the rest
                // with a space plus the localized label. For example, "NAC 2 - Pulse" with the
                // Silence pattern becomes "NAC 2 -  " followed by the signals on/off text. Names
                // without that prefix are left as they are.
                oCurrentNode.m_sDisplayName = Regex.Replace(oCurrentNode.m_sDisplayName, @"^(\w+(\s+\w+)*\s-\s).+$", "$1 " + LsnMonitoredActionPatterName[strPattern.ToActivationPattern()]);
            }

            // True is returned even when no suffix rewrite took place.
            return true;
        }
    }
}
