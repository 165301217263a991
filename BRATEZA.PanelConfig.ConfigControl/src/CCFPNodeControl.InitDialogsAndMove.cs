/*
 * Reconfigures LSN loop buses and picks configuration dialogs for the panel-configuration tree.
 * Port helpers swap bus port numbers and notify the dependency manager. Init sorts faceplate
 * children after base init succeeds. ShowDialogFor picks a dialog file from node name, parent,
 * panel version and networked mode, delegates to the base dialog, then restores the static
 * CSetConNodeDeletion.PropertiesBeingUpdated flag. ProcessSplitMergeOperation gathers nodes
 * through GetNodesToBeMoved and re-parents them with ProcessMove, updating topology, addresses and
 * last-element marks. Tree repaint uses the m_oEnv.CallBeginUpdate/CallEndUpdate handshake:
 * BeginUpdate only when CallBeginUpdate is true, with both flags flipped so the matching EndUpdate
 * runs once.
 */
using BRATEZA.PanelConfig.VersionConvert;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class CCFPNodeControl : CNodeControl
    {
        /// <summary>
        /// Check and shift BusPort of LSN Bus if its property is changed
        /// </summary>
        private void ShiftLSNBusPort()
        {
            // The current node's port is read as an integer and drives the swap below.
            int lBusPort = CBasicHelperClass.ConvertToInt(m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oCommonlyUsedResources.Port));
            ArrayList alProperties = new ArrayList();
            // Ports other than 1 and 2 are left as they are, yet still written back and announced.
            // For example, port 3 stays 3.
            int iNewPort = lBusPort;
            
            //swap which port it uses
            if (lBusPort == 1)
            {
                iNewPort = 2;
            }
            else if (lBusPort == 2)
            {
                iNewPort = 1;
            }
            // The properties are copied into alProperties before SetPropertyValue runs, so the
            // list handed to OnUpdateOfProperties reflects the node as it was before the port
            // change.
            m_oEnv.m_oCurrentTreeNode.CopyAllProperties(alProperties, null);
            m_oEnv.m_oCurrentTreeNode.SetPropertyValue(m_oCommonlyUsedResources.Port, iNewPort.ToString());
            // The dependency manager gets the configuration node, its tree node and the pre-change
            // property list. The display name is refreshed afterwards so it can show the new port.
            m_oDependencyManager.OnUpdateOfProperties(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentTreeNode.LinkedTreeNode, alProperties);
            //Update DisplayName
            m_oDependencyManager.UpdateDisplayNameOfNode(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentTreeNode.LinkedTreeNode);
        }

        /// <summary>
        /// Swap BusPort numbers for BusNode S1 and S2
        /// </summary>
        /// <param name="oLSNModule"></param>
        private void SwapLSNBusesport(IConfigurationNode oLSNModule)
        {
            IConfigurationNode oNode1 = null;
            IConfigurationNode oNode2 = null;
            // i holds the child count fixed at loop start. Children are scanned in index order,
            // and only the first two LSN_BUS children are taken; the loop breaks once the second
            // is found.
            for (int i = oLSNModule.m_iNoOfSubNodes, j = 0; j < i; j++)
            {
                IConfigurationNode oChildNode = oLSNModule.GetNode(j);
                if (oChildNode.GetNodeName() == "LSN_BUS")
                {
                    if (oNode1 == null)
                    {
                        oNode1 = oChildNode;
                    }
                    else if (oNode2 == null)
                    {
                        oNode2 = oChildNode;
                        break;
                    }
                }
            }
            // With fewer than two LSN_BUS children, nothing is changed.
            if ((oNode1 != null) && (oNode2 != null))
            {
                // Both port strings are read before either is written, so the swap uses the
                // original values. Ports "1" and "2" become "2" and "1".
                string sPort1 = oNode1.GetPropertyValue(m_oCommonlyUsedResources.Port);
                string sPort2 = oNode2.GetPropertyValue(m_oCommonlyUsedResources.Port);
                CAddition oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
                ArrayList alProperties = new ArrayList();
                oNode1.CopyAllProperties(alProperties, null);
                oNode1.SetPropertyValue(m_oCommonlyUsedResources.Port, sPort2);
                // The property is changed even when the node has no tree node. Dependency updates
                // and the display refresh run only when a linked tree node exists.
                if (oNode1.LinkedTreeNode != null)
                {
                    m_oDependencyManager.UpdateDisplayNameOfNode(oNode1, oNode1.LinkedTreeNode);
                    m_oDependencyManager.OnUpdateOfProperties(oNode1, oNode1.LinkedTreeNode, alProperties);
                }
                // The list is cleared so the second node's snapshot does not carry the first
                // node's properties.
                alProperties.Clear();
                oNode2.CopyAllProperties(alProperties, null);
                oNode2.SetPropertyValue(m_oCommonlyUsedResources.Port, sPort1);
                if (oNode2.LinkedTreeNode != null)
                {
                    m_oDependencyManager.UpdateDisplayNameOfNode(oNode2, oNode2.LinkedTreeNode);
                    m_oDependencyManager.OnUpdateOfProperties(oNode2, oNode2.LinkedTreeNode, alProperties);
                }
            }
        }

        /// <summary>
        /// Init System
        /// </summary>
        /// <returns></returns>
        protected override bool Init()
        {
            // Faceplate sorting runs only after a successful base init. The base result is
            // returned unchanged either way.
            bool bResult = base.Init();

            if (bResult)
            {
                // m_oAddition must be a CMagicPanelAddition; otherwise the cast throws
                // InvalidCastException.
                bool bUseSortByName = ((CMagicPanelAddition)m_oAddition).IsPanelSortByNameChosen();
                List<IConfigurationNode> alListOfFacePlates = new List<IConfigurationNode>();
                ArrayList alNodeSortValue = new ArrayList();

                alListOfFacePlates.Clear();
                alNodeSortValue.Clear();

                // Collects into alListOfFacePlates the nodes matching the name from resource
                // 60500, searching from the first configuration subnode and the first tree root.
                CBasicHelperClass.GetAllOfSpecificName(alListOfFacePlates, alNodeSortValue, m_oEnv.m_oSubNodes[0], m_tvTreeView.Nodes[0], m_oEnv.GetResource(60500), true);

                //Sort Panel Module
                string sModifierPanel = m_oEnv.GetResource(20008);
                // Each faceplate's children are sorted with the "PANELMODULES" modifier, by name
                // or by position according to the user's panel sort choice.
                for (int i = 0; i < alListOfFacePlates.Count; i++)
                {
                    m_oAddition.SortNodes(alListOfFacePlates[i], bUseSortByName, sModifierPanel, true , false, "PANELMODULES");
                }
            }
            return bResult;
        }

        /// <summary>
        /// Init TreeView
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="bReadFile"></param>
        /// <returns></returns>
        public override bool InitTreeView(string sFileName, bool bReadFile)
        {
            // Account conversion runs before base.InitTreeView builds the tree from sFileName. New
            // files skip it.
            if (bReadFile)  // call only for loading an existing file (not for new file)
            {
                var lVersionConverter = new CVConvert(m_oEnv);
                lVersionConverter.InspectAndConvertRPSAccount(sFileName);
            }
            return base.InitTreeView(sFileName, bReadFile);
        }

        /// <summary>
        /// Open dialog for 
        /// Panel configuration(FPA_5000) (IconConfig || AdvancedConfig) 
        /// Controller configuration(FACP_8000) (AdvancedConfig)
        /// </summary>
        /// <param name="oNode"></param>
        /// <param name="dlgResxfFileName"></param>
        /// <param name="bIsAdvancedDlg"></param>
        /// <param name="createPanelConfiguration"></param>
        /// <returns></returns>
        public override DialogResult ShowDialogFor(IConfigurationNode oNode,
            string dlgResxfFileName, bool bIsAdvancedDlg, CreatePanelConfiguration createPanelConfiguration = null)
        {
            // The static flag's prior value is kept so it can be restored after the dialog, on
            // both the normal and the exception path.
            var prevState = CSetConNodeDeletion.PropertiesBeingUpdated;
            if (oNode != null)
            {
                // A node with a READONLY key shows that value with the display name and returns
                // None without opening a dialog. This exit comes before the flag is set, so
                // nothing needs restoring.
                if (oNode.GetValueOfKey("READONLY") != null)
                {
                    CMessageBox.Show(oNode.GetValueOfKey("READONLY").ToString() + " " + oNode.m_sDisplayName);
                    return DialogResult.None;//just in case the user presses ok
                }

                // Panel modules switch the sort to positional with the "PANELMODULES" modifier and
                // disable the default sort. The two booleans are reset after the dialog only for
                // non-advanced dialogs.
                if (oNode.m_oDefaultNode.IsType("PANELMODULES"))//positional sort
                {
                    m_bUseModifierForSort = true;
                    m_bModifierIsNodeName = false;
                    m_sModifier = "PANELMODULES";
                    m_bDisableDefaultSort = true;
                }
                //To check whether the property is being updated.
                CSetConNodeDeletion.PropertiesBeingUpdated = true;
            }

            // The dialog-file checks run in sequence, so a later match overrides an earlier one.
            // For example, a networked PANEL first gets a version-specific file and then may be
            // replaced by the remote-keypad file. Printers whose type (resource 68100) equals the
            // display value of PT_NET_PRINTER get the network printer dialog; other printers get
            // one only in networked mode.
            if(oNode.GetNodeName() == "PRINTER")
            {
                string oSerialPrinterValue = ((ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes)).GetDisplayValue("PT_NET_PRINTER");
                if (oNode.GetPropertyValue(m_oEnv.GetResource(68100)) == oSerialPrinterValue)
                {
                    dlgResxfFileName = "Printer_Network.resx";
                }
                else if(m_oEnv.NetworkedMode)
                {
                    dlgResxfFileName = "Printer_NetworkPanel.resx";
                }
            }

            // Applies only to the simple dialog of a NET_INTERFACE whose property (resource 70056)
            // equals resource 94395.
            if (!bIsAdvancedDlg && oNode.GetNodeName() == "NET_INTERFACE" &&
                oNode.GetPropertyValue(m_oEnv.GetResource(70056)) == m_oEnv.GetResource(94395))
            {
                dlgResxfFileName = "Net_InterfaceDlg_2_8.resx";
            }

            // In networked mode, these LSNI port nodes get the alternate dialog unless their
            // parent is LSNI_IN1.
            if (oNode.GetNodeName() == "LSNI_IN2_PORT" || oNode.GetNodeName() == "LSNI_IN8R1_PORT")
            {
                if (m_oEnv.NetworkedMode)
                {
                    if (oNode.m_oParent.GetNodeName() != "LSNI_IN1")
                    {
                        dlgResxfFileName = "Lsni_In2_Port_2_1.resx";
                    }
                }
            }

            // In networked mode, the dialog depends on the parent's name; other parents keep the
            // passed file. The RAS_TMS_RB case also clears the environment's
            // NodeToOverrideAddress.
            if (oNode.GetNodeName() == "RAS_SENSOR_TMS")
            {
                if (m_oEnv.NetworkedMode)
                {
                    if (oNode.m_oParent.GetNodeName() == "RAS_TMS_RB")
                    {
                        m_oEnv.NodeToOverrideAddress = null;
                        dlgResxfFileName = "MicroSens_RB.resx";
                    }
                    else if (oNode.m_oParent.GetNodeName() == "RAS_SENSOR_TMS")
                    {
                        dlgResxfFileName = "RoomDlg.resx";
                    }
                    else if (oNode.m_oParent.GetNodeName() == "RAS_TMS_NOFAN")
                    {
                        dlgResxfFileName = "Microsens_DB.resx";
                    }
                }
            }

            if (oNode.GetNodeName() == "PANEL")
            {
                if (m_oEnv.NetworkedMode)
                {
                    // The version flags are tested newest first and the first match wins;
                    // non-networked panels keep the passed file.
                    if (m_oEnv.IsCompactFirePanel_3_1_And_Above)
                    {
                        dlgResxfFileName = "PanelDialog_NET_CFP_3_0.resx";
                    }
                    else if (m_oEnv.IsCompactFirePanel_2_10_And_Above)
                    {
                        dlgResxfFileName = "PanelDialog_NET_CFP_2_10.resx";
                    }
                    else
                    {
                        dlgResxfFileName = "PanelDialog_NET_CFP.resx";
                    }
                }
            }

            // To handle dialog laoding for advanced configuration in Condition Switch nodes
            if (m_oEnv.NetworkedMode && oNode.m_oDefaultNode.IsType("CONDITIONS") &&
               oNode.m_oParent.GetNodeName() == "RULE_STATE" && oNode.m_iIndex == 0)
            {
                // Only the first condition (index 0) under a RULE_STATE parent, in networked mode,
                // gets this dialog.
                dlgResxfFileName = "Condition_Elapse.resx";
            }

            // to see if Icon config or Advanced config of Panel or Controller
            // need to change faceplate image based on panel type and node type
            if (oNode.GetNodeName() == "PANEL")
            {
                // Looks up the NETWORK tree node for the panel. The remote-keypad types
                // FPA5000_RK, FPA5000_RK-C and FMR_8000 override any PANEL dialog chosen above.
                CTreeNodeNetwork oPanelType = CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", true) as CTreeNodeNetwork;
                if (oPanelType.NodeType_SaveProperty == "FPA5000_RK" ||
                     oPanelType.NodeType_SaveProperty == "FPA5000_RK-C"  || oPanelType.NodeType_SaveProperty == "FMR_8000")
                {
                    dlgResxfFileName = "PanelDlg_RemoteKeyPad.resx";
                }
            }

            if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
            {
                if (oNode.GetNodeName() == "NETWORK")
                {
                    if (!bIsAdvancedDlg)
                    {
                        // On panel 2.8 and above, the simple dialog of a NETWORK node whose saved
                        // type (resource 70054) is one of the three server types gets a node-info
                        // dialog.
                        if (m_oHelper.GetSaveValue(m_oEnv.GetResource(70054), oNode) == "OPC_SERVER" ||
                           m_oHelper.GetSaveValue(m_oEnv.GetResource(70054), oNode) == "FSI_SERVER" ||
                            m_oHelper.GetSaveValue(m_oEnv.GetResource(70054), oNode) == "MCP_SERVER")
                        {
                            // Version 3.1 being less than or equal to the current account version
                            // means accounts from 3.1 on get the _3_1 dialog.
                            dlgResxfFileName = AccountVersion.Version3Iteration1.IsLessThanOrEqualTo(m_oEnv.GetCurrentAccountVersion) ? "NodeServerInfoDialog_3_1.resx" : "NodeInfoDialog.resx";
                        }
                    }
                }
            }


            // using new display for panel users dialog.
            if (oNode.GetNodeName() == "USER")
            {
                if (m_oEnv.NetworkedMode)
                {
                    dlgResxfFileName = "User_Network.resx";
                }
            }

            // From account version 3.1, a switchpoint under one of the listed LSNI output modules
            // uses the FLM-420 output dialog.
            if (_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version3Iteration1))
            {
                if (oNode.IsDevice(DeviceNodeName.Switchpoint))
                {
                    var parent = oNode.Parent();
                    // parent?. yields null when there is no parent, and the ?? false on the next
                    // line treats that as no match.
                    var parentNode = parent?.IsAnyDevice(DeviceNodeName.LsniOut1In1, DeviceNodeName.LsniOut8In2, DeviceNodeName.LsniOut2, DeviceNodeName.LsniOut2D);
                    if (parentNode ?? false)
                    {
                        dlgResxfFileName = "Flm420Output.resx";
                    }
                }
            }

            // The base shows the dialog from the chosen resx file and returns the user's result.
            DialogResult drDialogResult = base.ShowDialogFor(oNode, dlgResxfFileName, bIsAdvancedDlg, null);

            // Only the two sort flags are cleared, and only after a simple dialog; m_sModifier and
            // m_bModifierIsNodeName keep their values.
            if (!bIsAdvancedDlg)
            {
                m_bUseModifierForSort = false;
                m_bDisableDefaultSort = false;
            }
            //since in specific properties we use a flag to eliminate deletion of 
            //sub nodes. we will make the flag false as soon as the properties have
            //been updataed and we return the control

            //Added temporarily for panel refresh as it is not happening for few items
            try
            {
                if (oNode != null)
                {
                    if (drDialogResult == DialogResult.OK)
                    {
                        //Was causing nullreference  for loop module with no subnodes
                        if (oNode.m_oParent != null && oNode.m_oParent.GetNodeName() == m_oEnv.GetResource(60500) && oNode.LinkedTreeNode != null)
                        {
                            CallSortFunctionality(oNode.m_oParent, oNode.LinkedTreeNode.Parent);
                        }

                        // Closes an open BeginUpdate and re-arms CallBeginUpdate. The second block
                        // below covers non-OK results. Because the first block clears
                        // CallEndUpdate, EndUpdate runs at most once.
                        if (m_oEnv.CallEndUpdate)
                        {
                            m_tvTreeView.EndUpdate();
                            m_oEnv.CallEndUpdate = false;
                            m_oEnv.CallBeginUpdate = true;
                        }
                    }

                    if (m_oEnv.CallEndUpdate)
                    {
                        m_tvTreeView.EndUpdate();
                        m_oEnv.CallEndUpdate = false;
                        m_oEnv.CallBeginUpdate = true;
                    }
                }
            }
            catch (Exception)
            {
                //If any exception occurs still Updates the propertyUpdateflag as true at the end. Hence Properties Updated with 
                //wrong values and displayed again.
                CSetConNodeDeletion.PropertiesBeingUpdated = prevState;
                // Same restore as the normal path. After a simple dialog the flag always ends
                // false; after an advanced one it returns to its prior value. For example, prior
                // true gives false for simple and true for advanced.
                if (!bIsAdvancedDlg)
                {
                    CSetConNodeDeletion.PropertiesBeingUpdated = false;
                }
                return drDialogResult;
            }
            CSetConNodeDeletion.PropertiesBeingUpdated = prevState;
            if (!bIsAdvancedDlg)
            {
                CSetConNodeDeletion.PropertiesBeingUpdated = false;
            }
            return drDialogResult;
        }

        /// <summary>
        /// show comm address dependency update dialog
        /// </summary>
        /// <param name="oNodeInquestion"></param>
        private void CallComAdrDependency(IConfigurationNode oNodeInquestion)
        {
            CExtendedHelperClass oExtendedHelpClass = new CExtendedHelperClass();
            IConfigurationNode oSelectedNode = null;
            // Finds the LSNMODULES node related to the given node. Without one, nothing happens.
            oSelectedNode = oExtendedHelpClass.SetSelectedPPTypeNode(oNodeInquestion, "LSNMODULES", true);
            if (oSelectedNode != null)
            {
                // Communication addresses are updated only when the module's property (resource
                // 20080) is not T_Tap.
                if (!oSelectedNode.IsEqualTo(m_oEnv.GetResource(20080), base.T_Tap, true))
                {
                    // The instance is fetched lazily and kept in the field, which Dispose
                    // releases.
                    if (m_oComAdrRelated == null)
                    {
                        m_oComAdrRelated = CComAdrRelated.GetInstance();
                    }
                    m_oComAdrRelated.UpdateCommunicationAddress(oSelectedNode, null, m_oEnv);
                }
            }
        }

        /// <summary>
        /// release all resources
        /// </summary>
        public override void Dispose()
        {
            // Each cleanup step has its own try, so a failure in one does not stop the others or
            // base.Dispose. Exceptions are discarded.
            try
            {
                CSpecialElementAdditionError.ErrorShown = false;
            }
            catch (Exception)
            {
            }

            try
            {
                //Reset the DeviceTypes to available Device Types
                CCommunicationHandler oCommunicationHandler = (CCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                if (oCommunicationHandler != null)
                {
                    oCommunicationHandler.StopCommunication();
                    oCommunicationHandler = null;
                }
            }
            catch (Exception)
            {
            }

            base.Dispose();
            // The field is nulled after disposal, so a second Dispose does not dispose it again.
            if (m_oComAdrRelated != null)
            {
                m_oComAdrRelated.Dispose();
                m_oComAdrRelated = null;
            }

            if (m_oCommonlyUsedResources != null)
            {
                m_oCommonlyUsedResources = null;
            }
        }

        /// <summary>
        /// Show datatable in a grid control
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="sMessage"></param>
        /// <returns></returns>
        public override DialogResult ShowDataTable(System.Data.DataTable oTable, string sMessage)
        {
            CTabularDisplayWithReport oDataViewer = new CTabularDisplayWithReport(m_oEnv);
            oDataViewer.Text = oTable.TableName;
            oDataViewer.Message = sMessage;
            oDataViewer.DataGridDisp.DataSource = oTable;
            // In new UI mode the viewer is built but not shown, and None is returned. Otherwise it
            // opens modally, owned by FormPanelView when that is a CGenericFrmPanelView, or with a
            // null owner if it is not.
            return m_oEnv.NewUIMode ? DialogResult.None : oDataViewer.ShowDialog(FormPanelView as CGenericFrmPanelView);
        }

        // Selecting all the connected nodes by using navigate.
        /// <summary>
        /// Select and expand all the winflexity tapstaps connected with the CFP4
        /// </summary>
        /// <param name="oBaseNode"></param>
        /// <param name="sSelection"></param>
        private void NavigateTreeNodes(IConfigurationNode oBaseNode, string  sSelection)
        {
            List<IConfigurationNode> listOfTapStabs = new List<IConfigurationNode>();
            // Fills the list with nodes connected to oBaseNode. Only the first one is selected and
            // revealed.
            CMagicPanelSpecificHelperClass.GetConnectedNodes(oBaseNode, listOfTapStabs, m_oEnv);

            if (listOfTapStabs.Count > 0)
            {
                try
                {
                    IConfigurationNode oTreeNode = listOfTapStabs[0];
                    if (oTreeNode.LinkedTreeNode != null)
                    {
                        oTreeNode.LinkedTreeNode.TreeView.SelectedNode = oTreeNode.LinkedTreeNode;
                        // The tree's DoNotExpandCollapse setting is saved and cleared so
                        // EnsureVisible can expand the ancestors, then restored. Exceptions in
                        // this block are ignored.
                        bool isDoNotExpandCollapse = ((CCustomTreeViewClass)oTreeNode.LinkedTreeNode.TreeView).DoNotExpandCollapse;
                        ((CCustomTreeViewClass)oTreeNode.LinkedTreeNode.TreeView).DoNotExpandCollapse = false;
                        oTreeNode.LinkedTreeNode.EnsureVisible();  //EnsureVisible Function is used to Expand whole connected Nodes.
                        ((CCustomTreeViewClass)oTreeNode.LinkedTreeNode.TreeView).DoNotExpandCollapse = isDoNotExpandCollapse;
                    } 
                }
                catch
                {
                }
            }
            else
            {
                // With no connected nodes, the message depends on the menu selection (resources
                // 90336 or 90337). Any other selection shows nothing.
                string messageToTheUser = "";
                if (sSelection == m_oEnv.GetResource(90336))
                {
                    messageToTheUser = m_oEnv.GetResource(10419);
                }
                else if (sSelection == m_oEnv.GetResource(90337))
                {
                    messageToTheUser = m_oEnv.GetResource(10420);
                }

                if(messageToTheUser !="")
                {
                    CMessageBox.Show(messageToTheUser);
                }
            }
        }

        /// <summary>
        /// Method for moving a node 
        /// </summary>
        /// <param name="oBelow">Parent node</param>
        /// <param name="oMove">Node to be moved</param>
        /// <param name="iNewIndex"></param>
        /// <param name="bSameParent"></param>
        /// <param name="bExecuteOnMove"></param>
        protected virtual void ProcessMove(IConfigurationNode oBelow, IConfigurationNode oMove, int iNewIndex, bool bSameParent, bool bExecuteOnMove)
        {
            // With bExecuteOnMove set, the base move handles everything. Otherwise the node is
            // moved directly in the configuration lists and UI nodes.
            if (bExecuteOnMove)
            {
                base.ProcessMove(oBelow, oMove, iNewIndex, bSameParent);
            }
            else
            {
                int lNewIndex = iNewIndex;
                //Update Configuration Node
                oMove.m_oParent.RemoveUiNode(oMove);
                oMove.m_oParent.m_oSubNodes.Remove(oMove);
                oMove.m_oParent = oBelow;
                // An index below the destination's subnode count inserts at that position;
                // otherwise the node is appended. For example, with 3 subnodes, index 1 inserts
                // second and index 3 appends. Callers here pass m_oSubNodes.Count to aim at the
                // end.
                if (lNewIndex < oBelow.m_iNoOfSubNodes)
                {
                    oBelow.m_oSubNodes.Insert(lNewIndex, oMove);
                    oBelow.InsertUiNode(lNewIndex, oMove);
                }
                else
                {
                    oBelow.m_oSubNodes.Add(oMove);
                    oBelow.AddUiNode(oMove);
                }
                //Update TreeNode
                m_tvTreeView.SelectedNode = oBelow.LinkedTreeNode;
            }
        }

        /// <summary>
        /// move the tapstaff node to router or split
        /// </summary>
        /// <param name="oTreeNode"></param>
        /// <param name="sSelectedMenu"></param>
        private void ProcessSplitMergeOperation(IConfigurationNode oTreeNode, string sSelectedMenu)
        {
            // list of the nodes to be moved from one TopIt loop to another, or router to split or split to router
            ArrayList alNodesToBeMoved = new ArrayList();
            // Holds a copy of the move list so entries can be removed from the original while
            // iterating.
            ArrayList alNodesToBeMovedCopy = new ArrayList();

            CMagicPanelSpecificHelperClass oMagicPanelSpecific = CMagicPanelSpecificHelperClass.Instance;
            CSensorDependency oSensorDepencency = new CSensorDependency(m_oEnv);
            CComAdrRelated oComAdrRelated = CComAdrRelated.GetInstance();
            CAddition oAddition = new CAddition(m_oEnv);
            CDeletion oDeletion = new CDeletion(m_oEnv);

            // Started on an LSN_BUS, the bus is that node; otherwise it is the node's parent. The
            // LSN module is the bus's parent in both cases.
            IConfigurationNode oParentLSNModuleNode = null;
            if (oTreeNode.GetNodeName() == "LSN_BUS")
            {
                oParentLSNModuleNode = oTreeNode;
            }
            else
            {
                oParentLSNModuleNode = oTreeNode.m_oParent;
            }
            IConfigurationNode oLSNModuleNode = oParentLSNModuleNode.m_oParent;

            CLSNDependency oLSNDependency = null;
            if( oLSNModuleNode != null)
            {
                try
                {
                    // Any failure, including the cast, leaves the dependency null, and the
                    // redundant-module updates below are then skipped.
                    oLSNDependency = (CLSNDependency)m_oDependencyManager.GetDependencyObject(oLSNModuleNode);
                }
                catch
                {
                    oLSNDependency = null;
                }
            }

            // get all required variables to add a node
            IConfigurationNode oChildNode, oLastElementNode;
            IConfigurationNode oLastLSNBusNode = null;
            String sTopologyDisplayString = m_oEnv.GetResource(20045);
            String sSerialNoPropertyName = m_oEnv.GetResource(20011);
            TreeView oTreeView = (TreeView)m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);

            // create a router
            if (sSelectedMenu == m_oEnv.GetResource(90338))
            {
                // Menu resource 90338 splits the bus: a new LSN_BUS is created from this default
                // template and the nodes after the split point move into it.
                IDefaultConfigurationNode oLSNBusDefaultNode = m_oEnv.m_oDefaultNodesTable["LSN_BUS"];

                // first get all nodes to be moved to router node
                if (GetNodesToBeMoved(alNodesToBeMoved, oTreeNode, sSelectedMenu))
                {
                    // Starts a tree update only if none is open; the flags are flipped so the
                    // EndUpdate further down closes it once.
                    if (m_oEnv.CallBeginUpdate)
                    {
                        oTreeView.BeginUpdate();
                        m_oEnv.CallBeginUpdate = false;
                        m_oEnv.CallEndUpdate = true;
                    }

                    // The module's topology (resource 20045) becomes TOPOT_STUB, and its display
                    // name and any redundant module follow.
                    oLSNModuleNode.SetPropertyValue(sTopologyDisplayString, "TOPOT_STUB");
                    // Update DisplayName
                    m_oDependencyManager.UpdateDisplayNameOfNode(oLSNModuleNode, oLSNModuleNode.LinkedTreeNode);
                    if (oLSNDependency != null)
                    {
                        oLSNDependency.UpdateRedundentModule(oLSNModuleNode, sTopologyDisplayString);
                    }
                    // The sensor found by the serial number of the bus's last tree child has its
                    // last-element marking removed before the nodes move away.
                    if (oParentLSNModuleNode.LinkedTreeNode.LastNode != null)
                    {
                        String sSensorSerialNo = "";
                        sSensorSerialNo = ((IConfigurationNode)oParentLSNModuleNode.LinkedTreeNode.LastNode.Tag).GetPropertyValue(sSerialNoPropertyName);

                        IConfigurationNode oSensor = oMagicPanelSpecific.GetSensor(oLSNModuleNode, sSerialNoPropertyName, sSensorSerialNo);
                        oSensorDepencency.RemoveLastElementMarking(oSensor);
                    }
                    //if width of the LSN_BUS node is not present, take default node to create a node
                    oAddition.AddNodes(oLSNModuleNode, oLSNModuleNode.LinkedTreeNode, oLSNBusDefaultNode, 1, true, 3);
                    oLastLSNBusNode = oAddition.LastAddedCtreeNode;

                    // Nodes are moved only if AddNodes produced a new bus.
                    if (alNodesToBeMoved.Count >= 0 && oLastLSNBusNode != null)
                    {
                        List<IConfigurationNode> olstNodesTobeDeleted = new List<IConfigurationNode>();
                        for (int i = 0; i < oParentLSNModuleNode.m_iNoOfSubNodes; i++)
                        {
                            oChildNode = oParentLSNModuleNode.m_oSubNodes[i];
                            // From panel 2.7 on, 4-wire EOL children of the old bus are deleted
                            // rather than moved, and they are taken out of the move list.
                            if (m_oEnv.IsCompactFirePanel_2_7_And_Above)
                            {
                                if (oChildNode.GetNodeName() == "LSNI_EOL_4W")
                                {
                                    olstNodesTobeDeleted.Add(oChildNode);
                                    alNodesToBeMoved.Remove(oChildNode);
                                }
                            }
                        }
                        if (olstNodesTobeDeleted.Count > 0)
                        {
                            base.DeleteNodes(olstNodesTobeDeleted);
                        }
                        // Begins a tree update only if CallBeginUpdate is true again at this
                        // point; otherwise the update opened above is still in effect.
                        if (m_oEnv.CallBeginUpdate)
                        {
                            oTreeView.BeginUpdate();
                            m_oEnv.CallBeginUpdate = false;
                            m_oEnv.CallEndUpdate = true;
                        }

                        // Nodes are appended in list order. GetNodesToBeMoved collects from the
                        // last child backwards, so a bus A,B,C,D split at B yields the list D,C,
                        // and the new bus holds D then C.
                        foreach (object obj in alNodesToBeMoved)
                        {
                            oChildNode = (IConfigurationNode)obj;
                            ProcessMove(oLastLSNBusNode, oChildNode, oLastLSNBusNode.m_oSubNodes.Count, false, false);
                        }
                        // update communication address
                        oComAdrRelated.UpdateCommunicationAddress(oLSNModuleNode, null, m_oEnv);

                        m_oDependencyManager.SetFont(oLastLSNBusNode, false);
                    }

                    // set the flag to true to save the config
                    m_oEnv.m_bConfigFileChanged = true;
                    if (m_oEnv.CallEndUpdate)
                    {
                        oTreeView.EndUpdate();
                        m_oEnv.CallEndUpdate = false;
                        m_oEnv.CallBeginUpdate = true;
                    }
                }

                // merge the already built routers into a single router
            }
            else if (sSelectedMenu == m_oEnv.GetResource(90339))
            {
                // Menu resource 90339 merges buses. The return value is not checked here; the list
                // holds the second bus's children when one exists.
                GetNodesToBeMoved(alNodesToBeMoved, oTreeNode, sSelectedMenu);

                // get other LSN_BUS to merge with
                List<IConfigurationNode> oListOfLSNbuses = new List<IConfigurationNode>();
                // The first LSN_BUS becomes the merge target. A second one, if present, is emptied
                // and deleted.
                oMagicPanelSpecific.GetAllOfSpecificName(oListOfLSNbuses, oLSNModuleNode, "LSN_BUS", false);

                oLastElementNode = null;
                bool bIsSecondOptionAvailable = false;
                // With a single bus, nothing is deleted and the move list stays empty, so only the
                // topology switches back to loop.
                if (oListOfLSNbuses.Count >= 2)
                {
                    oLastLSNBusNode = oListOfLSNbuses[0];
                    oLastElementNode = oListOfLSNbuses[1];
                    bIsSecondOptionAvailable = true;
                }
                else if (oListOfLSNbuses.Count == 1)
                {
                    oLastLSNBusNode = oListOfLSNbuses[0];
                    bIsSecondOptionAvailable = false;
                }

                if (oLastLSNBusNode != null)
                {
                    // From panel 2.5 on, 2-wire EOL devices are always removed, and 4-wire EOL
                    // devices only when a second bus exists. This applies both to nodes being
                    // moved and to the target bus's own children. They are deleted instead of
                    // merged.
                    if (m_oEnv.IsCompactFirePanel_2_5_And_Above)
                    {
                        List<IConfigurationNode> lstErrorDevices = new List<IConfigurationNode>();
                        for (int i = 0; i < alNodesToBeMoved.Count; i++)
                        {
                            alNodesToBeMovedCopy.Add(alNodesToBeMoved[i]);
                        }
                        // The copy is iterated so that Remove on alNodesToBeMoved does not disturb
                        // the loop.
                        for (int i = 0; i < alNodesToBeMovedCopy.Count; i++)
                        {
                            IConfigurationNode alNodesToBeMovedCopyNode = alNodesToBeMovedCopy[i] as IConfigurationNode;
                            if ((alNodesToBeMovedCopyNode.GetNodeName() == "LSNI_EOL_4W") & bIsSecondOptionAvailable)
                            {
                                lstErrorDevices.Add(alNodesToBeMovedCopyNode);
                                alNodesToBeMoved.Remove(alNodesToBeMovedCopyNode);
                            }
                            if (alNodesToBeMovedCopyNode.GetNodeName() == "LSNI_EOL_2W")
                            {
                                lstErrorDevices.Add(alNodesToBeMovedCopyNode);
                                alNodesToBeMoved.Remove(alNodesToBeMovedCopyNode);
                            }
                        }
                        if (oLastLSNBusNode.m_iNoOfSubNodes > 0)
                        {
                            foreach (IConfigurationNode child in oLastLSNBusNode.m_oSubNodes)
                            {
                                if (child.GetNodeName() == "LSNI_EOL_4W" & bIsSecondOptionAvailable)
                                {
                                    lstErrorDevices.Add(child);
                                    alNodesToBeMoved.Remove(child);
                                }
                                if (child.GetNodeName() == "LSNI_EOL_2W")
                                {
                                    lstErrorDevices.Add(child);
                                    alNodesToBeMoved.Remove(child);
                                }
                            }
                        }
                        if (lstErrorDevices.Count > 0)
                        {
                            base.DeleteNodes(lstErrorDevices);
                        }
                    }
                    if (m_oEnv.CallBeginUpdate)
                    {
                        oTreeView.BeginUpdate();
                        m_oEnv.CallBeginUpdate = false;
                        m_oEnv.CallEndUpdate = true;
                    }

                    // moving other nodes
                    foreach (object obj in alNodesToBeMoved)
                    {
                        oChildNode = (IConfigurationNode)obj;
                        ProcessMove(oLastLSNBusNode, oChildNode, oLastLSNBusNode.m_oSubNodes.Count, false, false);
                    }

                    m_oDependencyManager.SetFont(oLastLSNBusNode, false);
                    // The second bus is deleted only after its children have moved to the target.
                    if (oLastElementNode != null)
                    {
                        oDeletion.DeleteNode(oLastElementNode, oLastElementNode.LinkedTreeNode);
                    }

                    // Topology returns to TOPOT_LOOP and the display name is refreshed.
                    oLSNModuleNode.SetPropertyValue(sTopologyDisplayString, "TOPOT_LOOP");
                    m_oDependencyManager.UpdateDisplayNameOfNode(oLSNModuleNode, oLSNModuleNode.LinkedTreeNode);
                    // update LastElement marking
                    bool bOldLastElementIconState = oComAdrRelated.SetLastElementIcon;
                    oComAdrRelated.SetLastElementIcon = false;
                    oComAdrRelated.SetLastElement(oLSNModuleNode, null);
                    oComAdrRelated.SetLastElementIcon = bOldLastElementIconState; ;

                    // update redundent module for LSN module dependency
                    if (oLSNDependency != null)
                    {
                        // The redundant module receives both the topology and the last-element
                        // property changes.
                        oLSNDependency.UpdateRedundentModule(oLSNModuleNode, sTopologyDisplayString);
                        oLSNDependency.UpdateRedundentModule(oLSNModuleNode, (string)BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName.LastElement);
                    }

                    // set the flag to true to save the config
                    m_oEnv.m_bConfigFileChanged = true;
                    if (m_oEnv.CallEndUpdate)
                    {
                        oTreeView.EndUpdate();
                        m_oEnv.CallEndUpdate = false;
                        m_oEnv.CallBeginUpdate = true;
                    }
                }
            }
        }

        /// <summary>
        /// get all nodes to be moved to split and merged to another split
        /// </summary>
        /// <param name="oNodesToBeMoved"></param>
        /// <param name="oStartingNode"></param>
        /// <param name="sSelectedMenu"></param>
        /// <returns></returns>
        private bool GetNodesToBeMoved(ArrayList oNodesToBeMoved, IConfigurationNode oStartingNode, String sSelectedMenu)
        {
            // Null inputs return false with the list untouched; otherwise the list is cleared
            // first.
            if (oNodesToBeMoved == null || oStartingNode == null)
            {
                return false;
            }

            CMagicPanelSpecificHelperClass oMagicPanelSpecific = CMagicPanelSpecificHelperClass.Instance;

            IConfigurationNode oParentLSNModuleNode, oLSNModuleNode;
            IConfigurationNode oNode = null;
            String sTapTapPropertryName = m_oEnv.GetResource(20080);

            oNodesToBeMoved.Clear();
            if (oStartingNode.GetNodeName() == "LSN_BUS")
            {
                oParentLSNModuleNode = oStartingNode;
            }
            else
            {
                oParentLSNModuleNode = oStartingNode.m_oParent;
            }
            oLSNModuleNode = oParentLSNModuleNode.m_oParent;
            // The module's saved value for resource 20080 decides the path; LSN_TTAP collects
            // nothing and still returns true.
            String sTopologyValue = oMagicPanelSpecific.GetSaveValue(sTapTapPropertryName,oLSNModuleNode);
            // The split picker is built for the bus up front but is shown only when a bus with
            // several children is split.
            CPickSplitNode oSplitOptionWindow = new CPickSplitNode(m_oEnv, oParentLSNModuleNode);

            if (sTopologyValue != "LSN_TTAP")
            {
                // create a router node from LSN_BUS
                if (sSelectedMenu == m_oEnv.GetResource(90338))
                {
                    // The walk for a split starts at the bus's last tree child.
                    if (oParentLSNModuleNode.LinkedTreeNode.LastNode != null)
                    {
                        oNode = (IConfigurationNode)oParentLSNModuleNode.LinkedTreeNode.LastNode.Tag;
                    }

                    // if LSN_BUS has multiple sub-nodes, ask the user to select a node to be splitted and create a node, else create a rawter after LSN_BUS
                    if (oStartingNode.GetNodeName() == "LSN_BUS")
                    {
                        // A bus with several children asks the user which node to split at, and a
                        // cancel returns false. With one child, that child becomes the start; it
                        // equals the last node, so nothing is collected. With no children, oNode
                        // is null and nothing is collected.
                        if (oStartingNode.m_oSubNodes.Count > 1)
                        {
                            oStartingNode = oSplitOptionWindow.GetNodeToSplit();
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
                    if (oStartingNode != null && oNode != null)
                    {
                        // Walks back through PrevNode from the last child, adding each node until
                        // the start node is reached. The start node itself stays on the old bus.
                        while (oNode != oStartingNode)
                        {
                            oNodesToBeMoved.Add(oNode);
                            oNode = (IConfigurationNode)oNode.LinkedTreeNode.PrevNode.Tag;
                        }
                    }

                    // merge all routers in to single LSN_BUS node, tag the above node and node to be deleted
                }
                else if (sSelectedMenu == m_oEnv.GetResource(90339))
                {
                    List<IConfigurationNode> oBusNodeList = new List<IConfigurationNode>();
                    oMagicPanelSpecific.GetAllOfSpecificName(oBusNodeList, oLSNModuleNode, "LSN_BUS", false);

                    // this merge node will be deleted
                    if (oBusNodeList.Count >= 2)
                    {
                        // The second bus is the merge source. All its children are collected from
                        // last to first through PrevNode.
                        oParentLSNModuleNode = oBusNodeList[1];

                        if (oParentLSNModuleNode.m_oSubNodes.Count > 0)
                        {
                            oNode = (IConfigurationNode)oParentLSNModuleNode.LinkedTreeNode.LastNode.Tag;
                            oNodesToBeMoved.Add(oNode);

                            if (oNode.LinkedTreeNode.PrevNode != null)
                            {
                                do
                                {
                                    oNode = (IConfigurationNode)oNode.LinkedTreeNode.PrevNode.Tag;
                                    oNodesToBeMoved.Add(oNode);

                                } while (oNode.LinkedTreeNode.PrevNode != null);
                            }
                        }
                    }
                }
            }
            // True is returned even when nothing was collected, for example for a T-tap topology
            // or a bus without children.
            return true;
        }
    }
}
