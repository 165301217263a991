/*
 * Applies this panel type's rules for deleting tree nodes, loading and unloading a panel's
 * subtree, and preparing remote keypad nodes when panels are added. It also checks a network
 * node's OPC server and connectable-panel assignments, builds a table of used imports, and fills
 * sensitivity context menus. DeleteNode runs its own confirmation and retention steps first, and
 * defers to the base control's delete only when none of them took over. LoadUnloadNetwork rebuilds
 * a panel's UI subtree from its configuration nodes. It then refreshes display names and
 * export/import icons through LoadExportsImports. When unloading, it replaces the subtree with a
 * single placeholder and may replay saved-file dependencies through LoadFromSavedFile.
 */
namespace BRATEZA.PanelConfig.ConfigControl;

using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Localization;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Control for PanelConfig Tree
/// </summary>
public partial class CNodeControl_Panel_2_1 : CNodeControl
{
    #region DELETION LOGIC
    /// <summary>
    /// Returns false when deletion is refused or cancelled. The USER and LSN T-tap branches delete
    /// the node themselves and skip the base delete. Every other case ends in base.DeleteNode, and
    /// on 2.8+ panels a deleted NETWORK node is also removed from the drawing lists.
    /// </summary>
    public override bool DeleteNode(IConfigurationNode oNode, SortedList oAdditionalInformationPassed)
    {
        bool bReturnVal = true;
        bool bContinueInvokeParentDeleteNode = true;
        // True only when the key is present and its boxed value is true. It suppresses dialogs,
        // but a refusal still returns false.
        bool bSkipUI = oAdditionalInformationPassed != null && oAdditionalInformationPassed.ContainsKey(CKeys.UiSkipDialogs) && (bool)oAdditionalInformationPassed[CKeys.UiSkipDialogs];
        if (oNode != null)
        {
            if (m_oEnv.NetworkedMode)
            {
                // In networked mode, a network node whose panel is logged in, logically connected
                // or physically connected cannot be deleted. The method returns false before any
                // dependency or base delete runs.
                if (oNode.GetNodeName() == "NETWORK")
                {
                    CTreeNodeNetwork oNetworkNode = oNode as CTreeNodeNetwork;
                    if (oNetworkNode.PanelNode != null)
                    {
                        if ((oNetworkNode.PanelNode.IsLoggedIn) ||
                        (oNetworkNode.PanelNode.IsLogicallyConnected) ||
                        (oNetworkNode.PanelNode.IsPhysicallyConnected))
                        {
                            if (!bSkipUI)
                            {
                                CMessageBox.Show(m_oEnv.GetResource(10528), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            return false;
                        }
                    }
                }

                // A user referenced by rule state blocks is deleted here after a confirmation. A
                // user with no such references, or one that m_oDeletion reports as not deletable,
                // falls through to the normal path.
                if (oNode.GetNodeName() == "USER")
                {
                    CUserDependency oDependencyObj = (CUserDependency)m_oDependencyManager.GetDependencyObject(oNode);
                    string sValue = oNode.GetPropertyValue(m_oCommonlyUsedResources.ID);
                    List<IConfigurationNode> oRSBNodeList = new List<IConfigurationNode>();
                    oDependencyObj.FillRuleStateBlocksUsesOperator(sValue, oRSBNodeList, oNode);

                    if (oRSBNodeList.Count > 0)
                    {
                        if (m_oDeletion.IsDeletable(oNode, oNode.LinkedTreeNode))
                        {
                            if (!bSkipUI)
                            {
                                if (CMessageBox.Show(m_oEnv.GetResource(94206), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                {
                                    return false;
                                }
                            }

                            // Dependencies are processed before the node itself is deleted. The
                            // method then returns true directly, so base.DeleteNode is not called
                            // a second time.
                            this.CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
                            m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
                            bReturnVal = true;
                            return bReturnVal;
                        }
                    }
                }
            }

            // Check if the node to be deleted is a sensor
            if (LsniRasLogic.IsLsnSensor(oNode.m_oDefaultNode))
            {
                IConfigurationNode oLineModulesNode = null;
                // Looks up the LSNMODULES node for the sensor. Only when that node's saved module
                // type is LSN_TTAP does the three-way prompt below appear; other module types go
                // straight to the base delete.
                oLineModulesNode = m_oHelperClass.SetSelectedPPTypeNode(oNode, "LSNMODULES", true);
                if (oLineModulesNode != null)
                {
                    string sValue = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oLineModulesNode);
                    if (sValue == "LSN_TTAP")
                    {
                        int iSetIndex = 0;
                        // General confirmation message
                        for (iSetIndex = 0; iSetIndex < oNode.m_iNoOfSubNodes; iSetIndex++)
                        {
                            // The loop looks for the first child that is itself an LSN sensor. The
                            // break at the end means the prompt is shown at most once. If no such
                            // child exists, the flag stays true and base.DeleteNode runs.
                            IConfigurationNode oSensorNode = oNode.GetNode(iSetIndex);
                            if (LsniRasLogic.IsLsnSensor(oSensorNode.m_oDefaultNode))
                            {
                                DialogResult uiReturn;
                                string sDeleteCnfmInTTap = m_oEnv.GetResource(10505);
                                // The prompt is built from two resource texts, with the node's
                                // display name in brackets on its own line between them.
                                sDeleteCnfmInTTap = sDeleteCnfmInTTap + Environment.NewLine + " ( " + oNode.m_sDisplayName + " ) " + Environment.NewLine;
                                sDeleteCnfmInTTap = sDeleteCnfmInTTap + m_oEnv.GetResource(10506);

                                uiReturn = CMessageBox.Show(sDeleteCnfmInTTap, FormPanelView.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                                // Cancel leaves everything unchanged and returns false. The flag
                                // cleared below still keeps the base delete from running.
                                if (uiReturn == DialogResult.Cancel)
                                {
                                    bReturnVal = false;
                                }
                                else if (uiReturn == DialogResult.Yes)
                                {
                                    // Yes deletes the node together with all of its sensor
                                    // children, wrapped in the special wait message.
                                    DisplayMessagesObject.DisplaySpecialMessage(0);
                                    CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
                                    m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
                                    DisplayMessagesObject.EndSpecialMessage();
                                }
                                else if (uiReturn == DialogResult.No)
                                {
                                    // single sensor deletion code
                                    int iLoop = 0;
                                    // No deletes only this node and keeps its LSN sensor children.
                                    // They are detached first and reinserted under the parent,
                                    // starting at the index the deleted node held.
                                    int iIndex = oNode.m_iIndex;
                                    IConfigurationNode oPrntNode = oNode.m_oParent;
                                    IConfigurationNode oAddNode = null;
                                    ArrayList oSensorsToRetain = new ArrayList();

                                    bool bIsLSNEOL_Modules = false;
                                    DisplayMessagesObject.DisplaySpecialMessage(0);
                                    // On 2.5+ panels, when the first sensor child is an
                                    // LSNI_EOL_2W element, no children are detached. In that case
                                    // they are deleted along with the node.
                                    if (m_oEnv.IsPanel_2_5_And_Above && oSensorNode.IsType("EOL_ELEMENTS") && oSensorNode.GetNodeName() == "LSNI_EOL_2W")
                                    {
                                        bIsLSNEOL_Modules = true;
                                    }

                                    if (!bIsLSNEOL_Modules)
                                    {
                                        // The index advances only past kept nodes, because
                                        // RemoveAt shifts later entries down. For [S1, X, S2], S1
                                        // is removed at 0, X is skipped to index 1, and S2 is
                                        // removed at 1, leaving [X].
                                        while (iLoop < oNode.m_iNoOfSubNodes)
                                        {
                                            IConfigurationNode oNodeToRetain = oNode.GetNode(iLoop);
                                            if (LsniRasLogic.IsLsnSensor(oNodeToRetain.m_oDefaultNode))
                                            {
                                                oSensorsToRetain.Add(oNodeToRetain);
                                                oNode.RemoveUiNode(oNodeToRetain);
                                                oNode.m_oSubNodes.RemoveAt(iLoop);
                                            }
                                            else
                                            {
                                                iLoop = iLoop + 1;
                                            }
                                        }
                                    }

                                    // The sensors were already taken out of m_oSubNodes and the
                                    // UI, so this delete no longer reaches them.
                                    CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
                                    m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
                                    (FormPanelView.PanelTreeView as TreeView).BeginUpdate();
                                    iLoop = 0;
                                    // Each retained sensor goes in at the next position, which
                                    // keeps their order. If the deleted node sat at index 3, S1
                                    // lands at 3 and S2 at 4.
                                    for (iLoop = 0; iLoop < oSensorsToRetain.Count; iLoop++)
                                    {
                                        oAddNode = (IConfigurationNode)oSensorsToRetain[iLoop];
                                        oPrntNode.AddNode(oAddNode, iIndex);
                                        oPrntNode.InsertUiNode(iIndex, oAddNode);
                                        iIndex = iIndex + 1;
                                    }

                                    if (m_oEnv.IsPanel_2_7_And_Above)
                                    {
                                        if (m_oComAdrRelated == null)
                                        {
                                            m_oComAdrRelated = CComAdrRelated.GetInstance();
                                        }

                                        // On 2.7+ panels, back pointers are recalculated for the
                                        // whole parent subtree after the sensors have been
                                        // reinserted.
                                        m_oComAdrRelated.SetRecursiveBackPointer(oPrntNode);
                                    }

                                    (FormPanelView.PanelTreeView as TreeView).EndUpdate();
                                    DisplayMessagesObject.EndSpecialMessage();
                                }

                                // Whichever answer was given, this branch has finished the
                                // deletion, so the base delete is skipped.
                                bContinueInvokeParentDeleteNode = false;
                                break;
                            }
                        }
                    }
                }
            }
        }
        // Invoke the base delete function
        if (bContinueInvokeParentDeleteNode)
        {
            bReturnVal = base.DeleteNode(oNode, oAdditionalInformationPassed);
        }

        // Runs only after a successful delete. It drops the drawing element whose PanelNode is the
        // deleted node from the panel list and the server list, if such an element exists.
        if (bReturnVal && m_oEnv.IsPanel_2_8_And_Above)
        {
            if (oNode.GetNodeName() == "NETWORK")
            {
                if (m_oEnv.PanelList.Count > 0)
                {
                    CDrawingElement element = m_oEnv.PanelList.Find(p => p.PanelNode == oNode);
                    if (element != null)
                    {
                        m_oEnv.PanelList.Remove(element);
                    }
                }

                if (m_oEnv.ServerList.Count > 0)
                {
                    CDrawingElement element = m_oEnv.ServerList.Find(p => p.PanelNode == oNode);
                    if (element != null)
                    {
                        m_oEnv.ServerList.Remove(element);
                    }
                }
            }
        }

        return bReturnVal;
    }
    #endregion DELETION LOGIC

    #region OPC SERVER LOGIC

    /// <summary>
    /// check for invalid connection with opc server 
    /// and if invalid then display message
    /// </summary>
    private void ValidateAssignedOPCServers()
    {
        // get current node
        var oCurrentNode = (CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode;

        // get nodes other than current network node
        List<IConfigurationNode> oExceptionalNodes = new List<IConfigurationNode>();
        ArrayList oInvalidAssignedServers = new ArrayList();
        // The foreach casts every sibling to CTreeNodeNetwork, so the parent's subnodes are
        // expected to all be network nodes.
        foreach (CTreeNodeNetwork node in oCurrentNode.m_oParent.m_oSubNodes)
        {
            if (node != oCurrentNode)
            {
                oExceptionalNodes.Add(node);
            }
        }

        // The current node is checked against all of its sibling network nodes. The invalid-server
        // list is filled by the check, but this method does not read it afterwards.
        m_oNetworkCheck.CheckForInValidAssignedOPCServers(oCurrentNode, oExceptionalNodes, oInvalidAssignedServers);
    }

    /// <summary>
    /// check for invalid connectable-to panel assignments
    /// </summary>
    private void ValidateConnectablePanels()
    {
        // get current node
        var oCurrentNode = (CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode;

        // get nodes other than current network node
        List<IConfigurationNode> oExceptionalNodes = new List<IConfigurationNode>();
        ArrayList oInvalidConnectableToNodes = new ArrayList();
        foreach (CTreeNodeNetwork node in oCurrentNode.m_oParent.m_oSubNodes)
        {
            if (node != oCurrentNode)
            {
                oExceptionalNodes.Add(node);
            }
        }

        // Same sibling collection as the OPC check, but it validates connectable-to assignments
        // instead.
        m_oNetworkCheck.CheckForInValidConnectableToNode(oCurrentNode, oExceptionalNodes, oInvalidConnectableToNodes);
    }

    /// <summary>
    /// reads imports from networkadmin andbuids data table
    /// </summary>
    /// <returns></returns>
    private DataTable GetImportsItemsData()
    {
        string sEnumList = string.Empty;
        sEnumList = m_oEnv.GetResource(20010);

        try
        {
            // One row is produced per used import of the enclosing NETWORK node. The constants
            // below must match these column names.
            DataTable reducedImports = new DataTable("ImportsItems");
            reducedImports.Columns.Add("NodeName", typeof(string));
            reducedImports.Columns.Add("ElementType", typeof(string));
            reducedImports.Columns.Add("LocalAddress", typeof(string));

            const string NodeName = "NodeName";
            const string SElementType = "ElementType";
            const string SLocalAddress = "LocalAddress";

            DataRow oRow;
            CImportedSi oImportedSi = null;
            IConfigurationNode oUsedImports = null;
            CTreeNodeNetwork oPanelNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "NETWORK", true);

            if (oPanelNode != null)
            {
                // The display name of the enclosing network is kept in m_sImportsNodeName along
                // with the table.
                m_sImportsNodeName = oPanelNode.m_sDisplayName;
                oUsedImports = oPanelNode.UsedSisAdmin;
                if (oUsedImports.m_oSubNodes.Count != 0)
                {
                    foreach (IConfigurationNode node in oUsedImports.m_oSubNodes)
                    {
                        oImportedSi = null;
                        oImportedSi = (CImportedSi)node;
                        char[] cSeperators = { ' ' };
                        if (oImportedSi != null)
                        {
                            string[] sValues;
                            // Takes the third space-separated part of the display name and splits
                            // it on dots. For "a b w.x.y.z.v", NodeName becomes "w.x" and
                            // LocalAddress becomes "z.v".
                            sValues = oImportedSi.m_sDisplayName.Split(cSeperators, 3)[2].Split('.');

                            if (sValues.Length != 0)
                            {
                                oRow = reducedImports.NewRow();
                                oRow[NodeName] = sValues[0] + "." + sValues[1];
                                // The element type is the display text of the enum value stored
                                // under the property named by resource 20010.
                                oRow[SElementType] = m_oEnumList.GetDisplayValue(oImportedSi.GetPropertyValue(sEnumList));
                                oRow[SLocalAddress] = sValues[3] + "." + sValues[4];

                                reducedImports.Rows.Add(oRow);
                            }
                        }
                    }
                }
            }

            return reducedImports;
        }
        catch (Exception e)
        {
            // Any failure while building the table is shown to the user, and null is returned
            // instead of a partial table.
            CMessageBox.Show(e.Message.ToString());
            return null;
        }
    }
    #endregion OPC SERVER LOGIC

    #region CLEAN UP CONFIGURATION UPON ADDING PANELS (SLIM, SP+, SP3002 )

    /// <summary>
    /// to do any remote keypad node visibility settings
    /// </summary>
    /// <param name="oNewNetworkNode"></param>
    public override void DoRemoteKeypadAdjustments(IConfigurationNode oNewNetworkNode)
    {
        // On 2.5+ panels, the DAYS entries under the SCHEDULER node of the new panel's logical
        // grouping are removed.
        if (m_oEnv.IsPanel_2_5_And_Above && (oNewNetworkNode != null) && (((CTreeNodeNetwork)oNewNetworkNode).PanelNode != null))
        {
            var oSchedulerAdmin = CExtendedHelperClass.SetSelectedTreeNode(((CTreeNodeNetwork)oNewNetworkNode).PanelNode.LogicalGroupingNode, "SCHEDULER", false);

            if (oSchedulerAdmin != null)
            {
                var oDaysNode = CExtendedHelperClass.SetSelectedTreeNode(oSchedulerAdmin, "DAYS", false);
                if (oDaysNode != null)
                {
                    oDaysNode.m_oSubNodes.Clear();
                }
            }
        }

        CRemoteKeyPadAdjustments oRemoteKeyPadAdjustments = null;
        oRemoteKeyPadAdjustments = new CRemoteKeyPadAdjustments(m_oEnv);

        // Cleanup and hiding run only when the new node has a panel; the later Areas_Admin access
        // has the same guard.
        if ((oNewNetworkNode != null) && (((CTreeNodeNetwork)oNewNetworkNode).PanelNode != null))
        {
            // CleanUpConfig runs before HideNodes, and both receive the network node together with
            // its panel.
            oRemoteKeyPadAdjustments.CleanUpConfig((CTreeNodeNetwork)oNewNetworkNode, ((CTreeNodeNetwork)oNewNetworkNode).PanelNode);
            oRemoteKeyPadAdjustments.HideNodes((CTreeNodeNetwork)oNewNetworkNode, ((CTreeNodeNetwork)oNewNetworkNode).PanelNode);
        }

        if ((oNewNetworkNode != null) && (((CTreeNodeNetwork)oNewNetworkNode).PanelNode != null))
        {
            var logicalGroupingAreasAdmin = CExtendedHelperClass.SetSelectedTreeNode(((CTreeNodeNetwork)oNewNetworkNode).PanelNode.LogicalGroupingNode, "Areas_Admin", false);

            // Areas_Admin is emptied on every call with a panel, whatever the panel version.
            if (logicalGroupingAreasAdmin != null)
            {
                logicalGroupingAreasAdmin.m_oSubNodes.Clear();
            }
        }
    }


    /// <summary>
    /// do not use onboard nodes for remote keypad
    /// </summary>
    /// <param name="oNewNetworkNode"></param>
    public override void AddNodeToRemoteKeypad(IConfigurationNode oNewNetworkNode)
    {
        // Builds the remote keypad structure under the new network node in three steps. It appends
        // RK_DATA to CONFIG_DATA, adds a CONNECTABLE node at the host panel's index, and reworks
        // the host panel's ONBOARD power nodes.
        var oHostPanel = oNewNetworkNode.GetNode("PANEL");
        IDefaultConfigurationNode oConnectableNode = m_oDefaultNodesTable["CONNECTABLE"];

        // add new remote key pad node and copying variable from current node
        IConfigurationNode oRemoteKeyData = new CTreeNode(m_oDefaultNodesTable["RK_DATA"]);
        // The three properties named by resources 70066, 70067 and 70070 are copied from the
        // currently selected tree node into the new RK_DATA node.
        oRemoteKeyData.SetPropertyValue(m_oEnv.GetResource(70066), m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(70066)));
        oRemoteKeyData.SetPropertyValue(m_oEnv.GetResource(70067), m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(70067)));
        oRemoteKeyData.SetPropertyValue(m_oEnv.GetResource(70070), m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(70070)));
        IConfigurationNode oConfigurationDataNode = oNewNetworkNode.GetNonVisibleNode("CONFIG_DATA");

        // Using the current count as the index appends RK_DATA after any existing configuration
        // data.
        int iindex = oConfigurationDataNode.m_oSubNodes.Count;
        CExtendedHelperClass.AddNode(oConfigurationDataNode, oRemoteKeyData, iindex);

        // add connectable node at the position of the host panel
        m_oAddition.AddNodes(oNewNetworkNode, oNewNetworkNode.LinkedTreeNode, oConnectableNode, 1, false, oHostPanel.m_iIndex, false);

        IConfigurationNode oOnboardNode;
        IConfigurationNode oAddedPowerNodeToOnboard = null;
        IDefaultConfigurationNode oObPowerNode = m_oDefaultNodesTable["OB_POWER_INS"];
        IDefaultConfigurationNode oMainPowerNode = m_oDefaultNodesTable["MAIN_POWER"];
        oOnboardNode = oHostPanel.GetNode("ONBOARD");

        if (oOnboardNode != null)
        {
            // Only the first GROUND node is force-deleted. The break also ends the enumeration
            // right after the deletion.
            foreach (IConfigurationNode node in oOnboardNode.m_oSubNodes)
            {
                if (node.GetNodeName() == "GROUND")
                {
                    m_oDeletion.ForcedDeleteNode(node, node.LinkedTreeNode);
                    break;
                }
            }

            if (oObPowerNode != null)
            {
                // The created OB_POWER_INS node goes into the non-visible subnodes, while two
                // MAIN_POWER nodes are appended to the end of the visible subnodes.
                oAddedPowerNodeToOnboard = m_oEnv.NodeCreator.CreateNode(oObPowerNode);
                m_oAddition.AddNodes(oOnboardNode, oOnboardNode.LinkedTreeNode, oMainPowerNode, 2, false, oOnboardNode.m_oSubNodes.Count, false);
                if (oAddedPowerNodeToOnboard != null)
                {
                    oOnboardNode.m_oNonVisibleSubNodes.Add(oAddedPowerNodeToOnboard);
                }

                try
                {
                    // Every MAIN_POWER child gets the property named by resource 67301 set to "0".
                    // Any exception here is swallowed, so the method still completes.
                    foreach (IConfigurationNode powerNode in oOnboardNode.m_oSubNodes)
                    {
                        if (powerNode.GetNodeName() == "MAIN_POWER")
                        {
                            powerNode.SetPropertyValue(m_oEnv.GetResource(67301), "0");
                        }
                    }
                }
                catch (Exception)
                {
                    // ignore exception when changeover node is not available
                }
            }
        }
    }

    #endregion CLEAN UP CONFIGURATION UPON ADDING PANELS (SLIM, SP+, SP3002 )

    #region UTIL FUNCTIONS

    // is to call while reading project to open panel node
    private void LoadAllNodes()
    {
        // Gathers the panel nodes under the current tree node and loads every one that is not yet
        // UI-loaded, except remote keypads. One wait message and one tree update batch cover the
        // whole pass.
        List<IConfigurationNode> oNetworkNodes = new List<IConfigurationNode>();
        m_oNetworkCheck.GetAllPanelNodes(oNetworkNodes, m_oEnv.m_oCurrentTreeNode);

        m_tvTreeView.BeginUpdate();
        DisplayMessagesObject.DisplaySpecialMessage(0);

        foreach (IConfigurationNode node in oNetworkNodes)
        {
            if (!node.IsUILoaded)
            {
                if (!m_oNetworkCheck.IsRemoteKeyPad(node))
                {
                    // Passing false keeps LoadUnloadNetwork from opening its own wait message
                    // inside the one already shown here.
                    LoadUnloadNetwork(node, true, false);
                }
            }
        }

        DisplayMessagesObject.EndSpecialMessage();
        m_tvTreeView.EndUpdate();
    }

    #endregion UTIL FUNCTIONS

    #region NARROW MODE CONTEXT MENU

    /// <summary>
    /// Shows the Sensitivities.
    /// </summary>
    /// <param name="CurrentContextMenu">The current context menu.</param>
    /// <param name="sResourceName">Name of the s resource.</param>
    /// <param name="sMenuItemToAdd">The s menu item to add.</param>
    /// <param name="bIsRASSensor">if set to <c>true</c> [b is ras sensor].</param>
    private void FillSensitivities(ContextMenu CurrentContextMenu, string sResourceName, string sMenuItemToAdd, bool bIsRASSensor)
    {
        int iEnumNumber = 0;
        string sEnumList = string.Empty;
        string SelectedSRP = string.Empty;
        bool isTMS = false;

        MenuItem menuSensitivity = null;
        // The submenu caption is the given item text followed by resource 82657. The submenu is
        // attached to the context menu before its entries are added.
        menuSensitivity = new MenuItem(sMenuItemToAdd + " " + m_oEnv.GetResource(82657));
        CurrentContextMenu.MenuItems.Add(menuSensitivity);
        sEnumList = m_oHelper.GetSaveValue(sResourceName, m_oEnv.m_oCurrentTreeNode);
        SelectedSRP = m_oEnumList.GetDisplayValue(sEnumList);

        // RAS sensors take their choices from CRASSensitivity. The list is filtered by the cell
        // type derived from the saved value, and the TMS variant is used only for RAS_SENSOR_TMS
        // nodes.
        if (bIsRASSensor)
        {
            // If RAS sensor (mapped to new 8235 codeset
            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "RAS_SENSOR_TMS")
            {
                isTMS = true;
            }

            CRASSensitivity rasSensor = new CRASSensitivity(m_oEnv, isTMS);
            string cellType = rasSensor.GetCellTypeFromSaveValue(sEnumList);
            ArrayList sensitivities = rasSensor.GetValidSensitivities(cellType);
            sensitivities.Sort();

            foreach (string sensitivity in sensitivities)
            {
                CExtendedMenuItem item = new CExtendedMenuItem(sensitivity);
                menuSensitivity.MenuItems.Add(item);
                // Tag and Modifier carry the target node and the property resource name, so a
                // click can be applied to the right property.
                item.Tag = m_oEnv.m_oCurrentTreeNode;
                item.Modifier = sResourceName;

                // The entry whose text equals the current display value is shown checked. If
                // nothing matches, no entry is checked.
                if (sensitivity == SelectedSRP)
                {
                    item.Checked = true;
                }
            }
        }
        else
        {
            iEnumNumber = m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sResourceName).EnumResourceNumber;
            // Other sensors take their choices from the property's enum resource. The part after
            // the first ';' is split on ','. For "k;b,a" the entries are a and b after sorting.
            ArrayList sValueArray = new ArrayList(m_oEnv.GetResource(iEnumNumber).Split(';')[1].Split(','));
            sValueArray.Sort();

            sEnumList = m_oHelper.GetSaveValue(sResourceName, m_oEnv.m_oCurrentTreeNode);
            SelectedSRP = m_oEnumList.GetDisplayValue(sEnumList);

            // Add all available sensitivities to the Soottype dependend as context menu
            foreach (string sValue in sValueArray)
            {
                CExtendedMenuItem item = new CExtendedMenuItem(sValue);
                item.Tag = m_oEnv.m_oCurrentTreeNode;
                item.Modifier = sResourceName;
                menuSensitivity.MenuItems.Add(item);

                if (sValue == SelectedSRP)
                {
                    item.Checked = true;
                }
            }
        }
    }
    #endregion

    #region LOAD/UNLOAD NETWORK/PANEL
    public override void LoadUnloadNetwork(IConfigurationNode oPanelNode, bool bLoad, bool bShowSpecialMessage)
    {
        // Caching is enabled for the whole load or unload, and the finally block disables it again
        // even after an exception.
        CacheController.EnableCaching();
        try
        {
            if (bLoad)
            {
                if (bShowSpecialMessage)
                {
                    DisplayMessagesObject.DisplaySpecialMessage(0);
                }

                // Existing UI children, such as the unload placeholder, are cleared before the
                // subtree is rebuilt from m_oSubNodes.
                oPanelNode.LinkedTreeNode.Nodes.Clear();
                // On-load dependencies are switched off while BuildTree creates the nodes and
                // switched back on afterwards.
                m_bExecuteOnLoadDependency = false;
                BuildTree(oPanelNode.m_oSubNodes, oPanelNode, oPanelNode.LinkedTreeNode, false, false);
                m_bExecuteOnLoadDependency = true;

                // After the build, display names are refreshed for every LED under each LED_MODULE
                // and for each PROGRAM_TIME node in the logical grouping.
                List<IConfigurationNode> oLEDModulesNodes = new List<IConfigurationNode>();
                (oPanelNode as CTreeNodePanel).GetNodeNameList("LED_MODULE", oLEDModulesNodes);
                foreach (IConfigurationNode oLEDModule in oLEDModulesNodes)
                {
                    foreach (IConfigurationNode oLED in oLEDModule.m_oSubNodes)
                    {
                        m_oDependencyManager.UpdateDisplayNameOfNode(oLED, oLED.LinkedTreeNode);
                    }
                }

                List<IConfigurationNode> oPrgTime = new List<IConfigurationNode>();
                m_oHelperClass.GetAllOfSpecificName(oPrgTime, (oPanelNode as CTreeNodePanel).LogicalGroupingNode, "PROGRAM_TIME", true, false);

                foreach (IConfigurationNode node in oPrgTime)
                {
                    m_oDependencyManager.UpdateDisplayNameOfNode(node, node.LinkedTreeNode);
                }

                // A loaded panel gets overlay index -1 and an unloaded one gets 17. Export and
                // import icons are then refreshed for the parent network.
                oPanelNode.UiImageOverlayIndex = -1;
                LoadExportsImports(oPanelNode.m_oParent as CTreeNodeNetwork);
                if (bShowSpecialMessage)
                {
                    DisplayMessagesObject.EndSpecialMessage();
                }
            }
            else
            {
                // Unloading discards the UI nodes and adds one placeholder child so the tree node
                // can still be expanded.
                oPanelNode.DumpUI();

                oPanelNode.LinkedTreeNode.Nodes.Add("LOCAL_CONFIGURATION");

                // Saved-file dependencies are replayed only before initialisation is over or in
                // new-panel mode.
                if ((InitOver == false) || (NewPanelMode == true))
                {
                    LoadFromSavedFile(oPanelNode);
                }

                oPanelNode.UiImageOverlayIndex = 17;
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged and not rethrown, so callers cannot tell whether the load or
            // unload succeeded.
            ex.WithLog(_logger);
        }
        finally
        {
            CacheController.DisableCaching();
        }
    }

    private void LoadExportsImports(CTreeNodeNetwork oNetwork)
    {
        IConfigurationNode oExportableSis = oNetwork.ReplicatedSisAdmin;
        IConfigurationNode oExportsAdmin = oNetwork.ExportsAdminNode;
        IConfigurationNode oImportsAdmin = oNetwork.ImportsAdminNode;
        IConfigurationNode oUsedSis = oNetwork.UsedSisAdmin;

        // The shared resources instance is created on first use if it has not been set yet.
        m_oCommonlyUsedResources ??= CCommonlyUsedResources.GetInstance(m_oEnv);

        // Exportable Sis
        foreach (CExportedSi si in oExportableSis.m_oSubNodes)
        {
            // Group-scoped exportable SIs and exported counters get image 8, and all other scopes
            // get image 6. Imported counters and used SIs get image 7. Nodes without a LinkedNode
            // are skipped.
            if (si.GetPropertyValue(m_oCommonlyUsedResources.Scope) == "GROUP")
            {
                if (si.LinkedNode != null)
                {
                    {
                        si.LinkedNode.UiImageIndex = 8;
                    }
                }
            }
            else if (si.LinkedNode != null)
            {
                si.LinkedNode.UiImageIndex = 6;
            }
        }

        // Exportable (group) counters
        foreach (CTreeNodeExportedCounter expCounter in oExportsAdmin.m_oSubNodes)
        {
            if (expCounter.GetPropertyValue(m_oCommonlyUsedResources.Scope) == "GROUP")
            {
                if (expCounter.LinkedNode != null)
                {
                    {
                        expCounter.LinkedNode.UiImageIndex = 8;
                    }
                }
            }
            else if (expCounter.LinkedNode != null)
            {
                expCounter.LinkedNode.UiImageIndex = 6;
            }
        }

        // Imported counters
        foreach (CTreeNodeImportedCounter impCounter in oImportsAdmin.m_oSubNodes)
        {
            if (impCounter.LinkedNode != null)
            {
                impCounter.LinkedNode.UiImageIndex = 7;
            }
        }

        // Imported Sis - normal Sis > don't have their MetaData set!
        foreach (CImportedSi si in oUsedSis.m_oSubNodes)
        {
            if (si.LinkedNode != null)
            {
                si.LinkedNode.UiImageIndex = 7;
            }
        }
    }

    private void LoadFromSavedFile(IConfigurationNode oPanelNode)
    {
        int retryCount = 0;
        // The loop bound is re-read on every pass, so changes to the child count made during the
        // pass are picked up.
        for (int i = 0; i < oPanelNode.m_iNoOfSubNodes; i++)
        {
            var oChildNode = oPanelNode.m_oSubNodes[i];
            m_oDependencyManager.OnLoadFromSavedFile(oChildNode);

            if (oChildNode.Visible == false && !oChildNode.IsDevice(DeviceNodeName.Led))   //After getting the problem for back pointer set failure in old file while loading we fell we have to handle the led visibility only outside this "fix" [TFS-22380]
            {
                // A child that is still invisible after the dependency call and is not an LED is
                // processed again at the same index.
                i--;

                retryCount++;
                // After 101 consecutive invisible results, the error is logged. The i++ cancels
                // the decrement so the loop moves on, and the counter restarts for the next child.
                if (retryCount > 100)
                {
                    Logger.Error("Failed to update visibility of `{0}` after {1} retries", oChildNode, retryCount);
                    i++;
                    retryCount = 0;
                }
            }
            else
            {
                // Resetting on success makes the limit apply to consecutive retries of one child.
                retryCount = 0;
            }

            // The recursion into a child's subtree, and the LED step below, also run on every
            // retry pass.
            if (oChildNode.m_iNoOfSubNodes > 0)
            {
                LoadFromSavedFile(oChildNode);
            }

            // For a function key, the dependency call is repeated on its first function-key LED
            // child. That LED is exempt from the visibility retry above.
            if (oChildNode.IsDevice(DeviceNodeName.FunctionKey))
            {
                var led = oChildNode.FirstChildOf(DeviceNodeName.FunctionKeyLed);

                if (led != null)
                {
                    m_oDependencyManager.OnLoadFromSavedFile(led);
                }
            }
        }
    }
    #endregion
}
