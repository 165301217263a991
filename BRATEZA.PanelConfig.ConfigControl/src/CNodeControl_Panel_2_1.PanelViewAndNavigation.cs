/*
 * Handles panel-view work for this node control: choosing which nodes on an LSN bus a menu command
 * moves, filtering newly created outputs before the output-selection dialog on Ok or Save, reading
 * the consistency-check result, building the documentation context menu, reparenting child nodes,
 * vetoing some drags, and jumping from imported counters or SI items to their source node. Most
 * methods read shared state from m_oEnv, such as resource strings, objects stored under
 * CEnvironmentClassKeys or GeneralEnums keys, the current tree node and the networked or
 * deferred-loading flags. Tree walks go through each configuration node's LinkedTreeNode, whose
 * Tag holds the configuration node again, so TreeNode siblings are read as configuration nodes in
 * display order. The button handler ends by delegating to the base class for every tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.DiagramReports;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class CNodeControl_Panel_2_1 : CNodeControl
    {
        /// <summary>
        /// Fills oNodesToBeMoved, cleared first, with the nodes chosen by comparing sSelectedMenu
        /// with resources 90338 and 90339. Returns false only for a null argument or when the split
        /// picker gives no node; otherwise it returns true even if the list stays empty, e.g. when
        /// the panel's saved value is "LSN_TTAP" or the menu text matches neither resource.
        /// </summary>
        private bool GetNodesToBeMoved(ArrayList oNodesToBeMoved, IConfigurationNode oStartingNode, string sSelectedMenu)
        {
            if (oNodesToBeMoved == null || oStartingNode == null)
            {
                return false;
            }
            CMagicPanelSpecificHelperClass oMagicPanelSpecificHelperClass = CMagicPanelSpecificHelperClass.Instance;
            IConfigurationNode oBusNode;
            IConfigurationNode oPanelNode1 = null;
            IConfigurationNode oLSNPanel;
            String LSN = m_oEnv.GetResource(20080);
            oNodesToBeMoved.Clear();
            // The bus is the start node itself or its parent, and the bus's parent is the panel
            // whose saved value, for the property named by resource 20080, is checked below.
            if (oStartingNode.GetNodeName() == "LSN_BUS")
            {
                oBusNode = oStartingNode;
            }
            else
            {
                oBusNode = oStartingNode.m_oParent;
            }
            oLSNPanel = oBusNode.m_oParent;
            String LSN1 = oMagicPanelSpecificHelperClass.GetSaveValue(LSN, oLSNPanel);
            // Built with the bus node, but only consulted when the bus itself was the start node
            // and has several children.
            CPickSplitNode m_objSplitNode = new CPickSplitNode(m_oEnv, oBusNode);
            if (LSN1 != "LSN_TTAP")
            {

                if (sSelectedMenu == m_oEnv.GetResource(90338))
                {
                    // The walk starts at the bus's last tree child; with no children oPanelNode1
                    // stays null and nothing is collected.
                    if (oBusNode.LinkedTreeNode.LastNode != null)
                    {
                        oPanelNode1 = (IConfigurationNode)oBusNode.LinkedTreeNode.LastNode.Tag;
                    }
                    if (oStartingNode.GetNodeName() == "LSN_BUS")
                    {
                        // When the bus itself was chosen, the cut point must be one of its
                        // children: with several, the user picks one through CPickSplitNode and
                        // null aborts with false; with exactly one, that child is used, and the
                        // walk below then adds nothing because it already equals the last node.
                        if (oStartingNode.m_oSubNodes.Count > 1)
                        {
                            oStartingNode = m_objSplitNode.GetNodeToSplit();
                            if (oStartingNode == null)
                            {
                                return false;
                            }
                        }
                        else if (oStartingNode.m_oSubNodes.Count == 1)
                        {
                            oStartingNode = (IConfigurationNode)oStartingNode.LinkedTreeNode.LastNode.Tag;
                        }
                    }
                    // Walks back from the last child through PrevNode until it meets the start
                    // node, collecting every node after it but not the start node. Example:
                    // children A, B, C, D with start B give D, then C. The start node must be a
                    // child of this bus for the walk to stop at it.
                    if (oStartingNode != null && oPanelNode1 != null)
                    {
                        while (oPanelNode1 != oStartingNode)
                        {
                            oNodesToBeMoved.Add(oPanelNode1);
                            oPanelNode1 = (IConfigurationNode)oPanelNode1.LinkedTreeNode.PrevNode.Tag;
                        }
                    }
                }
                else if (sSelectedMenu == m_oEnv.GetResource(90339))
                {
                    // Gathers the LSN_BUS nodes under the panel; only the second one found, index
                    // 1, is used, and only when at least two exist.
                    List<IConfigurationNode> lstBusNode = new List<IConfigurationNode>();
                    oMagicPanelSpecificHelperClass.GetAllOfSpecificName(lstBusNode, oLSNPanel,
                            "LSN_BUS", false);
                    if (lstBusNode.Count >= 2)
                    {
                        oBusNode = lstBusNode[1];
                        if (oBusNode.m_oSubNodes.Count > 0)
                        {
                            // Adds every child of that second bus from last to first; e.g.
                            // children X, Y, Z give Z, Y, X.
                            oPanelNode1 = (IConfigurationNode)oBusNode.LinkedTreeNode.LastNode.Tag;
                            oNodesToBeMoved.Add(oPanelNode1);
                            if (oPanelNode1.LinkedTreeNode.PrevNode != null)
                            {
                                do
                                {
                                    oPanelNode1 = (IConfigurationNode)oPanelNode1.LinkedTreeNode.PrevNode.Tag;
                                    oNodesToBeMoved.Add(oPanelNode1);
                                } while (oPanelNode1.LinkedTreeNode.PrevNode != null);
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// When user presses a button on Panel view.
        /// </summary>
        /// <param name="ButtonTag"></param>
        /// <returns></returns>
        public override bool ProcessPanelViewButtonPress(string ButtonTag)
        {
            // On Ok or Save, the new outputs stored under CEnvironmentClassKeys.NewOutputs are
            // filtered panel by panel before the output-selection dialog may be shown. Every
            // exception in this branch is swallowed, and the finally block closes oFrmDiarpt in
            // networked mode whatever happens.
            if (ButtonTag == ButtonTags.Ok || ButtonTag == ButtonTags.Save)
            {
                try
                {
                    CBasicHelperClass oGeneralHelperClass = CBasicHelperClass.Instance;
                    CZoneAreaDependency oAreaDependency = (CZoneAreaDependency)m_oDependencyManager.GetDependencyObject(
                                "Area");
                    ArrayList oNodesList = (ArrayList)m_oEnv.GetObject(CEnvironmentClassKeys.NewOutputs);
                    if (oNodesList != null && (0 < oNodesList.Count))
                    {
                        COPSelectionDlg objOPSelectionDlg = new COPSelectionDlg(m_oEnv);
                        List<IConfigurationNode> lstPanelNode = new List<IConfigurationNode>();
                        List<IConfigurationNode> lstNetworkNode = new List<IConfigurationNode>();
                        lstPanelNode.Clear();
                        lstNetworkNode.Clear();
                        // Both branches search for NETWORK nodes from the first subnode of m_oEnv
                        // and differ only in the third argument, which is true in networked mode.
                        if (m_oEnv.NetworkedMode)
                        {
                            oGeneralHelperClass.GetAllOfSpecificName(lstNetworkNode, m_oEnv.m_oSubNodes[0],
                                "NETWORK", true, false);
                        }
                        else
                        {
                            oGeneralHelperClass.GetAllOfSpecificName(lstNetworkNode, m_oEnv.m_oSubNodes[0],
                                "NETWORK", false, false);
                        }
                        // Panels from every network go into one shared list.
                        foreach (IConfigurationNode oNetwork in lstNetworkNode)
                        {
                            oGeneralHelperClass.GetAllOfSpecificName(lstPanelNode, oNetwork,
                                "PANEL", false, false);
                        }
                        foreach (IConfigurationNode oPanel in lstPanelNode)
                        {
                            // Only panels for which the area dependency returns a Set32 node take
                            // part in the filtering.
                            if (oAreaDependency.GetSet32Node(oPanel) != null)
                            {
                                int count = 0;
                                string sPanelNumberProp = m_oEnv.GetResource(20005);
                                string sAddressProp = m_oEnv.GetResource(20010);
                                string sDeviceAddressProp = m_oEnv.GetResource(20012);
                                IConfigurationNode oOtherDeviceNode = null;
                                string sOtherDevicePanelAddress = null;
                                DisplayMessagesObject.DisplaySpecialMessage(0);
                                try
                                {
                                    // count moves on only when a node is kept; after Remove the
                                    // next element shifts into the same index, so count stays put.
                                    // Example: in [a, b, c], removing b at index 1 puts c at index
                                    // 1, and c is examined next.
                                    while (count < oNodesList.Count)
                                    {
                                        IConfigurationNode oSourcePanel = null;
                                        oOtherDeviceNode = (IConfigurationNode)oNodesList[count];
                                        // Nodes whose owning PANEL is another panel are skipped
                                        // and kept for that panel's pass.
                                        if (oPanel != (CExtendedHelperClass.SetSelectedTreeNode(oOtherDeviceNode,
                                                                "PANEL", true)))
                                        {
                                            ++count;
                                            continue;
                                        }
                                        // Nodes that fail the dialog's validity check are dropped
                                        // from the list entirely.
                                        if (!COPSelectionDlg.IsValidNode(oOtherDeviceNode, m_oEnv))
                                        {
                                            oNodesList.Remove(oOtherDeviceNode);
                                            continue;
                                        }
                                        oSourcePanel = oAreaDependency.GetSet32Node(oOtherDeviceNode);
                                        if (oSourcePanel != null)
                                        {
                                            string sOtherAreaPanelNumber = null;
                                            string sOtherDeviceAddressForPanel = null;
                                            ArrayList lstOtherDevicePanelExistingValue = new ArrayList();
                                            // The panel number is converted directly, while the
                                            // device address conversion is guarded so that a
                                            // failure yields 0.
                                            int nOtherAreaPanelNumber = CBasicHelperClass.ConvertToInt
                                                                (oOtherDeviceNode.GetPropertyValue(sPanelNumberProp));
                                            int nOtherDeviceAddressForPanel = 0;
                                            try
                                            {
                                                nOtherDeviceAddressForPanel = CBasicHelperClass.ConvertToInt
                                                                (oOtherDeviceNode.GetPropertyValue(sDeviceAddressProp));
                                            }
                                            catch (Exception)
                                            {
                                                nOtherDeviceAddressForPanel = 0;
                                            }
                                            sOtherDevicePanelAddress = oGeneralHelperClass.GetSaveValue(sAddressProp, oOtherDeviceNode);
                                            // Two keys are built: the exact
                                            // "address.panelNumber.deviceAddress" and the
                                            // panel-wide "address.panelNumber.0". Example: address
                                            // "3", panel number 5 and device address 12 give
                                            // "3.5.12" and "3.5.0".
                                            sOtherAreaPanelNumber = sOtherDevicePanelAddress + "." + nOtherAreaPanelNumber.ToString() + "." +
                                                                nOtherDeviceAddressForPanel.ToString();
                                            sOtherDeviceAddressForPanel = sOtherDevicePanelAddress + "." + nOtherAreaPanelNumber.ToString() + "." +
                                                                "0";
                                            // Reads the values of the property named by resource
                                            // 63902 on the source panel; if either key is already
                                            // among them, the node is removed from the list.
                                            oSourcePanel.GetMultiplePropertyValues(m_oEnv.GetResource(63902),
                                                                         lstOtherDevicePanelExistingValue);
                                            if (lstOtherDevicePanelExistingValue.Contains(sOtherAreaPanelNumber)
                                                            || lstOtherDevicePanelExistingValue.Contains(sOtherDeviceAddressForPanel))
                                            {
                                                oNodesList.Remove(oOtherDeviceNode);
                                            }
                                            else
                                            {
                                                ++count;
                                            }
                                        }
                                        else 
                                        {
                                            ++count;
                                        }
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    // An exception is logged and ends the loop for this panel
                                    // only; EndSpecialMessage still runs because it follows the
                                    // catch.
                                    CExceptionLogger.WriteException(this.ToString(), ex, false);
                                }
                                DisplayMessagesObject.EndSpecialMessage();
                                // The dialog takes this panel's details only while outputs remain.
                                if (oNodesList.Count > 0)
                                {
                                    objOPSelectionDlg.UpdateDetailsToDisplay(oPanel);
                                }
                            }
                        }
                        // The dialog is shown once after all panels, and only when outputs remain
                        // and it reports that display is required.
                        if (oNodesList.Count > 0 && objOPSelectionDlg.IsDisplayRequired())
                        {
                            objOPSelectionDlg.ShowDialog();
                        }
                    }
                }
                catch
                { }
                finally
                {
                    if (m_oEnv.NetworkedMode)
                    {
                        if (oFrmDiarpt != null)
                        {
                            oFrmDiarpt.Close();
                        }
                    }
                }
            }
            else if (ButtonTag == ButtonTags.Cancel)
            {
                // Cancel closes both windows if they exist, regardless of networked mode.
                if (oFrmDiarpt != null)
                {
                    oFrmDiarpt.Close();
                }
                if (oNetTopology != null)
                {
                    oNetTopology.Close();
                }
            }
            // Runs for every tag, after the local handling above.
            return base.ProcessPanelViewButtonPress(ButtonTag);
        }


        /// <summary>
        /// Reads the dialog result stored under GeneralEnums.ConsistencyCheckDialogResult and
        /// returns true only for OK. The entry is removed after reading, so the next save does not
        /// see an old result. If reading or unboxing throws, e.g. when no entry is stored, false is
        /// returned and the removal is skipped.
        /// </summary>
        protected override bool ContinueWithSaveAfterConsistencyCheck()
        {
            bool bContinue = false;
            try
            {
                if ((DialogResult)m_oEnv.GetObject(GeneralEnums.ConsistencyCheckDialogResult) == System.Windows.Forms.DialogResult.OK)
                {
                    bContinue = true;
                }
                m_oEnv.RemoveObject(GeneralEnums.ConsistencyCheckDialogResult);
            }
            catch (Exception)
            {}

            return bContinue;
        }

        /// <summary>
        /// Appends a separator and a documentation item to oContextMenu when documentation is
        /// installed and the current tree node's default node defines DocumentFile; returns true
        /// only when they were added. Because the items are added last, an exception leaves the
        /// menu unchanged, shows resource 10472 as an error and returns false.
        /// </summary>
        private bool AddDocumentationContextMenu(ContextMenu oContextMenu)
        {
            try
            {
                if (m_oEnv.IsDocumentationInstalled)
                {
                    if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.m_oDefaultProperties.ContainsKey(DefaultProperties.DocumentFile) == true)
                    {
                       
                            CExtendedMenuItem oDocumentationContextMenu = new CExtendedMenuItem(m_oEnv.GetResource(89996));
                            CExtendedMenuItem oDocumentationseperator = new CExtendedMenuItem("-");
                            // ShowDocumentation is set on the top item here and on each PANEL
                            // child item below.
                            oDocumentationContextMenu.Modifier = ShowDocumentation;

                        // For PANEL, twelve child items are built, and entry i of the
                        // comma-separated DocumentFile value becomes the Tag of child i. With
                        // fewer than twelve entries the index throws, and the catch below reports
                        // the error.
                        if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PANEL")
                        {
                            
                            CExtendedMenuItem[] childDocs = new CExtendedMenuItem[12];
                            String[] filesAvailable = m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.DocumentFile).Split(new Char[] { ',' });

                            childDocs[0] = new CExtendedMenuItem(m_oEnv.GetResource(89997));
                            childDocs[1] = new CExtendedMenuItem(m_oEnv.GetResource(89998));
                            childDocs[2] = new CExtendedMenuItem(m_oEnv.GetResource(89999));
                            childDocs[3] = new CExtendedMenuItem(m_oEnv.GetResource(93687));
                            childDocs[4] = new CExtendedMenuItem(m_oEnv.GetResource(93688));
                            childDocs[5] = new CExtendedMenuItem(m_oEnv.GetResource(93689));
                            childDocs[6] = new CExtendedMenuItem(m_oEnv.GetResource(93690));
                            childDocs[7] = new CExtendedMenuItem(m_oEnv.GetResource(93691));
                            childDocs[8] = new CExtendedMenuItem(m_oEnv.GetResource(93692));
                            childDocs[9] = new CExtendedMenuItem(m_oEnv.GetResource(93693));
                            childDocs[10] = new CExtendedMenuItem(m_oEnv.GetResource(93694));
                            childDocs[11] = new CExtendedMenuItem(m_oEnv.GetResource(93695));

                            for (int i = 0; i < 12; i++)
                            {
                                childDocs[i].Tag = filesAvailable[i];
                                childDocs[i].Modifier = ShowDocumentation;
                                oDocumentationContextMenu.MenuItems.Add(childDocs[i]);
                            }
                        }
                        else if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("PANELMODULES"))
                        {
                            oDocumentationContextMenu.Tag = m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.DocumentFile);
                        }

                        oContextMenu.MenuItems.Add(oDocumentationseperator);
                        oContextMenu.MenuItems.Add(oDocumentationContextMenu);
                        return true;
                    }
                }

                return false;
            }
            catch (Exception)
            {
                CMessageBox.Show(m_oEnv.GetResource(10472),
                       m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <param name="newlyAddedNode"> A reference to the node that was last processed and inserted in the session </param>
        /// <param name="belowNode"> A reference to the node that is to be linked under the newly added node </param>
        private void UpdateAddedFPA500Node(IConfigurationNode newlyAddedNode, IConfigurationNode belowNode)
        {
            for (int i = 0; i < newlyAddedNode.m_oNonVisibleSubNodes.Count; i++)
            {
                belowNode.m_oNonVisibleSubNodes.Add(newlyAddedNode.m_oNonVisibleSubNodes[i]);
                newlyAddedNode.m_oNonVisibleSubNodes[i].m_oParent = belowNode;
            }
            foreach (IConfigurationNode oConfigurationNode in newlyAddedNode.m_oSubNodes)
            {
                belowNode.m_oSubNodes.Add(oConfigurationNode);
                oConfigurationNode.m_oParent = belowNode;
            }
        }


        /// <summary>
        /// Checks if the node can be moved to a new location
        /// This function returns true if the TreeNotToBeMoved can be
        /// moved to a new location
        /// </summary>
        /// <param name="TreeNodeToBeMoved"></param>
        /// <returns></returns>
        public override bool IsMovable(TreeNode TreeNodeToBeMoved, DragDropEffects oDragDropEffects)
        {
            IConfigurationNode oNodeToBeMoved = null;

            try
            {
                oNodeToBeMoved = TreeNodeToBeMoved.Tag as IConfigurationNode;

                if (oNodeToBeMoved == null)
                {
                    return false;
                }

                if (oNodeToBeMoved.m_oDefaultNode.IsType("LSNMODULES"))
                {
                    CLSNDependency oLSNDep = new CLSNDependency(m_oEnv);
                    if (oLSNDep.IsRedundantModule(oNodeToBeMoved) && oDragDropEffects == System.Windows.Forms.DragDropEffects.Copy)
                    {
                        return false;
                    }
                }
            }
            catch (System.Exception)
            {
            }

            return base.IsMovable(TreeNodeToBeMoved, oDragDropEffects);
        }

        /// <summary>
        /// Goes from a linked counter to the counter it was imported from. The chain is the
        /// selected node's LinkedNode as an imported counter, then ImportedFrom as the exported
        /// counter, then that counter's LinkedNode as the configuration node to show.
        /// </summary>
        public override void GoToActualCounterNode(CTreeNodeCounter oSelectedNode)
        {
            try
            {
                // All exceptions, such as a failed cast or a null linked node, are swallowed
                // below, so navigation then silently does nothing.
                if ((oSelectedNode.IsLinkedCounter == true) && oSelectedNode.LinkedNode != null)
                {
                    CTreeNodeExportedCounter oActualNode = ((CTreeNodeImportedCounter)oSelectedNode.LinkedNode).ImportedFrom;
                    if (oActualNode != null)
                    {
                        IConfigurationNode oLinkedNode = ((CTreeNodeCounter)oActualNode).LinkedNode;
                        // A node with no tree node is not loaded yet: with deferred loading the
                        // user may load the network of the node's owning PANEL, and declining or
                        // no deferred loading leaves nothing to select.
                        if (oLinkedNode.LinkedTreeNode == null)
                        {
                            //notify the user of a deferred load operation
                            if (m_oEnv.DeferredLoading == true)
                            {
                                if (System.Windows.Forms.DialogResult.Yes ==
                                CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    IConfigurationNode oNewNetworkSelected = CExtendedHelperClass.SetSelectedTreeNode(oLinkedNode, "PANEL", true);
                                    LoadUnloadNetwork(oNewNetworkSelected, true, true);
                                }
                            }
                        }
                        if (oLinkedNode.LinkedTreeNode != null)
                        {
                            // Selects the node, clears DoNotExpandCollapse while EnsureVisible
                            // expands its ancestors, then restores the earlier value.
                            oLinkedNode.LinkedTreeNode.TreeView.SelectedNode = oLinkedNode.LinkedTreeNode;
                            Boolean goOn = ((CCustomTreeViewClass)oLinkedNode.LinkedTreeNode.TreeView).DoNotExpandCollapse;
                            ((CCustomTreeViewClass)oLinkedNode.LinkedTreeNode.TreeView).DoNotExpandCollapse = false;
                            oLinkedNode.LinkedTreeNode.EnsureVisible();
                            ((CCustomTreeViewClass)oLinkedNode.LinkedTreeNode.TreeView).DoNotExpandCollapse = goOn;
                
                        }
                    }
                }
        
            }
            catch(Exception)
            {
            }
            
        }

        /// <summary>
        /// Does the same for SI items without deferred loading or exception handling, so a failed
        /// cast propagates to the caller. Nothing happens when ImportedFrom or the exported item's
        /// LinkedNode is null.
        /// </summary>
        public override void GoToActualSINode(CImportedSi oCurrentNode)
        {
          if(oCurrentNode.ImportedFrom != null)
          {
              CExportedSi oActualNode = (CExportedSi)(oCurrentNode.ImportedFrom);
              Boolean goOn;
              if (((CExportableSi)oActualNode).LinkedNode != null)
              {
                  CExportableSi oLinkedSINode = ((CExportableSi)oActualNode).LinkedNode;
                  if (((IConfigurationNode)oLinkedSINode).LinkedTreeNode != null) 
                  {
                      ((IConfigurationNode)oLinkedSINode).LinkedTreeNode.TreeView.SelectedNode = ((IConfigurationNode)oLinkedSINode).LinkedTreeNode;
                      goOn = ((CCustomTreeViewClass)((IConfigurationNode)oLinkedSINode).LinkedTreeNode.TreeView).DoNotExpandCollapse;
                      ((CCustomTreeViewClass)((IConfigurationNode)oLinkedSINode).LinkedTreeNode.TreeView).DoNotExpandCollapse = false;
                      ((IConfigurationNode)oLinkedSINode).LinkedTreeNode.EnsureVisible();
                      ((CCustomTreeViewClass)((IConfigurationNode)oLinkedSINode).LinkedTreeNode.TreeView).DoNotExpandCollapse = goOn;
                  }
                  else
                  {
                      // When the linked SI node has no tree node, the exported SI item's own tree
                      // node is selected instead, if it exists.
                      if (((IConfigurationNode)oActualNode).LinkedTreeNode != null)
                      {
                          ((IConfigurationNode)oActualNode).LinkedTreeNode.TreeView.SelectedNode = ((IConfigurationNode)oActualNode).LinkedTreeNode;
                          goOn = ((CCustomTreeViewClass)((IConfigurationNode)oActualNode).LinkedTreeNode.TreeView).DoNotExpandCollapse;
                          ((CCustomTreeViewClass)((IConfigurationNode)oActualNode).LinkedTreeNode.TreeView).DoNotExpandCollapse = false;
                          ((IConfigurationNode)oActualNode).LinkedTreeNode.EnsureVisible();
                          ((CCustomTreeViewClass)((IConfigurationNode)oActualNode).LinkedTreeNode.TreeView).DoNotExpandCollapse = goOn;
                      }
                  }
              }
          }
        }       
        
    }
}
