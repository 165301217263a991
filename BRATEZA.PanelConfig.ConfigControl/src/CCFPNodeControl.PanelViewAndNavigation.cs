/*
 * Handles the panel view's buttons, the save decision after a consistency check, the documentation
 * context menu, drag-drop copy rules and jumps to the tree nodes behind imported counters and SIs.
 * On Ok or Save, the list of newly added outputs held in the environment is filtered panel by
 * panel. Invalid outputs are dropped, and so are outputs whose address key is already recorded on
 * the panel's Set32 node. If outputs remain and the selection dialog asks for it, the dialog is
 * shown. In networked mode the report and topology forms are then closed, and the base class
 * always handles the button last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.UTIL;

using GeneralEnums = BRATEZA.PanelConfig.MagicPanelDependency.GeneralEnums;
namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// Main control responsible for MP Configuration
    /// </summary>
    public partial class CCFPNodeControl : CNodeControl
    {
        #region All Protected and public Members

        /// <summary>
        /// The function process the button press events from the Panel view.
        /// </summary>
        /// <param name="ButtonTag">the string identifying the button tag on which the event has happened.</param>
        public override bool ProcessPanelViewButtonPress(string ButtonTag)
        {
            // Ok and Save share the output filtering pass below before delegating to the base
            // class; every other tag skips it.
            if (ButtonTag == ButtonTags.Ok || ButtonTag == ButtonTags.Save)
            {
                try
                {
                    CBasicHelperClass        oBasicHelperClass  = CBasicHelperClass.Instance;
                    // The "Area" dependency is cast directly, so a wrong type throws; the empty
                    // outer catch absorbs that, and the finally block and base call still run.
                    CZoneAreaDependency      oAreaDependency    = (CZoneAreaDependency)m_oDependencyManager.GetDependencyObject("Area");
                    // Entries are removed from the list object returned here, so the filtering is
                    // done on that object itself.
                    System.Collections.ArrayList oNewOutputsArray = (System.Collections.ArrayList)m_oEnv.GetObject(CEnvironmentClassKeys.NewOutputs);

                    // A null or empty list means no scan and no dialog; the finally block and the
                    // base call still run.
                    if (oNewOutputsArray != null && oNewOutputsArray.Count > 0)
                    {
                        COPSelectionDlg         opSelecionDlg           = new COPSelectionDlg(m_oEnv);
                        List<IConfigurationNode>  oPanelCollectionArray   = new List<IConfigurationNode>();
                        List<IConfigurationNode>  oNetworkCollectionArray = new List<IConfigurationNode>();

                        oPanelCollectionArray.Clear();
                        oNetworkCollectionArray.Clear();

                        // Both branches collect NETWORK nodes under the environment's first sub
                        // node; they differ only in the fourth argument, which follows
                        // NetworkedMode.
                        if (m_oEnv.NetworkedMode == true)
                        {
                            oBasicHelperClass.GetAllOfSpecificName(oNetworkCollectionArray, m_oEnv.m_oSubNodes[0], CStringDef.NETWORK, true, false);
                        }
                        else
                        {
                            oBasicHelperClass.GetAllOfSpecificName(oNetworkCollectionArray, m_oEnv.m_oSubNodes[0], CStringDef.NETWORK, false, false);
                        }

                        // Panels are gathered network by network, so panels are visited in network
                        // order.
                        foreach (IConfigurationNode oChildNode in oNetworkCollectionArray)
                        {
                            oBasicHelperClass.GetAllOfSpecificName(oPanelCollectionArray, oChildNode, CStringDef.PANEL, false, false);
                        }

                        // A panel without a Set32 node is skipped entirely, and outputs that
                        // belong to it stay in the list unchecked.
                        foreach (IConfigurationNode oTempPanel in oPanelCollectionArray)
                        {

                            if (oAreaDependency.GetSet32Node(oTempPanel) != null)
                            {
                            int iCount = 0;
                            // These resource strings are the property names read from each output
                            // node inside the loop.
                            string modeSwitchValue = m_oEnv.GetResource(20010);
                            string sOutputAddress = m_oEnv.GetResource(20005);
                            string sModeDialPosition = m_oEnv.GetResource(20012);
                            IConfigurationNode oTempNode = null;
                            // The special message stays up for the whole scan of this panel and is
                            // ended after the try, even when the scan throws.
                            base.DisplayMessagesObject.DisplaySpecialMessage(COPSelectionDlg.IDS_MSG_RECREATING_OUTPUTS);
                            try
                            {
                                // iCount advances only when an entry is kept; when an entry is
                                // removed, the next one shifts into the same index. For example,
                                // with [A, B, C] and A removed, B becomes index 0 and is checked
                                // next.
                                while (iCount < oNewOutputsArray.Count)
                                {
                                    IConfigurationNode oOutputAddressNode = null;
                                    string sOutputAddressKey = null;
                                    string sOutputAddressModeCompositKey = null;
                                    string sOutputAddressDialModeCompositKey = null;
                                    oTempNode = (IConfigurationNode)oNewOutputsArray[iCount];
                                    // An output whose PANEL ancestor is another panel is kept
                                    // untouched here and is checked when that panel's turn comes.
                                    if ((CExtendedHelperClass.SetSelectedTreeNode(oTempNode, CStringDef.PANEL, true)) != oTempPanel)
                                    {
                                        iCount++;
                                        continue;
                                    }
                                    // Invalid outputs are removed without incrementing, following
                                    // the index rule of the loop.
                                    if (!COPSelectionDlg.IsValidNode(oTempNode, m_oEnv))
                                    {
                                        oNewOutputsArray.Remove(oTempNode);
                                        continue;
                                    }
                                    oOutputAddressNode = oAreaDependency.GetSet32Node(oTempNode);
                                    if (oOutputAddressNode != null)
                                    {
                                        ArrayList tempArray = new ArrayList();
                                        // The output address value supplies the middle part of the
                                        // composite keys built below.
                                        int dMode = CBasicHelperClass.ConvertToInt(oTempNode.GetPropertyValue(sOutputAddress));
                                        int dialMode = 0;
                                        // An unreadable dial position is treated as 0, so the
                                        // output is still checked.
                                        try
                                        {
                                            dialMode = CBasicHelperClass.ConvertToInt(oTempNode.GetPropertyValue(sModeDialPosition));
                                        }
                                        catch (Exception) { dialMode = 0; }
                                        sOutputAddressKey = oBasicHelperClass.GetSaveValue(modeSwitchValue, oTempNode);
                                        // The keys have the form saveValue.mode.dial. For
                                        // saveValue "K", mode 3 and dial 2, the first key is
                                        // "K.3.2" and the second is "K.3.0".
                                        sOutputAddressModeCompositKey = sOutputAddressKey + '.' + dMode.ToString() + '.' + dialMode.ToString();
                                        sOutputAddressDialModeCompositKey = sOutputAddressKey + '.' + dMode.ToString() + '.' + "0";
                                        // Fills tempArray with every value the Set32 node holds
                                        // for the multi-valued property named by resource 63902.
                                        oOutputAddressNode.GetMultiplePropertyValues(m_oEnv.GetResource(63902), tempArray);
                                        // A match on either key means the output is already
                                        // recorded, so it is removed. A value recorded with dial 0
                                        // therefore covers every dial position of that address and
                                        // mode.
                                        if (tempArray.Contains(sOutputAddressModeCompositKey) || tempArray.Contains(sOutputAddressDialModeCompositKey))
                                        {
                                            oNewOutputsArray.Remove(oTempNode);
                                        }
                                        else
                                        {
                                            iCount++;
                                        }

                                    }
                                    else
                                    {
                                        // Outputs without a Set32 node are kept for the dialog.
                                        iCount++;
                                    }
                                }
                            }
                            catch (Exception eGenExp)
                            {
                                // An exception ends the scan of this panel only. Entries not yet
                                // checked stay in the list, and the next panel is still processed.
                                CExceptionLogger.WriteException(ToString(), eGenExp, false);
                            }
                            base.DisplayMessagesObject.EndSpecialMessage();
                            // The count covers the whole list, so details are updated for this
                            // panel whenever any output remains, including outputs of other
                            // panels.
                            if (oNewOutputsArray.Count > 0)
                            {
                                opSelecionDlg.UpdateDetailsToDisplay(oTempPanel);
                            }
                            }

                        }
                        // The dialog opens only when outputs survive the filtering and the dialog
                        // reports that a display is needed.
                        if (oNewOutputsArray.Count > 0 && opSelecionDlg.IsDisplayRequired())
                        {
                            opSelecionDlg.ShowDialog();
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // Runs whether or not the filtering threw; both forms are closed only in
                    // networked mode.
                    if (m_oEnv.NetworkedMode == true)
                    {
                        if (oFrmDiarpt != null)
                        {
                            oFrmDiarpt.Close();
                        }
                        if (oNetTopology != null)
                        {
                            oNetTopology.Close();
                        }
                    }
                }

                // The base handler runs after the finally block, so saving continues even when the
                // scan failed.
                return base.ProcessPanelViewButtonPress(ButtonTag);
            }

            // Cancel closes only the report form, in any mode; the topology form is left open.
            if (ButtonTag == ButtonTags.Cancel)
            {
                if (oFrmDiarpt != null)
                {
                    oFrmDiarpt.Close();
                }
            }
            return base.ProcessPanelViewButtonPress(ButtonTag);
        }

        /// <summary>
        /// Tells whether the save should take place after the consistency check if it has to.
        /// Should be called only after the consistency check, if no errors were found it returns 
        /// true, implying that save can take place.
        /// </summary>
        protected override bool ContinueWithSaveAfterConsistencyCheck()
        {
            // Defaults to false, so any failure, such as a missing stored result that cannot be
            // unboxed to DialogResult, blocks the save.
            bool fContinueWithSave = false;

            try
            {
                if (((DialogResult)m_oEnv.GetObject(GeneralEnums.ConsistencyCheckDialogResult)) == DialogResult.OK
                    )
                {
                    fContinueWithSave = true;
                }

                // Removal means each stored result is used by one call only; when the cast throws,
                // this line is skipped and the entry stays in the environment.
                m_oEnv.RemoveObject(GeneralEnums.ConsistencyCheckDialogResult);
            }
            catch (System.Exception)
            {
            }

            return fContinueWithSave;
        }

        #region BR002_User_Manual 
        /// <summary>
        /// Adds the custom context menu to the context menu for the Panel
        /// </summary>
        private bool AddDocumentationContextMenu(ContextMenu oContextMenu)
        {
            try
            {
                // Both conditions are needed: documentation must be installed and the current
                // node's defaults must carry a DocumentFile entry; otherwise nothing is added and
                // false is returned.
                if (m_oEnv.IsDocumentationInstalled == true && m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.m_oDefaultProperties.ContainsKey(DefaultProperties.DocumentFile))
                {
                    CExtendedMenuItem ShowDocs  = new CExtendedMenuItem(m_oEnv.GetResource(89996));
                    CExtendedMenuItem SeperatorSh = new CExtendedMenuItem("-");
                    // The top item opens documentation through the same ShowDocumentation handler
                    // that the sub items use.
                    ShowDocs.Modifier = ShowDocumentation;

                    if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == CStringDef.PANEL)
                    {
                        // A panel gets twelve sub items, each tagged with one comma-separated
                        // entry of DocumentFile in order. Fewer than twelve entries makes
                        // strArry[i] throw, which leads to the error message and false.
                        CExtendedMenuItem[] ExMnuItemC = new CExtendedMenuItem[12];
                        string[] strArry = m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.DocumentFile).Split(new char[] { ',' });

                        ExMnuItemC[0]    = new CExtendedMenuItem(m_oEnv.GetResource(89997));
                        ExMnuItemC[1]    = new CExtendedMenuItem(m_oEnv.GetResource(89998));
                        ExMnuItemC[2]    = new CExtendedMenuItem(m_oEnv.GetResource(89999));
                        ExMnuItemC[3]    = new CExtendedMenuItem(m_oEnv.GetResource(93687));
                        ExMnuItemC[4]    = new CExtendedMenuItem(m_oEnv.GetResource(93688));
                        ExMnuItemC[5]    = new CExtendedMenuItem(m_oEnv.GetResource(93689));
                        ExMnuItemC[6]    = new CExtendedMenuItem(m_oEnv.GetResource(93690));
                        ExMnuItemC[7]    = new CExtendedMenuItem(m_oEnv.GetResource(93691));
                        ExMnuItemC[8]    = new CExtendedMenuItem(m_oEnv.GetResource(93692));
                        ExMnuItemC[9]    = new CExtendedMenuItem(m_oEnv.GetResource(93693));
                        ExMnuItemC[10]   = new CExtendedMenuItem(m_oEnv.GetResource(93694));
                        ExMnuItemC[11]   = new CExtendedMenuItem(m_oEnv.GetResource(93695));

                        for (int i = 0; i < 12; i++)
                        {
                            ExMnuItemC[i].Tag = strArry[i];
                            ExMnuItemC[i].Modifier = ShowDocumentation;
                            ShowDocs.MenuItems.Add(ExMnuItemC[i]);
                        }
                    }
                    else if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType(CStringDef.PANELMODULES))
                    {
                        // Panel modules use the whole DocumentFile value as the tag of the top
                        // item itself, with no sub items.
                        ShowDocs.Tag = m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.DocumentFile);
                    }

                    // The separator and the documentation item are appended at the end of the
                    // existing menu. Other node types also get the item, with no tag and no sub
                    // items.
                    oContextMenu.MenuItems.Add(SeperatorSh);
                    oContextMenu.MenuItems.Add(ShowDocs);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                // Any failure while building the menu shows an error message and returns false;
                // the button the user presses is not used.
                CMessageBox.Show(  m_oEnv.GetResource(10472),
                                   m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel,
                                   MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion BR002_User_Manual 


        /// <summary>
        /// Function to update FPA500 node details to the given node
        /// </summary>
        /// <param name="newlyAddedNode">90FPA500 node</param>
        /// <param name="belowNode">FPA500 node</param>
        private void UpdateAddedFPA500Node(IConfigurationNode newlyAddedNode, IConfigurationNode belowNode)
        {
            // Moves the non-visible sub nodes and then the visible ones to belowNode and
            // re-parents each. newlyAddedNode's own lists are not cleared, so both nodes still
            // list the moved children.
            for (int i = 0; i < newlyAddedNode.m_oNonVisibleSubNodes.Count; i++)
            {
                belowNode.m_oNonVisibleSubNodes.Add(newlyAddedNode.m_oNonVisibleSubNodes[i]);
                newlyAddedNode.m_oNonVisibleSubNodes[i].m_oParent = belowNode;
            }
            foreach (IConfigurationNode oSubNode in newlyAddedNode.m_oSubNodes)
            {
                belowNode.m_oSubNodes.Add(oSubNode);
                oSubNode.m_oParent = belowNode;
            }
        }
        #endregion

        /// <summary>
        /// Implementation of the way how mouse drag drop copy-move operation will be determined
        /// for the Default Entry Tree
        /// </summary>
        public override bool IsMovable(TreeNode TreeNodeToBeMoved, DragDropEffects oDragDropEffects)
        {
            IConfigurationNode oConfigNodeToBeMoved = null;

            try
            {
                // A tree node whose Tag is not an IConfigurationNode can never be moved or copied.
                oConfigNodeToBeMoved = TreeNodeToBeMoved.Tag as IConfigurationNode;

                if (oConfigNodeToBeMoved == null)
                {
                    return false;
                }

                // Added for the CR to Prohibit LSN Redundant module copy
                if (oConfigNodeToBeMoved.m_oDefaultNode.IsType(CStringDef.LSNMODULES) == true
                        && (new CLSNDependency(m_oEnv)).IsRedundantModule(oConfigNodeToBeMoved) == true
                        && oDragDropEffects == DragDropEffects.Copy
                   )
                {
                    // Only Copy is refused for such a module; Move and other effects fall through
                    // to the base check, as do any exceptions from these tests.
                    return false;
                }
            }
            catch (Exception)
            {
            }

            return base.IsMovable(TreeNodeToBeMoved, oDragDropEffects);
        }

        #region "CountersJump"
        /// <summary>
        /// Follows an imported counter to the panel node of its exported counter and selects that
        /// node in the tree. Any failure is swallowed, so the jump silently does nothing.
        /// </summary>
        public override void GoToActualCounterNode(CTreeNodeCounter oSelectedNode)
        {
            try
            {
                if (oSelectedNode.IsLinkedCounter && oSelectedNode.LinkedNode != null)
                {
                    // If LinkedNode is not an imported counter, the as-cast yields null and the
                    // property access throws, which ends the jump in the empty catch.
                    CTreeNodeExportedCounter oExportedCounterNode = (oSelectedNode.LinkedNode as CTreeNodeImportedCounter).ImportedFrom;
                    if (oExportedCounterNode != null)
                    {
                        IConfigurationNode ocounterPanelNode = oExportedCounterNode.LinkedNode;

                        // Short-circuit order means the question is asked only when the tree node
                        // is missing and loading is deferred; answering Yes loads the network
                        // first.
                        if (ocounterPanelNode.LinkedTreeNode == null && m_oEnv.DeferredLoading == true
                            && DialogResult.Yes == CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption,MessageBoxButtons.YesNo, 
                                                            MessageBoxIcon.Question))
                        {
                            IConfigurationNode FPNetworkSubNode = CExtendedHelperClass.SetSelectedTreeNode(ocounterPanelNode, CStringDef.PANEL, true);
                            // Loads the network through the node that SetSelectedTreeNode returns
                            // for PANEL, so that the counter's panel node can get its tree node.
                            LoadUnloadNetwork(FPNetworkSubNode, true, true);
                        }

                        // Checked again after the optional load; if the user answered No or the
                        // load produced no tree node, nothing is selected.
                        if (ocounterPanelNode.LinkedTreeNode != null)
                        {
                            ocounterPanelNode.LinkedTreeNode.TreeView.SelectedNode = ocounterPanelNode.LinkedTreeNode;
                            // DoNotExpandCollapse is cleared only around EnsureVisible, which
                            // expands parent nodes, and is then restored to its earlier value.
                            bool fPrevoiusState = (ocounterPanelNode.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse;
                            (ocounterPanelNode.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse = false;
                            ocounterPanelNode.LinkedTreeNode.EnsureVisible();
                            (ocounterPanelNode.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse = fPrevoiusState;
                        }


                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region "SIJump"
        /// <summary>
        /// Selects the tree node behind an imported SI. It prefers the tree node of the exported
        /// SI's linked node and falls back to the exported SI's own tree node. Unlike the counter
        /// jump, exceptions here are not caught.
        /// </summary>
        public override void GoToActualSINode(CImportedSi oCurrentNode)
        {
            if (oCurrentNode.ImportedFrom != null)
            {
                CExportedSi oExportedSI = oCurrentNode.ImportedFrom;
                if (oExportedSI.LinkedNode != null)
                {
                    if (oExportedSI.LinkedNode.LinkedTreeNode != null)
                    {
                        oExportedSI.LinkedNode.LinkedTreeNode.TreeView.SelectedNode = oExportedSI.LinkedNode.LinkedTreeNode;
                        bool fPrevoiusState = (oExportedSI.LinkedNode.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse;
                        (oExportedSI.LinkedNode.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse = false;
                        oExportedSI.LinkedNode.LinkedTreeNode.EnsureVisible();
                        (oExportedSI.LinkedNode.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse = fPrevoiusState;
                    }
                    else if (oExportedSI.LinkedTreeNode != null)
                    {
                        // Fallback used when the linked node exists but has no tree node of its
                        // own.
                        oExportedSI.LinkedTreeNode.TreeView.SelectedNode = oExportedSI.LinkedTreeNode;
                        bool fPrevoiusState = (oExportedSI.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse;
                        (oExportedSI.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse = false;
                        oExportedSI.LinkedTreeNode.EnsureVisible();
                        (oExportedSI.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse = fPrevoiusState;
                    }
                }
            }
        }
        #endregion
    }
}
