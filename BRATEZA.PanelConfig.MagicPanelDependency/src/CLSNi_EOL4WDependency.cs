/*
 * Handles four-wire end-of-line elements on LSN buses. The insert position comes from the loop
 * topology or from the EOL element rules. On deletion, and on moves to another bus, devices
 * supplied through the element's LINE_SUPERVISION node are unlinked and its SUPPLIED_DEVICES node
 * is removed. Deletion also resets the supervision node and force-deletes the CONNECTED_LINE. When
 * IsPanel_2_7_And_Above holds, loading rebuilds the LINE_SUPERVISION link by port, and SI number
 * or label edits refresh the connected line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    class CLSNi_EOL4WDependency : CSensorDependency
    {
        /// <summary>
        /// Helper that computes EOL insert positions; it is created once, in the constructor.
        /// </summary>
        CEOLElements m_oEOLElements;
        public CLSNi_EOL4WDependency(IEnvironment oEnv) : base(oEnv)
        {
            m_oEOLElements = new CEOLElements(oEnv);
        }
        
        /// <summary>
        /// Position control is overridden when an LSNMODULES node is found for the target and its
        /// mode is anything other than LSN_TTAP. With no such module, or in LSN_TTAP mode, the
        /// default control applies.
        /// </summary>
        public override bool IsPositionControlOverriden(bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode)
        {
            bool bOverriden = false;
            CTreeNodeLSNModule oLSNModuleNode = (CTreeNodeLSNModule)m_oHelperClass.SetSelectedPPTypeNode(oBelowNode, "LSNMODULES");
            if (oLSNModuleNode != null)
            {
                if (oLSNModuleNode.Mode != "LSN_TTAP")
                {
                    bOverriden = true;
                }
                else
                {
                    bOverriden = false;
                }
            }
            return bOverriden;
        }
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            return base.OnBeforeAddition(oNewAddedNode);
        }
        /// <summary>
        /// Starts from the base position. In a TOPOT_LOOP module the caller's specified position is
        /// used unchanged; otherwise CEOLElements adjusts the base position by reference.
        /// </summary>
        public override int AdjustInsertPosition(int iSpecifiedPosition, bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode, bool bAdditionOperation, DragDropEffects oDragDropEffects)
        {
            int iInsertPosition = base.AdjustInsertPosition(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oAddedNode, bAdditionOperation, oDragDropEffects);
            CTreeNodeLSNModule oLSNMod = m_oHelperClass.SetSelectedPPTypeNode(oBelowNode, "LSNMODULES") as CTreeNodeLSNModule;
            if (oLSNMod != null && oLSNMod.Topology == "TOPOT_LOOP")
            {
                iInsertPosition = iSpecifiedPosition;
            }
            else
            {
                m_oEOLElements.GetInsertPositionForEOL4W(oBelowNode, ref iInsertPosition);
            }
            
            return iInsertPosition;
        }
        /// <summary>
        /// Before the base deletion runs, undoes what the element's line supervision set up.
        /// Supplied devices lose their AssignedLine and the SUPPLIED_DEVICES node is deleted. The
        /// supervision's address is reset to the empty port address, a property on its parent is
        /// set to "0", and any CONNECTED_LINE under that parent is force-deleted.
        /// </summary>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            IConfigurationNode oLineSupervision = oNodeToBeDeleted.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
            if (oLineSupervision != null)
            {
                // Devices are unlinked only when Assigned_4W holds an ArrayList; the address and
                // parent resets below run in either case.
                if (oLineSupervision.GetValueOfKey("Assigned_4W") is ArrayList)
                {
                    var oNode = oLineSupervision.GetNonVisibleNode("SUPPLIED_DEVICES");
                    if (oNode != null)
                    {
                        var oController = CExtendedHelperClass.SetSelectedTreeNode(oLineSupervision, "PANEL");
                        var oRVP = new CRVPCalculator(m_oEnv);
                        var physicalAddresses=new ArrayList();
                        oNode.GetMultiplePropertyValues(m_oEnv.GetResource(91254), physicalAddresses);
                        // Each stored physical address is resolved to a node under the same PANEL;
                        // addresses with no matching node are skipped.
                        foreach (string physicalAddress in physicalAddresses)
                        {
                            var n = oRVP.GetNodeFromPhysicalAddress(physicalAddress, oController);
                            if (n != null)
                            {
                                n.AssignedLine =null;
                            }
                        }
                        NodeControl.DeleteNode(oNode);
                    }
                }
                oLineSupervision.SetPropertyValue(m_oEnv.GetResource(91251), FixedPhysicalAddresses.EmptyPortAddress);
                oLineSupervision.m_oParent.SetPropertyValue(m_oEnv.GetResource(90917), "0");
                var oConnectedLineNode = oLineSupervision.m_oParent.GetNode("CONNECTED_LINE");
                if (oConnectedLineNode != null)
                {
                    var oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                    try
                    {
                        // The connected line's deletion dependencies run first, and any exception
                        // they raise is caught, so the forced delete below still happens.
                        NodeControl.CallAllDeletionDependencies(oConnectedLineNode, oConnectedLineNode.LinkedTreeNode);
                    }
                    catch (Exception) { }
                    oDeletion.ForcedDeleteNode(oConnectedLineNode, oConnectedLineNode.LinkedTreeNode);
                }
            }
            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }
        /// <summary>
        /// Runs the base update first. The connected line is refreshed only when the SI number or
        /// the label differs from its old value, and a null old value counts as unchanged.
        /// oOldProperties must be indexed by the same property positions as the node. Example: a
        /// label changed from A to B, with LINE_SUPERVISION set, calls UpdateConnectedLine.
        /// </summary>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            bool bResult = base.OnUpdateOfProperties(oCurrentNode,oCurrentTreeNode, oOldProperties);
            int iIndex= oCurrentNode.GetPropertyPosition(CommonlyUsedResources.SiNumber);
            int iLabel = oCurrentNode.GetPropertyPosition(CommonlyUsedResources.Label);
            if ((oOldProperties[iIndex] !=null && oOldProperties[iIndex].ToString()!= oCurrentNode.GetPropertyValue(iIndex)) || (oOldProperties[iLabel] != null && oOldProperties[iLabel].ToString() != oCurrentNode.GetPropertyValue(iLabel)))
            {
                
                IConfigurationNode oConfigurationNode = oCurrentNode.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
                if (oConfigurationNode != null)
                {
                    m_oHelperClass.UpdateConnectedLine(oCurrentNode, oConfigurationNode);
                }
            }
            return bResult;
        }
        /// <summary>
        /// When IsPanel_2_7_And_Above holds, rebuilds the in-memory LINE_SUPERVISION key after
        /// loading. The node's port is taken from its display-name parts, then a LINE_SUPERVISION
        /// under the same PANEL whose address property equals that port is searched for and
        /// attached. Without a match, the key is left unset.
        /// </summary>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            bool bResult= base.OnLoadFromSavedFile(oCurrentNode);
            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                IConfigurationNode oLSN = oCurrentNode;
                string sG = "", sR = "", sSi = "", sPort = "", sLabel = "";
                m_oHelperClass.GetDisplayName(oLSN, ref sG, ref sR, ref sSi, ref sLabel, ref sPort);
                IConfigurationNode oPanel = CExtendedHelperClass.SetSelectedTreeNode(oLSN, "PANEL");
                var oLineSupervision = m_oHelperClass.SearchForNode(true, true, false, new[] { "LINE_SUPERVISION" }, new List<IConfigurationNode>(), oPanel, new string[] { m_oEnv.GetResource(91251) }, new[] { sPort });
                if (oLineSupervision != null)
                {
                    oLSN.AddNewKeyValue("LINE_SUPERVISION", oLineSupervision);
                }
            }
            return bResult;
        }
        /// <summary>
        /// When the node moves to a different LSN bus, clears the line assignment of the devices supplied by its
        /// line supervision and deletes the supplied devices node.
        /// </summary>
        public override bool MoveSetup(IConfigurationNode oMovedNode, IConfigurationNode oNewParent, ref int iNewIndex, ref bool bMoveSetup)
        {
            // bMoveSetup stays false unless both the old and the new LSN_BUS are found. The new
            // bus is the new parent itself when that parent is an LSN_BUS; otherwise it is the
            // LSN_BUS that SetSelectedTreeNode finds from it.
            bMoveSetup = false;
            var oOldLsnBUs = CExtendedHelperClass.SetSelectedTreeNode(oMovedNode, "LSN_BUS");
            IConfigurationNode oNewLsnBus = oNewParent;
            if (oNewParent.GetNodeName()!= "LSN_BUS")
            {
                oNewLsnBus = CExtendedHelperClass.SetSelectedTreeNode(oNewParent, "LSN_BUS");
            }
            if (oOldLsnBUs!=null && oNewLsnBus!=null)
            {
                bMoveSetup =true;
                // Supplied devices are unlinked only when the bus really changes; a move within
                // the same bus keeps them.
                if (oOldLsnBUs != oNewLsnBus)
                {
                    var oLineSupervision = oMovedNode.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
                    if (oLineSupervision!=null)
                    {
                        if (oLineSupervision.GetValueOfKey("Assigned_4W") is ArrayList)
                        {
                            if (oLineSupervision.GetNonVisibleNode("SUPPLIED_DEVICES") is IConfigurationNode oNode)
                            {
                                var oCurrentController = CExtendedHelperClass.SetSelectedTreeNode(oLineSupervision, "PANEL");
                                var oRVP = new CRVPCalculator(m_oEnv);
                                var physicalAddresses = new ArrayList();
                                oNode.GetMultiplePropertyValues(m_oEnv.GetResource(91254), physicalAddresses);
                                foreach (string physicalAddress in physicalAddresses)
                                {
                                    var n = oRVP.GetNodeFromPhysicalAddress(physicalAddress, oCurrentController);
                                    if (n != null)
                                    {
                                        n.AssignedLine = null;
                                    }
                                }

                                NodeControl.DeleteNode(oNode);
                            }
                        }
                    }
                }
            }
            return base.MoveSetup(oMovedNode, oNewParent, ref iNewIndex, ref bMoveSetup);
        }
    }
}
