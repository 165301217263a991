/*
 * Wires the panel tree of this configuration control to the panel hardware and to tree edits:
 * drag-and-drop additions, re-sorting, moving child nodes under a replacement node, and the panel
 * context menu. Context-menu commands go through ConnectToPanelIfRequired, then
 * LogInToPanelIfRequired, and run only if a communication handler is left and the panel is
 * connected. The shared state is the environment object m_oEnv, which holds the communication
 * handler under CEnvironmentClassKeys.CommunicationObject, the current tree node and mode flags.
 * Drag-and-drop also uses the CComAdrRelated singleton and a temporary environment flag that limit
 * ComAdr dependency work while several sensors are added.
 */
using BRATEZA.PanelConfig.TransferToolMessages;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelToolbar;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.ConfigControl {
    public partial class CNodeControl_Panel_2_1 : CNodeControl {

        /// <summary>
        /// Works out whether the current panel counts as reachable from the environment mode.
        /// Template mode gives false. In networked mode, the panel node is looked up from the
        /// current tree node. Otherwise the answer comes from whether the stored communication
        /// handler exists and is logged in. The initial true is overwritten on every branch.
        /// </summary>
        private bool IsPanelConnected() {
            var oCommHandler = (CCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
            var bIsConnected = true;
            // Template mode is checked first, so it gives false even when a handler is logged in.
            if (m_oEnv.IsInTemplateMode) {
                bIsConnected = false;
            } else if (m_oEnv.NetworkedMode) {
                    // Ensure that the panel node is found correctly
                    var oPanel =
                        (CTreeNodePanel)
                            CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

                    // With a valid physical connection, the panel counts as connected if it is
                    // physically or logically connected, or if node state info has already been
                    // received; only when all three are false is it disconnected.
                    if (IsPhysicalConnectionValid) {
                        if (oPanel.IsPhysicallyConnected || oPanel.IsLogicallyConnected) {
                            bIsConnected = true;
                        } else if (oPanel.NodeStateInfoReceived) {
                            bIsConnected = true;
                        } else {
                            bIsConnected = false;
                        }
                    } else {
                        // Without a valid physical connection, networked mode reports connected
                        // whatever the panel's flags are.
                        bIsConnected = true;
                    }
                }
            else if (oCommHandler != null && oCommHandler.LoggedIn) {
                bIsConnected = true;
            } else {
                bIsConnected = false;
            }

            return bIsConnected;
        }


        /// <summary>
        /// Appends a separator and three serial-number and LSN addressing entries to the given
        /// context menu, then enables or disables all three together from bEnable. The address
        /// entry's text depends on the name of the current tree node.
        /// </summary>
        private void AddSerialNoContextmenu(ContextMenu CurrentContextMenu, bool bEnable) {
            CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
            var oStartSerialNoCollection = new MenuItem(m_oEnv.GetResource(94598));
            var oStopSerialNoCollection = new MenuItem(m_oEnv.GetResource(94599));
            MenuItem oAssignLSNAddress = null;
            // An LSN_BUS node gets one resource text; LSN300_MODULE and LSN1500_MODULE nodes share
            // another. For other node names the address item stays null.
            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS") {
                oAssignLSNAddress = new MenuItem(m_oEnv.GetResource(94600));
            } else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN300_MODULE" ||
                       m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN1500_MODULE") {
                oAssignLSNAddress = new MenuItem(m_oEnv.GetResource(94601));
            }


            CurrentContextMenu.MenuItems.Add(oStartSerialNoCollection);
            CurrentContextMenu.MenuItems.Add(oStopSerialNoCollection);
            CurrentContextMenu.MenuItems.Add(oAssignLSNAddress);

            // All three items follow the same flag, so a caller cannot enable collection while
            // disabling addressing.
            if (!bEnable) {
                oStartSerialNoCollection.Enabled = false;
                oStopSerialNoCollection.Enabled = false;
                oAssignLSNAddress.Enabled = false;
            } else {
                oStartSerialNoCollection.Enabled = true;
                oStopSerialNoCollection.Enabled = true;
                oAssignLSNAddress.Enabled = true;
            }
        }


        /// <summary>
        /// After a node changes position, its ComAdr dependency is recalculated for the moved node
        /// only; the tree node argument is not used.
        /// </summary>
        protected override void PositionShift(IConfigurationNode oMovedNode, TreeNode oMovedTreeNode) {
            CallComAdrDependency(oMovedNode);
        }

        /// <summary>
        /// Adds NoOfTimes copies of oDroppedItem under the node at DroppedAt through the base
        /// implementation and returns its result. Before that it may refuse the drop or load the
        /// panel. For multi-copy sensor drops under an LSN modules node it also sets up ComAdr
        /// handling, so the dependency runs once at the end instead of per copy.
        /// </summary>
        public override bool ProcessDragAndDrop(TreeNode DroppedAt, IDefaultConfigurationNode oDroppedItem,
            int NoOfTimes) {
            var oParent = DroppedAt.Tag as IConfigurationNode;
            // A parent that would accept the item but carries a READONLY value refuses the drop;
            // that value, followed by the parent's display name, is shown as the message.
            if (oParent.CanBeSubNode(oDroppedItem) && oParent.GetValueOfKey("READONLY") != null) {
                CMessageBox.Show(oParent.GetValueOfKey("READONLY") + " " + oParent.m_sDisplayName);
                return false;
            }

            if (oParent is CTreeNodePanel) {
                var oPanel = oParent as CTreeNodePanel;

                // If the panel is not yet loaded then do not allow to drag & drop  - Because other network checks can not be done.
                if (m_oEnv.DeferredLoading && !oPanel.IsUILoaded) {
                    if (DialogResult.Yes == CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question)) {
                        LoadUnloadNetwork(oPanel, true, false);
                    } else {
                        return false;
                    }
                }
            }


            bool bProcess;
            var bFasterExecution = false;
            var bAdded = false;
            var bSetNewPositions = false;
            bProcess = false;

            // Only drops of more than one copy take the ComAdr path. A single copy, or a remote
            // keypad parent that is not allowed, skips it, and bProcess stays false.
            if (oDroppedItem != null && NoOfTimes > 1) {           
                    if (!m_oNetworkCheck.IsRemoteKeyPad(oParent) || m_oNetworkCheck.IsAllowedForRemoteKeypad(oParent)) {
                        if (oDroppedItem.IsType("SENSORS")) {
                             // The sensor's valid parent is searched up from the drop target by
                             // the item's node name; no valid parent, or no LSNMODULES node under
                             // it, also leaves bProcess false.
                             var oValidPanelTreeNode = GetValidParent(DroppedAt, oDroppedItem.m_sNodeName);
                            IConfigurationNode oValidPanel = null;
                            IConfigurationNode oLsnModule = null;
                            if (oValidPanelTreeNode != null) {
                                oValidPanel = oValidPanelTreeNode.Tag as IConfigurationNode;
                            }

                            if (oValidPanel != null) {
                                oLsnModule = m_oHelperClass.SetSelectedPPTypeNode(oValidPanel, "LSNMODULES", true);

                                if (oLsnModule != null) {
                                    // When the LSN modules node matches resource 20080 under
                                    // T_Tap, the singleton CComAdrRelated is created on first use
                                    // and put into faster-execution mode for the duration of the
                                    // add.
                                    if (oLsnModule.IsEqualTo(m_oEnv.GetResource(20080), T_Tap, true)) {
                                        if (m_oComAdrRelated == null) {
                                            m_oComAdrRelated = CComAdrRelated.GetInstance();
                                        }

                                        bProcess = true;
                                        m_oComAdrRelated.SetUpForFasterExecution();
                                        bFasterExecution = true;
                                    } else {
                                        // Otherwise the environment gets the
                                        // DoNotExecuteComAdrDependency flag. Its presence, not its
                                        // value, is what matters, and it is removed again right
                                        // after the base add.
                                        m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency,
                                            GeneralEnums.DoNotExecuteComAdrDependency);
                                        bProcess = true;
                                    }
                                }

                            }
                        }
                    }
                }

                // A DOW1171 item makes the base add ask for the position option through a dialog
                // instead of using the default search.
                if (oDroppedItem.m_sNodeName == "DOW1171") {
                    DragAndDropAdditionPositionControl = AdditionOptions.CALLDLGFORPOSOPTION;
                }

                // The base add performs the actual node creation and reports whether anything was
                // added.
                bAdded = base.ProcessDragAndDrop(DroppedAt, oDroppedItem, NoOfTimes);

                // The addition option and the ComAdr flag are reset whether or not the add
                // succeeded, so the next drop starts from the defaults.
                DragAndDropAdditionPositionControl = AdditionOptions.DOSEARCH_BEFORECREATE;
                m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);

                // The ComAdr dependency was held back during the multi-copy add, so it runs once
                // here on the drop target. The static OnlyUpdateDisplayName is raised around the
                // call and lowered afterwards, which limits that run to display-name updates.
                if (bProcess & bAdded) {
                    CComAdrRelated.OnlyUpdateDisplayName = true;
                    CallComAdrDependency(DroppedAt.Tag as IConfigurationNode);
                    CComAdrRelated.OnlyUpdateDisplayName = false;
                }

                // Faster-execution mode is cleared only if it was set for this drop.
                if (bFasterExecution) {
                    m_oComAdrRelated.ClearFasterExecution();
                }

                return bAdded;
            }

        /// <summary>
        /// Re-sorts the children of a node only when its name equals resource 60500; any other node
        /// returns at once. It also ends a pending tree view update if the environment asks for it.
        /// </summary>
        public override void CallSortFunctionality(IConfigurationNode oCTreeNodeObject, TreeNode oTreeNodeObject) {
            if (oCTreeNodeObject.GetNodeName() != m_oEnv.GetResource(60500)) {
                return;
            }
            // The try block assigns false, so the sort mode passed on is false.
            bool eSortModeToSet;
            try {
                eSortModeToSet = false;
            } catch (Exception) {
                /* ignore */
                eSortModeToSet = true;
            }

            m_oAddition.SortNodes(oCTreeNodeObject, eSortModeToSet,
                m_oEnv.GetResource(20008),
                true,
                false,
                "PANELMODULES");
            
            // When the environment flags that an EndUpdate is owed, the tree view update is ended
            // and the flags flip so that the next update cycle begins again.
            if (m_oEnv.CallEndUpdate) {
                m_tvTreeView.EndUpdate();
                m_oEnv.CallEndUpdate = false;
                m_oEnv.CallBeginUpdate = true;
            }
        }

        /// <summary>
        /// Moves or deletes oChildNode so it fits under oCurrentNode, then walks its own children
        /// recursively. bDeletionExecuted is set when oChildNode was removed, which tells the
        /// caller's loop that the index now points to the next sibling. A child that the current
        /// node cannot hold and whose name differs is force-deleted with all its deletion
        /// dependencies.
        /// </summary>
        private void ProcessChildNodes(IConfigurationNode oReplacedNode, IConfigurationNode oCurrentNode,
            IConfigurationNode oChildNode, ref bool bDeletionExecuted) {
            if (oCurrentNode.CanBeSubNode(oChildNode.m_oDefaultNode) ||
                oCurrentNode.GetNodeName() == oChildNode.GetNodeName()) {
                var i = 0;
                var bFound = false;

                // Only a child that still belongs to another parent is re-homed. In the recursive
                // calls oCurrentNode is the child's own parent, so there this branch is skipped
                // and only the type check can delete.
                if (oChildNode.m_oParent != oCurrentNode) {
                    int iAvailable;
                    iAvailable = GetAvailable(oCurrentNode, oChildNode.m_oDefaultNode);


                    // From panel 2.7 up, an LSNI_EOL_4W child is given one free slot if the
                    // replaced node's MP_SI_ANY LSN device is four-wired. It is then moved even
                    // when GetAvailable reports none.
                    if (m_oEnv.IsPanel_2_7_And_Above) {
                        if (oReplacedNode.m_oDefaultNode.LSNDevices.Count>0 && oReplacedNode.m_oDefaultNode.LSNDevices["MP_SI_ANY"].IsFourWired && oChildNode.GetNodeName() == "LSNI_EOL_4W") {
                            iAvailable = 1;
                        }
                    }


                    // Moving needs a positive free count and an LSN sensor. The child is unlinked
                    // from its old parent's list and UI before it is re-parented and added, so it
                    // is never listed under both parents.
                    if (iAvailable != int.MinValue && iAvailable > 0 &&
                        iAvailable > 0 && LsniRasLogic.IsLsnSensor(oChildNode.m_oDefaultNode)) {
                        oChildNode.m_oParent.m_oSubNodes.Remove(oChildNode);
                        oChildNode.m_oParent.RemoveUiNode(oChildNode);
                        oChildNode.m_oParent = oCurrentNode;
                        oCurrentNode.AddUiNode(oChildNode);
                        oCurrentNode.AddNode(oChildNode);
                    } else {
                        // A child that cannot be moved is force-deleted with its dependencies, and
                        // the flag tells the caller not to advance.
                        CallAllDeletionDependencies(oChildNode, oChildNode.LinkedTreeNode);
                        m_oDeletion.ForcedDeleteNode(oChildNode, oChildNode.LinkedTreeNode);
                        bDeletionExecuted = true;
                    }
                }

                // The index advances only when the grandchild at i stayed in place. After a
                // deletion the same index is checked again. Example: with three sub-nodes and the
                // one at 0 deleted, the former sub-node 1 is now at 0 and is processed next.
                i = 0;
                while (i < oChildNode.m_iNoOfSubNodes) {
                    bFound = false;
                    ProcessChildNodes(oReplacedNode, oChildNode, oChildNode.GetNode(i), ref bFound);
                    if (!bFound) {
                        i++;
                    }
                }
            } else {
                // A child whose type the current node cannot hold and whose name differs is
                // removed the same forced way.
                CallAllDeletionDependencies(oChildNode, oChildNode.LinkedTreeNode);
                m_oDeletion.ForcedDeleteNode(oChildNode, oChildNode.LinkedTreeNode);
                bDeletionExecuted = true;
            }
        }


        /// <summary>
        /// Opens the activating-condition dialog for the node modally; its result is not read here.
        /// </summary>
        private void ProcessAddActivatingCondition(IConfigurationNode oNodeInQuestion) {
            var oDlg = new CActivatingConditionDialog(m_oEnv, oNodeInQuestion);
            oDlg.ShowDialog();
        }

        /// <summary>
        /// Makes sure a connection exists before a panel command, showing a connect dialog when
        /// needed. Through the ref parameter the caller receives the handler that is left, or null
        /// when connecting failed, and the callers use null to skip the command. A handler that
        /// exists and is not being disposed while the panel is disconnected leads to no action.
        /// </summary>
        public override void ConnectToPanelIfRequired(CTreeNodePanel oPanel,
            ref CMagicPanelCommunicationHandler oCommunicationHandler) {
            // An already connected panel in IP connection mode that is not logged in loses its
            // logical connection flag, which makes the caller's connection test fail.
            if (oPanel.IsPhysicallyConnected || oPanel.IsLogicallyConnected) {
                if (m_oEnv.IPConnectionMode && !oPanel.IsLoggedIn) {
                    oPanel.IsLogicallyConnected = false;
                    return;
                }
            } else {
                // A new handler is created and its objects built before the dialog, so the dialog
                // can use it.
                if (oCommunicationHandler == null || oCommunicationHandler.BeingDisposed) {
                    oCommunicationHandler = new CMagicPanelCommunicationHandler(m_oEnv, 300,
                        CEnvironmentClassKeys.CommunicationObject);
                    oCommunicationHandler.CreateAllObjects();

                    CConnectBaseClass oConnect;
                    // Panels 2.12 and above use Connect_New, older ones CConnect; both run with
                    // NetworkLogin set.
                    if (m_oEnv.IsPanel_2_12_And_Above) {
                        oConnect = new Connect_New(m_oEnv, oPanel);
                    } else {
                        oConnect = new CConnect(m_oEnv, oPanel);
                    }
                    if (oConnect == null) {
                        return;
                    }
                    oConnect.NetworkLogin = true;
                    oConnect.ShowDialog();

                    // If a system ID was selected in the first dialog, a fresh handler and a
                    // Connect_New dialog are shown a second time whatever the panel version. The
                    // flag is then cleared so this happens once per call.
                    if (m_oEnv.IsSystemIDSelected) {
                        oCommunicationHandler = new CMagicPanelCommunicationHandler(m_oEnv, 300,
                            CEnvironmentClassKeys.CommunicationObject);
                        oConnect = new Connect_New(m_oEnv, oPanel);
                        oConnect.NetworkLogin = true;
                        oCommunicationHandler.CreateAllObjects();
                        oConnect.ShowDialog();
                        m_oEnv.IsSystemIDSelected = false;
                    }
                    // NetworkLogin still true after the dialog means a network login was
                    // attempted; the result is judged by the panel the handler reports as
                    // connected.
                    if (oConnect.NetworkLogin) {
                        if (oCommunicationHandler.PanelConnectedTo != null) {
                            var oConnectedPanel = (CTreeNodePanel)oCommunicationHandler.PanelConnectedTo;
                            // If the reported panel is neither physically nor logically connected,
                            // the handler is taken out of the environment and the caller's
                            // reference set to null.
                            if (!oConnectedPanel.IsPhysicallyConnected && !oConnectedPanel.IsLogicallyConnected) {
                                m_oEnv.RemoveObject(CEnvironmentClassKeys.CommunicationObject);
                                oCommunicationHandler = null;
                            }

                            if (m_oEnv.IPConnectionMode && !oPanel.IsLoggedIn) {
                                oPanel.IsLogicallyConnected = false;
                                return;
                            }
                        } else {
                            // No connected panel at all also discards the handler and ends the
                            // call.
                            m_oEnv.RemoveObject(CEnvironmentClassKeys.CommunicationObject);
                            oCommunicationHandler = null;
                            return;
                        }
                    } else {
                        // Without a network login, the handler is kept only if it logged in.
                        if (!oCommunicationHandler.LoggedIn) {
                            m_oEnv.RemoveObject(CEnvironmentClassKeys.CommunicationObject);
                            oCommunicationHandler = null;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Runs the panel command chosen in a context menu item: the item's Tag is the panel and
        /// its Modifier holds the string form of a MessageTypes member. Most commands connect, log
        /// in and then act only if a handler is left and the panel is physically connected and
        /// logged in, or logically connected. Load and unload entries are matched by menu text
        /// instead. Any exception is shown to the user.
        /// </summary>
        private void ProcessContextMenuForPanel(CExtendedMenuItem oObject) {
            CTreeNodePanel oPanel = null;
            var oCommunication = new CCommunication(m_oEnv);
            CMagicPanelCommunicationHandler oCommunicationHandler = null;

            // Reading or casting the stored handler may fail; a failure is treated like having no
            // handler, and the connect step can then create one.
            try {
                oCommunicationHandler =
                    (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
            } catch (Exception) {
                oCommunicationHandler = null;
            }

            try {
                oPanel = (CTreeNodePanel)oObject.Tag;
                CTreeNodePanel oConnectedPanel = null;
                if (oCommunicationHandler != null) {
                    oConnectedPanel = (CTreeNodePanel)oCommunicationHandler.PanelConnectedTo;
                }
                // CONNECT only establishes the connection, and LOGIN or PARAMLOCKLOGIN stop after
                // logging in. The branches that follow add a communication call once the same
                // checks pass.
                if (oObject.Modifier == MessageTypes.CONNECT.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                } else if (oObject.Modifier == MessageTypes.LOGIN.ToString() ||
                           oObject.Modifier == MessageTypes.PARAMLOCKLOGIN.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                } else if (oObject.Modifier == MessageTypes.GETCONFIG.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            oCommunication.GetConfig(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.GETCONFIGEX.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            oCommunication.GetConfigEx(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.SWITCHCONFIG.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected) {
                            oCommunication.SwitchConfig(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.GETFIRMWARE.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected) {
                            oCommunication.GetFirmWare(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.SWITCHFIRMWARE.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected) {
                            oCommunication.SwitchFirmWare(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.DOWNLOADFIRMWARE.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            oCommunication.DownloadFirmWare(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.REBOOT.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            oCommunication.Reboot(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.WAKEUPMESSAGE.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            oCommunication.ActivateMessage(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.COMMUNICATE.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            oCommunication.SendRecv(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.LOGOUT.ToString()) {
                 // Logout sends its message directly, without the connect or login steps.
                 var oLogOutPanel = new CSimpleLogOutForNetwork(m_oEnv, oPanel);
                    oLogOutPanel.SendLogOutMessage();
                } else if (oObject.Modifier == MessageTypes.TERMINAL_MODE.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            oCommunication.RemortTerminal(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.GETBINARYEVENTLOG.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            oCommunication.GetHistoryInformation(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.SETPANELTIME.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            oCommunication.SetPanelTime(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.ACTIVATECM_FORTEMPORARYACCESS.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            var oActivateCM = new CActivateCMTemporarilyDlg(m_oEnv, oPanel);
                            oActivateCM.ShowDialog();
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.STARTSERIALNO.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            var oCollectSerialNoDlg = new CollectSerialNoDlg(m_oEnv, oPanel, true);
                            oCollectSerialNoDlg.bUploadSerialNo = false;
                            oCollectSerialNoDlg.ShowDialog();
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.STOPSERIALNO.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            oCommunication.StopSerialNo(oPanel);
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.UPLOADSERIALNO.ToString()) {
                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                    if (oCommunicationHandler != null) {
                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                            var oDlg = new CollectSerialNoDlg(m_oEnv, oPanel, true);
                            oDlg.bUploadSerialNo = true;
                            oDlg.ShowDialog();
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.AUTODETECTION.ToString()) {
                    // With deferred loading, auto-detection needs the panel UI to be loaded first.
                    // If it is not, the user is asked, and on Yes the network is loaded inside a
                    // tree BeginUpdate/EndUpdate pair with a progress message before the usual
                    // steps run.
                    if (m_oEnv.DeferredLoading) {
                        if (oPanel.IsUILoaded) {
                            ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                            LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                            if (oCommunicationHandler != null) {
                                if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) ||
                                    (oPanel.IsLogicallyConnected)) {
                                    // The menu text decides the mode: resource 92061 starts
                                    // FullAutoDetection, and any other text starts
                                    // FullAutoDetWithRLSN.
                                    if (((MenuItem)oObject).Text == m_oEnv.GetResource(92061)) {
                                        oCommunication.FullAutoDetection(oPanel);
                                    } else {
                                        oCommunication.FullAutoDetWithRLSN(oPanel);
                                    }
                                }
                            }
                        } else {
                            // Answering No here ends the command without connecting.
                            if (CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes) {
                                DisplayMessagesObject.DisplaySpecialMessage(T_Msg_PreProcessing);
                                ((TreeView)FormPanelView.PanelTreeView).BeginUpdate();
                                LoadUnloadNetwork(oPanel, true, false);
                                ((TreeView)FormPanelView.PanelTreeView).EndUpdate();
                                DisplayMessagesObject.EndSpecialMessage();
                                ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                                LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                                if (oCommunicationHandler != null) {
                                    if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) ||
                                        (oPanel.IsLogicallyConnected)) {
                                        if (((MenuItem)oObject).Text == m_oEnv.GetResource(92061)) {
                                            oCommunication.FullAutoDetection(oPanel);
                                        } else {
                                            oCommunication.FullAutoDetWithRLSN(oPanel);
                                        }
                                    }
                                }
                            }
                        }
                    } else {
                        ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                        LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                        if (oCommunicationHandler != null) {
                            if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                                if (((MenuItem)oObject).Text == m_oEnv.GetResource(92061)) {
                                    oCommunication.FullAutoDetection(oPanel);
                                } else {
                                    oCommunication.FullAutoDetWithRLSN(oPanel);
                                }
                            }
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.OUTPUTCONFIGURATION.ToString()) {
                    {
                        // Output configuration uses the same deferred-loading gate as
                        // auto-detection and then requests GetTopology.
                        if (m_oEnv.DeferredLoading) {
                            if (oPanel.IsUILoaded) {
                                ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                                LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                                if (oCommunicationHandler != null) {
                                    if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) ||
                                        (oPanel.IsLogicallyConnected)) {
                                        oCommunication.GetTopology(oPanel);
                                    }
                                }
                            } else {
                                if (CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes) {
                                    DisplayMessagesObject.DisplaySpecialMessage(T_Msg_PreProcessing);
                                    ((TreeView)FormPanelView.PanelTreeView).BeginUpdate();
                                    LoadUnloadNetwork(oPanel, true, false);
                                    ((TreeView)FormPanelView.PanelTreeView).EndUpdate();
                                    DisplayMessagesObject.EndSpecialMessage();
                                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                                    if (oCommunicationHandler != null) {
                                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) ||
                                            (oPanel.IsLogicallyConnected)) {
                                            oCommunication.GetTopology(oPanel);
                                        }
                                    }
                                }
                            }
                        } else {
                            ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                            LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                            if (oCommunicationHandler != null) {
                                if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                                    oCommunication.GetTopology(oPanel);
                                }
                            }
                        }
                    }
                } else if (oObject.Modifier == MessageTypes.TOPOLOGY.ToString()) {
                    {
                        // Topology uses the same gate and then requests GetModulelist.
                        if (m_oEnv.DeferredLoading) {
                            if (oPanel.IsUILoaded) {
                                ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                                LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                                if (oCommunicationHandler != null) {
                                    if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) ||
                                        (oPanel.IsLogicallyConnected)) {
                                        oCommunication.GetModulelist(oPanel);
                                    }
                                }
                            } else {
                                if (CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes) {
                                    DisplayMessagesObject.DisplaySpecialMessage(T_Msg_PreProcessing);
                                    ((TreeView)FormPanelView.PanelTreeView).BeginUpdate();
                                    LoadUnloadNetwork(oPanel, true, false);
                                    ((TreeView)FormPanelView.PanelTreeView).EndUpdate();
                                    DisplayMessagesObject.EndSpecialMessage();
                                    ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                                    LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                                    if (oCommunicationHandler != null) {
                                        if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) ||
                                            (oPanel.IsLogicallyConnected)) {
                                            oCommunication.GetModulelist(oPanel);
                                        }
                                    }
                                }
                            }
                        } else {
                            ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                            LogInToPanelIfRequired(oPanel, oCommunicationHandler);
                            if (oCommunicationHandler != null) {
                                if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn) || (oPanel.IsLogicallyConnected)) {
                                    oCommunication.GetModulelist(oPanel);
                                }
                            }
                        }
                    }
                } else if (((MenuItem)oObject).Text == m_oEnv.GetResource(94331)) {
                    // Unloads the panel's network and collapses its node. DoNotExpandCollapse is
                    // cleared just for the Collapse call and then set back to its previous value,
                    // since the flag would otherwise get in the way of the collapse.
                    LoadUnloadNetwork(oPanel, false, false);
                    var oldValueOfDoNotExpandCollapse =
                        ((CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse;
                    ((CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = false;
                    oPanel.LinkedTreeNode.Collapse();
                    ((CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse =
                        oldValueOfDoNotExpandCollapse;
                } else if (((MenuItem)oObject).Text == m_oEnv.GetResource(94330)) {
                    // Loads the panel's network with the tree view updates suspended and a
                    // progress message shown, and ends both afterwards.
                    DisplayMessagesObject.DisplaySpecialMessage(T_Msg_PreProcessing);
                    ((TreeView)FormPanelView.PanelTreeView).BeginUpdate();
                    LoadUnloadNetwork(oPanel, true, false);
                    ((TreeView)FormPanelView.PanelTreeView).EndUpdate();
                    DisplayMessagesObject.EndSpecialMessage();
                }
            } catch (Exception oException) {
                // Every failure in the dispatch, including a Tag that is not a panel, ends up here
                // and is shown as the exception text.
                CMessageBox.Show(oException.ToString());
            }
        }
    }
}
