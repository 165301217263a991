/*
 * Supplies the dependency behaviour for communication transfer nodes and sorts each node by its
 * sub number: 2 or less is a fixed direct connection, and 3 on a TRANSFER node is a remote
 * connection. On a property update or a deletion, GetAssignedAndFreeNodes finds the
 * serial-interface node under PANEL, ONBOARD and ONBOARD_RS232. If that node is linked to this
 * transfer node, its connected-with value is rewritten and its display name refreshed. Node
 * addition, and property updates on panels from 2.12 up to below 2.15, add or remove MODEM and
 * OB_UART children according to the IP teleservice setting. The consistency check flags a remote
 * connection that coexists with an enabled cloud or P2P path.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using System.Collections.Generic;
using BRATEZA.PanelConfig.MagicPanelConstants;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CCommunicationElementDependency : CSingleLogicalClassBaseDependency
	{
		/// <summary>
		/// Link value written into linked serial-interface nodes when this transfer node is
		/// deleted, or when the IP teleservice property reads yes during an update.
		/// </summary>
		private const string DIRECT_CONNECTION_ADDRESS = "MP_SI_TRANSFER.1.1";
		/// <summary>
		/// OnDoubleClick hands back FIXED_RESX_FILE, REMOTE_RESX_FILE or IP_TELE_REMOTE_RESX_FILE
		/// as the dialog resource, depending on sub number and panel version.
		/// </summary>
		public const string FIXED_RESX_FILE = "Transfer_DirectConnection.resx";
		public const string REMOTE_RESX_FILE = "Transfer_RemoteConnection.resx";
		public const string ExtendedRESXFile = "Transfer_BaseDialog.resx";
		public const string IP_TELE_REMOTE_RESX_FILE = "Transfer_RemoteConnection_IPTeleservice.resx";
		public const string IP_TELE_MANAGED_REMOTE_RESX_FILE = "Transfer_RemoteConnection_IPManaged.resx";
		/// <summary>
		/// Turns a displayed yes/no value back into its enum key (such as ST_YES), so it can be
		/// compared with GetSaveValue results.
		/// </summary>
		private CEnumsTranslater m_oEnumsTranslator;
        protected CDeletion m_oDeletion;
		/// <summary>
		/// Inclusive upper bound: sub numbers up to 2 count as fixed, cannot be deleted and open
		/// the fixed dialog.
		/// </summary>
		public int FixedSubNumbers
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// Equal to the fixed bound, so sub number 2 is both IRDA and fixed;
		/// UpdateDisplayNameOfNode therefore tests IRDA first.
		/// </summary>
		public int IRDASubNumber
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// Counts only on nodes named TRANSFER; see IsRemoteConnection.
		/// </summary>
		public int RemoteConnectionSubNumber
		{
			get
			{
				return 3;
			}
		}

		/// <summary>
		/// Resource name of the IP teleservice property, looked up once in the constructor and then
		/// used as the property key throughout.
		/// </summary>
		private string IPTeleserviceResx;
		/// <summary>
		/// Fetches the shared addition and deletion objects from the environment; UpdateModemNode
		/// needs both to add or force-delete child nodes.
		/// </summary>
		public CCommunicationElementDependency(IEnvironment Env) : base( Env )
		{
			IPTeleserviceResx = m_oEnv.GetResource(IDS.IPTELESERVICE_ENABLED);
			m_oEnumsTranslator = new CEnumsTranslater(m_oEnv);
			m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
            m_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
		}
		/// <summary>
		/// oOldProperties holds the values from before the edit, indexed by property position, so
		/// old and new values of the same property can be compared.
		/// </summary>
		public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
            int Index;
            int ValueCounter;
            int PropertyPos;
			string OldValue;
			string NewValue;
			string NewLinkTo;
            int ConnectedNodePos;
			string ConnectedValue = "";
            List<IConfigurationNode> oAssigned = new List<IConfigurationNode>();
            List<IConfigurationNode> oFree = new List<IConfigurationNode>();
			// Base handling runs first; the modem update and the link rewrite below work on the
			// node as the base left it.
			base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            //If its Panel2.12 we need IP Teleservice
            if(m_oEnv.IsPanel_2_12_And_Above && !m_oEnv.IsPanel_2_15_And_Above)
            {
                //Modem, UART Nodes will be created based on the IPTeleservice 
                //Enable/DIsable without need of saving the configuration
                UpdateModemNode(oCurrentNode, oCurrentTreeNode, oOldProperties);
            }

            // An old sub number of "0" or empty means the node had no address that linked nodes
            // could point at, so nothing is redirected.
            PropertyPos = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(IDS.SUB_NUMBER));
            OldValue = oOldProperties[PropertyPos].ToString(); 
			NewValue = oCurrentNode.GetPropertyValue(PropertyPos);
			if(OldValue != "0" && OldValue != "")
			{
                //REquired to change the LINK_TO property for 
                //ALARMTRANSMISSION and Servicing elements which are linked.
                oAssigned.Clear();
                oFree.Clear();
                // The old property list is passed so the match uses the previous sub number; this
                // finds the nodes still pointing at the old address.
                GetAssignedAndFreeNodes(oAssigned, oFree, oCurrentNode, oOldProperties);
		    	// Example: a new sub number of 4 gives "MP_SI_TRANSFER.1.4", while 0 or empty
		    	// marks the link as MP_SI_INVALID.
		    	if(NewValue == "0" || NewValue == "")
		    	{
		    		NewLinkTo = "MP_SI_INVALID";
		    	}
		    	else
		    	{
		    		NewLinkTo = "MP_SI_TRANSFER.1." + NewValue;
		    	}
                // On older panels ConnectedValue stays empty, the yes test below fails and every
                // assigned node gets NewLinkTo.
                if (m_oEnv.IsPanel_2_12_And_Above)
                {
                    ConnectedNodePos = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(IDS.IPTELESERVICE_ENABLED));
                    ConnectedValue = oCurrentNode.GetPropertyValue(ConnectedNodePos);
                }
                // The comparison uses the displayed text for yes, because GetPropertyValue returns
                // display values.
                var yes = m_oEnumList.GetDisplayValue("ST_YES");
                for (Index = 0; Index < oAssigned.Count; ++Index)
                {
                    if (ConnectedValue.Equals(yes))
                    {
                        oAssigned[Index].SetPropertyValue(m_oEnv.GetResource(IDS.SI_CONNECTED_WITH), DIRECT_CONNECTION_ADDRESS);
                    }
                    else
                    {
                        oAssigned[Index].SetPropertyValue(m_oEnv.GetResource(IDS.SI_CONNECTED_WITH), NewLinkTo);
                    }
                    // The display name is refreshed after each link change so the tree shows the
                    // new target.
                    base.DependencyManager.UpdateDisplayNameOfNode(oAssigned[Index], oAssigned[Index].LinkedTreeNode);
                }
			}
			return true;

		}

        /// <summary>
        /// Acts only when the IP teleservice value differs from its old value. Switching to ST_YES
        /// force-deletes any existing MODEM and OB_UART children. Any other change creates fresh
        /// MODEM and OB_UART nodes and adds each at position 0 under the parent.
        /// </summary>
        private void UpdateModemNode(IConfigurationNode oParent, TreeNode oParentTreeNode, ArrayList oOldProperties)
        {
            string OldValue = oOldProperties[oParent.GetPropertyPosition(IPTeleserviceResx)].ToString();
            string sEnumType = m_oEnv.GetResource(IDS.ST_YES_NO_OPTION);
            // The old value is a display string, so it is translated to its key before being
            // compared with the saved-value form returned below.
            OldValue = m_oEnumsTranslator.TranslateEnums(OldValue, sEnumType, false);
            var Value = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(IPTeleserviceResx, oParent);


            if(OldValue!=Value)
            {
                if (Value =="ST_YES")
                {
                    IConfigurationNode ModemNode = oParent.GetNode("MODEM");
                    if (ModemNode != null)
                    {
                        m_oDeletion.ForcedDeleteNode(ModemNode, ModemNode.LinkedTreeNode);
                    }
                    IConfigurationNode OBUARTNode = oParent.GetNode("OB_UART");
                    if (OBUARTNode != null)
                    {
                        m_oDeletion.ForcedDeleteNode(OBUARTNode, OBUARTNode.LinkedTreeNode);

                    } 
                } else
                {
                    IConfigurationNode ModemNode = m_oEnv.NodeCreator.CreateNode("MODEM");
                    m_oAddition.AddNodes(oParent, oParentTreeNode, ModemNode, 0, DragDropEffects.None, false);
                    IConfigurationNode OBUARTNode = m_oEnv.NodeCreator.CreateNode("OB_UART");
                    m_oAddition.AddNodes(oParent, oParentTreeNode, OBUARTNode, 0, DragDropEffects.None, false);
                }

            }
         }

		/// <summary>
		/// A deleted transfer node can no longer be a link target, so each serial-interface node
		/// assigned to it is pointed at the direct-connection address and its display name
		/// refreshed.
		/// </summary>
		public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            int Index;
            List<IConfigurationNode> Assigned = new List<IConfigurationNode>();
            List<IConfigurationNode> Free = new List<IConfigurationNode>();

			base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
            Assigned.Clear();
            Free.Clear();
			GetAssignedAndFreeNodes(Assigned, Free, oNodeToBeDeleted);
            for (Index = 0; Index < Assigned.Count; ++Index)
            {
                Assigned[Index].SetPropertyValue(m_oEnv.GetResource(IDS.SI_CONNECTED_WITH), DIRECT_CONNECTION_ADDRESS);
                base.DependencyManager.UpdateDisplayNameOfNode(Assigned[Index], Assigned[Index].LinkedTreeNode);
            }
			return true;
		}

        



		public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
		{
			base.OnLoadFromSavedFile (oCurrentNode);
			// The schema updater runs only for configurations loaded on panel 2.1.
			if( m_oEnv.IsPanel_2_1 )
			{
				CMagicPanelSchemaUpdations oUpdateSchema = new CMagicPanelSchemaUpdations(m_oEnv);
				oUpdateSchema.UpdateConfiguration( oCurrentNode );
			}
			return true;
		}

		/// <summary>
		/// Locates the ONBOARD_RS232 node by going to PANEL, then ONBOARD, then ONBOARD_RS232, and
		/// splits its connected-with value on dots into keyword, value and index. With
		/// MP_SI_INVALID it goes to the free list. With MP_SI_TRANSFER and an index equal to the
		/// sub number in oProperties it goes to the assigned list. Other cases add nothing, and at
		/// most one node is added. The method always returns true.
		/// </summary>
		public override bool GetAssignedAndFreeNodes(List<IConfigurationNode> oAssignedNodes, List<IConfigurationNode> oFreeNodes, IConfigurationNode oNodeInQuestion, ArrayList oProperties)
		{
			IConfigurationNode oSiTransferNode = null;
			string KeyWord = "";
			string Value = "";
			string Index = "";

			oSiTransferNode = CExtendedHelperClass.SetSelectedTreeNode(
				CExtendedHelperClass.SetSelectedTreeNode(
				CExtendedHelperClass.SetSelectedTreeNode(oNodeInQuestion, "PANEL", true), 
				"ONBOARD", false), 
				"ONBOARD_RS232", false);
			if(oSiTransferNode != null)
			{
				int PropertyPosition = oNodeInQuestion.GetPropertyPosition(m_oEnv.GetResource(IDS.SUB_NUMBER));
				// The sub number is read from the passed property list rather than from the node,
				// so callers decide whether old or current values are matched.
				string Value1 = oProperties[PropertyPosition].ToString();
				CMagicPanelSpecificHelperClass.BreakUpConnectedWith(oSiTransferNode.GetPropertyValue(m_oEnv.GetResource(IDS.SI_CONNECTED_WITH)), ref KeyWord, ref Value, ref Index, '.');
				if(KeyWord == "MP_SI_INVALID")
				{
					oFreeNodes.Add(oSiTransferNode);
				}
				else if(KeyWord == "MP_SI_TRANSFER" && oNodeInQuestion.IsEqualTo(PropertyPosition, Value1, Index, true))
				{
					oAssignedNodes.Add(oSiTransferNode);
				}
			}
			return true;
		}

		/// <summary>
		/// Tries a plain integer parse and falls back to CBasicHelperClass.ConvertToInt if that
		/// throws; for example, "3" gives 3.
		/// </summary>
		private int GetSubNumber(IConfigurationNode oCurrentNode)
		{
			int SubNumber = 0;
			string SubNumberRes = m_oEnv.GetResource(IDS.SUB_NUMBER);
			string SubNumberStr = "";
			SubNumberStr = oCurrentNode.GetPropertyValue(SubNumberRes);
			try
			{
				SubNumber = Int32.Parse(SubNumberStr);
			}
			catch(Exception)
			{
				SubNumber = CBasicHelperClass.ConvertToInt(SubNumberStr);
			}
			return SubNumber;
		}
		public bool IsIRDASubNumber(IConfigurationNode oCurrentNode)
		{
			return GetSubNumber(oCurrentNode) == IRDASubNumber;
		}
		public bool IsRemoteConnection(IConfigurationNode oCurrentNode)
		{
			bool ReturnValue = false;
			// Only TRANSFER nodes qualify, so a non-TRANSFER node with sub number 3 is not treated
			// as remote.
			if(oCurrentNode.GetNodeName() == "TRANSFER")
			{
				ReturnValue = GetSubNumber(oCurrentNode) == RemoteConnectionSubNumber;
			}
			return ReturnValue;
		}
		public bool IsFixedSubNumber(IConfigurationNode oCurrentNode)
		{
			return GetSubNumber(oCurrentNode) <= FixedSubNumbers;
		}
		/// <summary>
		/// Sets the description of a remote connection by UI culture, with German text for "de",
		/// before base addition runs. A non-fixed node then gets SI_AVAIL_0 set to yes. On panels
		/// 2.12 and above it gets MODEM and OB_UART children only while IP teleservice is not
		/// ST_YES. Older panels get only a MODEM child.
		/// </summary>
		public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
		{
			IDefaultConfigurationNode oDefaultModemNode = m_oEnv.m_oDefaultNodesTable["MODEM"];
			IDefaultConfigurationNode oDefaultOBUartNode = m_oEnv.m_oDefaultNodesTable["OB_UART"];
			string YesValue = m_oEnumList.GetDisplayValue("ST_YES");
			string NoValue = m_oEnumList.GetDisplayValue("ST_NO");
			string DescriptionRes = m_oEnv.GetResource( IDS.DESCRIPTION );
			var local = ((CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey)).CurrentUICulture;
			if (local.Name == "de") {
				if (IsRemoteConnection (oNewAddedNode)) {
					oNewAddedNode.SetPropertyValue (DescriptionRes, "Teleservice-Verbindung");
				}
			} else {
				if (IsRemoteConnection (oNewAddedNode)) {
					oNewAddedNode.SetPropertyValue (DescriptionRes, "Remote Access Connection");
				}
			}
			base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
			if(m_oEnv.IsPanel_2_12_And_Above)
			{
				if(!IsFixedSubNumber(oNewAddedNode))
				{
					oNewAddedNode.SetPropertyValue(m_oEnv.GetResource(IDS.SI_AVAIL_0), YesValue);
				    string sEnumType = m_oEnv.GetResource(IDS.ST_YES_NO_OPTION);
				    // The saved value is translated to its key before the ST_YES test, the same
				    // comparison UpdateModemNode makes.
				    string Value1 = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(IPTeleserviceResx, oNewAddedNode);
				    Value1 = m_oEnumsTranslator.TranslateEnums(Value1, sEnumType, false);
                    if (Value1 != "ST_YES")
                    {
                        base.Addition.AddNodes(oNewAddedNode, oNewAddedNode.LinkedTreeNode, oDefaultModemNode, 1, true, 0);
                        base.Addition.AddNodes(oNewAddedNode, oNewAddedNode.LinkedTreeNode, oDefaultOBUartNode, 1, true, 0);
                    }
                }
			}
			else if(!IsFixedSubNumber(oNewAddedNode))
			{
				oNewAddedNode.SetPropertyValue(m_oEnv.GetResource(IDS.SI_AVAIL_0), YesValue);
				base.Addition.AddNodes(oNewAddedNode, oNewAddedNode.LinkedTreeNode, oDefaultModemNode, 1, true, 0);
			}
			return true;
		}
		public override bool IsDeletionCheckingOverridden(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			// Always true; DeletionPossible below supplies the per-node answer.
			return true;
		}
		public override bool DeletionPossible(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			// Fixed connections (sub number 2 or less) cannot be deleted; sub number 3 can.
			return !IsFixedSubNumber(oCurrentNode);
		}
		public override IConfigurationNode OnDoubleClick(IConfigurationNode oNodeDoubleClickedUpon, ref string sDialogResourceFile)
		{
			IConfigurationNode oDialogData = oNodeDoubleClickedUpon;
			// Order matters: fixed nodes are checked first, and the 2.15 check comes before the
			// 2.12 check so newer panels get REMOTE_RESX_FILE rather than the IP teleservice
			// dialog.
			if(IsFixedSubNumber(oNodeDoubleClickedUpon))
			{
				sDialogResourceFile = FIXED_RESX_FILE;
				return oDialogData;
			}
			if( m_oEnv.IsPanel_2_15_And_Above )
			{
                sDialogResourceFile = REMOTE_RESX_FILE;
                return oDialogData;
            }

            if (m_oEnv.IsPanel_2_12_And_Above)
			{
				sDialogResourceFile = IP_TELE_REMOTE_RESX_FILE;
                return oDialogData;
			}
            

			sDialogResourceFile = REMOTE_RESX_FILE;
			return oDialogData;
		}
		/// <summary>
		/// IRDA is tested before fixed because sub number 2 satisfies both. For remote nodes on
		/// panels 2.12 and above, a yes IP teleservice value selects the
		/// SI_TRANSFER_INTELLIPATCH_MODEM name. Otherwise the version picks the IP teleservice
		/// name. The chosen text becomes the dialog caption, the display name and, if a tree node
		/// is linked, its text.
		/// </summary>
		public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
				string SI_TransferDisplayName = null;
				if(IsIRDASubNumber(oCurrentNode))
				{
					SI_TransferDisplayName = m_oEnv.GetResource(IDS.SI_TRANSFER_IRDA_AVAIL);
				}
				else if(IsFixedSubNumber(oCurrentNode))
				{
					SI_TransferDisplayName = m_oEnv.GetResource(IDS.SI_TRANSFER_DIRECT_CONN_AVAIL);
				}
				else
				{
					SI_TransferDisplayName = m_oEnv.GetResource(IDS.SI_TRANSFER_REMOTE_CONN_AVAIL);
                    if (m_oEnv.IsPanel_2_12_And_Above)
                    {
                        // The property value is compared as display text with the display form of
                        // ST_YES.
                        if (oCurrentNode.GetPropertyValue(IPTeleserviceResx) == m_oEnumList.GetDisplayValue("ST_YES"))
                            {
                            SI_TransferDisplayName = m_oEnv.GetResource(IDS.SI_TRANSFER_INTELLIPATCH_MODEM);
                        }
                       else if( m_oEnv.IsPanel_2_15_And_Above )
                        {
                             SI_TransferDisplayName = m_oEnv.GetResource(IDS.SI_TRANSFER_IP_TELESERVICE_AVAIL);
                        }
                        else
                        {
                             SI_TransferDisplayName = m_oEnv.GetResource(IDS.SI_TRANSFER_IPTELESERVICE_AVAIL);
                        }
                       

                    }

                }
				oCurrentNode.m_sDialogCaption = SI_TransferDisplayName;
				oCurrentNode.m_sDisplayName = SI_TransferDisplayName;
				if(oCurrentNode.LinkedTreeNode != null)
				{
					oCurrentNode.LinkedTreeNode.Text = SI_TransferDisplayName;
				}
			return true;
		}

        /// <summary>
        /// Executes the consistency check either for the passed node or over the group nodes(if node specific consistency check not required)
        /// </summary>
        /// <param name="bPerNodeConsistencyCheckRequired"></param>
        /// <param name="oCTreeNodeObject"></param>
        /// <param name="oGroupedNodes"></param>
        /// <param name="sNodesGroupedOn"></param>
        /// <param name="sGroupType"></param>
        /// <param name="oConsistencyCheckResults"></param>
        /// <param name="oProgressBar"></param>
        /// <returns>The consistency check result of the passed node.</returns>
        public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, IConfigurationNode oCTreeNodeObject, List<IConfigurationNode> oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
        {
            // The only validation run here is the single-remote-connection rule; the result is
            // added to the list only when it holds errors.
            CConsistencyCheckResult oConsistencyCheckResult = new CConsistencyCheckResult(oCTreeNodeObject, this);
            ValidateSingleRemoteConnection(oConsistencyCheckResult, oCTreeNodeObject);
            AddConsistencyCheckResult(oConsistencyCheckResult, oConsistencyCheckResults);
            return oConsistencyCheckResult;
        }

        /// <summary>
        /// Checks whether model consistency check is allowed or not for the passed node.
        /// </summary>
        /// <param name="oNodeInQuestion"></param>
        /// <param name="sGroupNodesOn"></param>
        /// <param name="sGroupType"></param>
        /// <param name="sScope"></param>
        /// <returns>Always true.</returns>
        public override bool IsPerNodeConsistencyCheckRequired(IConfigurationNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
        {
            return true;
        }

        /// <summary>
        /// Added to ensure in a uPa higher than 3 only ONE Remote Connection Method should be enabled to avoid multiple
        /// BD IDs for the Alarm Transmission paths in the CMS (MCD 5.4.9, ticket 376 Objection 6a).
        /// </summary>
        /// <param name="oConsistencyCheckResult"></param>
        /// <param name="oTransferNode"></param>
        /// <returns>The passed consistency check result.</returns>
        private CConsistencyCheckResult ValidateSingleRemoteConnection(CConsistencyCheckResult oConsistencyCheckResult, IConfigurationNode oTransferNode)
        {
            // Only remote connections are checked. REMOTE_SERVICES_NETWORK_DATA is searched among
            // the children of the environment's first sub node, and its saved access type is
            // parsed into AccessType. Cloud reads the hidden CLOUD_DATA node and P2P reads
            // P2P_DATA. If that node's yes/no value is ST_YES, an error with delete
            // auto-correction is raised against the network data node.
            if (IsRemoteConnection(oTransferNode))
            {
                var remoteServiceNetworkData = m_oEnv.m_oSubNodes[0].m_oSubNodes.Find(p => p.GetNodeName() == "REMOTE_SERVICES_NETWORK_DATA");
                if (remoteServiceNetworkData != null)
                {
                    IConfigurationNode node = null;
                    AccessType accessType;                        
                    // If parsing fails, or the access type is neither Cloud nor P2P, no node is
                    // chosen and no error is raised.
                    if (Enum.TryParse(((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(91515), remoteServiceNetworkData), out accessType))
                    { 
                        switch (accessType)
                        {
                            case AccessType.Cloud:
                                node = remoteServiceNetworkData.GetNonVisibleNode("CLOUD_DATA");
                                break;
                            case AccessType.P2P:
                                node = remoteServiceNetworkData.GetNonVisibleNode("P2P_DATA");
                                break;
                            default:
                                break;
                        }
                        if (node != null && ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(IDS.ST_YES_NO), node) == "ST_YES")
                        {
                            oConsistencyCheckResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.None, Common.ConsistencyCheck.Result.Error, Common.ConsistencyCheck.AutoCorrection.Delete, m_oEnv.GetResource(IDS.MULTIPLE_TRANSFER_IS_ERROR), remoteServiceNetworkData);
                        }

                    }                        
                    
                }
            }
            return oConsistencyCheckResult;
        }

        private static void AddConsistencyCheckResult(CConsistencyCheckResult result, ArrayList consistencyCheckResults)
        {
            // A null result list is allowed; the result is then only returned. TrimToSize runs
            // before storage.
            if (result.ErrorsDefined && consistencyCheckResults != null)
            {
                result.TrimToSize();
                consistencyCheckResults.Add(result);
            }
        }
    }
}
