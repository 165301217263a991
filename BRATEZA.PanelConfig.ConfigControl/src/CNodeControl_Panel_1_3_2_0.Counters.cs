/*
 * Handles counter export and import between networks in the configuration tree, plus two
 * context-menu handlers for the panel control. ExportCounter refuses a device counter whose
 * multi-valued property lists a remote counter. Otherwise it adds a replicated counter under the
 * network's exports node, links it both ways with the source, stamps both with GROUP or NETWORK
 * scope and re-sorts the exports. ImportCounter adds a used counter under the target network's
 * imports and a remote counter under that panel's counter admin node, links the two, and copies
 * the local id and name from the exported counter. When bControlTreeView is true, both methods
 * wrap their changes in BeginUpdate/EndUpdate on the panel tree view.
 */
using BRATEZA.PanelConfig.TransferToolMessages;
using System.Collections;
using System.Collections.Generic;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System.Windows.Forms;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using Localization;
using System.Linq;
using BRATEZA.PanelConfig.MagicPanelToolbar;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class CNodeControl_Panel_1_3_2_0 : CNodeControl
    {
        #region Pubilc Functions
        /// <summary>
        /// This Function is used to Export the selected Counter in the 
        /// Counter to the corresponding Network Node in the Exports 
        /// and return the Exported Counter
        /// </summary>
        /// <param name="oCounterNode">Counter Node</param>
        /// <returns>Exported Counter Node</returns>
        public override CTreeNodeExportedCounter ExportCounter(CTreeNodeCounter oCounterNode, bool bGroupScope, bool bControlTreeView)
        {

           
            #region MagicCall & MagicCallReturn check
            // Only device counters get this check: a derived counter that references a remote
            // counter cannot be exported, so the user is told why and null is returned before any
            // node is added or the tree view is locked.
            if (oCounterNode.GetNodeName() == "DEVCOUNTER")
            {
                ArrayList arrNode = new ArrayList();
                CDerivedCounters oCounter = m_oDependencyManager.GetDependencyObject(oCounterNode) as CDerivedCounters;
                // The referenced nodes are read from a multi-valued property into arrNode and then
                // converted in place into node references, so the loop below can check each node's
                // type name.
                if (oCounterNode.GetMultiplePropertyValues(m_oEnv.GetResource(67803), arrNode) == true)
                {
                    oCounter.ConvertToNodeReferences(oCounterNode as IConfigurationNode, arrNode);
                    foreach (IConfigurationNode oTempNode in arrNode)
                    {
                        if (oTempNode.GetNodeName() == "REMOTE_COUNTER")
                        {
                            CMessageBox.Show(m_oEnv.GetResource(10508));
                            return null;
                        }
                    }
                }
            }
            #endregion
            ArrayList arrExportedNodes = new ArrayList();
            int iPosition = 0;
            // Walks up from the counter to its owning network node; the replicated counter is
            // created under that network's exports admin node.
            CTreeNodeNetwork oNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCounterNode, "NETWORK", true);
            IConfigurationNode oNetworkExports = oNetwork.ExportsAdminNode;
            IDefaultConfigurationNode oDefNode = m_oEnv.m_oDefaultNodesTable["REPLICATED_COUNTER"];
            CTreeNodeExportedCounter oExportedCounter = null;
            // The current child count is given as the insert position; the exports node is
            // re-sorted at the end anyway.
            iPosition = oNetworkExports.m_iNoOfSubNodes;
            if (bControlTreeView == true)
            {
                (this.FormPanelView.PanelTreeView as TreeView).BeginUpdate();
            }
            m_oAddition.AddNodes(oNetworkExports, oNetworkExports.LinkedTreeNode as TreeNode, oDefNode, AddStatus.ADD, true, iPosition, false, arrExportedNodes);
            // AddNodes fills arrExportedNodes with the created nodes; the first entry is taken as
            // the new replicated counter.
            oExportedCounter = (CTreeNodeExportedCounter)arrExportedNodes[0];
            if (oExportedCounter != null)
            {
                // The replication dependency object is fetched before the links and scope are set,
                // but it is used only after them, so the property update below sees the finished
                // state.
                CReplicationDependency oReplicationDep = m_oDependencyManager.GetDependencyObject(oExportedCounter) as CReplicationDependency;
                ((CTreeNodeCounter)oExportedCounter).LinkedNode = oCounterNode;
                // The link is set in both directions, so either node can find its partner through
                // LinkedNode.
                oCounterNode.LinkedNode = (CTreeNodeCounter)oExportedCounter;
                oNetwork.ExportCounter(oCounterNode);
                // Source and replica must carry the same scope value: GROUP when bGroupScope is
                // true, otherwise NETWORK.
                if (bGroupScope == true)
                {
                    oCounterNode.SetPropertyValue(m_oEnv.GetResource(70055), "GROUP");
                    oExportedCounter.SetPropertyValue(m_oEnv.GetResource(70055), "GROUP");
                }
                else
                {
                    oCounterNode.SetPropertyValue(m_oEnv.GetResource(70055), "NETWORK");
                    oExportedCounter.SetPropertyValue(m_oEnv.GetResource(70055), "NETWORK");
                }
                oReplicationDep.UpadateReplicatedNodeProperties(oExportedCounter);
                oReplicationDep.UpdateDisplayNameOfNode(oExportedCounter as IConfigurationNode, oExportedCounter.LinkedTreeNode as TreeNode);
                // Sorting comes last, after the display name is updated, so the new entry lands in
                // its ordered place among the existing exports.
                m_oAddition.SortNodes(oNetworkExports, true, "", false, false, "");
            }
            // Pairs with the BeginUpdate above; it is reached for both a null and a non-null
            // export.
            if (bControlTreeView == true)
            {
                (this.FormPanelView.PanelTreeView as TreeView).EndUpdate();
            }
            return oExportedCounter;
        }
        /// <summary>
        /// This function is used to Import Counter from the Network Exports
        /// to the Counter Node which is imported as...
        /// </summary>
        /// <param name="oExportedCounter">Exported Counter Node</param>
        /// <param name="oIn">Network into which the Counter is imported</param>
        /// <param name="sLocalIdValue">Local Id of the imported Counter</param>
        /// <returns>True if the Counter was imported</returns>

        public override bool ImportCounter(CTreeNodeExportedCounter oExportedCounter, CTreeNodeNetwork oIn, string sLocalIdValue, bool bControlTreeView)
        {
            // bSucceeded is never changed here, so every path that gets past the load prompt
            // returns true, and false is returned only when the user declines to load the network.
            bool bSucceeded = true;
            ArrayList arrImportedNodes = new ArrayList();
            int iPosition = 0;
            // These are property names looked up from resources, used below as keys for both
            // reading and writing node properties.
            string m_sLocalID = m_oEnv.GetResource(70027);
            string m_sName = m_oEnv.GetResource(20003);
            IConfigurationNode oNetworkImports = oIn.ImportsAdminNode;
            IConfigurationNode oCountersAdmin = oIn.PanelNode.CounterAdminNode;
            IDefaultConfigurationNode oDefNodeUsedCounter = m_oEnv.m_oDefaultNodesTable["USED_COUNTER"];
            IDefaultConfigurationNode oDefNodeRemCounter = m_oEnv.m_oDefaultNodesTable["REMOTE_COUNTER"];
            CTreeNodeImportedCounter oImportedCounter = null;
            CTreeNodeCounter oRemoteCounter = null;

            if (bControlTreeView == true)
            {
                (this.FormPanelView.PanelTreeView as TreeView).BeginUpdate();
            }

            // To Load the Remote Network if not Loaded...
            if (m_oEnv.DeferredLoading == true && oIn.PanelNode.IsUILoaded == false)
            {
                if (DialogResult.Yes == CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    this.LoadUnloadNetwork(oIn.PanelNode, true, true);
                }
                else
                {
                    // BeginUpdate was already called above, so the early return must release the
                    // tree view too, or the control stays frozen.
                    if (bControlTreeView == true)
                    {
                        (this.FormPanelView.PanelTreeView as TreeView).EndUpdate();
                    }
                    return false;
                }
            }
            // Add Used Counter in the Network Imports...
            iPosition = oNetworkImports.m_iNoOfSubNodes;
            m_oAddition.AddNodes(oNetworkImports, oNetworkImports.LinkedTreeNode as TreeNode, oDefNodeUsedCounter, AddStatus.ADD, true, iPosition, false, arrImportedNodes);
            // As in ExportCounter, the first node added is taken as the result; the list is
            // cleared so the next AddNodes call starts from an empty list and its first entry is
            // the remote counter.
            oImportedCounter = (CTreeNodeImportedCounter)arrImportedNodes[0];
            arrImportedNodes.Clear();
            // Add Remote Counter in the Counter Admin of the Panel...
            iPosition = oCountersAdmin.m_iNoOfSubNodes;
            m_oAddition.AddNodes(oCountersAdmin, oCountersAdmin.LinkedTreeNode as TreeNode, oDefNodeRemCounter, AddStatus.ADD, true, iPosition, false, arrImportedNodes);
            oRemoteCounter = (CTreeNodeCounter)arrImportedNodes[0];
            // The used counter in imports and the remote counter in the counter admin node are
            // linked to each other, not to the exported counter.
            oRemoteCounter.LinkedNode = (CTreeNodeCounter)oImportedCounter;
            oImportedCounter.LinkedNode = (CTreeNodeCounter)oRemoteCounter;
            // Update Properties of the Imported Counter accordingly...
            oExportedCounter.CounterImportedAs(oImportedCounter);
            // The imported counter keeps the exporter's local id under the local-id property and
            // gets the caller's sLocalIdValue under a separate property; e.g. an export with local
            // id 5 imported as "12" stores 5 and "12" side by side.
            oImportedCounter.SetPropertyValue(m_sLocalID, oExportedCounter.GetPropertyValue(m_sLocalID));
            oImportedCounter.SetPropertyValue(m_oEnv.GetResource(70026), sLocalIdValue);
            oImportedCounter.SetPropertyValue(m_sName, oExportedCounter.GetPropertyValue(m_sName));
            m_oDependencyManager.UpdateDisplayNameOfNode(oImportedCounter, oImportedCounter.LinkedTreeNode as TreeNode);
            // Update Properties of the Remote Counter accordingly...
            oRemoteCounter.SetPropertyValue(m_oEnv.GetResource(20005), sLocalIdValue);
            oRemoteCounter.SetPropertyValue(m_sName, oExportedCounter.GetPropertyValue(m_sName));
            m_oDependencyManager.UpdateDisplayNameOfNode(oRemoteCounter, oRemoteCounter.LinkedTreeNode as TreeNode);
            oRemoteCounter.UiImageIndex = 7;
            // Sort Nodes according to LocalId's
            m_oAddition.SortNodes(oNetworkImports, true, "", false, false, "");
            if (bControlTreeView == true)
            {
                (this.FormPanelView.PanelTreeView as TreeView).EndUpdate();
            }
            return bSucceeded;
        }

        /// <summary>
        /// Dispatches on the menu item's Modifier, and the item's Tag carries the configuration
        /// node that the opened dialogs work on.
        /// </summary>
        private void ProcessContextMenuForNodes(CExtendedMenuItem oMenuItem)
        {
            if (oMenuItem.Modifier == ConfigOverview)
            {
                CDependencyManager oDpndMgr = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
                DialogResult oDiaRes = DialogResult.OK;
                CDisplayMessages oDispMesg = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
                // A consistency check runs only when one of the check-required flags is set; if
                // none is set, oDiaRes stays OK and the save goes ahead directly.
                if ((m_bConsistencyCheckRequiredOnDownLoad == true) || (m_bConsistencyCheckRequiredOnSave == true))
                {
                    if (this.m_bAlwaysAskAQuestionForConsistencyCheck == true)
                    {
                        SortedList slParams = null;
                        // If the user answers No, no check runs and oDiaRes stays OK, so the save
                        // below still happens.
                        if (oDispMesg.DisplayMessage((int)MessageIDIndicies.MESGID_Pan_ConfigModified, (int)MessageNumber.MesgNum_ConsChkRequired,
                            (int)MessageType.QUESTION_MSG, (int)MsgButton.YES_NO, slParams) == DialogResult.Yes)
                        {
                            oDpndMgr.PerformConsistencyCheck();
                            // PerformConsistencyCheck leaves its dialog result in the environment
                            // object store, and it is read back from there.
                            oDiaRes = (DialogResult)m_oEnv.GetObject(GeneralEnums.ConsistencyCheckDialogResult);
                        }
                    }
                    else
                    {
                        oDpndMgr.PerformConsistencyCheck();
                        oDiaRes = (DialogResult)m_oEnv.GetObject(GeneralEnums.ConsistencyCheckDialogResult);
                    }
                    // The stored result is removed so a later check never reads a stale value.
                    m_oEnv.RemoveObject(GeneralEnums.ConsistencyCheckDialogResult);
                }
                bool bRet = true;
                if (oDiaRes == DialogResult.OK)
                {
                    // The marker is attached only for the save call and removed right after, so it
                    // affects this save alone.
                    m_oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
                    bRet = ProcessPanelViewButtonPress(ButtonTags.Save);
                    m_oEnv.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
                    // The changed flag is cleared only when the save succeeded.
                    if (bRet == true)
                        m_oEnv.m_bConfigFileChanged = false;
                }
                else
                    bRet = false;
                // The control centre dialog opens only after a successful save; a failed save, or
                // a check result other than OK, stops it.
                if (bRet == true)
                {
                    ConfigControlCentreDlg oCC = new ConfigControlCentreDlg(m_oEnv, oMenuItem.Tag as IConfigurationNode, true);
                    oCC.ShowDialog();
                }
            }
            else if (oMenuItem.Modifier == FirmwareOverview)
            {
                FirmwareControlCentreDlg oFW = new FirmwareControlCentreDlg(m_oEnv, oMenuItem.Tag as IConfigurationNode);
                oFW.ShowDialog();
            }
            else if (oMenuItem.Modifier == Nodes_Connect)
            {
                ((CToolBarButtonOperation)new CCommunication(m_oEnv)).ProcessButton(MagicPanelSpecificButtonTags.Connect, null);
            }
            else if (oMenuItem.Modifier == Nodes_Disconnect)
            {
                ((CToolBarButtonOperation)new CCommunication(m_oEnv)).ProcessButton(MagicPanelSpecificButtonTags.Disconnect, null);
            }
            else if (oMenuItem.Modifier == AutoLogin)
            {
                CMultipleLoginDlg oLoginDlg = new CMultipleLoginDlg(m_oEnv, oMenuItem.Tag as IConfigurationNode);
                oLoginDlg.ShowDialog();
            }
           
        }
        /// <summary>
        /// The only modifier handled here is ImportReplicatedCounter, which opens the import dialog
        /// modally; any other menu item does nothing.
        /// </summary>
        private void ProcessContextMenuForCounterAdmin(CExtendedMenuItem oMenuItem)
        {
            if (oMenuItem.Modifier == ImportReplicatedCounter)
            {
                CImportReplicatedCounter form = new CImportReplicatedCounter(m_oEnv);
                form.ShowDialog();
            }
        }
       
        #endregion
    }
}
