/*
 * Builds the imported-items table for the current network, prepares a new network's remote keypad
 * configuration, loads and unloads panel subtrees in the tree view, and completes the bookkeeping
 * after a property dialog closes. It also copies remote operator nodes into a new panel. The
 * methods share the environment object m_oEnv, the tree view m_tvTreeView, and the helper objects
 * for adding, deleting and dependency updates. LoadAllNodes calls LoadUnloadNetwork for each
 * panel. Loading a panel rebuilds its subtree, refreshes display names and then calls
 * LoadExportsImports to set export and import icons. Unloading a panel dumps its UI, leaves a
 * placeholder child and can replay saved-file dependencies through LoadFromSavedFile.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using Ixdalin.BT.RPS.Domain;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.ConfigControl;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;

using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// CCFPNodeControl is derived from CNodeControl. 
    /// It handles loading and updating of the panel configuration tree.
    /// </summary>
    public partial class CCFPNodeControl : CNodeControl
    {
        #region Function Variables

        /// <summary>
        /// Builds the table of the items imported into the current network.
        /// </summary>
        /// <returns>The inports items table</returns>
        private DataTable GetImportsItemsData()
        {
            DataTable DataTable;
            string ELEMENT_TYPE_STRING = string.Empty;
            
        
                // Resource 20010 is the property key read from each imported node to fill the
                // ElementType column.
                ELEMENT_TYPE_STRING = m_oEnv.GetResource(20010);

                try
                {
                    // The table has three string columns. It comes back with no rows when no
                    // network node is found or when the network has no imported items.
                    DataTable = new DataTable("ImportsItems");
                    DataTable.Columns.Add("NodeName", typeof(string));
                    DataTable.Columns.Add("ElementType", typeof(string));
                    DataTable.Columns.Add("LocalAddress", typeof(string));
                    string NODE_NAME = "NodeName";
                    string ELEMENT_TYPE = "ElementType";
                    string LOCAL_ADDRESS = "LocalAddress";
                    DataRow dr;
                    CImportedSi oImportedSiNode = null;
                    IConfigurationNode NodeToLoadFromImport = null;
                    

                    // Searches from the current tree node for the NETWORK node. The direct cast
                    // means any non-null result must be a CTreeNodeNetwork, or the catch below
                    // handles the error.
                    CTreeNodeNetwork oNewNetworknode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "NETWORK", true);
                    if (oNewNetworknode != null)
                    {
                        // Records the network's display name in m_sImportsNodeName as a side
                        // effect, even when the table ends up empty.
                        this.m_sImportsNodeName = (oNewNetworknode as CTreeNode).m_sDisplayName;
                        // The imported items are the sub-nodes of the network's UsedSisAdmin node.
                        NodeToLoadFromImport = oNewNetworknode.UsedSisAdmin;
                        if (NodeToLoadFromImport.m_oSubNodes.Count != 0)
                        {
                            foreach (IConfigurationNode IImportNode in NodeToLoadFromImport.m_oSubNodes)
                            {

                                oImportedSiNode = null;
                                // A direct cast of a null entry gives null, which the following
                                // check skips. An entry of another type throws, and the catch
                                // below handles it.
                                oImportedSiNode = (CImportedSi)IImportNode;
                                if (oImportedSiNode != null)
                                {
                                    // Splits the display name into at most three parts on spaces,
                                    // then splits the third part on dots. For example, "a b
                                    // p.q.r.s.t" gives the fields p, q, r, s and t, so the row
                                    // gets node name "p.q" and local address "s.t". The third dot
                                    // field is not used.
                                    string[] SITypeArgs = (oImportedSiNode as CTreeNode).m_sDisplayName.Split(new char[] { ' ' }, 3)[2].Split(new char[] { '.' });
                                    if (SITypeArgs.Length != 0)
                                    {
                                        dr = DataTable.NewRow();
                                        dr[NODE_NAME] = SITypeArgs[0] + "." + SITypeArgs[1];
                                        // The raw property value is converted to display text
                                        // through m_oEnumList before it is stored.
                                        dr[ELEMENT_TYPE] = m_oEnumList.GetDisplayValue(IImportNode.GetPropertyValue(ELEMENT_TYPE_STRING));
                                        dr[LOCAL_ADDRESS] = SITypeArgs[3] + "." + SITypeArgs[4];
                                        DataTable.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                    }
                    return DataTable;
                }
                catch (Exception exe)
                {
                    // Any exception while building the table, including cast and parse failures,
                    // is shown in a message box. The caller then gets null instead of a table.
                    BRATEZA.UTIL.CMessageBox.Show(exe.Message.ToString());
                    return null;
                }
            
            
        }
        /// <summary>
        /// The steps run in a fixed order. On Compact Fire panels 2.5 and above, it first empties
        /// the DAYS list under SCHEDULER. Next it runs the remote keypad cleanup and node hiding,
        /// then empties Areas_Admin. Last, it deletes every PANELMODULES-type node under the panel.
        /// </summary>
        public override void DoRemoteKeypadAdjustments(IConfigurationNode oNewNetworkNode)
        {
            if (m_oEnv.IsCompactFirePanel_2_5_And_Above)
            {
                IConfigurationNode oAddNode = CExtendedHelperClass.SetSelectedTreeNode(((CTreeNodeNetwork)oNewNetworkNode).PanelNode.LogicalGroupingNode, "SCHEDULER", false);
                if (oAddNode != null)
                {
                    // Only the DAYS node's children are cleared; the SCHEDULER and DAYS nodes
                    // themselves stay in the tree.
                    IConfigurationNode schedulerNode = CExtendedHelperClass.SetSelectedTreeNode(oAddNode, "DAYS", false);
                    if (schedulerNode != null)
                    {
                        schedulerNode.m_oSubNodes.Clear();
                    }
                }
            }
            // CleanUpConfig runs before HideNodes, and both receive the network node and its panel
            // node.
            CRemoteKeyPadAdjustments oRemoteKeypadConfig = new CRemoteKeyPadAdjustments(m_oEnv);
            if (oNewNetworkNode != null && ((CTreeNodeNetwork)oNewNetworkNode).PanelNode != null)
            {
                oRemoteKeypadConfig.CleanUpConfig(((CTreeNodeNetwork)oNewNetworkNode), ((CTreeNodeNetwork)oNewNetworkNode).PanelNode);
                oRemoteKeypadConfig.HideNodes(((CTreeNodeNetwork)oNewNetworkNode), ((CTreeNodeNetwork)oNewNetworkNode).PanelNode);
            }
            CExtendedHelperClass.SetSelectedTreeNode(((CTreeNodeNetwork)oNewNetworkNode).PanelNode.LogicalGroupingNode,
                "Areas_Admin", false).m_oSubNodes.Clear();
            var lstPanelCommDevices = new List<IConfigurationNode>();
					// The PANELMODULES-type nodes are first gathered into a list, and
					// base.DeleteNodes then removes them as a separate step.
					CBasicHelperClass.GetAllOfSpecificType(lstPanelCommDevices, ((CTreeNodeNetwork)oNewNetworkNode).PanelNode, "PANELMODULES", false);
					base.DeleteNodes(lstPanelCommDevices);
        }

        /// <summary>
        /// Adds the remote keypad data and the connectable node to a new network
        /// and replaces the ground node of the onboard node by a main power node.
        /// </summary>
        /// <param name="oNewNetworkNode">The new network node</param>
        public override void AddNodeToRemoteKeypad(IConfigurationNode oNewNetworkNode)
        {
            // The PANEL node supplies the insertion index for the CONNECTABLE node and holds the
            // ONBOARD node that is edited below.
            IConfigurationNode oPanelNode = oNewNetworkNode.GetNode("PANEL");
            int iConfigDataIndex;
            IDefaultConfigurationNode oConnectableDefaultNode = m_oDefaultNodesTable["CONNECTABLE"];
            IConfigurationNode oRkDataNode = new CTreeNode(m_oDefaultNodesTable["RK_DATA"]);
            // Copies the values of three resource-named properties from the currently selected
            // tree node into the new RK_DATA node.
            oRkDataNode.SetPropertyValue(m_oEnv.GetResource(70066), m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(70066)));
            oRkDataNode.SetPropertyValue(m_oEnv.GetResource(70067), m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(70067)));
            oRkDataNode.SetPropertyValue(m_oEnv.GetResource(70070), m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(70070)));
            IConfigurationNode oConfigDataNode = oNewNetworkNode.GetNonVisibleNode("CONFIG_DATA");
            // Using the current child count as the index appends RK_DATA at the end of the
            // non-visible CONFIG_DATA list.
            iConfigDataIndex = oConfigDataNode.m_oSubNodes.Count;
            CExtendedHelperClass.AddNode(oConfigDataNode, oRkDataNode, iConfigDataIndex);
            // Adds one CONNECTABLE node to the network at the PANEL node's own index.
            m_oAddition.AddNodes(oNewNetworkNode, oNewNetworkNode.LinkedTreeNode, oConnectableDefaultNode, 1, false, oPanelNode.m_iIndex, false);
            IConfigurationNode oOnboardNode;
            IConfigurationNode oPowerInsNode = null;
            IDefaultConfigurationNode oPowerInsDefaultNode = m_oDefaultNodesTable["OB_POWER_INS"];
            IDefaultConfigurationNode oMainPowerDefaultNode = m_oDefaultNodesTable["MAIN_POWER"];
            oOnboardNode = oPanelNode.GetNode("ONBOARD");
            if (oOnboardNode != null)
            {
                foreach (IConfigurationNode oSubNode in oOnboardNode.m_oSubNodes)
                {
                    // Stops at the first GROUND match, so at most one GROUND node is deleted, and
                    // it is deleted even if a default node lookup below returns null.
                    if (oSubNode.GetNodeName() == "GROUND")
                    {
                        m_oDeletion.ForcedDeleteNode(oSubNode, oSubNode.LinkedTreeNode);
                        break;
                    }
                }
                // The MAIN_POWER nodes are added only when an OB_POWER_INS default node exists.
                if (oPowerInsDefaultNode != null)
                {
                    oPowerInsNode = m_oEnv.NodeCreator.CreateNode(oPowerInsDefaultNode);
                    // Appends two MAIN_POWER nodes at the end of the ONBOARD children. The
                    // OB_POWER_INS node goes into the non-visible list instead, so it has no tree
                    // entry.
                    m_oAddition.AddNodes(oOnboardNode, oOnboardNode.LinkedTreeNode, oMainPowerDefaultNode, 2, false, oOnboardNode.m_oSubNodes.Count, false);
                    if (oPowerInsNode != null)
                    {
                        oOnboardNode.m_oNonVisibleSubNodes.Add(oPowerInsNode);
                    }
                    try
                    {
                        foreach (IConfigurationNode oSubNode in oOnboardNode.m_oSubNodes)
                        {
                            if (oSubNode.GetNodeName() == "MAIN_POWER")
                            {
                                // Sets property 67301 to "0" on every MAIN_POWER child of ONBOARD,
                                // including any that existed before this call. Exceptions from
                                // this loop are ignored.
                                oSubNode.SetPropertyValue(m_oEnv.GetResource(67301), "0");
                            }
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Loads all panel nodes of the current network that are not loaded yet
        /// and are not remote keypads.
        /// </summary>
        private void LoadAllNodes()
        {
            // GetAllPanelNodes fills lstPanels with the panels found from the current tree node.
            List<IConfigurationNode> lstPanels = new List<IConfigurationNode>();
            m_oNetworkCheck.GetAllPanelNodes(lstPanels, m_oEnv.m_oCurrentTreeNode);
            // BeginUpdate and EndUpdate bracket all the panel loads, so the tree view redraws
            // once. The special message is likewise shown once, which is why each load passes
            // false for bShowSpecialMessage.
            m_tvTreeView.BeginUpdate();
            DisplayMessagesObject.DisplaySpecialMessage(0);
            foreach (IConfigurationNode panel in lstPanels)
            {
                // Panels whose UI is already loaded are skipped, and so are remote keypads.
                if (!panel.IsUILoaded && !m_oNetworkCheck.IsRemoteKeyPad(panel))
                {
                    LoadUnloadNetwork(panel, true, false);
                }
            }
            DisplayMessagesObject.EndSpecialMessage();
            m_tvTreeView.EndUpdate();
        }

        /// <summary>
        /// Loads the tree of a panel node or unloads it to the offline state.
        /// </summary>
        /// <param name="oPanelNode"></param>
        public override void LoadUnloadNetwork(IConfigurationNode oPanelNode, bool bLoad, bool bShowSpecialMessage)
        {
            if (bLoad)
            {
                if (bShowSpecialMessage)
                {
                    DisplayMessagesObject.DisplaySpecialMessage(0);
                }
                // m_bExecuteOnLoadDependency is false only while BuildTree runs and is set back to
                // true right after it.
                m_bExecuteOnLoadDependency = false;
                // The existing tree children are removed before BuildTree adds the subtree again
                // from m_oSubNodes. This also clears the placeholder added by an earlier unload.
                oPanelNode.LinkedTreeNode.Nodes.Clear();
                BuildTree(oPanelNode.m_oSubNodes, oPanelNode, oPanelNode.LinkedTreeNode, false, false);
                m_bExecuteOnLoadDependency = true;
                List<IConfigurationNode> ledModules = new List<IConfigurationNode>();
                ((CTreeNodePanel)oPanelNode).GetNodeNameList("LED_MODULE", ledModules);
                // After the build, the display name of each child of an LED_MODULE is recalculated
                // by the dependency manager.
                foreach (IConfigurationNode led in ledModules)
                {
                    foreach (IConfigurationNode node in led.m_oSubNodes)
                    {
                        m_oDependencyManager.UpdateDisplayNameOfNode(node, node.LinkedTreeNode);
                    }
                }
                List<IConfigurationNode> dstNodes = new List<IConfigurationNode>();
                // Collects every PROGRAM_TIME node under the panel's logical grouping node so
                // their display names can be refreshed the same way.
                m_oHelperClass.GetAllOfSpecificName(dstNodes, ((CTreeNodePanel)oPanelNode).LogicalGroupingNode,
                        "PROGRAM_TIME", true, false);
                foreach (IConfigurationNode PTimeNode in dstNodes)
                {
                    m_oDependencyManager.UpdateDisplayNameOfNode(PTimeNode, PTimeNode.LinkedTreeNode);
                }
                // Overlay index -1 removes the overlay, and overlay 17 marks an unloaded panel in
                // the else branch.
                oPanelNode.UiImageOverlayIndex = -1;

                // Export and import icons are set again after every load because BuildTree has
                // just recreated the tree nodes for the panel.
                LoadExportsImports(oPanelNode.m_oParent as CTreeNodeNetwork);


                if (bShowSpecialMessage)
                {
                    DisplayMessagesObject.EndSpecialMessage();

                }
            }
            else
            {
                // After DumpUI, a single child named LOCAL_CONFIGURATION is added. This keeps a
                // child under the panel's tree node, so WinForms still shows it as expandable.
                oPanelNode.DumpUI();
                oPanelNode.LinkedTreeNode.Nodes.Add("LOCAL_CONFIGURATION");
                oPanelNode.UiImageOverlayIndex = 17;
                // Saved-file dependencies are replayed only before initialization has finished or
                // while in new-panel mode.
                if (!this.InitOver || this.NewPanelMode)
                {
                    LoadFromSavedFile(oPanelNode);
                }

            }
            
        }
        private void LoadFromSavedFile(IConfigurationNode oPanelNode)
        {
            // Walks the subtree depth first and re-reads m_iNoOfSubNodes on each pass, so the
            // bound follows any change made by OnLoadFromSavedFile.
            for (int i = 0; i < oPanelNode.m_iNoOfSubNodes; i++)
            {
                IConfigurationNode oNode = oPanelNode.m_oSubNodes[i];
                m_oDependencyManager.OnLoadFromSavedFile(oNode);

                // For a node that is not visible, the index is stepped back so the same position
                // is visited again. This relies on OnLoadFromSavedFile having moved that node out
                // of position, letting the next sibling take its place.
                if (!oNode.Visible)
                {
                    i--;
                }

                // Recurses only into nodes that have children, using the same visibility rule at
                // each level.
                if (oNode.m_iNoOfSubNodes > 0)
                {
                    LoadFromSavedFile(oNode);
                }


            }
           
        
        }
        private void LoadExportsImports(CTreeNodeNetwork oNetwork)
        {
            IConfigurationNode oReplicatedSIAdmin = oNetwork.ReplicatedSisAdmin;
            IConfigurationNode oExportsNode = oNetwork.ExportsAdminNode;
            IConfigurationNode oImportsNode = oNetwork.ImportsAdminNode;
            IConfigurationNode oUsedSiNode = oNetwork.UsedSisAdmin;
            // The commonly used resources are fetched on first use and kept in the member, so they
            // supply the Scope property key.
            if (m_oCommonlyUsedResources == null)
            {
                m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
            }

            // Replicated SIs and exported counters get the same rule: image 8 when their Scope is
            // "GROUP", and image 6 for any other value. Entries without a linked node are skipped.
            foreach (CExportedSi oExportNode in oReplicatedSIAdmin.m_oSubNodes)
            {
                if (oExportNode.GetPropertyValue(m_oCommonlyUsedResources.Scope) == "GROUP")
                {
                    if (oExportNode.LinkedNode != null)
                    {
                        oExportNode.LinkedNode.UiImageIndex = 8;
                    }
                }
                else
                {
                    if (oExportNode.LinkedNode != null)
                    {
                        oExportNode.LinkedNode.UiImageIndex = 6;
                    }
                }
            }

            foreach (CTreeNodeExportedCounter oExportNode in oExportsNode.m_oSubNodes)
            {
                if (oExportNode.GetPropertyValue(m_oCommonlyUsedResources.Scope) == "GROUP")
                {
                    if (oExportNode.LinkedNode != null)
                    {
                        oExportNode.LinkedNode.UiImageIndex = 8;
                    }
                }
                else
                {
                    if (oExportNode.LinkedNode != null)
                    {
                        oExportNode.LinkedNode.UiImageIndex = 6;
                    }
                }
            }

            // Imported counters and used SIs always get image 7, whatever their properties.
            foreach (CTreeNodeImportedCounter oImportNode in oImportsNode.m_oSubNodes)
            {
                if (oImportNode.LinkedNode != null)
                {
                    oImportNode.LinkedNode.UiImageIndex = 7;
                }
            }

            foreach (CImportedSi oImportNode in oUsedSiNode.m_oSubNodes)
            {
                if (oImportNode.LinkedNode != null)
                {
                    oImportNode.LinkedNode.UiImageIndex = 7;
                }
            }
        }

        /// <summary>
        /// All the work below is skipped for the base dialog.
        /// </summary>
        public override void UpdateEndProperties(DialogResult Result, IConfigurationNode oNode)
        {
            if (!m_oEnv.IsBaseDialog)
            {
                bool bModes = false;
                // For PANELMODULES-type nodes, these flags make the base call sort by the
                // "PANELMODULES" modifier and turn off the default sort.
                if (oNode.m_oDefaultNode.IsType("PANELMODULES"))
                {
                    m_bUseModifierForSort = true;
                    m_bModifierIsNodeName = false;
                    m_sModifier = "PANELMODULES";
                    m_bDisableDefaultSort = true;
                }

                base.UpdateEndProperties(Result, oNode);

                // Both flags are reset after the base call, so the modifier sort affects only that
                // call. m_sModifier keeps its value.
                if (!bModes)
                {
                    m_bUseModifierForSort = false;
                    m_bDisableDefaultSort = false;
                }

                try
                {

                   
                    if (oNode != null)
                    {
                        if (Result == DialogResult.OK)
                        {
                            // After OK, the edited node's siblings are re-sorted when the parent's
                            // name matches resource 60500 and the node has a tree entry.
                            if ((oNode.m_oParent != null) && oNode.m_oParent.GetNodeName() == m_oEnv.GetResource(60500) &&
                                oNode.LinkedTreeNode != null)
                            {
                                CallSortFunctionality(oNode.m_oParent, oNode.LinkedTreeNode.Parent);
                            }

                            // When m_oEnv.CallEndUpdate is set, the tree view update is ended and
                            // the flags are swapped, so the next batch knows to call BeginUpdate.
                            if (m_oEnv.CallEndUpdate == true)
                            {
                                m_tvTreeView.EndUpdate();
                                m_oEnv.CallEndUpdate = false;
                                m_oEnv.CallBeginUpdate = true;
                            }
                        }
                        if (m_oEnv.CallEndUpdate == true)
                        {
                            m_tvTreeView.EndUpdate();
                            m_oEnv.CallEndUpdate = false;
                            m_oEnv.CallBeginUpdate = true;
                        }
                    }
                }
                catch (Exception)
                {
                    CSetConNodeDeletion.PropertiesBeingUpdated = m_oEnv.IsProprttiesUpdated;


                    if (!bModes)
                    {
                        CSetConNodeDeletion.PropertiesBeingUpdated = false;
                    }
                }
                // The static PropertiesBeingUpdated flag on CSetConNodeDeletion is first set from
                // the environment and then cleared while bModes is false.
                CSetConNodeDeletion.PropertiesBeingUpdated = m_oEnv.IsProprttiesUpdated;


				if (!bModes)
				{
					CSetConNodeDeletion.PropertiesBeingUpdated = false;
				}
				// Changing the address information displayed when the properties are modified for the enter-way configuration
                IConfigurationNode oNode2 = oNode;
				// The address is read from property 20005 and passed to OverrideAddress only when
				// the dialog closed with OK.
				string enterzoneAddr = oNode2.GetPropertyValue(m_oEnv.GetResource(20005));
                if (Result == DialogResult.OK)
                {
                    this.OverrideAddress(oNode2, enterzoneAddr);
                }

                // The current tree node's siblings are re-sorted only when it is not the edited
                // node and its sort requirement is found. Parents named PANEL or
                // Panel_Communication are excluded.
                if (oNode2 != m_oEnv.m_oCurrentTreeNode && m_oEnv.m_oCurrentTreeNode != null && m_oEnv.m_oCurrentTreeNode.m_oParent != null &&
                    m_oEnv.m_oCurrentTreeNode.m_oDefaultNode != null)
                {
                    string sortReq = m_oAddition.SortRequirement(m_oEnv.m_oCurrentTreeNode.m_oDefaultNode);
                    if (sortReq != "NOT_FOUND" 
                        && m_oEnv.m_oCurrentTreeNode.m_oParent.GetNodeName() != "PANEL"
                        && m_oEnv.m_oCurrentTreeNode.m_oParent.GetNodeName() != "Panel_Communication")
                    {
                        m_oAddition.SortNodes(m_oEnv.m_oCurrentTreeNode.m_oParent, false, sortReq, m_bUseModifierForSort, m_bModifierIsNodeName, m_sModifier);
                    }
                }
                if (m_oEnv.m_oCurrentSelectedNode != null)
                {
                    m_tvTreeView.SelectedNode = m_oEnv.m_oCurrentSelectedNode;
                }
                // m_bOverrideInput is set to true before the backup keys are removed.
                m_oEnv.m_bOverrideInput = true;
                try
                {
                    if (oNode2 != null)
                    {
                        List<string> sKeys = oNode2.GetPropertyNames();
                        for (int i = 0; i < sKeys.Count; i++)
                        {
                            // For each property name, the matching Old_-prefixed backup key is
                            // removed if it exists. Errors here are ignored.
                            if (oNode2.IsKeyExists(CKeys.Old_ + sKeys[i].ToString()))
                            {
                                oNode2.RemoveKeyValue(CKeys.Old_ + sKeys[i].ToString());
                            }
                        }
                    }
                }
                catch
                { }

                // 033:ApplyButton and DiscardButton may be null in DetectorConfigurationMode
                if (Result == DialogResult.OK && m_oEnv.ApplyButton != null && m_oEnv.DiscardButton != null)
                {
                    m_oEnv.ApplyButton.Enabled = false;
                    m_oEnv.DiscardButton.Enabled = false;
                }
                // After OK the Apply and Discard buttons are disabled, and in every case the data
                // is marked as not updated.
                m_oEnv.IsDataUpdated = false;

                // The configuration dialog tab is relabeled with the edited node's display name.
                m_oEnv.MainTabControl.TabPages["m_otabpage_configDlg"].Text = oNode2.m_sDisplayName;
                CheckForButtonEnabling();
                String displayName=string.Empty;
                ArrayList properties;
                // The node's properties are trimmed first, so the snapshot below stores trimmed
                // text.
                CBasicHelperClass.SafeTrim(oNode2.GetProperties());
                properties = oNode2.GetProperties();
                m_oEnv.OldPropertiesNode = new ArrayList();
                m_oEnv.OldPropertiesNode.Clear();
                // OldPropertiesNode receives the ToString value of each property in order, or null
                // when the node returns no property list.
                if (properties != null)
                {
                    for (int j = 0; j < properties.Count; j++)
                    {
                        displayName = properties[j].ToString();
                        m_oEnv.OldPropertiesNode.Add(displayName);
                    }
                }
                else
                {
                    m_oEnv.OldPropertiesNode = null;
                }

                //020:To ensure that the focus is at the same node as before.
                if (m_oEnv.m_oCurrentSelectedNode != null)
                {
                    m_tvTreeView.SelectedNode = m_oEnv.m_oCurrentSelectedNode;
                    m_tvTreeView.Focus();
                }
                // Ends by running the garbage collector and then TreeViewDoubleClick with a null
                // argument.
                m_oEnv.CallGarbageCollector();
                TreeViewDoubleClick(null);
            }
        }

        /// <summary>
        /// This function is used to synch remote operator nodes in NODES node(Front,PanelConfig.. nodes) when
        /// a new panel receives.  
        /// </summary>
        /// <param name="NewAddedPanelNode">The new added Main Operator Node</param>
        private void SychRemoteOperator(IConfigurationNode NewAddedPanelNode)
        {

            // Remote operators are synchronized only on panels 2.15 and above.
            if (m_oEnv.IsPanel_2_15_And_Above)
            {
                try
                {
                    IConfigurationNode LocationNode = CExtendedHelperClass.SetSelectedTreeNode(NewAddedPanelNode, "USER_MANAGEMENT", false);
                    // The source node is the first child of the NODES node found under the
                    // environment's first sub-node.
                    IConfigurationNode NodesNode = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oSubNodes[0], "NODES", false).m_oSubNodes[0];

                    // Nothing is copied when the new panel is itself that source node.
                    if (NewAddedPanelNode != NodesNode)
                    {
                        string retAdd = m_oEnv.GetResource(69406);
                        string strSortNodeName = m_oEnv.GetResource(69403);

                        IConfigurationNode NodesUserManagementNode = CExtendedHelperClass.SetSelectedTreeNode(NodesNode, "USER_MANAGEMENT", false);
                        CUserDependency oUserDependency = new CUserDependency(m_oEnv);
                        // The candidates are the USER_MANAGEMENT children of the source node that
                        // CUserDependency reports as remote operators.
                        List<IConfigurationNode> lstRemoteOp = NodesUserManagementNode.m_oSubNodes.FindAll(p => oUserDependency.IsRemoteOperator(p));
                        if (lstRemoteOp != null)
                        {
                            foreach (IConfigurationNode NodeAvailable in lstRemoteOp)
                            {
                                // For each missing operator, one node from its default template is
                                // added and the list is sorted by the resource 69403 key. The new
                                // copy is then looked up by name and given the source's value for
                                // property 69406.
                                if (!LocationNode.m_oSubNodes.Contains(NodeAvailable))
                                {
                                    m_oAddition.AddNodes(LocationNode, LocationNode.LinkedTreeNode, NodeAvailable.m_oDefaultNode, 1, true, 1);
                                    m_oAddition.SortNodes(LocationNode, false, strSortNodeName, false, false, string.Empty);
                                    IConfigurationNode NewNode = LocationNode.GetNode(NodeAvailable.GetNodeName());
                                    if (NewNode != null) { NewNode.SetPropertyValue(retAdd, NodeAvailable.GetPropertyValue(retAdd)); }
                                }
                            }
                        }
                        lstRemoteOp.Clear();
                        lstRemoteOp = null;
                    }

                }
                catch (NullReferenceException)
                { }
            }
        }
        #endregion
    }
}
