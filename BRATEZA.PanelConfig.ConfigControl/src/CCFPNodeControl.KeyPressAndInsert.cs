/*
 * Handles key presses, the insert dialog and the sensor "replace with" context menu for nodes in
 * the panel configuration tree, and keeps the enclosing LSN module up to date afterwards.
 * ProcessKeyPress and ShowInsertDialog both find the nearest "LSNMODULES" node before delegating
 * to the base class. After the base call returns, each updates that module's current consumption
 * and display name through its CLSNDependency. ShowInsertDialog wraps the base call in the
 * CComAdrRelated faster-execution setup and clear. It also treats the DoNotExecuteComAdrDependency
 * environment object as a flag that switches the address dependency to a display-name-only pass.
 * AddSensorRelatedItems builds the context-menu entries and decides which EOL-element replacements
 * are enabled from the LSN module's mode and topology, the available sensor count and the node's
 * position on the bus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.DiagramReports;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.UTIL;

using GeneralEnums = BRATEZA.PanelConfig.MagicPanelDependency.GeneralEnums;
namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class CCFPNodeControl : CNodeControl
    {
        /// <summary>
        /// Hands the key to the base handler only when the current node passes the remote-keypad
        /// filter or the key is Return, then refreshes the enclosing LSN module and resets per-call
        /// state; returns the base result, or false when the key was filtered out.
        /// </summary>
        public override bool ProcessKeyPress(Keys KeyPress)
        {
            IConfigurationNode oParentLsnModule = null;
            IConfigurationNode oCurrentNode;
            bool bRetVal = false;
            bool bcheckRemoteKey = false;
            // The current node is read only after TreeViewSingleClick has run, so every check
            // below works on whatever node that call leaves current.
            TreeViewSingleClick();
            oCurrentNode = m_oEnv.m_oCurrentTreeNode;

            // Raises m_bDumpConfigInCaseOfDelete only for a NETWORK node in networked mode; the
            // flag is lowered again at the end of this method, so it is set only while the base
            // handler runs.
            if (oCurrentNode != null && oCurrentNode.GetNodeName() == "NETWORK" && m_oEnv.NetworkedMode)
            {
                m_bDumpConfigInCaseOfDelete = true;
            }
            if (oCurrentNode != null)
            {
                // The nearest LSNMODULES node is captured before the base call so it can be
                // refreshed once the key has been handled.
                oParentLsnModule = new CExtendedHelperClass().SetSelectedPPTypeNode(oCurrentNode, "LSNMODULES", true);
                // When the current node is the LSN module itself, the reference is cleared and no
                // consumption refresh is done after the key is handled.
                if (oParentLsnModule == oCurrentNode)
                {
                    oParentLsnModule = null;
                }
            }

            // A Delete on a NETWORK node that is a remote keypad sets bcheckRemoteKey, which is
            // the one way such a node gets through the filter below for a key other than Return.
            if (KeyPress == Keys.Delete &&
                m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NETWORK" &&
                m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
            {
                bcheckRemoteKey = true;
            }
            else
            {
                bcheckRemoteKey = false;
            }
            m_oEnv.CallGarbageCollector();

            // For example, a copy key on a remote-keypad node that is not CONNECTABLE_PANEL and
            // not allowed for remote keypads makes all four inner tests false, so the base handler
            // is skipped and false is returned; the same node with Return still reaches the base
            // handler.
            if (((!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))           //To disable copy of remote keypad
                || (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "CONNECTABLE_PANEL")      //To enable copy of mimic devices
                || (m_oNetworkCheck.IsAllowedForRemoteKeypad(m_oEnv.m_oCurrentTreeNode))  //To enable copy of Repeater Audio Out, Repeater Text Out and ONET
                || (bcheckRemoteKey)) ||                                                                //To enable delete of a remote keypad
                KeyPress == Keys.Return) //Enable EnterKey
            {
                bRetVal = base.ProcessKeyPress(KeyPress);
            }

            // Runs whether or not the base handler was called. The cast assumes the dependency
            // manager returns a CLSNDependency for an LSNMODULES node.
            if (oParentLsnModule != null)
            {
                CLSNDependency oLSNDependency = (CLSNDependency)m_oDependencyManager.GetDependencyObject(oParentLsnModule);
                oLSNDependency.UpdateCurrentConsumption(oParentLsnModule);
                oLSNDependency.UpdateDisplayNameOfNode(oParentLsnModule, oParentLsnModule.LinkedTreeNode);
            }
            // Clearing the flag object and the dump flag on every path keeps neither from carrying
            // over into the next key press or insert.
            m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
            m_bDumpConfigInCaseOfDelete = false;
            return bRetVal;
        }

        /// <summary>
        /// Refuses read-only nodes and, under deferred loading, panels whose UI is not loaded
        /// unless the user agrees to load them. It then runs the base insert dialog and afterwards
        /// applies the address and LSN-module follow-up work. Returns the base result, or false
        /// when the insert is refused or declined.
        /// </summary>
        protected override bool ShowInsertDialog(IConfigurationNode oSelectedNode, IConfigurationNode oCurrentNode)
        {
            CExtendedHelperClass oHelperClass = new CExtendedHelperClass();
            IConfigurationNode oMainlineNode = oSelectedNode;
            // Looked up before the dialog so that the module's consumption and display name can be
            // recalculated after nodes have been inserted.
            IConfigurationNode oParentLsnModule = oHelperClass.SetSelectedPPTypeNode(oSelectedNode, "LSNMODULES", true);

            // Any value under the READONLY key blocks the insert. The value is shown together with
            // the node's display name, and the dialog is never opened.
            if (oSelectedNode.GetValueOfKey("READONLY") != null)
            {
                CMessageBox.Show("" + oSelectedNode.GetValueOfKey("READONLY") + " " + oSelectedNode.m_sDisplayName);
                return false;
            }

            if (oMainlineNode is CTreeNodePanel)
            {
                CTreeNodePanel oTreeNodePanel = (oMainlineNode as CTreeNodePanel);
                // With deferred loading a panel may not have its UI loaded yet. Answering Yes
                // loads the network before inserting, and No aborts the insert with false.
                if ((m_oEnv.DeferredLoading) && !oTreeNodePanel.IsUILoaded)
                {
                    if (DialogResult.Yes == CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        LoadUnloadNetwork(oTreeNodePanel, true, false);
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // Removing the flag object first means any instance found after the dialog must have
            // been stored during the base call.
            m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
            // Fetched once and kept in the field, which SetBackPointerDependency also uses.
            if (m_oComAdrRelated == null)
            {
                m_oComAdrRelated = CComAdrRelated.GetInstance();
            }
            // The setup and the ClearFasterExecution call after the dialog bracket the base
            // insert, so the faster mode is active only while the insert runs.
            m_oComAdrRelated.SetUpForFasterExecution();

            bool result = base.ShowInsertDialog(oSelectedNode, oCurrentNode);

            m_oComAdrRelated.ClearFasterExecution();

            // When the base insert left the flag object behind, the address dependency is run for
            // the selected node with OnlyUpdateDisplayName set. The static flag is reset to false
            // straight afterwards so later dependency calls do their full work.
            if (m_oEnv.GetObject(GeneralEnums.DoNotExecuteComAdrDependency) != null)
            {
                m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
                CComAdrRelated.OnlyUpdateDisplayName = true;
                CallComAdrDependency(oSelectedNode);
                CComAdrRelated.OnlyUpdateDisplayName = false;
            }

            // The module is refreshed the same way as after a key press. When
            // IsCompactFirePanel_2_7_And_Above is true, the back pointers below it are also set
            // again.
            if (oParentLsnModule != null)
            {
                CLSNDependency oLSNDependency = (CLSNDependency)m_oDependencyManager.GetDependencyObject(oParentLsnModule);
                oLSNDependency.UpdateCurrentConsumption(oParentLsnModule);
                oLSNDependency.UpdateDisplayNameOfNode(oParentLsnModule, oParentLsnModule.LinkedTreeNode);
                if (m_oEnv.IsCompactFirePanel_2_7_And_Above)
                {
                    SetBackPointerDependency(oParentLsnModule);
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up the nearest LSNMODULES node from the given node and acts only when that
        /// module's value for a resource-named key equals T_Tap. In that case it collects every
        /// LSN_BUS node beneath the module and calls SetRecursiveBackPointer on each one.
        /// </summary>
        private void SetBackPointerDependency(IConfigurationNode oNodeInquestion)
        {
            CExtendedHelperClass oHelperClass = new CExtendedHelperClass();
            IConfigurationNode oTapLsnModule = null;
            oTapLsnModule = oHelperClass.SetSelectedPPTypeNode(oNodeInquestion, "LSNMODULES", true);
            if (oTapLsnModule != null && oTapLsnModule.IsEqualTo(m_oEnv.GetResource(20080), T_Tap, true))
            {
                if (m_oComAdrRelated == null)
                {
                    m_oComAdrRelated = CComAdrRelated.GetInstance();
                }
                List<IConfigurationNode> oLSNBusNodes = new List<IConfigurationNode>();
                m_oHelperClass.GetAllOfSpecificName(oLSNBusNodes, oTapLsnModule, "LSN_BUS", false);
                foreach (IConfigurationNode oLSNBusNode in oLSNBusNodes)
                {
                    m_oComAdrRelated.SetRecursiveBackPointer(oLSNBusNode);
                }
            }
        }

        /// <summary>
        /// Appends a separator and the Insert Before, Insert After and Replace With items, each
        /// tagged with the current node. Replace With gets one subitem per replaceable type,
        /// arranged in up to four sorted groups, and a separator is added in front of each later
        /// group only when that group is non-empty.
        /// </summary>
        private void AddSensorRelatedItems(ContextMenu oCurrentContextMenu)
        {
            int i;
            CDefaultNodeComparer oDefaultNodeComparer = new CDefaultNodeComparer();
            List<IDefaultConfigurationNode> oSelectableSensors = new List<IDefaultConfigurationNode>();
            List<IDefaultConfigurationNode> oBaseNodes = new List<IDefaultConfigurationNode>();
            List<IDefaultConfigurationNode> oManualNodes = new List<IDefaultConfigurationNode>();
            List<IDefaultConfigurationNode> oCandelaNodes = new List<IDefaultConfigurationNode>();
            List<IDefaultConfigurationNode> oCouplerNodes = new List<IDefaultConfigurationNode>();
            // The mode string from this resource selects which default property modifier is read
            // for each candidate type.
            string sCurrentLsnModuleMode = m_oEnv.GetResource(20010);
            MenuItem oMenuItemSeperator = new MenuItem("-");
            CExtendedMenuItem oMenuItemInsertBefore = new CExtendedMenuItem(m_oEnv.GetResource(40151));
            CExtendedMenuItem oMenuItemInsertAfter = new CExtendedMenuItem(m_oEnv.GetResource(40152));
            CExtendedMenuItem oMenuItemReplaceWith = new CExtendedMenuItem(m_oEnv.GetResource(40153));

            IConfigurationNode oParentNode = m_oEnv.m_oCurrentTreeNode.m_oParent;
            IConfigurationNode m_oNetworkNode = m_oEnv.m_oCurrentTreeNode;
            // The enclosing LSN module, cast to CTreeNodeLSNModule, provides the Mode and Topology
            // values that drive the EOL-element rules below; the nearest LSN_BUS node is used for
            // the stub-topology position check.
            CTreeNodeLSNModule m_oTreeNodeLSNModule = (CTreeNodeLSNModule)m_oHelper.SetSelectedPPTypeNode(m_oNetworkNode, "LSNMODULES", true);
            IConfigurationNode m_oTapLsnBusNode = CExtendedHelperClass.SetSelectedTreeNode(m_oNetworkNode, "LSN_BUS", true);
            MenuItem oMenuItemSeperator1 = new MenuItem("-");
            MenuItem oMenuItemSeperator2 = new MenuItem("-");
            MenuItem oMenuItemSeperator3 = new MenuItem("-");

            // Only Insert Before and Insert After carry a modifier themselves; on Replace With it
            // is the subitems that carry the ReplaceWith modifier.
            oMenuItemInsertBefore.Modifier = InsertBefore;
            oMenuItemInsertBefore.Tag = m_oEnv.m_oCurrentTreeNode;

            oMenuItemInsertAfter.Modifier = InsertAfter;
            oMenuItemInsertAfter.Tag = m_oEnv.m_oCurrentTreeNode;

            oMenuItemReplaceWith.Tag = m_oEnv.m_oCurrentTreeNode;


            oCurrentContextMenu.MenuItems.Add(oMenuItemSeperator);
            oCurrentContextMenu.MenuItems.Add(oMenuItemInsertBefore);
            oCurrentContextMenu.MenuItems.Add(oMenuItemInsertAfter);
            oCurrentContextMenu.MenuItems.Add(oMenuItemReplaceWith);

            oSelectableSensors.Clear();
            // Candidates are the types the parent node can hold, so they are the types that could
            // take the current node's place.
            m_oEnv.m_oCurrentTreeNode.m_oParent.GetAllPossibleSubNodes(oSelectableSensors);
            for (i = 0; i < oSelectableSensors.Count; i++)
            {
                IDefaultConfigurationNode oDefSelectableNode = oSelectableSensors[i];
                CPropertyModifiers oPropertyModifer = oDefSelectableNode.GetDefaultPropertyModifier(sCurrentLsnModuleMode);
                bool RAS = oDefSelectableNode.IsType("LSNi_RAS_TYPE");
                /// getall Possible subnode returns all sensors in the system irrespective of the mode of lsn , so use IsUserAddPossible property
                if (oDefSelectableNode != m_oEnv.m_oCurrentTreeNode.m_oDefaultNode && oDefSelectableNode.IsUserAddPossible &&
                    (oDefSelectableNode.IsType("SENSORS") || RAS))
                {
                    // The groups are tested in order: a default value of MP_SI_NAC first, then
                    // MANUALDETECTOR, then COUPLER, and everything else counts as a base type. A
                    // type that matches several tests goes only into the first group it matches.
                    // The current node's own default type is never offered.
                    if (oPropertyModifer != null && oPropertyModifer.DefaultValue == "MP_SI_NAC")
                    {
                        oCandelaNodes.Add(oDefSelectableNode);
                    }
                    else if (oDefSelectableNode.IsType("MANUALDETECTOR"))
                    {
                        oManualNodes.Add(oDefSelectableNode);
                    }
                    else if (oDefSelectableNode.IsType("COUPLER"))
                    {
                        oCouplerNodes.Add(oDefSelectableNode);
                    }
                    else
                    {
                        oBaseNodes.Add(oDefSelectableNode);
                    }
                }
            }

            // Base types come first in the submenu and need no separator ahead of them.
            oBaseNodes.Sort(oDefaultNodeComparer);

            for (i = 0; i < oBaseNodes.Count; i++)
            {
                IDefaultConfigurationNode oDefSelectableNode = oBaseNodes[i];
                CExtendedMenuItem oMenuItemReplaceWithSubItemBase = new CExtendedMenuItem(oDefSelectableNode.m_sDefaultDisplayName);
                oMenuItemReplaceWithSubItemBase.Modifier = ReplaceWith;
                oMenuItemReplaceWithSubItemBase.Tag = oDefSelectableNode;
                oMenuItemReplaceWith.MenuItems.Add(oMenuItemReplaceWithSubItemBase);
            }

            if (oManualNodes.Count > 0)
            {
                oMenuItemReplaceWith.MenuItems.Add(oMenuItemSeperator1);
                oManualNodes.Sort(oDefaultNodeComparer);
                for (i = 0; i < oManualNodes.Count; i++)
                {
                    IDefaultConfigurationNode oDefSelectableNode = oManualNodes[i];
                    CExtendedMenuItem oMenuItemReplaceWithSubItemBase = new CExtendedMenuItem(oDefSelectableNode.m_sDefaultDisplayName);
                    oMenuItemReplaceWithSubItemBase.Modifier = ReplaceWith;
                    oMenuItemReplaceWithSubItemBase.Tag = oDefSelectableNode;
                    oMenuItemReplaceWith.MenuItems.Add(oMenuItemReplaceWithSubItemBase);
                }
            }

            if (oCandelaNodes.Count > 0)
            {
                oMenuItemReplaceWith.MenuItems.Add(oMenuItemSeperator2);
                oCandelaNodes.Sort(oDefaultNodeComparer);
                for (i = 0; i < oCandelaNodes.Count; i++)
                {
                    IDefaultConfigurationNode oDefSelectableNode = oCandelaNodes[i];
                    CExtendedMenuItem oMenuItemReplaceWithSubItemBase = new CExtendedMenuItem(oDefSelectableNode.m_sDefaultDisplayName);
                    oMenuItemReplaceWithSubItemBase.Modifier = ReplaceWith;
                    oMenuItemReplaceWithSubItemBase.Tag = oDefSelectableNode;
                    oMenuItemReplaceWith.MenuItems.Add(oMenuItemReplaceWithSubItemBase);
                }
            }

            if (oCouplerNodes.Count > 0)
            {
                oMenuItemReplaceWith.MenuItems.Add(oMenuItemSeperator3);
                oCouplerNodes.Sort(oDefaultNodeComparer);
                for (i = 0; i < oCouplerNodes.Count; i++)
                {
                    IDefaultConfigurationNode oDefSelectableNode = oCouplerNodes[i];
                    // The available sensor count for this coupler type at the current node is used
                    // only by the EOL rules below; a value of zero or less is treated as "none
                    // available".
                    int iNAC = oSensorCounter.GetAvailableNumberOfSensors(m_oNetworkNode, oDefSelectableNode, null, null, null);
                    CExtendedMenuItem oMenuItemReplaceWithSubItemBase = new CExtendedMenuItem(oDefSelectableNode.m_sDefaultDisplayName);
                    oMenuItemReplaceWithSubItemBase.Modifier = ReplaceWith;
                    oMenuItemReplaceWithSubItemBase.Tag = oDefSelectableNode;
                    // The EOL rules apply only when IsCompactFirePanel_2_5_And_Above is true and
                    // the type is an EOL element; any other coupler item stays enabled.
                    if (m_oEnv.IsCompactFirePanel_2_5_And_Above && oDefSelectableNode.IsType("EOL_ELEMENTS"))
                    {
                        CEOLElements oEOLTapMode = new CEOLElements(m_oEnv);
                        // In LSN_TTAP mode a 2-wire EOL is blocked when the current node has any
                        // LSN sensor below it, and also when it would replace a 4-wire EOL sitting
                        // directly on an LSN_BUS.
                        if (m_oTreeNodeLSNModule.Mode == "LSN_TTAP")
                        {
                            if (m_oNetworkNode.m_iNoOfSubNodes > 0 &&
                                oDefSelectableNode.m_sDefaultSaveName == "LSNI_EOL_2W")
                            {
                                foreach (IConfigurationNode oSubNode in m_oNetworkNode.m_oSubNodes)
                                {
                                    if (LsniRasLogic.IsLsnSensor(oSubNode.m_oDefaultNode))
                                    {
                                        oMenuItemReplaceWithSubItemBase.Enabled = false;
                                        break;
                                    }
                                }
                            }
                            else if (m_oNetworkNode.GetNodeName() == "LSNI_EOL_4W" &&
                                oDefSelectableNode.m_sNodeName == "LSNI_EOL_2W" &&
                                m_oNetworkNode.m_oParent.GetNodeName() == "LSN_BUS")
                            {
                                oMenuItemReplaceWithSubItemBase.Enabled = false;
                            }
                            if (oMenuItemReplaceWithSubItemBase.Enabled)
                            {
                                // For a still-enabled 2-wire EOL: if sensors are available, it is
                                // disabled when exactly one 2-wire tap device is counted and the
                                // node's MP_SI_ANY LSN device is not four-wired. If no sensors are
                                // available, it stays enabled only when the current node is a
                                // 4-wire EOL with no subnodes.
                                if (m_oEnv.IsCompactFirePanel_2_7_And_Above && oDefSelectableNode.m_sNodeName == "LSNI_EOL_2W" && oMenuItemReplaceWithSubItemBase.Enabled)
                                {
                                    if (iNAC > 0)
                                    {
                                        int iTapDeviceTwoWire = 0;
                                        oEOLTapMode.Is2WireDevicePresent(m_oNetworkNode, m_oTreeNodeLSNModule.Mode, null, ref iTapDeviceTwoWire);
                                        if (iTapDeviceTwoWire == 1 && m_oNetworkNode.m_oDefaultNode.LSNDevices.Count > 0 && !m_oNetworkNode.m_oDefaultNode.LSNDevices["MP_SI_ANY"].IsFourWired)
                                        {
                                            oMenuItemReplaceWithSubItemBase.Enabled = false;
                                        }
                                    }
                                    else if (m_oNetworkNode.m_iNoOfSubNodes == 0 && m_oNetworkNode.GetNodeName() == "LSNI_EOL_4W")
                                    {
                                        oMenuItemReplaceWithSubItemBase.Enabled = true;
                                    }
                                    else
                                    {
                                        oMenuItemReplaceWithSubItemBase.Enabled = false;
                                    }
                                }
                                // MEL-40646-LSTT4W-replace-with-LSTT2W-issue
                                if (m_oEnv.IsCompactFirePanel_2_7_And_Above && oDefSelectableNode.m_sNodeName == "LSNI_EOL_4W" && oMenuItemReplaceWithSubItemBase.Enabled && iNAC <= 0)
                                {
                                    if (m_oNetworkNode.GetNodeName() == "LSNI_EOL_2W")
                                    {
                                        oMenuItemReplaceWithSubItemBase.Enabled = true;
                                    }
                                    else
                                    {
                                        oMenuItemReplaceWithSubItemBase.Enabled = false;
                                    }
                                }
                            }
                        }
                        else if (oDefSelectableNode.m_sNodeName == "LSNI_EOL_2W")
                        {
                            if (m_oTreeNodeLSNModule.Topology == "TOPOT_STUB")
                            {
                                if (m_oNetworkNode != m_oTapLsnBusNode.m_oSubNodes[m_oTapLsnBusNode.m_iNoOfSubNodes - 1])
                                {
                                    oMenuItemReplaceWithSubItemBase.Enabled = false;
                                }
                                else if (iNAC > 0)
                                {
                                    oMenuItemReplaceWithSubItemBase.Enabled = true;
                                }
                                else if (m_oTapLsnBusNode.m_oSubNodes[m_oTapLsnBusNode.m_iNoOfSubNodes - 1].GetNodeName() == "LSNI_EOL_4W")
                                {
                                    oMenuItemReplaceWithSubItemBase.Enabled = true;
                                }
                                else
                                {
                                    oMenuItemReplaceWithSubItemBase.Enabled = false;
                                }
                            }
                        }
                        // MEL-41666-in-SLC-loop-LSTT4W-replace-with-LSTT2W-issue
                        else if (m_oEnv.IsCompactFirePanel_2_7_And_Above && oDefSelectableNode.m_sNodeName == "LSNI_EOL_4W" && iNAC <= 0)
                        {
                            if (m_oNetworkNode.GetNodeName() == "LSNI_EOL_2W")
                            {
                                oMenuItemReplaceWithSubItemBase.Enabled = true;
                            }
                            else
                            {
                                oMenuItemReplaceWithSubItemBase.Enabled = false;
                            }
                        }
                    }
                    // Every coupler type is added to the menu; the rules above only decide whether
                    // its item is enabled.
                    oMenuItemReplaceWith.MenuItems.Add(oMenuItemReplaceWithSubItemBase);
                }
            }

            // Only the two insert items depend on the parent requiring an insert dialog; Replace
            // With stays enabled either way.
            if (!IsInsertDialogRequired(oParentNode))
            {
                oMenuItemInsertBefore.Enabled = false;
                oMenuItemInsertAfter.Enabled = false;
                
            }
            // Only the local lists are cleared; the menu items keep their own Tag references to
            // the default nodes.
            oSelectableSensors.Clear();
            oBaseNodes.Clear();
            oManualNodes.Clear();
            oCouplerNodes.Clear();
            oCandelaNodes.Clear();
        }

        /// <summary>
        /// This method determines whether the FCM is physically or logically connected.
        /// </summary>
        /// <param name="oNode">Node of type CTreeNodePanel</param>
        /// <returns>true if the FCM is connected to the configuration</returns>
        public override bool IsParentConnected(IConfigurationNode oNode)
        {
            // Finds the nearest PANEL node from the given node and reads its connection flags; if
            // no panel is found the result is false.
            CTreeNodePanel oPanelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oNode, "PANEL", true);

            if (oPanelNode != null && (oPanelNode.IsLogicallyConnected || oPanelNode.IsPhysicallyConnected))
            {
                return true;
            }
            return false;
        }
    }
}
