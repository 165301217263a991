/*
 * Fills status-related properties for lamp-control nodes and clears false LED activations around a
 * replaced node. FillSiStatusNeighbours fetches the network's STATUS fire nodes and the
 * MP_SI_STATUS channels once, then walks each sub node of the given node. For each sub node it
 * copies values from the matching STATUS child onto the node and updates the colour property of
 * the matching channel. ReplaceFalseActivationConnectNeighbours refreshes the visual state of
 * yellow-lit neighbours and the replaced node. When the old node was activated, it also sends
 * LED_NOT_ACTIVE commands to them.
 */
using System;
using Ixdalin.RPS.MagicPanelCommunication;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Framework;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.UTIL;
using Ixdalin.RPS.Main.RpsConsole.Sensim;
using Localization;
using Ixdalin.RPS.CommonMPApp;
using BRATEZA.PanelConfig.CommunicationHandler;
using Ixdalin.RPS.MagicPanelSupport;
using Ixdalin.Foundation.Configuration;
using RAMV.MagicPanel.MagicPanelSupport;
using Ixdalin.RAMv1.PanelConfig.MagicPanel;
using Ixdalin.RPS.Main.RpsConsole.FaultReports.Converter.Status;
using Ixdalin.RPS.MasterDocumentReport.Helper;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class CCFPNodeControl : CNodeControl
    {
        public override string GetHelpString()
        {
            return "36028805333316747.html";
        }

        public CCFPNodeControl(IEnvironment oEnv) : base(oEnv)
        {
        }

        /// <summary>
        /// Nothing happens unless IsLampControl is true; both lists are fetched once and shared by
        /// every pass of the sub node loop.
        /// </summary>
        public override void FillSiStatusNeighbours(CTreeNodeCFP oNewNode)
        {
            if (oNewNode.IsLampControl()) //only for supported pu
            {
                List<IConfigurationNode> oStatusList = this.m_oEnv.NetworkNode.GetAllFireNodesOfNetwork("STATUS", false);
                List<IConfigurationNode> oChannelList = this.m_oEnv.NetworkNode.GetChannelsWithState("MP_SI_STATUS");

                for (int j = 0; j < oNewNode.m_oSubNodes.Count; j++)
                {
                    string sSiNumber = oNewNode.m_oSubNodes[j].GetPropertyValue(this.m_oCommonlyUsedResources.SiNumber);
                    string sSubNumber = oNewNode.m_oSubNodes[j].GetPropertyValue(this.m_oCommonlyUsedResources.SubNumber);
                    // SiNumber "3" with SubNumber "1" gives the channel name "MP_SI_STATUS.3.1".
                    string sChannelName = "MP_SI_STATUS." + sSiNumber + "." + sSubNumber;

                    // initialise "StatusLeq" information of CFP
                    if (oStatusList != null && oStatusList.Count > 0)
                    {
                        // The first fire node with this SiNumber that has any STATUS child decides
                        // the result: Find picks its STATUS child with this SubNumber. If that
                        // child is missing, the result is null even when a later fire node would
                        // match.
                        IConfigurationNode oFireStatus = oStatusList.Where(i => i.GetPropertyValue(this.m_oCommonlyUsedResources.SiNumber) == sSiNumber && i.m_oSubNodes.Exists(p => p.GetNodeName() == "STATUS")).Select(p => p.m_oSubNodes.Find(i => i.GetNodeName() == "STATUS" && i.GetPropertyValue(this.m_oCommonlyUsedResources.SubNumber) == sSubNumber)).FirstOrDefault();
                        if (oFireStatus != null)
                        {
                            var fireChildes = oFireStatus.m_oSubNodes;
                            if (fireChildes.Any())
                            {
                                // With several SPECIAL_INFO children, each one overwrites the same
                                // property, so the last child's id is kept.
                                fireChildes.FindAll(p => p.GetNodeName() == clsRpsPaConstants.SPECIAL_INFO).ForEach(i =>
                                {
                                    oNewNode.m_oProperties.Find(m => m.GetShowName() == clsRpsPaConstants.SPECIAL_INFO_CFP).SetValue(i.GetPropertyValue(clsRpsPaConstants.PROPERTY_ID));
                                });
                                fireChildes.FindAll(p => p.GetNodeName() == clsRpsPaConstants.SCOPE_OF_SIGNAL).ForEach(a =>
                                {
                                    // The SCOPE_OF_SIGNAL id is stored after ConvertUTC2LocalTime,
                                    // so the property holds a local-time value.
                                    oNewNode.m_oProperties.Find(m => m.GetShowName() == clsRpsPaConstants.PROPERTY_SCOPE_OF_SIGNAL).SetValue(xCommonlyUsedFunctions.ConvertUTC2LocalTime(a.GetPropertyValue(clsRpsPaConstants.PROPERTY_ID)));
                                });
                            }
                        }
                    }
                    //initialise connect convention property of ir channel to STATUS
                    CMagicPanelSpecificHelperClass.UpdateColorPropertyChannel(oChannelList, sSiNumber, sSubNumber, sChannelName, this.m_oEnv);
                }
            }
        }

        public override void ReplaceFalseActivationConnectNeighbours(IConfigurationNode oReplaceNode, bool blnOldActivated)
        {
            if (oReplaceNode != null)
            {
                // Holds the nodes whose LED entry is yellow on or yellow blinking; it decides
                // which entries are switched off below.
                List<IConfigurationNode> connectedNodeList = new List<IConfigurationNode>();
                foreach (var oLedStatus in oReplaceNode.m_oActivateLEDsInformation)
                {
                    // The Contains check adds and refreshes each node only once, even if it has
                    // several yellow entries.
                    if ((oLedStatus.Value.LedColor == (int)MPLCLEDColor.LED_STATUS_YELLOW_ON || oLedStatus.Value.LedColor == (int)MPLCLEDColor.LED_STATUS_YELLOW_BLINKS) && !connectedNodeList.Contains(oLedStatus.Key))
                    {
                        connectedNodeList.Add(oLedStatus.Key);
                        this.UpdateNodeVisualStateActivation(oLedStatus.Key);
                    }
                }
                // The replaced node is refreshed after its neighbours, whatever blnOldActivated
                // is.
                UpdateNodeVisualStateActivation(oReplaceNode);
                if (blnOldActivated)
                {
                    //remove false activation from node
                    foreach (KeyValuePair<IConfigurationNode, CTreeNodePanel.ActivateLedContext> item in oReplaceNode.m_oActivateLEDsInformation.Where(item => item.Key.Equals(oReplaceNode) || connectedNodeList.Contains(item.Key)))
                    {
                        // Each command addresses the LED by the key node's SiNumber, SubNumber and
                        // Slot, on the unit chosen by GetSelectedUnit.
                        CMagicPanelSpecificHelperClass.CommandSetLED(m_oEnv,
                            item.Key.GetPropertyValue(m_oEnv.CommonlyUsedResources.SiNumber),
                            item.Key.GetPropertyValue(m_oEnv.CommonlyUsedResources.SubNumber),
                            item.Key.GetPropertyValue(m_oEnv.CommonlyUsedResources.Slot),
                            (int)MPLCLEDColor.LED_NOT_ACTIVE, CMagicPanelSpecificHelperClass.GetSelectedUnit(m_oEnv));
                    }
                }
            }
        }
    }
}
