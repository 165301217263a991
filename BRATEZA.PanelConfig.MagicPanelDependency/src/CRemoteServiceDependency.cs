using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Handles the requests passed on remote service nodes and keeps the remote services network data in the panel up to date.
	/// </summary>
	public class CRemoteServiceDependency : CSingleLogicalClassBaseDependency
	{
		public const string IP_TELE_MANAGED_REMOTE_RESX_FILE = "Transfer_RemoteConnection_IPManaged.resx";
		private CDeletion m_oDeletion;

        /// <summary>
        /// The transfer sub number that marks a remote connection; CTelePhonelineDependency uses
        /// the same value of 3.
        /// </summary>
        public int RemoteConnectionSubNumber
        {
            get
            {
                return 3;
            }
        }
       
		#region Constructor
		/// <summary>
		/// Constructor - initializes a new instance of this class.
		/// </summary>
		/// <param name="Env">
		/// Collection of pointers to multiple objects.
		/// </param>
		public CRemoteServiceDependency(IEnvironment Env)
			: base(Env)
		{
			this.m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
			this.m_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
		}
		#endregion

		#region OnAfterAddition
		/// <summary>
		/// When IP teleservice or remote monitoring is enabled on the new node, this adds the
		/// remote services network data and its cloud data to the panel if they are missing.
		/// </summary>
		/// <param name="oNewAddedNode">
		/// Newly added node.
		/// </param>
		/// <param name="oNewAddedTreeNode">
		/// Newly Added Tree Node.
		/// </param>
		/// <param name="oDragDropEffects">
		/// The drag and drop effect.
		/// </param>
		/// <returns>
		/// True when method was successfully executed else false.
		/// </returns>
		public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, System.Windows.Forms.DragDropEffects oDragDropEffects)
		{
			bool bDone = false;

			base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);

			IConfigurationNode oPanelNode = this.m_oEnv.m_oSubNodes[0];

			// Only the first hidden child is checked; the network data is added only when it is IP
			// teleservice.
			IConfigurationNode oCloudData = oNewAddedNode.GetNonVisibleNode(0);
			
			if (oCloudData != null && oCloudData.GetNodeName() == "IP_Teleservice")
			{
				IConfigurationNode oTele = oCloudData.m_oParent.GetNonVisibleNode("RemoteMonitoring");
				
				string sIpTeleServiceVal = this.m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(91473), oCloudData);
				string sTeleServiceVal = this.m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(91473), oTele);

				// Read before any addition; the node is looked up again afterwards so that newly
				// added data is picked up.
				bool bNetworkSettingsExist = (oPanelNode.GetNode("REMOTE_SERVICES_NETWORK_DATA") != null);
								                  
				if (sIpTeleServiceVal == "ST_YES" || sTeleServiceVal == "ST_YES")
				{
					IConfigurationNode oNetworkSettingsNode = null;
					IDefaultConfigurationNode oRemoteServiceNetworkDefaultNode = null;

					//Add Network Settings if nonexistent
					if (!bNetworkSettingsExist)
					{
						oRemoteServiceNetworkDefaultNode = m_oEnv.m_oDefaultNodesTable["REMOTE_SERVICES_NETWORK_DATA"];
						// The network data gets the remote connection sub number, and its cloud
						// data is added only when it has no hidden children yet. Running this
						// twice therefore adds nothing more.
						Addition.AddNodes(oPanelNode, oPanelNode.LinkedTreeNode, oRemoteServiceNetworkDefaultNode, 1, false, RemoteConnectionSubNumber);
					}

                    if (oNetworkSettingsNode == null)
					{
						oNetworkSettingsNode = oPanelNode.GetNode("REMOTE_SERVICES_NETWORK_DATA");
                    }

					//Add Cloud Data if nonexistent
                    if (oNetworkSettingsNode != null)
                    {
                        if (oNetworkSettingsNode.m_oNonVisibleSubNodes == null || oNetworkSettingsNode.m_oNonVisibleSubNodes.Count == 0)
                        {
                            IDefaultConfigurationNode oCloudConfig = null;
							oCloudConfig = m_oEnv.m_oDefaultNodesTable["CLOUD_DATA"];
                            Addition.AddNodes(oNetworkSettingsNode, oNetworkSettingsNode.LinkedTreeNode, oCloudConfig, 1, true, 0);
                        }
                    }
				}
				
				bDone = true;
			}

			//This event is fired after the Nodes are added, so next time when 
			//execute dependency is fired the newly added node will be set as the 
			//default node, that is not what we want, retain the same node on further
			//dependency executions
			this.m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
			this.m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode, oNewAddedTreeNode);
			
			return bDone;
		}
		#endregion

		#region OnUpdateOfProperties
		/// <summary>
		/// Adds or removes the remote services network data depending on the IP teleservice and remote monitoring settings.
		/// </summary>
		/// <param name="oCurrentNode">
		/// Currently selected node.
		/// </param>
		/// <param name="oCurrentTreeNode">
		/// The currently selected tree node.
		/// </param>
		/// <param name="oOldProperties">
		/// Old values of the properties.
		/// </param>
		/// <returns>
		/// True when method was successfully executed else false.
		/// </returns>
		public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode,System.Collections.ArrayList oOldProperties)
		{
			IConfigurationNode oPanelNode = this.m_oEnv.m_oSubNodes[0];

            // Only a change on IP teleservice triggers this; remote monitoring is read together
            // with it as a sibling.
            if (oCurrentNode.GetNodeName() == "IP_Teleservice")
            {
                IConfigurationNode oTele = oCurrentNode.m_oParent.GetNonVisibleNode("RemoteMonitoring");

                string sIpTeleServiceVal = this.m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(91473), oCurrentNode);
                string sTeleServiceVal = this.m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(91473), oTele);

                bool bNetworkSettingsExist = (oPanelNode.GetNode("REMOTE_SERVICES_NETWORK_DATA") != null);

                //Add Network settings on line selection if any of these selected
                if (sIpTeleServiceVal == "ST_YES" || sTeleServiceVal == "ST_YES")
                {
                    IConfigurationNode oNetworkSettingsNode = null;
					
					//Add Network Settings if nonexistent
                    if (!bNetworkSettingsExist)
                    {
						IDefaultConfigurationNode oRemoteServiceNetworkDefaultNode = m_oEnv.m_oDefaultNodesTable["REMOTE_SERVICES_NETWORK_DATA"];
                        Addition.AddNodes(oPanelNode, oPanelNode.LinkedTreeNode, oRemoteServiceNetworkDefaultNode, 1, false, RemoteConnectionSubNumber);
                    }
					
                    if (oNetworkSettingsNode == null)
                    {
                        oNetworkSettingsNode = oPanelNode.GetNode("REMOTE_SERVICES_NETWORK_DATA");
                    }

                    if (oNetworkSettingsNode != null && (oNetworkSettingsNode.m_oNonVisibleSubNodes == null || oNetworkSettingsNode.m_oNonVisibleSubNodes.Count == 0))
                    {
                        IDefaultConfigurationNode oCloudConfig = null;
                        oCloudConfig = m_oEnv.m_oDefaultNodesTable["CLOUD_DATA"];
                        Addition.AddNodes(oNetworkSettingsNode, oNetworkSettingsNode.LinkedTreeNode, oCloudConfig, 1, true, 0);

                        //Add the CM server for point to point data
                        if (oCloudConfig.m_sNodeName == "P2P_DATA")
                        {
                            IDefaultConfigurationNode oP2PChildDefaultNode = m_oEnv.m_oDefaultNodesTable["CM_SERVER"];
                            Addition.AddNodes(oNetworkSettingsNode.GetNonVisibleNode("P2P_DATA"), (TreeNode)null, oP2PChildDefaultNode, 1, true, 0);
                        }
                        else
                        {
                            IConfigurationNode oNetworkInfoNode = oPanelNode.GetNode("NETWORK_INFO");
                            if (oNetworkInfoNode != null)
                            {
                                IConfigurationNode cloudDataNode = oNetworkSettingsNode.GetNonVisibleNode("CLOUD_DATA");
                                cloudDataNode.SetPropertyValue(m_oEnv.GetResource(91468), oNetworkInfoNode.GetPropertyValue(m_oEnv.GetResource(20003)));
                            }
                        }
                    }
                }

                //Remove Network settings in case of none selection only if Cloud data is not present in any other panel
                else if (bNetworkSettingsExist)
                {
                    IConfigurationNode oPanelNod = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
                    if (!IsCloudDataNodeAlreadyAdded(ref oPanelNod))
                    {
                        IConfigurationNode oRemoteServicesOutputStatusNode = oPanelNode.GetNode("REMOTE_SERVICES_NETWORK_DATA");
                        if (oRemoteServicesOutputStatusNode != null)
                        {
                            m_oDeletion.ForcedDeleteNode(oRemoteServicesOutputStatusNode, oRemoteServicesOutputStatusNode.LinkedTreeNode);
                        }
                    }
                }
            }
						
			return true;
		}
		#endregion

        /// <summary>
        /// Returns true and sets oPanelNode to the first other panel under NODES that has IP
        /// teleservice or remote monitoring enabled. The current network is skipped. Any system
        /// exception is logged and gives false.
        /// </summary>
        public bool IsCloudDataNodeAlreadyAdded(ref IConfigurationNode oPanelNode)
        {
	      try
	      {
                IConfigurationNode oNetwork = this.m_oEnv.m_oSubNodes[0].GetNode("NODES"); //Logical node
                IConfigurationNode oCurrentNetworkNode = CExtendedHelperClass.SetSelectedTreeNode(this.m_oEnv.m_oCurrentTreeNode, "NETWORK", true);
                foreach (IConfigurationNode oPanels in oNetwork.m_oSubNodes)
                {
                    if (oPanels != oCurrentNetworkNode)
                    {
                        IConfigurationNode oRemoteService = CExtendedHelperClass.SetSelectedTreeNode(oPanels, "REMOTE_SERVICES", false);
                        if (oRemoteService != null)
                        {
                            if ((this.m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(91473), oRemoteService.GetNonVisibleNode("IP_Teleservice")) == "ST_YES") ||
                                 (this.m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(91473), oRemoteService.GetNonVisibleNode("RemoteMonitoring")) == "ST_YES"))
                            {
                                oPanelNode = oPanels;
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (SystemException objException)
            {
                CExceptionLogger.WriteException("RemoteServiceDependency.IsCloudDataNodeAlreadyAdded()", objException, false);
                return false;
            }
        }

		#region OnDeletion
		/// <summary>
		/// Removes the remote services network data when a remote services node is deleted
		/// and no other panel still uses cloud access.
		/// </summary>
		/// <param name="oNodeToBeDeleted">
		/// Node that is deleted.
		/// </param>
		/// <param name="oTreeNodeToBeDeleted">
		/// The tree node to be deleted.
		/// </param>
		/// <returns>
		/// True when method was successfully executed else false.
		/// </returns>
		public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, System.Windows.Forms.TreeNode oTreeNodeToBeDeleted)
		{
			IConfigurationNode oPanelNode = this.m_oEnv.m_oSubNodes[0];

			if (oNodeToBeDeleted.GetNodeName() == "REMOTE_SERVICES")
			{
                IConfigurationNode oPanelNod = CExtendedHelperClass.SetSelectedTreeNode(this.m_oEnv.m_oCurrentTreeNode, "PANEL", true);
                // The existence check comes before the lookup, so ForcedDeleteNode always gets a
                // non-null node.
                if (oPanelNode.GetNode("REMOTE_SERVICES_NETWORK_DATA") != null && !IsCloudDataNodeAlreadyAdded(ref oPanelNod))
				   {
                    IConfigurationNode oRemoteServicesOutputStatusNode = oPanelNode.GetNode("REMOTE_SERVICES_NETWORK_DATA");
					 m_oDeletion.ForcedDeleteNode(oRemoteServicesOutputStatusNode, oRemoteServicesOutputStatusNode.LinkedTreeNode);
				   }
			}

			return true;
		}
		#endregion

		public bool IsFixedSubNumber()
		{
			return false;
		}

		public override bool IsDeletionCheckingOverridden(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			return true;
		}

		/// <summary>
		/// IsFixedSubNumber always returns false, so deletion is always allowed.
		/// </summary>
		public override bool DeletionPossible(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			return !IsFixedSubNumber();
		}
		#region OnDoubleClick
		/// <summary>
		/// This function will be executed when double clicked this node.
		/// </summary>
		/// <param name="oNodeDoubleClickedUpon">
		/// The tree node double clicked upon.
		/// </param>
		/// <param name="sDialogResourceFile">
		/// The dialog resource file.
		/// </param>
		/// <returns>
		/// The IConfigurationNode.
		/// </returns>
		public override IConfigurationNode OnDoubleClick(IConfigurationNode oNodeDoubleClickedUpon, ref string sDialogResourceFile)
		{
			IConfigurationNode oReturnSelectedNode = oNodeDoubleClickedUpon;

			return oReturnSelectedNode;
		}
		#endregion

        #region ExecuteConsistencyCheck
		/// <summary>
		/// This function reports a warning when IP teleservice or remote monitoring is enabled
		/// but the panel has no remote services network data.
		/// </summary>
		/// <param name="bPerNodeConsistencyCheckRequired">
		/// A specific flag that should be true always for new CNodeDependency based classes
		/// because this method is used to perform the consistency checks.
		/// </param>
		/// <param name="oCTreeNodeObject">
		/// This is a pointer to the CTreeNodeObject which should be checked for consistency.
		/// </param>
		/// <param name="sNodesGroupedOn">
		/// This is the string passed to the method that represents the kind of grouping being done and the kind of node passed to the method.
		/// this is used only in new CNodeDependency based code.
		/// </param>
		/// <param name="oProgressBar">
		/// The progress bar.
		/// </param>
		/// <param name="sGroupType">
		/// String specifying whether the grouping was done against Template, All, or a specific logical node.
		/// </param>
		/// <param name="oConsistencyCheckResults">
		/// This is the results of all of the consistency checks that are being done.
		/// New consistency check results being created here need to be added to this 
		/// array list of results so that the result is actually returned to the ConsistencyCheck class for consolidation.
		/// </param>
		/// <param name="oGroupedNodes">
		/// This is the list of CTreeNodeObjects depending on what kind of grouping is being performed (Template, All, or a specific Logical Node).
		/// This is the list of nodes that represents the set of nodes which the consistency check is being performed across.
		/// </param>
		/// <returns>
		/// The CConsistencyCheckResult.
		/// </returns>
		public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, IConfigurationNode oCTreeNodeObject, System.Collections.Generic.List<IConfigurationNode> oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
		{
			CConsistencyCheckResult oConsistencyCheckResult = new CConsistencyCheckResult(oCTreeNodeObject, this);
            IConfigurationNode oIPTele = oCTreeNodeObject.GetNonVisibleNode("IP_Teleservice");
            IConfigurationNode oTele = oCTreeNodeObject.GetNonVisibleNode("RemoteMonitoring");
				string sResFIle = m_oEnv.GetResource(91473);

            if ((oIPTele != null && (m_oHelperClass.GetSaveValue(sResFIle, oIPTele) == "ST_YES")) || (oTele != null && (m_oHelperClass.GetSaveValue(sResFIle, oTele) == "ST_YES")))
            {
                // A warning is raised when a service is enabled but the panel has no network data.
                // The result is collected only in that case.
                if (m_oEnv.m_oSubNodes[0].GetNode("REMOTE_SERVICES_NETWORK_DATA") == null)
                {
                    oConsistencyCheckResult.AddError(AutoCorrectionType.AutoCorrection_NoSlavesNeeded, Result.Warning, AutoCorrection.RemoveCloudData,
                         m_oEnv.GetResource(94822), oCTreeNodeObject);
                    if (oConsistencyCheckResult.ErrorsDefined == true && oConsistencyCheckResults != null)
                    {
                        oConsistencyCheckResult.TrimToSize();
                        oConsistencyCheckResults.Add(oConsistencyCheckResult);
                    }
                }
            }
			return oConsistencyCheckResult;
		}
		#endregion
        	    
	}
}
