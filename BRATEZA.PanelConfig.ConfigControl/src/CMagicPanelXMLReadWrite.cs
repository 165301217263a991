/*
 * Maps panel language codes to ISO-8859 character set names and writes the chosen name as a
 * panelEncoding attribute on the CONFIGURATION root and on LOCAL_CONFIGURATION lines, reading it
 * back on load. It overrides load and save hooks of CXMLReadWrite that reshape the configuration
 * tree. On load, nodes move between each parent's visible list (m_oSubNodes) and hidden list
 * (m_oNonVisibleSubNodes) for display, and on save a matching method with bOnLoad false moves them
 * back. Which steps run depends on m_oEnv.NetworkedMode. In networked mode, saving also relinks
 * city tie FBF rules, sets a sync property on each network node and recalculates CRCs.
 */
using BRATEZA.PanelConfig.MagicPanelCityTieFBFLinking;
using System;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelMergeFunctionality;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common.Domain;

namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// Relies on state inherited from CXMLReadWrite: m_oEnv, m_oWriter, m_oHelperClass,
    /// m_oEncodingStrings, m_oDependencyManager, EncodingModifier and UseGenericEncoding.
    /// </summary>
    public class CMagicPanelXMLReadWrite : CXMLReadWrite
    {
        /// <summary>
        /// Backing field for CommonResources. It is null until first use and is reset to null by
        /// Dispose.
        /// </summary>
        private CCommonlyUsedResources m_oCommonResources;

        public CCommonlyUsedResources CommonResources
        {
            get
            {
                // Fetched lazily from m_oEnv on first access, so a Dispose followed by another
                // access fetches a fresh instance.
                if (m_oCommonResources == null)
                {
                    m_oCommonResources = CCommonlyUsedResources.GetInstance(m_oEnv);
                }
                return m_oCommonResources;
            }
        }

        public CMagicPanelXMLReadWrite(IEnvironment Env) :
            base(Env)
        {
            // Starts as null so that the CommonResources getter does the fetch when the resources
            // are first needed.
            m_oCommonResources = null;
            // SortedList keyed by language code. Add throws on a duplicate key, so each code may
            // be added only once across all the branches below. For example, "tr" appears in
            // neither version branch, only in the fixed group.
            m_oEncodingStrings = new SortedList();
            // Accounts at Version4 or later map "et", "lv" and "lt" to ISO-8859-13. Older accounts
            // map them to ISO-8859-4.
            if (m_oEnv.GetCurrentAccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4.VersionNumber))
            {
                m_oEncodingStrings.Add("et", "ISO-8859-13");
                m_oEncodingStrings.Add("lv", "ISO-8859-13");
                m_oEncodingStrings.Add("lt", "ISO-8859-13");
            }
            else
            {
                m_oEncodingStrings.Add("et", "ISO-8859-4");
                m_oEncodingStrings.Add("lv", "ISO-8859-4");
                m_oEncodingStrings.Add("lt", "ISO-8859-4");
            }

            // Accounts at Version2 or later map these 13 codes, including the regional variants
            // such as "pt_BR" and "nl_BE", to ISO-8859-9. Older accounts map them to ISO-8859-1.
            if (m_oEnv.GetCurrentAccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version2.VersionNumber))
            {
                m_oEncodingStrings.Add("da", "ISO-8859-9");
                m_oEncodingStrings.Add("nl", "ISO-8859-9");
                m_oEncodingStrings.Add("en", "ISO-8859-9");
                m_oEncodingStrings.Add("fr", "ISO-8859-9");
                m_oEncodingStrings.Add("de", "ISO-8859-9");
                m_oEncodingStrings.Add("it", "ISO-8859-9");
                m_oEncodingStrings.Add("pt", "ISO-8859-9");
                m_oEncodingStrings.Add("es", "ISO-8859-9");
                m_oEncodingStrings.Add("sv", "ISO-8859-9");
                m_oEncodingStrings.Add("es_XD", "ISO-8859-9");
                m_oEncodingStrings.Add("pt_BR", "ISO-8859-9");
                m_oEncodingStrings.Add("en_US", "ISO-8859-9");
                m_oEncodingStrings.Add("nl_BE", "ISO-8859-9");
            }
            else
            {
                m_oEncodingStrings.Add("da", "ISO-8859-1");
                m_oEncodingStrings.Add("nl", "ISO-8859-1");
                m_oEncodingStrings.Add("en", "ISO-8859-1");
                m_oEncodingStrings.Add("fr", "ISO-8859-1");
                m_oEncodingStrings.Add("de", "ISO-8859-1");
                m_oEncodingStrings.Add("it", "ISO-8859-1");
                m_oEncodingStrings.Add("pt", "ISO-8859-1");
                m_oEncodingStrings.Add("es", "ISO-8859-1");
                m_oEncodingStrings.Add("sv", "ISO-8859-1");
                m_oEncodingStrings.Add("es_XD", "ISO-8859-1");
                m_oEncodingStrings.Add("pt_BR", "ISO-8859-1");
                m_oEncodingStrings.Add("en_US", "ISO-8859-1");
                m_oEncodingStrings.Add("nl_BE", "ISO-8859-1");
            }

            // These mappings do not depend on the account version.
            m_oEncodingStrings.Add("sq", "ISO-8859-1");
            m_oEncodingStrings.Add("bg", "ISO-8859-5");
            m_oEncodingStrings.Add("hr", "ISO-8859-2");
            m_oEncodingStrings.Add("cs", "ISO-8859-2");
            m_oEncodingStrings.Add("el", "ISO-8859-7");
            m_oEncodingStrings.Add("hu", "ISO-8859-2");
            m_oEncodingStrings.Add("pl", "ISO-8859-2");
            m_oEncodingStrings.Add("ro", "ISO-8859-2");
            m_oEncodingStrings.Add("ru", "ISO-8859-5");
            m_oEncodingStrings.Add("sr", "ISO-8859-2");
            m_oEncodingStrings.Add("sl", "ISO-8859-2");
            m_oEncodingStrings.Add("tr", "ISO-8859-9");
            m_oEncodingStrings.Add("sk", "ISO-8859-2");
            m_oEncodingStrings.Add("he", "ISO-8859-8");
            m_oEncodingStrings.Add("uk", "ISO-8859-5");

            // Shrinks the list's capacity to its count. This class does not add entries after
            // construction.
            m_oEncodingStrings.TrimToSize();
        }

        /// <summary>
        /// Writes the root opening tag as a raw line. The encoding name comes from
        /// EncodingModifier, which SaveConfigurationXMLFile sets to the panel's language save value
        /// before calling the base save and clears afterwards.
        /// </summary>
        protected override void WriteRootNode()
        {
            string value = GetEncodingInformation(this.EncodingModifier);
            m_oWriter.WriteLine("<CONFIGURATION" + " panelEncoding=" + "\"" + value + "\"" + ">");
        }

        /// <summary>
        /// On load in networked mode, copies panelEncoding from a LOCAL_CONFIGURATION device node's
        /// XML element into EncodingInformation. A null attribute collection or a missing attribute
        /// stores an empty string.
        /// </summary>
        protected override void HandleAttributes(IConfigurationNode node, XmlNode xmlNode)
        {
            if (m_oEnv.NetworkedMode && (bool)node.IsDevice(DeviceNodeName.LocalConfiguration))
            {
                XmlAttributeCollection collection = xmlNode.Attributes;
                ((CLocalConfigurationNode)node).EncodingInformation = (collection?["panelEncoding"] != null) ? collection["panelEncoding"].Value : string.Empty;
            }
        }

        /// <summary>
        /// Does the same as the XmlNode overload, but identifies the node by its name rather than
        /// by IsDevice. It reads the attribute collection directly.
        /// </summary>
        protected override void HandleAttributes(IConfigurationNode oNode, XmlAttributeCollection oAttributeCollection)
        {
            if (m_oEnv.NetworkedMode && oNode.GetNodeName() == "LOCAL_CONFIGURATION")
            {
                String encInfo = string.Empty;
                String encInfoAttr = "panelEncoding";
                if (oAttributeCollection[encInfoAttr] != null)
                {
                    encInfo = oAttributeCollection[encInfoAttr].Value;
                }
                ((CLocalConfigurationNode)oNode).EncodingInformation = encInfo;

            }
        }

        /// <summary>
        /// Appends panelEncoding to the opening line of a LOCAL_CONFIGURATION node in networked
        /// mode. sLine is passed by ref, so the caller writes the extended line.
        /// </summary>
        protected override void FormOpeningLine(IConfigurationNode oCurrentNode, ref String sLine)
        {
            if (m_oEnv.NetworkedMode)
            {
                String encInfoAttr = "panelEncoding";
                if (oCurrentNode.GetNodeName() == "LOCAL_CONFIGURATION")
                {
                    String encInfo;
                    // Default value is whatever was read on load. If there is no PANEL child, the
                    // value read from the file is written back unchanged.
                    encInfo = ((CLocalConfigurationNode)oCurrentNode).EncodingInformation;

                    CTreeNodePanel panelNode;
                    panelNode = (CTreeNodePanel)oCurrentNode.GetNode("PANEL");
                    // When a PANEL child exists, its language setting takes over, and the value
                    // read on load is ignored.
                    if (panelNode != null)
                    {
                        encInfo = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(StringEnum.LanguageInUse), panelNode);
                        encInfo = GetEncodingInformation(encInfo);
                    }

                    // For example, a line "<LOCAL_CONFIGURATION" becomes "<LOCAL_CONFIGURATION
                    // panelEncoding="…"", with a leading space separating it from earlier content.
                    sLine = sLine + " " + (encInfoAttr + "=" + "\"" + encInfo + "\"");
                }
            }
        }

        /// <summary>
        /// Undoes the load-time reshaping before writing. A PANEL scope processes only that panel;
        /// any other scope processes every panel of the enclosing PANEL_CLUSTER. The outer catch
        /// swallows every exception, so a failure part-way through leaves the later panels and
        /// steps unprocessed, with no error reported.
        /// </summary>
        protected override void ProcessCTreeNodeStrucOnSave(IConfigurationNode oScope)
        {
            try
            {
                #region Global Offset Table Processiong
                CGlobalOffetTableProcessing objGlobalOffsetTableProcess = new CGlobalOffetTableProcessing(m_oEnv);
                CNetworkChecks objNwkChks = new CNetworkChecks(m_oEnv);
                CRemoteKeyPadAdjustments remoteKeyPad = new CRemoteKeyPadAdjustments(m_oEnv);
                List<IConfigurationNode> panelNodesToProcess = new List<IConfigurationNode>();

                if (oScope.GetNodeName() == "PANEL")
                {
                    panelNodesToProcess.Add(oScope);
                }
                else
                {
                    // Get the current panel cluster
                    IConfigurationNode panelClusterNode = null;
                    panelClusterNode = CExtendedHelperClass.SetSelectedTreeNode(oScope, "PANEL_CLUSTER", true);

                    // Fills panelNodesToProcess with the cluster's panel nodes. The foreach below
                    // casts each one to CTreeNodePanel, and a node of another type throws into the
                    // outer catch.
                    objNwkChks.GetAllPanelNodes(panelNodesToProcess, panelClusterNode);
                }

                foreach (CTreeNodePanel panel in panelNodesToProcess)
                {
                    IConfigurationNode logicalGrouping = panel.GetNode("Logical_Grouping");
                    IConfigurationNode FATadmin = logicalGrouping.GetNode("FAT_ADMIN");
                    // Searched in the hidden list, because the load hook moves ADDRESS_MANAGEMENT
                    // there.
                    IConfigurationNode addressMgmnt = logicalGrouping.GetNonVisibleNode("ADDRESS_MANAGEMENT");
                    IConfigurationNode goTable = null;

                    // The ground moves run in both modes, and the rest run only in networked mode,
                    // which mirrors the calls made on load.
                    ModifyPositionOfPanelGround(panel, false);
                    ModifyPositionOfLSNGround(panel, false);

                    if (m_oEnv.NetworkedMode)
                    {
                        ModifyPositionOfMPCInput(panel, false);
                        ModifyPositionOfCanBus(panel, false);
                        ModifyPositionOfNodesForConditionElapse(panel, false);
                        CheckAndProcessRemoteKeyPad(remoteKeyPad, panel, false);
                    }
                    
                    // Reverses the non-networked load step: ADDRESS_MANAGEMENT becomes visible
                    // again, and GLOBAL_OFFSET_TABLE moves back under it.
                    if (!m_oEnv.NetworkedMode)
                    {
                        if (FATadmin != null)
                        {
                            goTable = FATadmin.GetNode("GLOBAL_OFFSET_TABLE");
                        }

                        if ((FATadmin != null) && (addressMgmnt != null) && (goTable != null))
                        {
                            // The Contains checks stop repeated saves from inserting the same node
                            // twice.
                            if (!logicalGrouping.m_oSubNodes.Contains(addressMgmnt))
                            {
                                // Placed directly after FAT_ADMIN. For example, FAT_ADMIN with
                                // m_iIndex 2 puts ADDRESS_MANAGEMENT at position 3.
                                logicalGrouping.m_oSubNodes.Insert((FATadmin.m_iIndex + 1), addressMgmnt);
                                logicalGrouping.m_oNonVisibleSubNodes.Remove(addressMgmnt);
                            }

                            if (!addressMgmnt.m_oSubNodes.Contains(goTable))
                            {
                                // Becomes the first child of ADDRESS_MANAGEMENT. The parent
                                // pointer is updated to match, and the node is removed from
                                // FAT_ADMIN.
                                addressMgmnt.m_oSubNodes.Insert(0, goTable);
                                goTable.m_oParent = addressMgmnt;
                                FATadmin.m_oSubNodes.Remove(goTable);
                            }
                        }
                    }
                }

                if (m_oEnv.NetworkedMode)
                {
                    // Runs once after the loop, with all the panels. On load, ProcessOnLoad
                    // instead runs inside the per-panel loop.
                    objGlobalOffsetTableProcess.ProcessOnSave(panelNodesToProcess);
                }

                if (m_oEnv.NetworkedMode)
                {
                    #region City Tie FBF Link Processing

                    IConfigurationNode networkNode = null;

                    // The network node is the scope itself when it is a NETWORK node. Otherwise it
                    // is looked up with the true flag, and then with the false flag if the first
                    // lookup found nothing.
                    if (oScope.GetNodeName()== "NETWORK")
                    {
                        networkNode = oScope;
                    }
                    else
                    {
                        networkNode = CExtendedHelperClass.SetSelectedTreeNode(oScope, "NETWORK", true);
                    }
                    if (networkNode == null)
                    {
                        networkNode = CExtendedHelperClass.SetSelectedTreeNode(oScope, "NETWORK", false);
                    }

                    CFBFCityTieLinking cityTieFBFLink = new CFBFCityTieLinking(m_oEnv, networkNode);
                    // Counter-dependent rules are deleted before LinkFBFCityTie runs, on the same
                    // linking object.
                    cityTieFBFLink.DeleteCounterDependentRules();

                    cityTieFBFLink.LinkFBFCityTie();

                    #endregion
                }
                #endregion
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works on every RULE_STATE node under the panel's logical grouping. On load it hides
        /// trailing ACTIVATION_TYPE children and parts of CONDITION_ELAPSE; on save it restores
        /// them. An exception ends processing for all remaining rule states without any report.
        /// </summary>
        protected void ModifyPositionOfNodesForConditionElapse(CTreeNodePanel oPanel, Boolean bOnLoad)
        {
            try
            {
                List<IConfigurationNode> actionControlNodes = new List<IConfigurationNode>();
                ((CBasicHelperClass)m_oHelperClass).GetAllOfSpecificName(actionControlNodes, oPanel.LogicalGroupingNode, "RULE_STATE", true, false);

                if (!bOnLoad)
                {
                    foreach (IConfigurationNode oActionNode in actionControlNodes)
                    {
                        IConfigurationNode actTypeNode = null;
                        IConfigurationNode changeDryContactNode = null;
                        IConfigurationNode oActivationNode = null;
                        IConfigurationNode oAllNode = null;

                        //Handling for CHANGE ALL
                        if (oActionNode.m_oNonVisibleSubNodes != null)
                        {
                            // ACTIVATION_TYPE nodes go to actTypeNode and any other hidden child
                            // goes to changeDryContactNode. With several of a kind, the last one
                            // wins, and only that one is moved.
                            foreach (IConfigurationNode subNode in oActionNode.m_oNonVisibleSubNodes)
                            {
                                if (subNode.IsType("ACTIVATION_TYPE"))
                                {
                                    actTypeNode = subNode;
                                }
                                else
                                {
                                    changeDryContactNode = subNode;
                                }
                            }

                            // The moves happen after the enumeration finishes, so the hidden list
                            // is not changed while it is being iterated.
                            if (actTypeNode != null)
                            {
                                oActionNode.m_oNonVisibleSubNodes.Remove(actTypeNode);
                                int count = oActionNode.m_oSubNodes.Count;
                                oActionNode.m_oSubNodes.Insert(count, actTypeNode);
                            }

                            if (changeDryContactNode != null)
                            {
                                oActionNode.m_oNonVisibleSubNodes.Remove(changeDryContactNode);
                                // The activation type is appended first and then this node is
                                // inserted at index 1. For example, visible [A, B] with hidden
                                // [ACT, X] becomes [A, X, B, ACT].
                                oActionNode.m_oSubNodes.Insert(1, changeDryContactNode);
                            }
                        }

                        //Handling for CONDITIONS_ELAPSE
                        foreach (IConfigurationNode oSubNode in oActionNode.m_oSubNodes)
                        {
                            // Only the first CONDITION_ELAPSE child is used.
                            if (oSubNode.GetNodeName() == "CONDITION_ELAPSE")
                            {
                                oActivationNode = oSubNode;
                                break;
                            }
                        }

                        if (oActivationNode != null)
                        {
                            if (oActivationNode.m_oNonVisibleSubNodes != null
                                && oActivationNode.m_oNonVisibleSubNodes.Count > 0)
                            {
                                // Only the first hidden child of CONDITION_ELAPSE is restored, and
                                // it is appended after the node's visible children.
                                oAllNode = oActivationNode.m_oNonVisibleSubNodes[0];
                            }
                        }

                        if (oAllNode != null)
                        {
                            oActivationNode.m_oNonVisibleSubNodes.Remove(oAllNode);
                            oActivationNode.m_oSubNodes.Add(oAllNode);
                        }
                    }
                }
                else
                {
                    foreach (IConfigurationNode oActionNode in actionControlNodes)
                    {
                        // An empty child list throws here, and the method's catch then skips every
                        // remaining rule state.
                        IConfigurationNode childNode1 = oActionNode.m_oSubNodes[0];
                        IConfigurationNode childNode2 = null;
                        //Handling for CHANGE ALL
                        IConfigurationNode lastNode = oActionNode.m_oSubNodes[oActionNode.m_oSubNodes.Count - 1];
                        
                        // The last child is hidden only when it is an ACTIVATION_TYPE.
                        if (!lastNode.IsType("ACTIVATION_TYPE"))
                        {
                            lastNode = null;
                        }

                        if (childNode1 != null)
                        {
                            // The activation type is hidden only when the first child is a
                            // CONDITIONS type or a CONDITION_ELAPSE node.
                            if (childNode1.IsType("CONDITIONS") || childNode1.GetNodeName() == "CONDITION_ELAPSE")
                            {
                                if (lastNode != null)
                                {
                                    oActionNode.m_oSubNodes.Remove(lastNode);
                                    oActionNode.m_oNonVisibleSubNodes.Add(lastNode);
                                }
                            }
                        }

                        if (childNode1.GetNodeName() == "CONDITION_ELAPSE")
                        {
                            // When the IntElse property equals GT, the second child is hidden as
                            // well. For example, [CE, Y, Z, ACT] leaves visible [CE, Z] and hidden
                            // [ACT, Y], and saving turns that back into [CE, Y, Z, ACT].
                            if (childNode1.GetPropertyValue(m_oEnv.GetResource(StringEnum.IntElse))
                                == DefaultPropertyCompareConditions.GT)
                            {
                                childNode2 = oActionNode.m_oSubNodes[1];
                            }

                            if (childNode2 != null)
                            {
                                oActionNode.m_oSubNodes.Remove(childNode2);
                                oActionNode.m_oNonVisibleSubNodes.Add(childNode2);
                            }

                            // CONDITION_ELAPSE's own first child is always hidden on this path.
                            // The save path appends it back.
                            IConfigurationNode allNode = childNode1.m_oSubNodes[0];
                            childNode1.m_oSubNodes.Remove(allNode);
                            childNode1.m_oNonVisibleSubNodes.Add(allNode);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // do nothing;
            }
        }

        /// <summary>
        /// Handles each LSN1500_MODULE child of the panel. On load, the child right after the
        /// visible GROUNDFAULT is hidden, chosen by position and not by name. On save, a hidden
        /// GROUNDFAULT is reinserted right after the visible one. Only a node named GROUNDFAULT
        /// comes back on save.
        /// </summary>
        protected void ModifyPositionOfLSNGround(IConfigurationNode oPanel, Boolean bOnLoad)
        {
            try
            {
                if (bOnLoad)
                {
                    foreach (IConfigurationNode oDeviceNode in oPanel.m_oSubNodes)
                    {
                        if (oDeviceNode.GetNodeName() == "LSN1500_MODULE")
                        {
                            IConfigurationNode visGndNode = oDeviceNode.GetNode("GROUNDFAULT");
                            IConfigurationNode invisGndNode = oDeviceNode.GetNonVisibleNode("GROUNDFAULT");
                            // If a hidden GROUNDFAULT already exists, the module is left alone, so
                            // repeated loads do not hide a second node.
                            if (invisGndNode == null && visGndNode != null)
                            {
                                // Looks the node up by index: the sibling at one past the visible
                                // GROUNDFAULT's m_iIndex.
                                invisGndNode = oDeviceNode.GetNode(visGndNode.m_iIndex + 1);
                                if (invisGndNode != null && !oDeviceNode.m_oNonVisibleSubNodes.Contains(invisGndNode))
                                {
                                    oDeviceNode.m_oSubNodes.Remove(invisGndNode);
                                    oDeviceNode.m_oNonVisibleSubNodes.Add(invisGndNode);
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (IConfigurationNode oDeviceNode in oPanel.m_oSubNodes)
                    {
                        if (oDeviceNode.GetNodeName() == "LSN1500_MODULE")
                        {
                            IConfigurationNode visGndCircuit = oDeviceNode.GetNode("GROUNDFAULT");
                            IConfigurationNode invisGndCircuit = oDeviceNode.GetNonVisibleNode("GROUNDFAULT");
                            // The Contains check stops a second save from inserting the node
                            // twice.
                            if (visGndCircuit != null && invisGndCircuit != null 
                                && !oDeviceNode.m_oSubNodes.Contains(invisGndCircuit))
                            {
                                oDeviceNode.m_oNonVisibleSubNodes.Remove(invisGndCircuit);
                                oDeviceNode.m_oSubNodes.Insert(visGndCircuit.m_iIndex + 1, invisGndCircuit);
                            }
                        }
                    }
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Ground0 circuit is incorrectly positioned in the following configuration
        ///  ONBOARD_0
        ///      POWER
        ///          MAIN
        ///          BATTERY
        ///      GROUND
        ///      LEDS
        /// </summary>
        protected void ModifyPositionOfPanelGround(IConfigurationNode oPanel, Boolean bOnLoad)
        {
            // On load, a hidden GROUND moves into the visible list only if no visible GROUND
            // exists. On save, a visible GROUND moves into the hidden list only if ONBOARD_PAS is
            // hidden there.
            try
            {
                int index = 0;
                IConfigurationNode groundNode = null;

                IConfigurationNode onBoardNode = oPanel.GetNode("ONBOARD");
                if (onBoardNode != null)
                {
                    if (bOnLoad)
                    {
                        groundNode = onBoardNode.GetNode("GROUND");
                        if (groundNode == null)
                        {
                            groundNode = onBoardNode.GetNonVisibleNode("GROUND");
                            if (groundNode != null && !onBoardNode.m_oSubNodes.Contains(groundNode))
                            {
                                onBoardNode.m_oNonVisibleSubNodes.Remove(groundNode);
                                // FindLastIndex gives the position of the last Led device. For
                                // example, [POWER, LED, LED, X] gives 2, so GROUND goes to
                                // position 3. With no Led, -1 + 1 puts GROUND first.
                                onBoardNode.m_oSubNodes.Insert(
                                    onBoardNode.m_oSubNodes.
                                    FindLastIndex(node => (bool)node.IsDevice(DeviceNodeName.Led)) + 1, groundNode);
                            }
                        }
                    }
                    else
                    {
                        IConfigurationNode onBoardPowerAndSupervisionNode = onBoardNode.GetNonVisibleNode("ONBOARD_PAS");
                        groundNode = onBoardNode.GetNode("GROUND");

                        if (groundNode != null && onBoardPowerAndSupervisionNode != null
                            && !onBoardNode.m_oNonVisibleSubNodes.Contains(groundNode))
                        {
                            // Inserting at ONBOARD_PAS's position puts GROUND just before it. For
                            // example, hidden [A, ONBOARD_PAS] becomes [A, GROUND, ONBOARD_PAS].
                            index = onBoardNode.m_oNonVisibleSubNodes.IndexOf(onBoardPowerAndSupervisionNode);
                            onBoardNode.m_oSubNodes.Remove(groundNode);
                            onBoardNode.m_oNonVisibleSubNodes.Insert(index, groundNode);
                        }

                    }
                }
            }
            catch(Exception)
            {
            } 
        }

        
        /// <summary>
        /// Handles the ONBOARD CANBUS nodes whose Port property is 1, 2 or 3. Load hides them, and
        /// save puts them back as a consecutive run. The three save blocks must stay in port order,
        /// because each placement uses the previous bus's m_iIndex.
        /// </summary>
        protected void ModifyPositionOfCanBus(IConfigurationNode oPanel, Boolean bOnLoad)
        {
            try
            {
                IConfigurationNode onBoardNode = oPanel.GetNode("ONBOARD");

                if (bOnLoad)
                {
                    if (onBoardNode != null)
                    {
                        IConfigurationNode node1 =
                            onBoardNode.GetNode("CANBUS", CommonResources.Port, "1");

                        IConfigurationNode node2 =
                            onBoardNode.GetNode("CANBUS", CommonResources.Port, "2");

                        IConfigurationNode node3 =
                            onBoardNode.GetNode("CANBUS", CommonResources.Port, "3");


                        if (node1 != null)
                        {
                            // Removes the bus from the visible list. The Contains check keeps the
                            // hidden list free of duplicates across repeated loads.
                            onBoardNode.m_oSubNodes.Remove(node1);
                            if (!onBoardNode.m_oNonVisibleSubNodes.Contains(node1))
                            {
                                onBoardNode.m_oNonVisibleSubNodes.Add(node1);
                            }
                        }
                        if (node2 != null)
                        {
                            onBoardNode.m_oSubNodes.Remove(node2);
                            if (!onBoardNode.m_oNonVisibleSubNodes.Contains(node2))
                            {
                                onBoardNode.m_oNonVisibleSubNodes.Add(node2);
                            }
                        }
                        if (node3 != null)
                        {
                            onBoardNode.m_oSubNodes.Remove(node3);
                            if (!onBoardNode.m_oNonVisibleSubNodes.Contains(node3))
                            {
                                onBoardNode.m_oNonVisibleSubNodes.Add(node3);
                            }
                        }
                    }
                }

                else
                {
                    IConfigurationNode node1 =
                            onBoardNode.GetNonVisibleNode("CANBUS", CommonResources.Port, "1");

                    IConfigurationNode node2 =
                        onBoardNode.GetNonVisibleNode("CANBUS", CommonResources.Port, "2");

                    IConfigurationNode node3 =
                        onBoardNode.GetNonVisibleNode("CANBUS", CommonResources.Port, "3");


                    if (node1 != null)
                    {
                        onBoardNode.m_oNonVisibleSubNodes.Remove(node1);
                        if (!onBoardNode.m_oSubNodes.Contains(node1))
                        {
                            // Defaults to position 0 when there is no ONBOARD_RS232 and the panel
                            // is not 3.1 or above.
                            int index = 0;
                            IConfigurationNode onBoardRS232Node = onBoardNode.GetNode("ONBOARD_RS232");

                            // Bus 1 goes right after ONBOARD_RS232. Without one, on panels 3.1 and
                            // above it takes OB_INPUTS' position, which puts it in front of
                            // OB_INPUTS. Otherwise bus 1 goes first.
                            if (onBoardRS232Node != null)
                            {
                                index = onBoardRS232Node.m_iIndex + 1;
                            }
                            else
                            {
                                if (m_oEnv.IsPanel_3_1_And_Above)
                                {
                                    onBoardRS232Node = onBoardNode.GetNode("OB_INPUTS");
                                    index = (onBoardRS232Node.m_iIndex);
                                }
                            }
                            
                            onBoardNode.m_oSubNodes.Insert(index, node1); 
                        }
                    }
                    if (node2 != null)
                    {
                        onBoardNode.m_oNonVisibleSubNodes.Remove(node2);
                        if (!onBoardNode.m_oSubNodes.Contains(node2))
                        {
                            // Bus 2 is placed one past bus 1's m_iIndex.
                            onBoardNode.m_oSubNodes.Insert(node1.m_iIndex + 1, node2);
                        }
                    }
                    if (node3 != null)
                    {
                        onBoardNode.m_oNonVisibleSubNodes.Remove(node3);
                        if (!onBoardNode.m_oSubNodes.Contains(node3))
                        {
                            // Bus 3 is placed one past bus 2's m_iIndex.
                            onBoardNode.m_oSubNodes.Insert(node2.m_iIndex + 1, node3);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On load, flattens the OB_INPUTS container: its children are reparented to ONBOARD and
        /// appended there, and the empty container is hidden. On save, every OB_INPUT child of
        /// ONBOARD is gathered back into the hidden container, which then returns to the end of the
        /// visible list.
        /// </summary>
        protected void ModifyPositionOfMPCInput(IConfigurationNode oPanel, Boolean bOnLoad)
        {
            try
            {
                IConfigurationNode onBoardNode = oPanel.GetNode("ONBOARD");
                if (bOnLoad)
                {
                    if (onBoardNode != null)
                    {
                        IConfigurationNode obInputsNode = onBoardNode.GetNode("OB_INPUTS");
                        if (obInputsNode != null)
                        {
                            // This enumerates OB_INPUTS' own list while adding to ONBOARD's list.
                            // The container is cleared only after the loop, so the enumeration is
                            // never disturbed.
                            foreach (IConfigurationNode node in obInputsNode.m_oSubNodes)
                            {
                                node.m_oParent = onBoardNode;
                                onBoardNode.m_oSubNodes.Add(node);
                            }
                            onBoardNode.m_oSubNodes.Remove(obInputsNode);
                            onBoardNode.m_oNonVisibleSubNodes.Add(obInputsNode);
                            obInputsNode.m_oSubNodes.Clear();
                        }
                    }
                }
                else
                {
                    if (onBoardNode != null)
                    {
                        IConfigurationNode obInputsNode = onBoardNode.GetNonVisibleNode("OB_INPUTS");
                        if (obInputsNode != null)
                        {
                            int i = 0;
                            // The index does not advance after a removal, because the next node
                            // shifts into slot i. For example, [A, OB1, OB2, B] removes OB1 and
                            // then OB2, both at i = 1. The loop relies on m_iNoOfSubNodes tracking
                            // the current list size.
                            while (i < onBoardNode.m_iNoOfSubNodes)
                            {
                                IConfigurationNode mpcInput = onBoardNode.m_oSubNodes[i];
                                if (mpcInput.GetNodeName() == "OB_INPUT")
                                {
                                    mpcInput.m_oParent = obInputsNode;
                                    obInputsNode.m_oSubNodes.Add(mpcInput);
                                    onBoardNode.m_oSubNodes.Remove(mpcInput);
                                    continue;
                                }
                                i++;
                            }
                            onBoardNode.m_oNonVisibleSubNodes.Remove(obInputsNode);
                            // Appended last, so the restored container always ends up after all of
                            // ONBOARD's other visible children.
                            onBoardNode.m_oSubNodes.Add(obInputsNode);
                        } 
                    }
                    
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This function handles the preceeding 3 steps that was needed for remote key pad. DO NOT BREAK these steps apart as each is depedent on the previous step.
        /// STEP 1:
        /// Remove and Clean up of any wrong old format file, modify and saved again
        /// file has the nodes
        /// Modifies the Old Format of KP Config to new format and Does a clean up of invalid configurations
        /// 
        /// STEP 2: 
        /// Now Hide all the List boxes in the Power and Output UI display which will later be shown in the BF \ Remote Key Pad
        /// This call is available below ==> remoteKeyPad.HideNodes(networkNode, panelInQuestion);
        /// 
        /// THIS IS LAST STEP BECAUSE THIS DEPENDS ON THE PREVIOUS STEPS
        /// STEP3 :
        /// MODIFY THE POSITION OF POWER SUPPLY UNDER ON BOARD
        /// </summary>
        protected void CheckAndProcessRemoteKeyPad(CRemoteKeyPadAdjustments oRemoteKeyPad, CTreeNodePanel oPanelInQuestion, Boolean bOnLoad)
        {
            // Runs only for network nodes whose NodeType_SaveProperty is one of the three listed
            // values. The method has no catch of its own, so an exception ends the caller's
            // processing through the caller's catch. Load hides nodes and flattens OB_POWER_INS.
            // Save shows nodes and gathers the MAIN_POWER children back into OB_POWER_INS.
            CTreeNodeNetwork networkNode = oPanelInQuestion.NetworkNode as CTreeNodeNetwork;

            // The value is compared against three exact strings. Any other node type skips all
            // three steps.
            if (networkNode.NodeType_SaveProperty == "FPA5000_RK" || networkNode.NodeType_SaveProperty == "FPA5000_RK-C" ||
                networkNode.NodeType_SaveProperty == "FMR_8000")
            {
                // STEP 1
                oRemoteKeyPad.CleanUpConfig(networkNode, oPanelInQuestion);

                IConfigurationNode oOberBoardNode = oPanelInQuestion.GetNode("ONBOARD");
                
                if (bOnLoad)
                {
                    // STEP 2
                    oRemoteKeyPad.HideNodes(networkNode, oPanelInQuestion);

                    if (oOberBoardNode != null)
                    {
                        IConfigurationNode obPowerInputsNode = oOberBoardNode.GetNode("OB_POWER_INS");
                        if (obPowerInputsNode != null)
                        {
                            // Same flattening as for OB_INPUTS: children are reparented to
                            // ONBOARD, and the container is hidden and then emptied after the
                            // loop.
                            foreach (IConfigurationNode node in obPowerInputsNode.m_oSubNodes)
                            {
                                node.m_oParent = oOberBoardNode;
                                oOberBoardNode.m_oSubNodes.Add(node);
                            }
                            oOberBoardNode.m_oSubNodes.Remove(obPowerInputsNode);
                            oOberBoardNode.m_oNonVisibleSubNodes.Add(obPowerInputsNode);
                            obPowerInputsNode.m_oSubNodes.Clear();
                        }
                    }
                }
                else
                {
                    // STEP 2
                    oRemoteKeyPad.ShowNodes(networkNode, oPanelInQuestion);
                    if (oOberBoardNode != null)
                    {
                        IConfigurationNode obPowerInputsNode = oOberBoardNode.GetNonVisibleNode("OB_POWER_INS");
                        if (obPowerInputsNode != null)
                        {
                            int i = 0;
                            // Does not advance after a removal, for the same reason as in
                            // ModifyPositionOfMPCInput. Only nodes named MAIN_POWER go back into
                            // the container.
                            while (i < oOberBoardNode.m_iNoOfSubNodes)
                            {
                                IConfigurationNode mainPowerNode = oOberBoardNode.m_oSubNodes[i];
                                if (mainPowerNode.GetNodeName() == "MAIN_POWER")
                                {
                                    mainPowerNode.m_oParent = obPowerInputsNode;
                                    obPowerInputsNode.m_oSubNodes.Add(mainPowerNode);
                                    oOberBoardNode.m_oSubNodes.Remove(mainPowerNode);
                                    continue;
                                }
                                i++;
                            }
                            oOberBoardNode.m_oNonVisibleSubNodes.Remove(obPowerInputsNode);
                            oOberBoardNode.m_oSubNodes.Add(obPowerInputsNode);
                        }
                    }// Step 3 Ends
                }
            }
        }


        #region CXMLReadWrite Methods


        /// <summary>
        /// Processes the Tree structure just after file is read. Any special handling can be perfomed with in this method. 
        /// </summary>
        protected override void ProcessCTreeNodeStrucOnLoad(List<IConfigurationNode> oList, Boolean bSingleNodeOnly, IConfigurationNode oScope)
        {
            // The panels come from the PANEL found from oScope when bSingleNodeOnly is set.
            // Otherwise they come from a cluster, which is oList[0] when a list is given or is
            // looked up from oScope. The outer catch swallows every failure, so a non-panel
            // element or an empty list silently stops processing.
            IConfigurationNode panelClusterNode = null;
            CNetworkChecks objNwkChks = new CNetworkChecks(m_oEnv);
            CRemoteKeyPadAdjustments remoteKeyPad = new CRemoteKeyPadAdjustments(m_oEnv);
            CGlobalOffetTableProcessing objGlobalOffsetTableProcess = new CGlobalOffetTableProcessing(m_oEnv);

            try
            {
                List<IConfigurationNode> panelNodesToProcess = new List<IConfigurationNode>();

                if (bSingleNodeOnly)
                {
                    IConfigurationNode node = CExtendedHelperClass.SetSelectedTreeNode(oScope, "PANEL", true);
                    if (node != null)
                    {
                        panelNodesToProcess.Add(node);
                    }
                }
                else
                {
                    if(oList != null)
                    {
                        // Only the first element of oList is used, and it is taken as the panel
                        // cluster.
                        panelClusterNode = oList[0];
                    }
                    else
                    {
                        panelClusterNode = CExtendedHelperClass.SetSelectedTreeNode(oScope, "PANEL_CLUSTER", true);
                    }
                    objNwkChks.GetAllPanelNodes(panelNodesToProcess, panelClusterNode);
                }

                foreach (CTreeNodePanel panel in panelNodesToProcess)
                {
                    IConfigurationNode logicalGrouping = panel.GetNode("Logical_Grouping");
                    // Looked up in the visible list here, whereas the save hook finds
                    // ADDRESS_MANAGEMENT in the hidden list.
                    IConfigurationNode addressMgmnt = logicalGrouping.GetNode("ADDRESS_MANAGEMENT");
                    IConfigurationNode goTable= null;
                    IConfigurationNode FATadmin = logicalGrouping.GetNode("FAT_ADMIN");

                    ModifyPositionOfPanelGround(panel, true);
                    ModifyPositionOfLSNGround(panel, true);

                    if(m_oEnv.NetworkedMode)
                    {
                        ModifyPositionOfMPCInput(panel, true);
                        ModifyPositionOfCanBus(panel, true);
                        ModifyPositionOfNodesForConditionElapse(panel, true);
                        CheckAndProcessRemoteKeyPad(remoteKeyPad, panel, true);
                    }
                    
                    if (!m_oEnv.NetworkedMode)
                    {
                        if ((addressMgmnt != null) && (FATadmin != null))
                        {
                            goTable = addressMgmnt.GetNode("GLOBAL_OFFSET_TABLE");

                            // Both moves happen only when GLOBAL_OFFSET_TABLE sits under
                            // ADDRESS_MANAGEMENT. The Contains checks keep repeated loads from
                            // inserting duplicates.
                            if (goTable != null)
                            {
                                if (!FATadmin.m_oSubNodes.Contains(goTable))
                                {
                                    addressMgmnt.m_oSubNodes.Remove(goTable);
                                    // Becomes the first child of FAT_ADMIN, and its parent pointer
                                    // now points to FAT_ADMIN.
                                    FATadmin.m_oSubNodes.Insert(0, goTable);
                                    goTable.m_oParent = FATadmin;
                                }

                                if (!logicalGrouping.m_oNonVisibleSubNodes.Contains(addressMgmnt))
                                {
                                    logicalGrouping.m_oSubNodes.Remove(addressMgmnt);
                                    // Hidden at the front of the logical grouping's hidden list,
                                    // which is where the save hook looks for it.
                                    logicalGrouping.m_oNonVisibleSubNodes.Insert(0, addressMgmnt);
                                }
                            }
                        }
                    }
                    #region City Tie FBF Link Processing
                    //to murder the ghost relation , in case of panel node do dellinking
                    if (m_oEnv.NetworkedMode)
                    {
                        // The link object is built from the panel's parent. The inner catch
                        // ensures that a delink failure for one panel does not abort the remaining
                        // panels.
                        CFBFCityTieLinking cityTieFBFLink = new CFBFCityTieLinking(m_oEnv, panel.m_oParent);
                        try
                        {
                            cityTieFBFLink.DelinkFBFCityTie(panel as IConfigurationNode);
                        }
                        catch (Exception)
                        { 
                        }
                    }
                    #endregion

                    // Called once on each pass of the loop, each time with the whole panel list.
                    // For 3 panels, ProcessOnLoad therefore sees the full list 3 times.
                    objGlobalOffsetTableProcess.ProcessOnLoad(panelNodesToProcess);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Save the configuration to XML format
        /// </summary>
        public override bool SaveConfigurationXMLFile(IConfigurationNode CurrentNode, String filename)
        {
            // The panel's language value is set as EncodingModifier before the base save, for
            // WriteRootNode to use. It is taken from the PANEL under the NETWORK found from
            // m_oEnv's first child. With no network or panel, EncodingModifier stays null through
            // the save.
            CExtendedHelperClass obj = new CExtendedHelperClass();
            IConfigurationNode panelClusterNode = m_oEnv.m_oSubNodes[0];
            IConfigurationNode networkNode = null;
            IConfigurationNode panelNode = null;

            // Save using the default encoding setting
            UseGenericEncoding = true;
            EncodingModifier = null;

            networkNode = CExtendedHelperClass.SetSelectedTreeNode(panelClusterNode, "NETWORK", false);
            if (networkNode != null)
            {
                panelNode = networkNode.GetNode("PANEL");
                if (panelNode != null)
                {
                    // Reads the value stored under the LanguageInUse resource key through the base
                    // helper's GetSaveValue.
                    EncodingModifier = ((CBasicHelperClass)obj).GetSaveValue(m_oEnv.GetResource(StringEnum.LanguageInUse), panelNode);
                }
            }

            // Process the persistence
            bool result = base.SaveConfigurationXMLFile(CurrentNode, filename);
            
            // Reset encoding modifier
            EncodingModifier = null;
            // Cleared after the save, so later writes on this instance do not reuse the language
            // from this save.
            UseGenericEncoding = true;

            // Returns the base save's result unchanged.
            return result;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public override void Dispose()
        {
            // Failures in base Dispose are swallowed, so the cached resources are still released.
            try
            {
                base.Dispose();
            }
            catch (Exception)
            {
            }
            m_oCommonResources = null;
        }

        /// <summary>
        /// Processes the Tree structure just before to save. Any special handling can be perfomed with in this method.
        /// </summary>
        protected override void ProcessCTreeNodeStrucBeforeSave(IConfigurationNode oScope)
        {
            // Works only in networked mode. Each network node gets its sync property, then its
            // local CRC and CRC32 through its dependency object. The node-control CRC is
            // calculated once, after every node has been handled.
            if (m_oEnv.NetworkedMode)
            {
                CNodeControl nodeControlObj = m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl) as CNodeControl;

                IConfigurationNode networkNodeCnt =
                    CExtendedHelperClass.SetSelectedTreeNode(oScope, "NODES", false);

                CNetworkPanelDependency dependenObject = null;

                // The network nodes are those of the NODES container, or the configuration's own
                // where it has none (each panel in a network node at the top).
                foreach (IConfigurationNode node in networkNodeCnt?.m_oSubNodes ?? m_oEnv.m_oSubNodes)
                {
                    SetSyncRequiredProperty(node);

                    // Nodes with no dependency object skip both CRC calls. The cast throws if the
                    // object is of another type.
                    dependenObject =
                        (CNetworkPanelDependency)m_oDependencyManager.GetDependencyObject(node);

                    if (dependenObject != null)
                    {
                        dependenObject.SetnetLocalCRC(node);
                        dependenObject.SetCRC32(node);
                    }
                }

                nodeControlObj.CalculateCRC();
            }
        }

        /// <summary>
        /// Handles the way sync operation is treated based on the logic
        /// </summary>
        private void SetSyncRequiredProperty(IConfigurationNode oNetorkNode)
        {
            // Remote keypad network nodes are skipped entirely. For other network nodes with a
            // panel, PanelIDCAN becomes ST_YES only when the node's scope is NETWORK and some
            // FBF100 node under its panel has an SiNumber above zero. In every other case it
            // becomes ST_NO.
            CTreeNodeNetwork networkNode = oNetorkNode as CTreeNodeNetwork;

            if (!new CNetworkChecks(m_oEnv).IsRemoteKeyPad(oNetorkNode))
            {
                if (networkNode.PanelNode != null)
                {
                    bool foundFirePowerExpNode = false;

                    if (networkNode != null)
                    {
                        if (networkNode.Scope_SaveProperty == "NETWORK")
                        {
                            CTreeNodePanel panelNodeObj = (CTreeNodePanel)CExtendedHelperClass.
                                SetSelectedTreeNode(oNetorkNode, "PANEL", false);

                            List<IConfigurationNode> nodes = new List<IConfigurationNode>();
                            // Collects the panel's nodes named FBF100 into the list.
                            panelNodeObj.GetNodeNameList("FBF100", nodes);

                            foreach (IConfigurationNode node in nodes)
                            {
                                // For example, SiNumber values "0" and "3" give 3 on conversion,
                                // which is above zero, so the flag is set and the search stops at
                                // that first match.
                                if (CBasicHelperClass.ConvertToInt(node.GetPropertyValue(CommonResources.SiNumber)) > 0)
                                {
                                    foundFirePowerExpNode = true;
                                    break;
                                }
                            }
                        }
                    }


                    // Both outcomes write the property, so a value from an earlier save is always
                    // overwritten.
                    if (foundFirePowerExpNode)
                    {
                        oNetorkNode.SetPropertyValue(
                            m_oEnv.GetResource(StringEnum.PanelIDCAN), 
                            "ST_YES");
                    }
                    else
                    {
                        oNetorkNode.SetPropertyValue(
                            m_oEnv.GetResource(StringEnum.PanelIDCAN), 
                            "ST_NO");
                    }
                }
            }
        }

        #endregion
    }
}
