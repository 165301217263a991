/*
 * Checks and describes a remote services node whose first non-visible child holds the cloud data.
 * OnUpdateOfToolTip joins "name : value" lines for the node, that child and the child's own
 * non-visible sub-nodes, and adds a gateway line for an INTERFACE_PANEL node.
 * ExecuteConsistencyCheck depends on the panel version. From 2.19 on it only matches the
 * INTERFACE_PANEL against the NETWORK nodes of the first environment sub-node. Older panels are
 * checked through the REMOTE_SERVICES nodes found under the checked node's parent. Warnings go
 * into one result object, which AddConsistencyCheckResult publishes only when it holds errors.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;
using System;
using System.Collections;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    internal class CRemoteServiceDataDependency : CNodeDependency
    {
        /// <summary>
        /// Singleton helper, used to collect NETWORK nodes for gateway matching and display names.
        /// </summary>
        CMagicPanelSpecificHelperClass m_HelperClass;


        public CRemoteServiceDataDependency(IEnvironment Env)
            : base(Env)
        {
            m_HelperClass = CMagicPanelSpecificHelperClass.Instance;
        }

        public override bool OnUpdateOfToolTip(IConfigurationNode currentNode)
        {
            base.OnUpdateOfToolTip(currentNode);

            // Assigning here, not appending, replaces any tooltip text the base call set, so the
            // tooltip is rebuilt on every call; with no cloud data child only the node's own lines
            // remain.
            currentNode.m_sToolTip = CalculateToolTipForTreeNode(currentNode);

            IConfigurationNode cloudDataNode = currentNode.GetNonVisibleNode(0);

            if (cloudDataNode == null)
                return true;

            currentNode.m_sToolTip += CalculateToolTipForTreeNode(cloudDataNode);

            if (cloudDataNode.m_oNonVisibleSubNodes != null)
            {
                foreach (IConfigurationNode configNode in cloudDataNode.m_oNonVisibleSubNodes)
                {
                    currentNode.m_sToolTip += CalculateToolTipForTreeNode(configNode);
                }
            }

            return true;
        }
        
        /// <summary>
        /// Sets the INTERFACE_PANEL properties named by resources 70051 and 70052 to "0", only on
        /// electrician panels from 2.19 on. The chain REMOTE_SERVICES_NETWORK_DATA, first
        /// non-visible child, INTERFACE_PANEL must exist, and any missing link returns without
        /// change. Afterwards ValidateGatewayPanel matches only a NETWORK whose same two properties
        /// are also "0".
        /// </summary>
        internal void ResetInterfacePanelAddress()
        {
            if(m_oEnv.IsElectricianPanel_2_19_And_Above)
            {
                var networkData = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oSubNodes[0], "REMOTE_SERVICES_NETWORK_DATA", false);

                if (networkData!= null && networkData.m_oNonVisibleSubNodes.Count > 0)
                {
                    var cloudDataNode = networkData.GetNonVisibleNode(0);

                    if (cloudDataNode == null)
                    {
                        return;
                    }

                    var interfacePanel = cloudDataNode.GetNonVisibleNode("INTERFACE_PANEL");
                    if (interfacePanel == null)
                    {
                        return;
                    }

                    interfacePanel.SetPropertyValue(m_oEnv.GetResource(70051), "0");
                    interfacePanel.SetPropertyValue(m_oEnv.GetResource(70052), "0");
                }
            }            
        }

        /// <summary>
        /// The returned object is the same one added to oConsistencyCheckResults, and it is added
        /// only when a warning was recorded; the grouping arguments and the progress bar are not
        /// read.
        /// </summary>
        public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, IConfigurationNode oCTreeNodeObject, List<IConfigurationNode> oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, System.Windows.Forms.ProgressBar oProgressBar)
        {
            CConsistencyCheckResult oConsistencyCheckResult = new CConsistencyCheckResult(oCTreeNodeObject, this);

            // For 2.19 and above the gateway check replaces every older-version rule below.
            if (m_oEnv.IsPanel_2_19_And_Above)
            {
                ValidateGatewayPanel(oConsistencyCheckResult, oCTreeNodeObject);

                AddConsistencyCheckResult(oConsistencyCheckResult, oConsistencyCheckResults);

                return oConsistencyCheckResult;
            }

            var oRemoteServicesNodesList = new List<IConfigurationNode>();

            //Fetch the REMOTE_SERVICES nodes
            m_oExtdHelperClass.GetAllOfSpecificName(oRemoteServicesNodesList, oCTreeNodeObject.m_oParent, "REMOTE_SERVICES", true, false);

            // An empty list leads to the warning with resource 94826 in the else branch.
            if (oRemoteServicesNodesList != null && oRemoteServicesNodesList.Count > 0)
            {
                IConfigurationNode oCloudDataNode = oCTreeNodeObject.GetNonVisibleNode(0);

                string sErrorMessage = string.Empty;

                // A node that already carries CLOUD_DATA gets message 94823 when more than one
                // REMOTE_SERVICES node exists. Only below version 2.16 are the settings of the
                // first REMOTE_SERVICES node checked.
                if (oCloudDataNode != null && oCloudDataNode.GetNodeName() == "CLOUD_DATA")
                {
                    if (oRemoteServicesNodesList.Count > 1)
                    {
                        sErrorMessage = m_oEnv.GetResource(94823);
                    }
                    else if (!m_oEnv.IsPanel_2_16_And_Above)
                    {
                        IConfigurationNode oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(oRemoteServicesNodesList[0], "PANEL", true);
                        IConfigurationNode oIPTele = oRemoteServicesNodesList[0].GetNonVisibleNode("IP_Teleservice");
                        IConfigurationNode oTele = oRemoteServicesNodesList[0].GetNonVisibleNode("RemoteMonitoring");
                        string sRestrictedAccessRes = m_oEnv.GetResource(91473);

                        // Example below 2.16: IP_Teleservice saved as "ST_NO" and RemoteMonitoring
                        // as "ST_YES" give the text of 94824 and the panel name, a newline, then
                        // the text of 94825 and the panel name, each ending with a period.
                        if (oIPTele != null && (m_oExtdHelperClass.GetSaveValue(sRestrictedAccessRes, oIPTele) != "ST_YES"))
                        {
                            sErrorMessage = string.Format("{0} {1}.", m_oEnv.GetResource(94824), oPanelNode.m_sDisplayName);
                        }

                        if (oTele != null && (m_oExtdHelperClass.GetSaveValue(sRestrictedAccessRes, oTele) == "ST_YES"))
                        {
                            // The newline is added only after an earlier message, so a
                            // RemoteMonitoring-only problem yields a single line.
                            if (!string.IsNullOrEmpty(sErrorMessage))
                            {
                                sErrorMessage = sErrorMessage + "\n";
                            }
                            sErrorMessage = string.Format("{0}{1} {2}.", sErrorMessage, m_oEnv.GetResource(94825), oPanelNode.m_sDisplayName);
                        }
                    }
                }
                else
                {
                    // Without CLOUD_DATA as the first child, including when there is no child,
                    // some REMOTE_SERVICES node must have IP_Teleservice or RemoteMonitoring saved
                    // as "ST_YES". The loop stops at the first such node, and if none qualifies
                    // the message is resource 94830.
                    bool bIsCloudAccess = false;

                    foreach (IConfigurationNode oRemoteServicesNodes in oRemoteServicesNodesList)
                    {
                        IConfigurationNode oIPTele = oRemoteServicesNodes.GetNonVisibleNode("IP_Teleservice");
                        IConfigurationNode oTele = oRemoteServicesNodes.GetNonVisibleNode("RemoteMonitoring");
                        string sRestrictedAccessRes = m_oEnv.GetResource(91473);

                        if ((oIPTele != null && (m_oExtdHelperClass.GetSaveValue(sRestrictedAccessRes, oIPTele) == "ST_YES")) || (oTele != null && (m_oExtdHelperClass.GetSaveValue(sRestrictedAccessRes, oTele) == "ST_YES")))
                        {
                            bIsCloudAccess = true;
                            break;
                        }                        
                    }

                    if (!bIsCloudAccess)
                    {
                        sErrorMessage = m_oEnv.GetResource(94830);  
                    }
                }

                if (!string.IsNullOrEmpty(sErrorMessage))
                {
                    oConsistencyCheckResult.AddError(AutoCorrectionType.AutoCorrection_NoSlavesNeeded, Result.Warning, AutoCorrection.RemoveCloudData,
                         sErrorMessage, oCTreeNodeObject);
                }
            }
            else
            {
                oConsistencyCheckResult.AddError(AutoCorrectionType.AutoCorrection_NoSlavesNeeded, Result.Warning, AutoCorrection.RemoveCloudData,
                              m_oEnv.GetResource(94826), oCTreeNodeObject);
            }

            AddConsistencyCheckResult(oConsistencyCheckResult, oConsistencyCheckResults);

            return oConsistencyCheckResult;
        }

        /// <summary>
        /// Uses the first NETWORK whose properties named by resources 70051 and 70052 both equal
        /// those of interfacePanel. It returns the texts of resources 40288 and 90814, " : ", that
        /// network's display name or "- - -" when none matches, and a newline.
        /// </summary>
        private string GetGatewayPanelDisplayName(IConfigurationNode interfacePanel)
        {
            var networks = new List<IConfigurationNode>();

            m_HelperClass.GetAllOfSpecificName(networks, m_oEnv.m_oSubNodes[0], "NETWORK", true);

            var ipAddressType = m_oEnv.GetResource(70051);
            var ipAdress = m_oEnv.GetResource(70052);

            var text = m_oEnv.GetResource(40288) + " " + m_oEnv.GetResource(90814) + " : ";
            var displayName = string.Empty;
            foreach (var network in networks)
            {
                if (network.GetPropertyValue(ipAddressType) == interfacePanel.GetPropertyValue(ipAddressType) && network.GetPropertyValue(ipAdress) == interfacePanel.GetPropertyValue(ipAdress))
                {                    
                    displayName = network.m_sDisplayName;
                    break;
                }
            }
            return text + (string.IsNullOrEmpty(displayName) ? "- - -" : displayName) + Environment.NewLine;
        }

        /// <summary>
        /// A null node gives empty text. Each property index below m_iNoOfProperties whose default
        /// modifier has a display name adds one line, so display name "X" with value "1" adds "X :
        /// 1" and a newline. Names come from the default node and values from the node at the same
        /// index.
        /// </summary>
        private string CalculateToolTipForTreeNode(IConfigurationNode node)
        {
            if (node == null)
            {
                return string.Empty;
            }

            string tooltip = string.Empty;
            string displayName = string.Empty;
            string resourceValue = string.Empty;
            string seperator = " : ";

            //Handle gateway panel case
            if (node.GetNodeName() == "INTERFACE_PANEL")
            {
                tooltip = GetGatewayPanelDisplayName(node);
            }

            CPropertyModifiers oProperty;

            int iPropCount = node.m_iNoOfProperties;
            for (int loop = 0; loop < iPropCount; loop++)
            {
                oProperty = node.m_oDefaultNode.GetDefaultPropertyModifier(loop);
                if (oProperty.HasDisplayName)
                {
                    displayName = m_oEnv.GetResource(oProperty.DisplayNameResource);
                    resourceValue = node.GetPropertyValue(loop);
                    tooltip = tooltip + displayName + seperator + resourceValue + System.Environment.NewLine;
                }
            }

            return tooltip;
        }

        /// <summary>
        /// Searches NETWORK nodes for one whose properties named by resources 70051 and 70052 match
        /// the INTERFACE_PANEL. The first match ends the search and warns on that network only if
        /// its property from resource 91404 is saved as "ST_NO". No match warns on
        /// remoteServiceNode, and a missing cloud data child or INTERFACE_PANEL adds nothing.
        /// </summary>
        private CConsistencyCheckResult ValidateGatewayPanel(CConsistencyCheckResult consistencyCheckResult, IConfigurationNode remoteServiceNode)
        {
            var cloudData = remoteServiceNode.GetNonVisibleNode(0);
            if (cloudData == null)
            {
                return consistencyCheckResult;
            }

            var interfacePanel = cloudData.GetNonVisibleNode("INTERFACE_PANEL");

            if (interfacePanel != null)
            {
                var subnetMask = m_oEnv.GetResource(70052);
                var ipAddressType = m_oEnv.GetResource(70051);
                var subnetMaskValue = interfacePanel.GetPropertyValue(subnetMask);
                var ipAddressValue = interfacePanel.GetPropertyValue(ipAddressType);

                var networks = new List<IConfigurationNode>();

                m_HelperClass.GetAllOfSpecificName(networks, m_oEnv.m_oSubNodes[0], "NETWORK", true);

                foreach (var network in networks)
                {                   
                    if (network.GetPropertyValue(ipAddressType) == ipAddressValue && network.GetPropertyValue(subnetMask) == subnetMaskValue)
                    {
                        if (CElementRelatedHelper.GetSaveValue(network, m_oEnv.GetResource(91404)) == "ST_NO")
                        {
                            // If resource 94893 yields null, the built-in English text is used;
                            // 94892 below works the same way.
                            consistencyCheckResult.AddError(AutoCorrectionType.AutoCorrection_NoSlavesNeeded, Result.Warning, AutoCorrection.RemoveCloudData,
                                m_oEnv.GetResource(94893) ?? "\"Use Ethernet Setting\" is not enabled for the panel to remote access", network);
                        }
                        return consistencyCheckResult;
                    }
                }

                consistencyCheckResult.AddError(AutoCorrectionType.AutoCorrection_NoSlavesNeeded, Result.Warning, AutoCorrection.RemoveCloudData,
                                 m_oEnv.GetResource(94892) ?? "Configured gateway panel in \"Remote Service\" node not found", remoteServiceNode);
            }
            return consistencyCheckResult;
        }

        /// <summary>
        /// Skips results without errors and a null list; TrimToSize runs before the result joins
        /// the shared list.
        /// </summary>
        private static void AddConsistencyCheckResult(CConsistencyCheckResult result, ArrayList consistencyCheckResults)
        {
            if (result.ErrorsDefined && consistencyCheckResults != null)
            {
                result.TrimToSize();
                consistencyCheckResults.Add(result);
            }
        }
    }
}
