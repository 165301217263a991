using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{    
    /// <summary>
    /// This class contains the required methods for rights management sync on server/MC.
    /// </summary>
    public class CRightsSyncronization
    {
        /// <summary>
        /// The instance of the Environment class
        /// </summary>
        private IEnvironment m_oEnv;

        /// <summary>
        /// Instance of magic panel specific helper class
        /// </summary>
        private CMagicPanelSpecificHelperClass m_oHelperClass;

        /// <summary>
        /// The node in the document where changes are to be checked
        /// </summary>
        private CTreeNodeNetwork m_oCurrentNetwork;

        /// <summary>
        /// The current (clicked) rights management node
        /// </summary>
        private IConfigurationNode m_oCurrentTreeNode;

        /// <summary>
        /// Instance of checking netgroup, IS etc... of nodes
        /// </summary>
        private CNetworkChecks m_oNetworkChecks;

        /// <summary>
        /// Reference to the CGenericNodeControl class
        /// </summary>
        private CGenericNodeControl m_oNodeControl;

        /// <summary>
        /// To perform multithreading in sync rights
        /// </summary>
        private CMPThread m_oThread;

        /// <summary>
        /// External updation purpose
        /// </summary>
        private DeletionDelegate m_oDeleteNode;

        /// <summary>
        /// For adding nodes in ui thread
        /// </summary>
        private AdditionDelegate m_oAddNodes;

        /// <summary>
        /// The networks which are syncronized are saved in this variable
        /// </summary>
        private ArrayList m_oNodesSyncronized;

        /// <summary>
        /// Made for the synchronisation started on the current node, run by oThread (its progress
        /// and cancel); the tree changes go to the UI thread through the node control's deletion and
        /// move/copy operations.
        /// </summary>
        public CRightsSyncronization(IEnvironment oEnv, CMPThread oThread)
        {
            m_oEnv = oEnv;
            m_oThread = oThread;
            m_oHelperClass = CMagicPanelSpecificHelperClass.Instance;
            m_oNetworkChecks = new CNetworkChecks(oEnv);
            m_oCurrentTreeNode = oEnv.m_oCurrentTreeNode;
            m_oCurrentNetwork = CExtendedHelperClass.SetSelectedTreeNode(oEnv.m_oCurrentTreeNode, "NETWORK", true) as CTreeNodeNetwork;
            m_oNodeControl = oEnv.GetObject(CEnvironmentClassKeys.NodeControl) as CGenericNodeControl;
            m_oNodesSyncronized = new ArrayList();
            if (m_oNodeControl != null)
            {
                m_oAddNodes = m_oNodeControl.ProcessMoveOperation;
                m_oDeleteNode = (oNode, oTreeNode) =>
                {
                    m_oNodeControl.CallAllDeletionDependencies(oNode, oTreeNode);
                    return (oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion)?.ForcedDeleteNode(oNode, oTreeNode) ?? false;
                };
            }
        }

        /// <summary>
        /// This method Syncrhonize rights management node in all networks (Server/MC only).
        /// </summary>
        public void SynchronizeRights()
        {
            // Synchronisation can start from the rights management node itself or from any other
            // node in the network, in which case the panel's rights management node is used.
            string sSelectedNodeName = m_oCurrentTreeNode.GetNodeName();

            IConfigurationNode oRightsMgtNode = null;

            if (sSelectedNodeName == "RIGHT_MANAGEMENT")
            { 
                oRightsMgtNode = m_oCurrentTreeNode;
            }
            else
            {
                oRightsMgtNode = m_oCurrentNetwork.PanelNode.RightsManagement;
            }

            // Clear the nodes which are synced on other nodes
            m_oNodesSyncronized.Clear();

            if (oRightsMgtNode != null)
            {
                ArrayList aoCurrentNetworkRightMapNodeList = GetNetworkListForSync();
                // One step is added beyond the network count, so the progress bar does not fill
                // completely inside the loop.
                m_oThread.SetProgressMaximumValue(aoCurrentNetworkRightMapNodeList.Count + 1);
                m_oThread.SetIncrementValue(1);

                // For each network in the file it will take the node, check in which network the
                // action was performed, if its not selected network then it will un/mark as required
                // Exclude MCP Server, OPC Server, BACNET Server & FSI Server from here
                foreach (CTreeNodeNetwork oNetworkNode in aoCurrentNetworkRightMapNodeList)
                {
                    // A cancel only skips the networks that are left; networks already
                    // synchronised stay changed and stay listed.
                    if (!m_oThread.IsProcessCanceled)
                    {
                        IConfigurationNode oRightsMgtNodeInNetwork = null;

                        m_oThread.SetOperationText(m_oEnv.GetResource(94191) + "\n" + oNetworkNode.m_sDisplayName);

                        // Reading the rights management node of another network can throw; that
                        // network is then skipped but still counted and listed as synchronised.
                        try
                        {
                            oRightsMgtNodeInNetwork = oNetworkNode.PanelNode.RightsManagement;
                        }
                        catch(Exception)
                        {
                            oRightsMgtNodeInNetwork = null;
                        }

                        if (oRightsMgtNodeInNetwork != null)
                        {
                            UpdatedRightManagementNode(oRightsMgtNode.m_oSubNodes, oRightsMgtNodeInNetwork);                    
                        }
                        m_oThread.SetIncrementValue(1);
                        m_oNodesSyncronized.Add(oNetworkNode);
                    }
                }
                // The tree repaint is released once after all networks, because the add below
                // suppresses its own tree updates.
                m_oThread.ExternalUpdateTree(oRightsMgtNode.LinkedTreeNode.TreeView);
                m_oThread.ExternalEndUpdateOfTree(oRightsMgtNode.LinkedTreeNode.TreeView);
            }
        }

        /// <summary>
        /// This function returns all the networks in the tree except OPC, MCP, FSI and BACnet servers.
        /// </summary>
        /// <returns>Collection of network nodes</returns>
        private ArrayList GetNetworkListForSync()
        {
            ArrayList aoParentList = new ArrayList();

            // Only sibling networks under the same parent are considered, and only those in the
            // same net group as the current network.
            foreach (CTreeNodeNetwork oNetwork in m_oCurrentNetwork.m_oParent.m_oSubNodes)
            {
                // Other networks of the same net group are selected and added to the list
                if ((oNetwork != m_oCurrentNetwork) &&
                    !m_oNetworkChecks.IsOPCServerNode(oNetwork) &&
                    !m_oNetworkChecks.IsMCPServerNode(oNetwork) &&
                    !m_oNetworkChecks.IsFSIServerNode(oNetwork) &&
                    !m_oNetworkChecks.IsBacnetServerNode(oNetwork) &&
                    (oNetwork.NetGroup == m_oCurrentNetwork.NetGroup))
                {
                    aoParentList.Add(oNetwork);
                }
            }
            return aoParentList;
        }

        /// <summary>
        /// This function updates the Right Management tree node.    
        /// A node is added for each level node under it
        /// </summary>
        /// <param name="oLevelNodesList">List of level nodes from the current network</param>
        /// <param name="oRightMgt">This is the right management node</param>
        private void UpdatedRightManagementNode(List<IConfigurationNode> oLevelNodesList, IConfigurationNode oRightMgt)
        {
            // Remove all levels from this node
            while ((oRightMgt.m_oSubNodes != null) && (oRightMgt.m_oSubNodes.Count != 0))
            {
                IConfigurationNode oLevelNode = oRightMgt.m_oSubNodes[0];
                External_DeleteNode(oLevelNode, oLevelNode.LinkedTreeNode);
            }

            // The progress bar and tree update flags are turned off during the bulk copy and
            // restored after it, so the outer progress display is not disturbed for each level.
            bool bShowProgress = m_oNodeControl.ShowProgressBar;
            bool bUpdateTreeView = m_oNodeControl.UpdatedTreeView;
            m_oNodeControl.ShowProgressBar = false;
            m_oNodeControl.UpdatedTreeView = false;
        
            // Add one entry for each level under this
            foreach (IConfigurationNode oTreeNode in oLevelNodesList)
            {
                // Each level of the source network is copied once, with no duplicate naming, as a
                // new child of the target rights management node.
                ExternalAdd_Nodes(oRightMgt.LinkedTreeNode, oTreeNode.LinkedTreeNode, DragDropEffects.Copy, false, 1, true);
            }

            m_oNodeControl.ShowProgressBar = bShowProgress;
            m_oNodeControl.UpdatedTreeView = bUpdateTreeView;
        }

        /// <summary>
        /// This function perfoms delete of selected node in UI thread
        /// </summary>
        /// <param name="oNode">Node to be deleted</param>
        /// <param name="oLinkedNode">Corresponding tree node</param>
        private void External_DeleteNode(IConfigurationNode oNode, TreeNode oLinkedNode)
        {
            if (m_oDeleteNode != null)
            {
                // EndInvoke blocks this worker thread until the UI thread has finished the delete,
                // so the next pass of the removal loop sees the shortened list.
                oLinkedNode.TreeView.EndInvoke(oLinkedNode.TreeView.BeginInvoke(m_oDeleteNode, new object[] { oNode, oNode.LinkedTreeNode }));
            }
        }

        /// <summary>
        /// This function perfoms adding of a node in UI thread
        /// </summary>
        /// <param name="oParentNode">Parent node of the node to be added</param>
        /// <param name="oSubNode">Node to be added</param>
        /// <param name="oDrDgEffect">Copy</param>
        /// <param name="bDup">False</param>
        /// <param name="iNumofTimes">No of times to copy</param>
        /// <param name="isLabelReq">True allows to add a new Right Management node</param>
        private void ExternalAdd_Nodes(TreeNode oParentNode, TreeNode oSubNode, DragDropEffects oDrDgEffect, bool bDup, int iNumofTimes, bool isLabelReq)
        {
            if (m_oAddNodes != null)
            {
                // The worker thread waits for each add on the UI thread to finish before the next
                // one starts, which keeps the order of the levels.
                oParentNode.TreeView.EndInvoke(oParentNode.TreeView.BeginInvoke(m_oAddNodes, new object[] { oParentNode, oSubNode, oDrDgEffect, bDup, iNumofTimes, isLabelReq }));
            }
        }

        /// <summary>
        /// This property gives the list of networks which was complted the syncronization successfully
        /// </summary>
        public ArrayList NodesSyncronized
        {
            get { return m_oNodesSyncronized; }
        }
    }
}
