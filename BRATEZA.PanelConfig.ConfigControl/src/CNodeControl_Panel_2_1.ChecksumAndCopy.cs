/*
 * Handles panel-specific work on the configuration tree. When a sounder, strobe or NAC node moves
 * between LSN modules, it counts the NAC groups involved against the configured maximum and
 * records the affected NAC nodes in a move message dialog. It builds one delimited string from
 * network, interface, switch and LZ mapping properties and stores CRC16 checksums of it and of
 * export/import point lists as string properties on tree nodes. It also gates copy and addition of
 * nodes for read-only nodes, remote keypads and panels not yet loaded. Switch text is gathered by
 * List.FindAll predicates that write into the shared sSwitchProperties field, which CalculateCRC
 * empties first.
 */
namespace BRATEZA.PanelConfig.ConfigControl
{
    using Ixdalin.ST.RPS.CrossCutting;
    using Ixdalin.ST.RPS.CrossCutting.Cryptography;
    using global::BRATEZA.PanelConfig.Common;
    using global::BRATEZA.PanelConfig.Common.Domain;
    using global::BRATEZA.PanelConfig.DiagramReports;
    using global::BRATEZA.PanelConfig.MagicPanelDataObjects;
    using global::BRATEZA.PanelConfig.MagicPanelDependency;
    using global::BRATEZA.UTIL;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public partial class CNodeControl_Panel_2_1 : CNodeControl
    {
        /// <summary>
        /// Accumulator written only by PredicateSwitch and PredicatePort; CalculateCRC empties it
        /// before running FindAll over the switches, so any other use of the predicates must reset
        /// it first.
        /// </summary>
        private string sSwitchProperties;

        /// <summary>
        /// Walks the moved subtree depth-first and, for each sounder, strobe or LSN_NAC node,
        /// decides whether its NAC node goes into the dialog as a normal element, a zero element or
        /// not at all. groups is an int passed by value, so increments reach only this call and the
        /// children it recurses into, while existingGroups is one shared list of SI number strings
        /// seen across the whole walk.
        /// </summary>
        public void UpdateMovedSounders(IConfigurationNode movedNode, IConfigurationNode oldLSNModule, IConfigurationNode newLSNModule, int groups, ArrayList existingGroups, CMoveMessageDlg moveMessageDialog)
        {

            if (movedNode.IsSounder() || movedNode.IsStrobe() || movedNode.GetNodeName() == "LSN_NAC")
            {
                // Upper bound checked at the end against the groups counted here plus the groups
                // already present on the new module.
                int maxGroups = _configurationLimitsApi.MaxNacGroups();
                IConfigurationNode nacNode = null;
                // For an LSN_NAC node the SI number is read from its LSN_NAC_Zone child, so that
                // child stands in as the NAC node for every later step.
                if (movedNode.GetNodeName() == "LSN_NAC")
                {
                    nacNode = movedNode.GetNode("LSN_NAC_Zone");
                }
                else
                {
                    nacNode = movedNode;
                }
                List<IConfigurationNode> sisOnNac = new List<IConfigurationNode>();
                // Collects every node below the old LSN module whose SI type is MP_SI_NAC and
                // whose SI number matches the NAC node's; removing the NAC node itself leaves only
                // the other members of the same group.
                m_oHelperClass.SearchForNode(false, true, true, null, sisOnNac, oldLSNModule, new string[] { m_oCommonlyUsedResources.SiType, m_oCommonlyUsedResources.SiNumber }, new string[] { "MP_SI_NAC", nacNode.GetPropertyValue(m_oCommonlyUsedResources.SiNumber) });
                sisOnNac.Remove(nacNode);

                string strSiNumber = nacNode.GetPropertyValue( m_oCommonlyUsedResources.SiNumber);
                // Extra group counting and list trimming happen only when the old module's value
                // for the resource 20080 property is LSN_TTAP; the same test is repeated further
                // down.
                if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oldLSNModule) == "LSN_TTAP")
                {
                    if (movedNode.m_iNoOfSubNodes > 0)
                    {
                        // The first time a shared SI number is seen it is recorded and counted as
                        // one group, so a second moved node with the same SI number does not count
                        // it again.
                        if (sisOnNac.Count > 0 && !(existingGroups.Contains(strSiNumber)))
                        {
                            existingGroups.Add(strSiNumber);
                            groups++;
                        }
                        // Drops from sisOnNac every descendant of the moved node with the same SI
                        // number, since those members move together with it.
                        ClearNodes(movedNode, sisOnNac, true, strSiNumber);

                    }
                    // At this point descendants have been removed but ancestors have not; they are
                    // removed by the upward ClearNodes call below, after this check.
                    if (sisOnNac.Count > 0)
                    {
                        // An SI number that converts to 0 is never added as an element here.
                        if (CBasicHelperClass.ConvertToInt(strSiNumber) > 0)
                        {
                            moveMessageDialog.AddElement(nacNode);
                        }
                    }
                    ClearNodes(movedNode, sisOnNac, false, strSiNumber);
                }
                else
                {
                    // Outside the LSN_TTAP case the NAC is listed when other members remain on the
                    // old module or when any group has already been recorded during this walk.
                    if (sisOnNac.Count > 0 || existingGroups.Count > 0)
                    {
                        if (CBasicHelperClass.ConvertToInt(strSiNumber) > 0)
                        {
                            moveMessageDialog.AddElement(nacNode);
                        }
                    }
                }
                // The cast assumes the PANEL ancestor is a CTreeNodePanel; its NacGroupAdminNode
                // is the source for the groups already in use.
                CTreeNodePanel panelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(nacNode, "PANEL", true);
                ArrayList groupList = new ArrayList();

                // groupList receives the NAC groups of the moved node's group type that already
                // exist on the new module.
                m_oHelper.GetAllNacGroups(groupList, panelNode.NacGroupAdminNode, newLSNModule, NacGroupLogic.GetNacGroupType(movedNode));
                if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oldLSNModule) == "LSN_TTAP")
                {
                    // Each dialog error node with a defined NAC group type adds one to groups,
                    // whatever its SI number.
                    for (int i = 0; i < moveMessageDialog.ErrorCount; i++)
                    {
                        if (NacGroupLogic.GetNacGroupType(moveMessageDialog.GetErrorNode(i)) != NacGroupType.NotDefined)
                        {
                            groups++;
                        }
                    }

                    // With no errors so far, an SI number not yet recorded is added and counted
                    // once.
                    if (moveMessageDialog.ErrorCount == 0 && !(existingGroups.Contains(strSiNumber)))
                    {
                        existingGroups.Add(strSiNumber);
                        groups++;
                    }
                }

                // Example: maxGroups 32, groups 3 and 29 existing groups gives 32 >= 32, so the
                // NAC node leaves the normal list and, if its SI number is above 0, is added as a
                // zero element instead.
                if ((groups + groupList.Count) >= maxGroups)
                {
                    moveMessageDialog.RemoveElement(nacNode);
                    if (CBasicHelperClass.ConvertToInt(strSiNumber) > 0)
                    {
                        moveMessageDialog.AddZeroElement(nacNode);
                    }
                }
            }

            // Children are visited with this call's groups value and the same shared
            // existingGroups list.
            if (movedNode.m_iNoOfSubNodes > 0)
            {
                foreach (IConfigurationNode oNode in movedNode.m_oSubNodes)
                {
                    UpdateMovedSounders(oNode, oldLSNModule, newLSNModule, groups, existingGroups, moveMessageDialog);
                }
            }
        }

        /// <summary>
        /// With bBelow true, visits every descendant of oBelow depth-first and removes from the
        /// list each node whose SI number equals sSiNumber. With bBelow false, climbs the parent
        /// chain removing each matching ancestor. The climb checks an LSN_BUS parent but goes no
        /// higher, so the chain must reach an LSN_BUS node to stop.
        /// </summary>
        private void ClearNodes(IConfigurationNode oBelow, List<IConfigurationNode> oArrayList, bool bBelow, string sSiNumber)
        {
            if (bBelow)
            {
                foreach (IConfigurationNode oSubNode in oBelow.m_oSubNodes)
                {
                    if (sSiNumber == oSubNode.GetPropertyValue(m_oCommonlyUsedResources.SiNumber))
                    {
                        oArrayList.Remove(oSubNode);
                    }
                    if (oSubNode.m_iNoOfSubNodes > 0)
                    {
                        ClearNodes(oSubNode, oArrayList, bBelow, sSiNumber);
                    }
                }
            }
            else
            {
                if (sSiNumber == oBelow.m_oParent.GetPropertyValue(m_oCommonlyUsedResources.SiNumber))
                {
                    oArrayList.Remove(oBelow.m_oParent);
                }
                if (oBelow.m_oParent.GetNodeName() != "LSN_BUS")
                {
                    ClearNodes(oBelow.m_oParent, oArrayList, bBelow, sSiNumber);
                }
            }
        }

        /// <summary>
        /// Concatenates the network address, remote service and condition monitoring data, switch
        /// and LZ mapping text, and each network node's properties, spanning tree and interfaces
        /// into sEnvChkSum. Its CRC16 goes on the NODES node as the last step. Each network's
        /// export and import lists get their own CRC16 on their EXPORTS and IMPORTS nodes. An
        /// exception inside the try ends the method quietly: checksums already set stay and the
        /// total is not written.
        /// </summary>
        public override void CalculateCRC()
        {
            HashCompute oHashCompute = new HashCompute();
            string sEnvChkSum = "";
            List<IConfigurationNode> networkNodes = new List<IConfigurationNode>();
            // Resource ids give the property names read below; these are locals despite the m_
            // prefix.
            string m_sNameTypeE = m_oEnv.GetResource(70026);
            string m_sNameNodeE = m_oEnv.GetResource(70027);
            string m_sChecksumE = m_oEnv.GetResource(70028);
            string m_sProtocolE = m_oEnv.GetResource(70053);
            string m_sCommunicationTypeE = m_oEnv.GetResource(70054);
            string m_sGroupE = m_oEnv.GetResource(70055);
            string m_sInterfaceNameE = m_oEnv.GetResource(70056);
            string m_sInterfaceChecksumE = m_oEnv.GetResource(70057);
            string m_sInterfaceGroupE = m_oEnv.GetResource(70058);
            string m_sInterfaceNodeE = m_oEnv.GetResource(70059);
            string m_sBusSpeedE = m_oEnv.GetResource(70030);
            string m_sLineToPolll = m_oEnv.GetResource(70065);
            string m_sPollingTime = m_oEnv.GetResource(70068);
            string m_sAutoConfig = m_oEnv.GetResource(20003);
            string m_sSubTypeE = m_oEnv.GetResource(70069);
            string m_sDisplayNameE = m_oEnv.GetResource(70040);
            string m_sNetworkAddress = m_oEnv.GetResource(70078);
            string m_sMulticastAddress = m_oCommonlyUsedResources.MulticastAddress;
            // The environment's first sub node is the root under which NETWORK_INFO, SWITCHES,
            // LZ_STATE_MAPPING and NODES are looked up.
            IConfigurationNode oNetworkInfoNode = m_oEnv.m_oSubNodes[0].GetNode("NETWORK_INFO");
            if (oNetworkInfoNode != null)
            {
                sEnvChkSum += m_oHelperClass.GetSaveValue(m_sNetworkAddress, oNetworkInfoNode);
                sEnvChkSum += "|";
            }
            sEnvChkSum += CalculateCRCForRemoteServiceData();
            sEnvChkSum += CalculateCRCForConditionMonitoring();
            if (m_oEnv.IsPanel_2_8_And_Above)
            {
                IConfigurationNode oSwitchNode = m_oEnv.m_oSubNodes[0].GetNode("SWITCHES");
                if (oSwitchNode != null)
                {
                    // FindAll is used for its side effect here: the predicates append switch and
                    // port text to sSwitchProperties and return true.
                    sSwitchProperties = string.Empty;
                    if (oSwitchNode.m_oSubNodes.FindAll(PredicateSwitch).Count > 0)
                    {
                        sEnvChkSum = this.sSwitchProperties;
                    }
                    
                }
            }

            // LZ mapping text is added outside the try, so an exception while building it leaves
            // CalculateCRC.
            IConfigurationNode oLZMapping = m_oEnv.m_oSubNodes[0].GetNode("LZ_STATE_MAPPING");
            if (oLZMapping != null)
            {
                sEnvChkSum += GetChecksumForLZMapping(oLZMapping);
            }

            try
            {
                IConfigurationNode oNetGrSelectedTreeNode = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oSubNodes[0], "NODES", false);
                m_oHelperClass.GetAllOfSpecificName(networkNodes, oNetGrSelectedTreeNode, "NETWORK", false);
                if (networkNodes != null && networkNodes.Count > 0)
                {
                    // Each found node is cast to CTreeNodeNetwork; a node of another type throws,
                    // lands in the catch, and the total checksum is not written.
                    foreach (CTreeNodeNetwork oNetGrTreeNode in networkNodes)
                    {
                        string oDataPointCollectionCrc = "";
                        string objectCollectionCrc = "";
                        string m_sNetInterfaceCRC = "";
                        List<IConfigurationNode> m_oDPCollection = new List<IConfigurationNode>();
                        List<IConfigurationNode> m_oPointCollection = new List<IConfigurationNode>();
                        List<IConfigurationNode> m_NetInterfaceCollection = new List<IConfigurationNode>();
                        // Values are joined with '.' and the block ends with '.', so empty values
                        // still hold their place. For example, group 1 and node 2 with all other
                        // values empty give "1.2.......".
                        sEnvChkSum = sEnvChkSum + (oNetGrTreeNode.NetGroup)
                            + "." + (oNetGrTreeNode.NetNode)
                            + "." + m_oHelperClass.GetSaveValue(m_sProtocolE, oNetGrTreeNode)
                            + "." + m_oHelperClass.GetSaveValue(m_sCommunicationTypeE, oNetGrTreeNode)
                            + "." + m_oHelperClass.GetSaveValue(m_sGroupE, oNetGrTreeNode)
                            + "." + m_oHelperClass.GetSaveValue(m_sBusSpeedE, oNetGrTreeNode)
                            + "." + m_oHelperClass.GetSaveValue(m_sAutoConfig, oNetGrTreeNode)
                            + "." + m_oHelperClass.GetSaveValue(m_sLineToPolll, oNetGrTreeNode)
                            + "." + m_oHelperClass.GetSaveValue(m_sPollingTime, oNetGrTreeNode)
                            + ".";
                        // These three values are appended with no separator between them.
                        if (m_oEnv.IsPanel_2_8_And_Above)
                        {
                            sEnvChkSum = sEnvChkSum
                            + m_oHelperClass.GetSaveValue(m_oEnv.GetResource(91404), oNetGrTreeNode)
                            + m_oHelperClass.GetSaveValue(m_oCommonlyUsedResources.PortNumber, oNetGrTreeNode)
                            + m_oHelperClass.GetSaveValue(m_sMulticastAddress, oNetGrTreeNode);
                        }
                        sEnvChkSum = sEnvChkSum
                            + m_oHelperClass.GetSaveValue(m_sSubTypeE, oNetGrTreeNode)
                            + "." + m_oHelperClass.GetSaveValue(m_sDisplayNameE, oNetGrTreeNode)
                            + "|";
                        // The spanning tree block is added only when the SPANNING_TREE node exists
                        // and ends with "|".
                        string m_oSpanningTree = string.Empty;
                        IConfigurationNode oSpanningTree = oNetGrTreeNode.GetNonVisibleNode("SPANNING_TREE");
                        if (oSpanningTree != null)
                        {
                            m_oSpanningTree = m_oSpanningTree + m_oHelperClass.GetSaveValue(m_oEnv.GetResource(91405), oSpanningTree)
                                + "." + oSpanningTree.GetPropertyValue(m_oEnv.GetResource(91406))
                                + "." + oSpanningTree.GetPropertyValue(m_oEnv.GetResource(91407))
                                + "." + oSpanningTree.GetPropertyValue(m_oEnv.GetResource(91408))
                                + "." + oSpanningTree.GetPropertyValue(m_oEnv.GetResource(91409))
                                + "|";
                        }
                        sEnvChkSum = sEnvChkSum + m_oSpanningTree;
                        // EXPORTS, IMPORTS, REPLICATED_SIS, USED_SIS and NET_INTERFACES are each
                        // optional; a missing one leaves its list empty and adds nothing to the
                        // strings.
                        IConfigurationNode oExportNode = CExtendedHelperClass.SetSelectedTreeNode((IConfigurationNode)oNetGrTreeNode, "EXPORTS", false);
                        if (oExportNode != null)
                        {
                            m_oHelperClass.GetAllOfSpecificName(m_oDPCollection, oExportNode, "REPLICATED_COUNTER", true, false);
                        }
                        IConfigurationNode oImportNode = CExtendedHelperClass.SetSelectedTreeNode((IConfigurationNode)oNetGrTreeNode, "IMPORTS", false);
                        if (oImportNode != null)
                        {
                            m_oHelperClass.GetAllOfSpecificName(m_oPointCollection, oImportNode, "USED_COUNTER", true, false);
                        }
                        List<IConfigurationNode> m_oReplicatedSiCollection = new List<IConfigurationNode>();
                        IConfigurationNode oReplicatedSisNode = CExtendedHelperClass.SetSelectedTreeNode((IConfigurationNode)oNetGrTreeNode, "REPLICATED_SIS", false);
                        if (oReplicatedSisNode != null)
                        {
                            m_oHelperClass.GetAllOfSpecificName(m_oReplicatedSiCollection, oReplicatedSisNode, "REPLICATED_SI", true, false);
                        }
                        List<IConfigurationNode> m_oUsedSiCollection = new List<IConfigurationNode>();
                        IConfigurationNode oUsedSisNode = CExtendedHelperClass.SetSelectedTreeNode((IConfigurationNode)oNetGrTreeNode, "USED_SIS", false);
                        if (oUsedSisNode != null)
                        {
                            m_oHelperClass.GetAllOfSpecificName(m_oUsedSiCollection, oUsedSisNode, "USED_SI", true, false);
                        }
                        //Get Network Interface
                        IConfigurationNode oNetgroupInterfaceNode = CExtendedHelperClass.SetSelectedTreeNode((IConfigurationNode)oNetGrTreeNode, "NET_INTERFACES", false);
                        if (oNetgroupInterfaceNode != null)
                        {
                            m_oHelperClass.GetAllOfSpecificName(m_NetInterfaceCollection, oNetgroupInterfaceNode, "NET_INTERFACE", true, false);
                        }

                        foreach (IConfigurationNode oNetInterface in m_NetInterfaceCollection)
                        {
                            // Each interface contributes name, checksum, group and node, plus one
                            // more value for 2.8 and above, then the CAN and Ethernet parameters
                            // and a closing "|".
                            m_sNetInterfaceCRC = m_sNetInterfaceCRC + oNetInterface.GetPropertyValue(m_sInterfaceNameE) + "." + oNetInterface.GetPropertyValue(m_sInterfaceChecksumE) + "." + oNetInterface.GetPropertyValue(m_sInterfaceGroupE) + "." + oNetInterface.GetPropertyValue(m_sInterfaceNodeE) + ".";
                            if (m_oEnv.IsPanel_2_8_And_Above)
                            {
                                m_sNetInterfaceCRC = m_sNetInterfaceCRC + m_oHelperClass.GetSaveValue(m_oEnv.GetResource(91410), oNetInterface) + ".";
                            }
                            IConfigurationNode canInterfaceParamNode = oNetInterface.GetNonVisibleNode("CAN_PARAM");
                            if (canInterfaceParamNode != null)
                            {
                                // Parameter values are taken in GetPropertyNames order without
                                // their names, so the checksum depends on that order.
                                foreach (string propertyName in canInterfaceParamNode.GetPropertyNames())
                                {
                                    m_sNetInterfaceCRC = m_sNetInterfaceCRC + m_oHelperClass.GetSaveValue(propertyName, canInterfaceParamNode) + ".";
                                }
                            }
                            IConfigurationNode ethernetInterfaceParamNode = oNetInterface.GetNonVisibleNode("ETHERNET_PARAM");
                            if (ethernetInterfaceParamNode != null)
                            {
                                foreach (string propertyName in ethernetInterfaceParamNode.GetPropertyNames())
                                {
                                    m_sNetInterfaceCRC = m_sNetInterfaceCRC + m_oHelperClass.GetSaveValue(propertyName, ethernetInterfaceParamNode) + ".";
                                }
                            }
                            m_sNetInterfaceCRC = m_sNetInterfaceCRC + "|";
                        }
                        // Interface text goes into the environment string; the export and import
                        // text built next feeds only the per-node checksums.
                        sEnvChkSum += m_sNetInterfaceCRC;

                        //Get Export DP Points
                        foreach (IConfigurationNode oNode in m_oDPCollection)
                        {
                            // Export input: replicated counters then replicated SIs, each as
                            // "type.node.group|".
                            objectCollectionCrc = objectCollectionCrc + oNode.GetPropertyValue(m_sNameTypeE) + "." + oNode.GetPropertyValue(m_sNameNodeE) + "." + m_oHelperClass.GetSaveValue(m_sGroupE, oNode) + "|";
                        }

                        foreach (IConfigurationNode oNode in m_oReplicatedSiCollection)
                        {
                            objectCollectionCrc = objectCollectionCrc + oNode.GetPropertyValue(m_sNameTypeE) + "." + oNode.GetPropertyValue(m_sNameNodeE) + "." + m_oHelperClass.GetSaveValue(m_sGroupE, oNode) + "|";
                        }

                        // Written only when an EXPORTS node exists; with no items the CRC is taken
                        // over an empty string.
                        if (oExportNode != null)
                        {
                            ushort oExportCollectionCrc = oHashCompute.ComputeHash(
                                Ixdalin.ST.RPS.CrossCutting.Cryptography.Algorithm.Crc16,
                                objectCollectionCrc).GetUnsignedShort();
                            oExportNode.SetPropertyValue(m_sChecksumE, oExportCollectionCrc.ToString());
                        }

                        //Import DP Points
                        foreach (IConfigurationNode oNode in m_oPointCollection)
                        {
                            // Import input: used counters then used SIs, each as "type.node|",
                            // without the group.
                            oDataPointCollectionCrc = oDataPointCollectionCrc + oNode.GetPropertyValue(m_sNameTypeE) + "." + oNode.GetPropertyValue(m_sNameNodeE) + "|";
                        }

                        foreach (IConfigurationNode oNode in m_oUsedSiCollection)
                        {
                            oDataPointCollectionCrc = oDataPointCollectionCrc + oNode.GetPropertyValue(m_sNameTypeE) + "." + oNode.GetPropertyValue(m_sNameNodeE) + "|";
                        }
                        if (oImportNode != null)
                        {
                            ushort oImportDataCollectionCrc = oHashCompute.ComputeHash(
                                Ixdalin.ST.RPS.CrossCutting.Cryptography.Algorithm.Crc16,
                                oDataPointCollectionCrc).GetUnsignedShort();
                            oImportNode.SetPropertyValue(m_sChecksumE, oImportDataCollectionCrc.ToString());
                        }
                    }
                }
                // The total CRC covers everything gathered above for all networks together.
                ushort oEnvCRC = oHashCompute.ComputeHash(
                           Ixdalin.ST.RPS.CrossCutting.Cryptography.Algorithm.Crc16,
                           sEnvChkSum).GetUnsignedShort();
                oNetGrSelectedTreeNode.SetPropertyValue(m_sChecksumE, oEnvCRC.ToString());
            }
            catch
            { }
        }

        /// <summary>
        /// Appends the switch's description and number, then each port's text through
        /// PredicatePort. Always returns true, so FindAll keeps every switch and the count test in
        /// CalculateCRC holds whenever any switch exists.
        /// </summary>
        private bool PredicateSwitch(IConfigurationNode oNode)
        {
            sSwitchProperties += oNode.GetPropertyValue(sDescription)+ "." + oNode.GetPropertyValue(sNumber) + ".";
            IConfigurationNode oPortNode = oNode.GetNonVisibleNode("PORTS");
            if (oPortNode != null)
            {
                oPortNode.m_oSubNodes.FindAll(PredicatePort);
            }
                return true;
        }

        private bool PredicatePort(IConfigurationNode oNode)
        {
            // Each port adds "port.netline.linetype|"; returning true keeps every port.
            sSwitchProperties += oNode.GetPropertyValue(sPortNumber) + "." + oNode.GetPropertyValue(sConnectedToNetlineNbr) + "." + oNode.GetPropertyValue(slineType) + "|";
             return true;
        }

        /// <summary>
        /// Returns an empty string when the mapping node or its CONFIGURED_MAPPINGS child is
        /// missing.
        /// </summary>
        protected string GetChecksumForLZMapping(IConfigurationNode oLZMApping)
        {
            String recursiveChecksum = "";
            if (oLZMApping != null)
            {
                IConfigurationNode oConfiguredMappings = oLZMApping.GetNode("CONFIGURED_MAPPINGS");
                if (oConfiguredMappings != null)
                {
                    recursiveChecksum = GetRecursiveChecksum(oConfiguredMappings);
                }
            }
            return recursiveChecksum;
        }

        /// <summary>
        /// Pre-order walk: the node's own property values, then its visible sub nodes, then its
        /// non-visible ones, each value followed by "|". Example: properties 1 and 2 with one child
        /// holding 3 give "1|2|3|". Values whose default modifier specifies an enum are passed
        /// through TranslateEnums first.
        /// </summary>
        protected string GetRecursiveChecksum(IConfigurationNode oConfiguredMappings)
        {
            string recursiveChecksum = "";
            if (oConfiguredMappings.m_iNoOfProperties > 0)
            {
                foreach (String propertyName in oConfiguredMappings.GetPropertyNames())
                {
                    CPropertyModifiers oPropertyModifier = oConfiguredMappings.m_oDefaultNode.GetDefaultPropertyModifier(propertyName);
                    string propertyValue = oConfiguredMappings.GetPropertyValue(propertyName); ;
                    if (oPropertyModifier.EnumSpecified)
                    {
                        propertyValue = m_oEnumsTranslator.TranslateEnums(propertyValue, oPropertyModifier.Enum, false);
                    }
                    recursiveChecksum += propertyValue + "|";
                }
            }

            if (oConfiguredMappings.m_iNoOfSubNodes > 0)
            {
                foreach (IConfigurationNode subNode in oConfiguredMappings.m_oSubNodes)
                {
                    recursiveChecksum += GetRecursiveChecksum(subNode);
                }
            }
            if (oConfiguredMappings.m_oNonVisibleSubNodes != null && oConfiguredMappings.m_oNonVisibleSubNodes.Count > 0)
            {
                foreach (IConfigurationNode oNonVisibleSubNode in oConfiguredMappings.m_oNonVisibleSubNodes)
                {
                    recursiveChecksum += GetRecursiveChecksum(oNonVisibleSubNode);
                }
            }

            return recursiveChecksum;
        }

        /// <summary>
        /// Depth-first walk calling UpdateAuxPowerForConv4 on each LSNI_CONV4 node. Every call has
        /// its own try, so a failure in one child's subtree is caught there and its siblings are
        /// still visited. A failure on a node itself skips that node's children.
        /// </summary>
        private void ExecuteConv4AuxPowerDependency(IConfigurationNode oNode)
        {
            try
            {
                if (oNode != null)
                {
                    if (oNode.GetNodeName() == "LSNI_CONV4")
                    {
                        ((CLSNiConvDependency)m_oDependencyManager.GetDependencyObject(oNode)).UpdateAuxPowerForConv4(oNode);
                    }

                    for (int iIndex = 0; iIndex < oNode.m_iNoOfSubNodes; iIndex++)
                    {
                        ExecuteConv4AuxPowerDependency(oNode.m_oSubNodes[iIndex]);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Disposes the diagram report form when it closes and leaves the field null.
        /// </summary>
        private void oFrmDiarpt_Closing(object sender, CancelEventArgs e)
        {
            this.oFrmDiarpt.Dispose();
            this.oFrmDiarpt = null;
        }

        /// <summary>
        /// Disposes the network topology window when it closes and leaves the field null.
        /// </summary>
        private void oNetTop_Closing(object sender, CancelEventArgs e)
        {
            this.oNetTopology.Dispose();
            this.oNetTopology = null;
        }

        /// <summary>
        /// When the current tree node is a remote keypad, only node types allowed for a remote
        /// keypad reach the base check; any other type gives false without calling it.
        /// </summary>
        public override bool IsAdditionPossible(System.Windows.Forms.TreeNode InsertBelow, string NodeToInsert, int iNoOfTimes, int iMaxSpecified, bool bNormalizeFirst)
        {
            bool boResult = false;
            if (!(this.m_oNetworkCheck.IsRemoteKeyPad(this.m_oEnv.m_oCurrentTreeNode)) || (this.m_oNetworkCheck.IsAllowedForRemoteKeypad(NodeToInsert)))
            {
                boResult = base.IsAdditionPossible(InsertBelow, NodeToInsert, iNoOfTimes, iMaxSpecified, bNormalizeFirst);
            }
            return boResult;
        }

        /// <summary>
        /// Runs its checks in order: a read-only target shows a message and stops. An unloaded
        /// panel under deferred loading must be loaded first or the copy stops. Rule blocks and
        /// events open the template dialog instead of being copied. Only then does the remote
        /// keypad check decide whether the base copy runs.
        /// </summary>
        protected override void ProcessCopy(IConfigurationNode oBelow, IConfigurationNode oCopy, int iAtIndex, bool bDuplicate, bool bIsLabelRequired, int iCopyNumberOfTimes)
        {
            IConfigurationNode oData = oBelow;
            if (oData.GetValueOfKey("READONLY") != null)
            {
                // The message is the READONLY key's value followed by the node's display name.
                CMessageBox.Show(oData.GetValueOfKey("READONLY") + " " + oData.m_sDisplayName);
                return;
            }
            if (oData is CTreeNodePanel)
            {
                CTreeNodePanel oPanelNode = oData as CTreeNodePanel;
                if (this.m_oEnv.DeferredLoading && !(oPanelNode.IsUILoaded))
                {
                    if (System.Windows.Forms.DialogResult.Yes == CMessageBox.Show(m_oEnv.GetResource(10614), this.m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // The panel is loaded before copying so the copy goes into its loaded
                        // tree.
                        this.LoadUnloadNetwork(oPanelNode, true, false);
                    }
                    else
                    { return; }
                }
            }

            if (oCopy.GetNodeName() == "RULE_STATE_BLOCK" || oCopy.GetNodeName() == "RULE_EVENT")
            {
                CManageTemplates oManageTemplateDialog = new CManageTemplates(this.m_oEnv, oCopy, oBelow);
                oManageTemplateDialog.ShowDialog();
                return;
            }

            if (!(this.m_oNetworkCheck.IsRemoteKeyPad(oBelow)) || ((this.m_oNetworkCheck.IsAllowedForRemoteKeypad(oBelow))))
            {
                base.ProcessCopy(oBelow, oCopy, iAtIndex, bDuplicate, bIsLabelRequired, iCopyNumberOfTimes);
            }
        }

        /// <summary>
        /// Refuses when the panel count has reached MaxNodes. Otherwise it counts FPA5000 and
        /// remote keypad nodes in the network. A node that passes the FPA5000 test is counted only
        /// as FPA5000.
        /// </summary>
        private bool IsNodeAdditionPossible(int panelCount, bool isRemoteKeyPad)
        {  
                bool isAdditionPossible= true;

                if (panelCount >= _configurationLimitsApi.MaxNodes())
                {
                    isAdditionPossible = false;
                }
                else
                {
                    int noOfFPA5000=0;
                    int noOfRK5500 =0;
                    List<IConfigurationNode> networkNodes = new List<IConfigurationNode>();
                    m_oNetworkCheck.GetAllNetworkNodes(networkNodes, m_oEnv.m_oCurrentTreeNode);
                    foreach (IConfigurationNode tempNode in networkNodes)
                    {                       
                       if(m_oNetworkCheck.IsFPA5000Node(tempNode))
                       {
                            noOfFPA5000++;
                       }
                       else if(m_oNetworkCheck.IsRemoteKeyPad(tempNode))
                        {
                            noOfRK5500++;
                        }
                    }
                    
                    // Example: combined limit 32 and FPA limit 16, with 16 FPA5000 and 5 keypads
                    // (total 21). Adding a keypad is allowed because 21 < 32. Adding another node
                    // is refused because 16 >= 16.
                    var currentNetGroupCount= (noOfFPA5000 + noOfRK5500);

                    if (isRemoteKeyPad)
                    {
                        //if already max limit is reached FPA or RemoteKeyPad then  current node addition is not possible
                        if (currentNetGroupCount >= m_oEnv.NoOfFPAandRKNodes)
                        {
                            isAdditionPossible = false;
                        }
                    }
                    else
                    {
                        //if already max limit is reached FPA or RemoteKeyPad then  current node addition is not possible
                        if (currentNetGroupCount >= m_oEnv.NoOfFPAandRKNodes)
                        {
                            isAdditionPossible = false;
                        }
                        //if already max limit of FPA count is  reached then  current node addition is not possible
                        else if (noOfFPA5000 >= m_oEnv.NoOfFPANodes)
                        {
                            isAdditionPossible = false;
                        }
                    }
                   
                }
                return isAdditionPossible;
        }
    }
}
