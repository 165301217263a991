/*
 * Handles dialogs and node moves for a panel's configuration tree. ShowDialogFor picks a dialog
 * layout file from the node's name, its parent, networked mode and account version. It then hands
 * off to the base dialog, re-sorts siblings on OK and closes any pending tree update.
 * ProcessSplitMergeOperation turns an LSN module's bus into a stub with a second bus, or merges it
 * back into a loop. It does this by collecting nodes, deleting EOL modules and moving the rest
 * through ProcessMove in manual mode. State is shared through m_oEnv: CallBeginUpdate and
 * CallEndUpdate pair each BeginUpdate with one EndUpdate across methods, and the static
 * CSetConNodeDeletion.PropertiesBeingUpdated flag is raised for the span of a dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BRATEZA.UTIL ;
using BRATEZA.PanelConfig.Common ;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Panel;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Summary description for CNodeControl_Panel_2_1.
	/// </summary>
	public partial class CNodeControl_Panel_2_1 : CNodeControl
	{
		/// <summary>
		/// Created on first use through GetInstance in CallComAdrDependency or
		/// SetBackPointerDependency; Dispose disposes it and clears it.
		/// </summary>
		private BRATEZA.PanelConfig.MagicPanelDependency.CComAdrRelated m_oComAdrRelated = null;

		/// <summary>
		/// Consulted by CanAddFPA500OrRK, so it must be set before that method runs.
		/// </summary>
		private BRATEZA.PanelConfig.MagicPanelDependency.CSensorCounter oSensorCounter = null;
		/// <summary>
		/// Reads the saved type value of NETWORK nodes when ShowDialogFor chooses a dialog.
		/// </summary>
		private BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass m_oHelper;
		/// <summary>
		/// Supplies the Port property name used by the bus swap methods; Dispose drops the
		/// reference.
		/// </summary>
		protected BRATEZA.PanelConfig.MagicPanelDependency.CCommonlyUsedResources m_oCommonlyUsedResources;
		/// <summary>
		/// Supplies the account version that gates the version-specific dialog layouts in
		/// ShowDialogFor.
		/// </summary>
		private readonly IDomainContextProvider _domainContextProvider;
        #region UpdateCheckFunctionality_2_9
        #region Update Magic Panel

        /// <summary>
        /// Change the bus number of the selected LSN
        /// </summary>
        private void ShiftLSNBusPort()
		{
			// Toggles port 1 to 2 and 2 to 1; any other value is written back unchanged but still
			// goes through the dependency update.
			int iPort = CBasicHelperClass.ConvertToInt(m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oCommonlyUsedResources.Port)) ;
			int iNewPortValue = iPort;
			if(iPort == 1)
			{
				iNewPortValue = 2;
			}
			else if(iPort == 2)
			{
				iNewPortValue = 1;
			}
			// Snapshot of the properties taken before the change, so the dependency manager can
			// compare old against new values.
			ArrayList alPreUpdation = new ArrayList();												
			m_oEnv.m_oCurrentTreeNode.CopyAllProperties(alPreUpdation, null);
			m_oEnv.m_oCurrentTreeNode.SetPropertyValue(m_oCommonlyUsedResources.Port,iNewPortValue.ToString());
			m_oDependencyManager.OnUpdateOfProperties(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentTreeNode.LinkedTreeNode, alPreUpdation);
			m_oDependencyManager.UpdateDisplayNameOfNode(m_oEnv.m_oCurrentTreeNode,m_oEnv.m_oCurrentTreeNode.LinkedTreeNode);
		}

		/// <summary>
		/// Swap the bus number of the given modules
		/// </summary>
		/// <param name="oLSNModule">LSN / LSNi_EOL_4W / LSNi_EOL_2W module </param>
		private void SwapLSNBusesport(IConfigurationNode oLSNModule)
		{
			// Takes the first two LSN_BUS children in index order and stops scanning at the
			// second; with fewer than two, nothing changes.
			IConfigurationNode oLSNBus1 = null;
			IConfigurationNode oLSNBus2 = null;
			int iNumberOfNodes = oLSNModule.m_iNoOfSubNodes;
			for(int iCtr=0 ; iCtr<iNumberOfNodes ; iCtr++)
			{
				IConfigurationNode oChildNode = oLSNModule.GetNode(iCtr);
				string strName = oChildNode.GetNodeName();
				if(strName == "LSN_BUS")
				{
					if(oLSNBus1 == null)
					{
						oLSNBus1 = oChildNode;
					}
					else if (oLSNBus2 == null)
					{
						oLSNBus2 = oChildNode;
						break;
					}
				}
			}
	
			if(oLSNBus1 != null && oLSNBus2 != null)
			{
				// Both values are read before either is written, so the swap uses the originals:
				// bus1 "1" and bus2 "2" become "2" and "1".
				string strCurrPortValue1 = oLSNBus1.GetPropertyValue(m_oCommonlyUsedResources.Port);
				string strCurrPortValue2 = oLSNBus2.GetPropertyValue(m_oCommonlyUsedResources.Port);
				CAddition oAddition = (CAddition)(m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject));
				ArrayList alPreUpdation = new ArrayList();
				oLSNBus1.CopyAllProperties(alPreUpdation, null);
				oLSNBus1.SetPropertyValue(m_oCommonlyUsedResources.Port,strCurrPortValue2);				
				// The snapshot is taken for every bus, but display and dependency updates run only
				// when the node has a UI tree node.
				if(oLSNBus1.LinkedTreeNode != null)
				{
					m_oDependencyManager.UpdateDisplayNameOfNode(oLSNBus1, oLSNBus1.LinkedTreeNode);
					m_oDependencyManager.OnUpdateOfProperties(oLSNBus1, oLSNBus1.LinkedTreeNode, alPreUpdation);
				}
				// Clearing the list keeps bus1's snapshot out of bus2's comparison.
				alPreUpdation.Clear();
				oLSNBus2.CopyAllProperties(alPreUpdation, null);
				oLSNBus2.SetPropertyValue(m_oCommonlyUsedResources.Port,strCurrPortValue1);				
				if(oLSNBus2.LinkedTreeNode != null)
				{
					m_oDependencyManager.UpdateDisplayNameOfNode(oLSNBus2, oLSNBus2.LinkedTreeNode);
					m_oDependencyManager.OnUpdateOfProperties(oLSNBus2, oLSNBus2.LinkedTreeNode, alPreUpdation);
				}
			}
		}
		#endregion
		#region " FPA500_RK Limitation" 
		private bool CanAddFPA500OrRK()
		{
			// True when the sensor counter allows one more node under the current tree node.
			return oSensorCounter.IsOneMoreNodeAllowed(m_oEnv.m_oCurrentTreeNode);
		}
		#endregion

		#region Init
		/// <summary>
		/// This function is used to initiate the properties in the NodeControl which are assigned for the tree node.
		/// </summary>
		/// <returns></returns>
        protected override bool Init()
		{
			ArrayList alAllSpecific = new ArrayList();
			List<IConfigurationNode> alResults = new List<IConfigurationNode>();
			alResults.Clear();
			alAllSpecific.Clear();
			// Sorting runs only when the base initialisation succeeded; otherwise its false result
			// is returned unchanged.
			bool status = base.Init();			
			if(status)
			{
				bool bIsPanelSortByNameChosen = ((CMagicPanelAddition)m_oAddition).IsPanelSortByNameChosen();
				// Collects every node named by resource 60500 below the first configuration
				// subnode and the first tree node, then sorts each one. It uses the panel's
				// sort-by-name choice and the modifier from resource 20008.
				CBasicHelperClass.GetAllOfSpecificName(alResults,alAllSpecific,m_oEnv.m_oSubNodes[0],m_tvTreeView.Nodes[0],m_oEnv.GetResource(60500),true);
				string strModifier = m_oEnv.GetResource(20008);
				for (int iIndex = 0; iIndex < alResults.Count; iIndex++)
				{
					m_oAddition.SortNodes(alResults[iIndex] as IConfigurationNode, bIsPanelSortByNameChosen,strModifier,true,false,CConfigControlIDSConstants.PANELMODULES);
				}
			}
			return status;
		}
		#endregion
		#region ShowDialogFor
		/// <summary>
		/// This function is used to show the dialog to read/write properties belonging to the treeNode in the einput argument.
		/// </summary>
		/// <param name="oNode">The selected tree node.</param>
		/// <param name="bIsAdvancedDlg">Indicates, whether the dialog is in advanced or basic mode.</param>
		/// <returns></returns>
        public override DialogResult ShowDialogFor(IConfigurationNode oNode, string dlgResxfFileName, bool bIsAdvancedDlg, CreatePanelConfiguration createPanelConfiguration = null)
		{			
			// Saved so the static flag can be restored after the dialog, on both the normal and
			// the exception path.
			bool bPropertiesBeingUpdated = BRATEZA.PanelConfig.MagicPanelDependency.CSetConNodeDeletion.PropertiesBeingUpdated;			
			if(oNode != null)
			{
				// A node carrying a READONLY value shows that message with its display name and
				// opens no dialog; the static flag is still untouched here.
				string strReadOnlyNodeMessage = oNode.GetValueOfKey("READONLY")?.ToString();
				if(strReadOnlyNodeMessage != null)
				{
					CMessageBox.Show(strReadOnlyNodeMessage + " " + oNode.m_sDisplayName);
					return DialogResult.None;
				}

				if(oNode.m_oDefaultNode.IsType(CConfigControlIDSConstants.PANELMODULES))
				{
					//[2011-01-20] Introducing Hardware modules sorting in panel
					m_bUseModifierForSort = true;
					m_bModifierIsNodeName = false;
					m_sModifier = CConfigControlIDSConstants.PANELMODULES;
					m_bDisableDefaultSort = true;
				}
				CSetConNodeDeletion.PropertiesBeingUpdated = true;
			}
            // Each matching check below overwrites dlgResxfFileName, so the last match wins. A
            // networked PANEL on 3.1+ gets PanelDlg_Net, then PanelDlg_Net_3_0, then
            // PanelDlg_Net_4_7 on 4.7+. A NETWORK node whose saved type is FPA5000_RK,
            // FPA5000_RK-C or FMR_8000 overrides all of them.
            if (oNode != null)
            {
            if (oNode.GetNodeName() == "PRINTER")
            {
                // A printer whose resource-68100 property equals the network printer display value
                // gets the network layout even outside networked mode; other printers switch
                // layout only in networked mode.
                string netWorkPrinter = ((ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes)).GetDisplayValue("PT_NET_PRINTER");
                if (oNode.GetPropertyValue(m_oEnv.GetResource(68100)) == netWorkPrinter)
                {
                    dlgResxfFileName = "Printer_Network.resx";
                }
                else if (m_oEnv.NetworkedMode)
                {
                    dlgResxfFileName = "Printer_NetworkPanel.resx";
                }
            }
            // Applies only to the basic dialog, and only when the resource-70056 property equals
            // resource 94395.
            if (!bIsAdvancedDlg && oNode.GetNodeName() == "NET_INTERFACE" && oNode.GetPropertyValue(m_oEnv.GetResource(70056)) == m_oEnv.GetResource(94395))
            {
                dlgResxfFileName = "Net_InterfaceDlg_2_8.resx";  
            }


            if (oNode.GetNodeName() == "LSNI_IN2_PORT" || oNode.GetNodeName() == "LSNI_IN8R1_PORT")
            {
                // In networked mode, LSNI ports use the 2_1 layout unless their parent is
                // LSNI_IN1.
                if (m_oEnv.NetworkedMode && oNode.m_oParent.GetNodeName() != "LSNI_IN1")
                {
                    dlgResxfFileName = "Lsni_In2_Port_2_1.resx";
                }
            }
            if (oNode.GetNodeName() == "RAS_SENSOR_TMS" && m_oEnv.NetworkedMode)
            {
                // The layout depends on the parent type; only the RAS_TMS_RB case also clears the
                // environment's address override node.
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
            if (oNode.GetNodeName() == "PANEL" && m_oEnv.NetworkedMode)
            {
                dlgResxfFileName = "PanelDlg_Net.resx";
            }
            if (oNode.GetNodeName() == "PANEL" && m_oEnv.NetworkedMode && m_oEnv.IsPanel_3_1_And_Above)
            {
                dlgResxfFileName = "PanelDlg_Net_3_0.resx";
            }

            if ((oNode.IsDevice(DeviceNodeName.Panel) && m_oEnv.NetworkedMode && _domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration7)))
            {
                dlgResxfFileName = "PanelDlg_Net_4_7.resx";
            }

            // Only the first child (index 0) of a RULE_STATE node that is a condition type, in
            // networked mode, gets the elapse-condition layout.
            if (m_oEnv.NetworkedMode &&
                        oNode.m_oDefaultNode.IsType(CConfigControlIDSConstants.CONDITIONS) &&
                        oNode.m_oParent.GetNodeName() == "RULE_STATE" &&
                        oNode.m_iIndex == 0)
            {
                dlgResxfFileName = "Condition_Elapse.resx";
            }
            if (oNode.GetNodeName() == "PANEL")
            {
                // Finds the NETWORK node related to the panel and compares the saved
                // resource-70054 value of that node.
                IConfigurationNode networkNode = CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", true);
                
                 if (m_oHelper.GetSaveValue(m_oEnv.GetResource(70054), networkNode) == "FPA5000_RK"
                        || m_oHelper.GetSaveValue(m_oEnv.GetResource(70054), networkNode) == "FPA5000_RK-C"
                        || m_oHelper.GetSaveValue(m_oEnv.GetResource(70054), networkNode) == "FMR_8000")
                 {
                    dlgResxfFileName = "PanelDlg_RemoteKeyPad.resx";
                }

            }
            
            // Basic dialogs for server-type NETWORK nodes on panel 2.8+ use the node-info layout;
            // 256 picks the 3.1 variant when 3.1 is at most the current account version.
            if (m_oEnv.IsPanel_2_8_And_Above && oNode.GetNodeName() == "NETWORK" && !bIsAdvancedDlg)
            {
                if (m_oHelper.GetSaveValue(m_oEnv.GetResource(70054), oNode) == "OPC_SERVER"
                    ||
                    m_oHelper.GetSaveValue(m_oEnv.GetResource(70054), oNode) == "FSI_SERVER"
                    ||
                    m_oHelper.GetSaveValue(m_oEnv.GetResource(70054), oNode) == "MCP_SERVER"
                    ||
                    m_oHelper.GetSaveValue(m_oEnv.GetResource(70054), oNode) == PanelNodeType.ServerBacnet.Name)
                {
                    dlgResxfFileName = AccountVersion.Version3Iteration1.IsLessThanOrEqualTo(m_oEnv.GetCurrentAccountVersion) ? "NodeServerInfoDialog_3_1.resx" : "NodeInfoDialog.resx";

                }
            }

            if (oNode.GetNodeName() == "USER" && m_oEnv.NetworkedMode)
            {
                dlgResxfFileName = "User_Network.resx";

            }

            // in order to support newly added switchpoints compatibility in greater version for panel dlg based change only for 3.1
            if (_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version3Iteration1) && oNode.IsDevice(DeviceNodeName.Switchpoint))
            {
                // The null-conditional with == true makes a switchpoint without a parent keep its
                // current layout.
                var dependentNode = oNode.Parent();
                if (dependentNode?.IsAnyDevice(DeviceNodeName.LsniOut1In1, DeviceNodeName.LsniOut8In2,
                        DeviceNodeName.LsniOut2, DeviceNodeName.LsniOut2D) == true)
                {
                    dlgResxfFileName = "Flm420Output.resx";
                }
            }

            //For dynamic dialog changes of the FLM430 input variants
            if (_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration7)
                && oNode.IsDevice(DeviceNodeName.Flm430Input)
                && oNode.Parent().IsAnyDevice(DeviceNodeName.Flm430I4R2, DeviceNodeName.Flm430I2))
            {
                dlgResxfFileName = "InputInterfaceDialog_4_7.resx";
            }
            }

            // The base shows the dialog with the chosen layout file and returns the user's result.
            DialogResult iDlgResult = base.ShowDialogFor(oNode, dlgResxfFileName, bIsAdvancedDlg,createPanelConfiguration);
			
			// Only basic dialogs reset the sort flags; an advanced dialog leaves them set.
			if(!bIsAdvancedDlg)
			{
				m_bUseModifierForSort = false;
				m_bDisableDefaultSort = false;
			}

			try
			{
				if(oNode != null)
				{
					if(iDlgResult == DialogResult.OK)
					{
						// On OK, a node whose parent is named by resource 60500 has its siblings
						// re-sorted so the tree order follows the edit.
						if(oNode.m_oParent != null && oNode.m_oParent.GetNodeName() == m_oEnv.GetResource(60500) && oNode.LinkedTreeNode != null)
						{
							CallSortFunctionality(oNode.m_oParent,oNode.LinkedTreeNode.Parent);
						}

						// CallEndUpdate means a BeginUpdate issued earlier is still open; ending
						// it here flips the pair so the next caller may begin again.
						if(m_oEnv.CallEndUpdate)
						{
							m_tvTreeView.EndUpdate();
							m_oEnv.CallEndUpdate = false;
							m_oEnv.CallBeginUpdate = true;
						}
					}

					//BSP #6114 - Begin
					//Note: Calling EndUpdate here fixes the issue of empty nodes getting added 
					//after the one expected, but also causes a side effect of having to called 
					//twice while accepting the module's dialogs.
					if(m_oEnv.CallEndUpdate)
					{
						m_tvTreeView.EndUpdate();
						m_oEnv.CallEndUpdate = false;
						m_oEnv.CallBeginUpdate = true;
					}
				}
				//BSP #6114 - End
			}
			catch(Exception)
			{
				// On an exception the flag is restored and the dialog result returned, so the
				// error does not propagate.
				CSetConNodeDeletion.PropertiesBeingUpdated = bPropertiesBeingUpdated;
				if(!bIsAdvancedDlg)
				{
					CSetConNodeDeletion.PropertiesBeingUpdated = false;
				}
				return iDlgResult;
			}
						
			// Advanced dialogs restore the saved flag; basic dialogs force it to false whatever
			// was saved, so a saved true becomes false after a basic dialog.
			CSetConNodeDeletion.PropertiesBeingUpdated = bPropertiesBeingUpdated;
			if(!bIsAdvancedDlg)
			{
				CSetConNodeDeletion.PropertiesBeingUpdated = false;
			}
			return iDlgResult;
		}
		#endregion

		#region CallComAdrDependency
		/// <summary>
		/// This function is used to update the communication address and back pointer
		/// </summary>
		/// <param name="oNodeInquestion">The selected tree node.</param>
		private void CallComAdrDependency(IConfigurationNode oNodeInquestion)
		{

            CExtendedHelperClass oHelper = new CExtendedHelperClass() ;
			IConfigurationNode oPPModule = null ;
			// Resolves the LSN module related to the node; the address is recomputed only when the
			// module's resource-20080 property does not equal T_Tap.
			oPPModule = oHelper.SetSelectedPPTypeNode(oNodeInquestion,CConfigControlIDSConstants.LSNMODULES,true) ;
            if (oPPModule != null && !oPPModule.IsEqualTo(m_oEnv.GetResource(20080), T_Tap, true))
			{
				if(m_oComAdrRelated == null)
				{
					m_oComAdrRelated = BRATEZA.PanelConfig.MagicPanelDependency.CComAdrRelated.GetInstance() ;
				}
				m_oComAdrRelated.UpdateCommunicationAddress(oPPModule,null,m_oEnv);
			}
		}
		#endregion

		#region Back Pointer
		private void SetBackPointerDependency(IConfigurationNode oNodeInquestion)
		{
			CExtendedHelperClass oHelper = new CExtendedHelperClass() ;
			IConfigurationNode oPPModule = null ;
			oPPModule = oHelper.SetSelectedPPTypeNode(oNodeInquestion,CConfigControlIDSConstants.LSNMODULES,true) ;
            // The counterpart of CallComAdrDependency: it acts only when the module's
            // resource-20080 property equals T_Tap, and then sets back pointers recursively from
            // every LSN_BUS under it.
            if (oPPModule != null && oPPModule.IsEqualTo(m_oEnv.GetResource(20080), T_Tap, true))
			{
				if(m_oComAdrRelated == null)
				{
					m_oComAdrRelated = BRATEZA.PanelConfig.MagicPanelDependency.CComAdrRelated.GetInstance();
				}
				List<IConfigurationNode> l_all_LSN_Bus = new List<IConfigurationNode>();
			   m_oHelperClass.GetAllOfSpecificName(l_all_LSN_Bus,oPPModule,"LSN_BUS",false);
				//[CR231/010] Addition of dependancy to shift between LSN Bus 1 and LSN Bus 2
				foreach (IConfigurationNode oNode in l_all_LSN_Bus)
				{
					m_oComAdrRelated.SetRecursiveBackPointer(oNode);				
				}
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// This function cleans up all the resources used by this class
		/// </summary>
		public override void Dispose()
		{
			try
			{
				// Each cleanup step has its own try, so a failure in one does not skip the rest;
				// communication stops before the base control is disposed.
				CSpecialElementAdditionError.ErrorShown = false;
			}
			catch(Exception) {}

			try
			{
				CCommunicationHandler oCommHandler = (BRATEZA.PanelConfig.CommunicationCommon.CCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) ;
				if(oCommHandler != null)
				{
					oCommHandler.StopCommunication() ;
					oCommHandler = null ;
				}
			}
			catch(Exception) {}

			base.Dispose();

			if(m_oComAdrRelated != null)
			{
				m_oComAdrRelated.Dispose();
				m_oComAdrRelated = null;
			}
			if(m_oCommonlyUsedResources != null)
				m_oCommonlyUsedResources = null;
		}
		#endregion

		#region " Create Result summary "

		/// <summary>
		/// Create the data table and display the results in the dialog
		/// </summary>
		/// <param name="oTable">DataTable for displaying the results</param>
		/// <param name="sMessage">Message under title bar</param>
		/// <returns>The result indicating user selection</returns>
		public override DialogResult ShowDataTable(DataTable oTable, string sMessage)
		{
            // Binds the table to a report grid titled with the table name.
            CTabularDisplayWithReport oTableDisp = new CTabularDisplayWithReport(m_oEnv);

			oTableDisp.Text			= oTable.TableName;
			oTableDisp.Message		= sMessage ;
			oTableDisp.DataGridDisp.DataSource		= oTable ;
			
            // In NewUIMode nothing is shown and DialogResult.None is returned; otherwise the
            // dialog is modal over the panel view form.
            if (!m_oEnv.NewUIMode)
            {
                return oTableDisp.ShowDialog(FormPanelView as CGenericFrmPanelView);
            }
            return
                DialogResult.None;
		}

		#endregion

		#region " Navigate Nodes "

		/// <summary>
		/// Navigate to the requested nodes. Notification is given if navigation is not possible.
		/// </summary>
		/// <param name="oBaseNode">The base node</param>
		/// <param name="sSelection">The action to be navigated (either connected modules/sensors)</param>
		private void NavigateTreeNodes(IConfigurationNode oBaseNode , string sSelection)
		{
			List<IConfigurationNode> alTreeNodes = new List<IConfigurationNode>() ;
			// Only the first connected node is used as the target.
			CMagicPanelSpecificHelperClass.GetConnectedNodes(oBaseNode,alTreeNodes,m_oEnv) ;

			if(alTreeNodes.Count > 0)
			{
				try
				{
					IConfigurationNode oCurNode = alTreeNodes[0] ;
                    // Climbs to the parent while the node is hidden, still interactive and
                    // propagating display to its parent, so a visible ancestor is selected
                    // instead.
                    while (!oCurNode.Visible && oCurNode.VisibleForInteractions && oCurNode.PropagateDisplayUpdateToParent && oCurNode.m_oParent != null)
                    {
                        oCurNode = oCurNode.m_oParent;
                    }

					if( oCurNode.LinkedTreeNode != null)
					{
						oCurNode.LinkedTreeNode.TreeView.SelectedNode = oCurNode.LinkedTreeNode ;

						// Expand/collapse suppression is lifted so EnsureVisible can expand
						// ancestors, then restored to its earlier value. Any exception during
						// navigation is swallowed.
						bool bDoNotExpBkp = (oCurNode.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse;
						(oCurNode.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse = false ;

						oCurNode.LinkedTreeNode.EnsureVisible() ;
						(oCurNode.LinkedTreeNode.TreeView as CCustomTreeViewClass).DoNotExpandCollapse = bDoNotExpBkp;
					}
				}
				catch
				{
				}
			}
			else
			{
				string sErrorMessage = "";
				// The message depends on whether the selection matches resource 90336 or 90337;
				// any other selection fails silently.
				if(sSelection == m_oEnv.GetResource(90336))
				{
					sErrorMessage = m_oEnv.GetResource(10419) ;
				}
				else if(sSelection == m_oEnv.GetResource(90337))
				{
					sErrorMessage = m_oEnv.GetResource(10420) ;
				}

				if(sErrorMessage != "")
				{
					CMessageBox.Show(sErrorMessage) ;
				}
			}
		}
		#endregion

		#region " Move Operations "

		/// <summary>
		/// This method is called by the framework to move the node in tree 
		/// as well as the information node
		/// </summary>
		/// <param name="oBelow">The node in whichthe operation should occur</param>
		/// <param name="oMove">The node to be moved</param>
		/// <param name="iNewIndex">The position in the tree where the node should be moved</param>
        ///<param name="bSameParent">if the move operation occurs within the same group or to different goup</param>
		protected virtual void ProcessMove(IConfigurationNode oBelow , IConfigurationNode oMove ,int iNewIndex, bool bSameParent, bool bExecuteOnMove)
		{
			// True delegates to the base move. False performs a plain reparent without the base's
			// move handling, which the split/merge code relies on.
			if(bExecuteOnMove)
			{
				base.ProcessMove(oBelow, oMove, iNewIndex, bSameParent);
			}			
			else
			{
				int iInsertIndex = iNewIndex;

					// Detach from the old parent's UI and list before reparenting, so the node is
					// not listed under two parents.
					oMove.m_oParent.RemoveUiNode(oMove);
					oMove.m_oParent.m_oSubNodes.Remove(oMove) ;
					oMove.m_oParent = oBelow ;

				// Insert the UI node for the object to be inserted
				if (iInsertIndex < oBelow.m_iNoOfSubNodes)
				{
					oBelow.m_oSubNodes.Insert(iInsertIndex, oMove) ;
					oBelow.InsertUiNode(iInsertIndex, oMove);
				}
				else
				{
					// Append the object 
					oBelow.m_oSubNodes.Add(oMove) ;
					oBelow.AddUiNode(oMove);
				}

				// Selects the receiving parent in the tree.
				m_tvTreeView.SelectedNode = oBelow.LinkedTreeNode ;
			}
		}
		#endregion

		#region ProcessSplitMergeOperation
		private void ProcessSplitMergeOperation(IConfigurationNode oTreeNode,string sSelectedMenu)
		{			
			ArrayList alNodesToBeMoved			= new ArrayList() ;			
			ArrayList alNodestoBeCopied			= new ArrayList() ;			
			List<IConfigurationNode> lSpecialNode	= new List<IConfigurationNode>();

			CMagicPanelSpecificHelperClass oSpecificHelper			= CMagicPanelSpecificHelperClass.Instance ;
			CSensorDependency oSensorDependecy						= new CSensorDependency(m_oEnv);
			BRATEZA.PanelConfig.MagicPanelDependency.CComAdrRelated	oComAdrRel = BRATEZA.PanelConfig.MagicPanelDependency.CComAdrRelated.GetInstance() ;
			CAddition oAddition										= new CAddition(m_oEnv);
            CDeletion oDeletion										= new CDeletion(m_oEnv);
			IConfigurationNode oLSNBus			= null;

			// Works whether the LSN_BUS itself or one of its children was selected; the module is
			// the bus's parent.
			if(oTreeNode.GetNodeName() == "LSN_BUS") //LSN BUS
			{
				oLSNBus				= oTreeNode;
			}
			else//Selected node is just inside Ctree
			{
				oLSNBus				= oTreeNode.m_oParent;
			}

			IConfigurationNode oLSNModule			= oLSNBus.m_oParent ;
			
			CLSNDependency oLSNDependency			= null;			
			if(oLSNModule != null)
			{
				// A failed cast or lookup leaves the dependency null, and the redundant-module
				// updates are then skipped.
				try
				{
					oLSNDependency = (CLSNDependency)m_oDependencyManager.GetDependencyObject(oLSNModule);
				}
				catch
				{
					oLSNDependency = null;
				}
			}
			
			// Declaration
            IConfigurationNode oNodeToMove;
			IConfigurationNode oLSBus2 = null;

			string sTopologyPropName	= m_oEnv.GetResource(20045) ;
			string sBusPortPropName		= m_oEnv.GetResource(20011);

			System.Windows.Forms.TreeView treeView = (System.Windows.Forms.TreeView) m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);

			// Split into a stub: this runs only if GetNodesToBeMoved succeeds. The module becomes
			// TOPOT_STUB, a second LSN_BUS is added and the collected nodes are appended to it.
			if(sSelectedMenu == m_oEnv.GetResource(90338)) 
			{
				// Not found, can be added or incomplete parameters
				IDefaultConfigurationNode oDefNode = m_oEnv.m_oDefaultNodesTable["LSN_BUS"];
						
				//Get all nodes to be moved
				if(GetNodesToBeMoved(alNodesToBeMoved, oTreeNode, sSelectedMenu))
				{
					//Start update
					if(m_oEnv.CallBeginUpdate)
					{
						treeView.BeginUpdate();
						m_oEnv.CallBeginUpdate = false;
						m_oEnv.CallEndUpdate = true;
					}				

					oLSNModule.SetPropertyValue(sTopologyPropName,"TOPOT_STUB");
					m_oDependencyManager.UpdateDisplayNameOfNode(oLSNModule, oLSNModule.LinkedTreeNode);
						
					if(oLSNDependency != null)
						oLSNDependency.UpdateRedundentModule( oLSNModule,sTopologyPropName);

					if(oLSNBus.LinkedTreeNode.LastNode != null)
					{
						string sElementNumber = "";
						
						// The last tree child's bus-port value identifies the sensor whose
						// last-element marking is removed, since that sensor no longer ends the
						// bus.
						sElementNumber = ((IConfigurationNode)oLSNBus.LinkedTreeNode.LastNode.Tag).GetPropertyValue(sBusPortPropName) ;
						IConfigurationNode oLastElement = oSpecificHelper.GetSensor(oLSNModule, sBusPortPropName, sElementNumber);
						oSensorDependecy.RemoveLastElementMarking(oLastElement);
					
					}


					//Add a new LSNBus
					oAddition.AddNodes(oLSNModule, oLSNModule.LinkedTreeNode, oDefNode, 1, true, 3);
						
					//Get reference of the LSNBus
					oLSBus2 = oAddition.LastAddedCtreeNode ;

					if(alNodesToBeMoved.Count >= 0 && oLSBus2 != null)
					{
                        // #468537, when moving EOL to topology stub and if  panel is >= 2_7 then should deleted
                        List<IConfigurationNode> listEol = new List<IConfigurationNode>();
                        // On panel 2.7+, LSNI_EOL_4W nodes directly under the old bus are removed
                        // from the move list and deleted rather than moved.
                        for (int index = 0; index < oLSNBus.m_iNoOfSubNodes; index++)
                        {
                            oNodeToMove = oLSNBus.m_oSubNodes[index];
                            if (m_oEnv.IsPanel_2_7_And_Above)
                            {
                                if(oNodeToMove.GetNodeName() == CConfigControlIDSConstants.LSNI_EOL_4W)
                                {
                                    listEol.Add(oNodeToMove);
                                    alNodesToBeMoved.Remove(oNodeToMove);
                                }                                    
                            }
                        }
                        // #468537 perforimg the eol delete operation
                        if (listEol.Count > 0)
                        {
                            base.DeleteNodes(listEol);
                        }

						//Start update
						if(m_oEnv.CallBeginUpdate)
						{
							treeView.BeginUpdate();
							m_oEnv.CallBeginUpdate = false;
							m_oEnv.CallEndUpdate = true;
						}

						
						foreach(object oTemp in alNodesToBeMoved)
						{
							oNodeToMove = (IConfigurationNode) oTemp;
							ProcessMove(oLSBus2,oNodeToMove,oLSBus2.m_oSubNodes.Count,false, false);
						}							
						// Communication addresses are recomputed for the whole module after the
						// moves.
						oComAdrRel.UpdateCommunicationAddress(oLSNModule,null,m_oEnv) ;
						m_oDependencyManager.SetFont(oLSBus2, false) ;
					}
					m_oEnv.m_bConfigFileChanged = true ;

					//End update
					if(m_oEnv.CallEndUpdate) 
					{
						treeView.EndUpdate();
						m_oEnv.CallEndUpdate = false;
						m_oEnv.CallBeginUpdate = true;
					}
				}
			}
			else if(sSelectedMenu == m_oEnv.GetResource(90339)) 
			{
				//Get all nodes to be moved
				GetNodesToBeMoved(alNodesToBeMoved, oTreeNode, sSelectedMenu);


				//Get this LSN bus & another LSN bus will be deleted
				oSpecificHelper.GetAllOfSpecificName(lSpecialNode, oLSNModule, "LSN_BUS", false);

				IConfigurationNode oLSBus1		= null;
				IConfigurationNode oLSBus1Rep	= null;
				bool bPerformAdditionOperation  = false;
				//Get always first LSN bus		
				if(lSpecialNode.Count >= 2)
				{
					oLSBus1 = lSpecialNode[0];
					oLSBus1Rep = lSpecialNode[1];
					bPerformAdditionOperation = true;
				}
				else if(lSpecialNode.Count == 1)
				{
					oLSBus1 = lSpecialNode[0];
					bPerformAdditionOperation = false;
				}

				if(oLSBus1 != null)
				{
                    // On panel 2.5+, EOL modules are deleted instead of moved: LSNI_EOL_2W always,
                    // LSNI_EOL_4W only when a second bus exists. Two buses with moves [A, EOL_4W,
                    // B] leave A and B moved and EOL_4W deleted.
                    if (m_oEnv.IsPanel_2_5_And_Above)
					{
						//Delete error messages of Last element for EOL modules
						List<IConfigurationNode> lstAll = new List<IConfigurationNode>();
						// Iterating a copy lets nodes be removed from alNodesToBeMoved without
						// disturbing the loop.
						for(int i=0 ; i<alNodesToBeMoved.Count ; i++)
						{
							alNodestoBeCopied.Add(alNodesToBeMoved[i]);
						}

						for(int iAllCtr=0 ; iAllCtr<alNodestoBeCopied.Count ; iAllCtr++)
						{
							IConfigurationNode oChild = alNodestoBeCopied[iAllCtr] as IConfigurationNode;
							if(oChild.GetNodeName() == "LSNI_EOL_4W" & bPerformAdditionOperation)
							{
								lstAll.Add(oChild);
								alNodesToBeMoved.Remove(oChild);
							}

							if(oChild.GetNodeName() == "LSNI_EOL_2W")
							{
								lstAll.Add(oChild);
								alNodesToBeMoved.Remove(oChild);
							}

						}

						// EOL modules already on the target bus are deleted by the same rule.
						if(oLSBus1.m_iNoOfSubNodes > 0)
						{
							foreach (IConfigurationNode oNode in oLSBus1.m_oSubNodes)
							{
								if(oNode.GetNodeName() == "LSNI_EOL_4W" & bPerformAdditionOperation)
								{
									lstAll.Add(oNode);
									alNodesToBeMoved.Remove(oNode);
								}

								if(oNode.GetNodeName() == "LSNI_EOL_2W")
								{
									lstAll.Add(oNode);
									alNodesToBeMoved.Remove(oNode);
								}
							}
						}

						if(lstAll.Count > 0)
						{
							base.DeleteNodes(lstAll);
						}
					}
					//Start update
					if(m_oEnv.CallBeginUpdate)
					{
						treeView.BeginUpdate();
						m_oEnv.CallBeginUpdate = false;
						m_oEnv.CallEndUpdate = true;
					}

					foreach (object oTemp in alNodesToBeMoved)
					{
						oNodeToMove = (IConfigurationNode)oTemp;
						ProcessMove(oLSBus1, oNodeToMove, oLSBus1.m_oSubNodes.Count, false, false);
					}

					// 	Dependency Set
					m_oDependencyManager.SetFont(oLSBus1, false);

					//Delete second LSNBus
					if(oLSBus1Rep != null)
					{
						// The second bus is deleted only after its nodes have been moved off it.
						oDeletion.DeleteNode(oLSBus1Rep,oLSBus1Rep.LinkedTreeNode);
					}

					//[090318] Set the property to loop start if its originator stub. And the topology of the module 
					oLSNModule.SetPropertyValue(sTopologyPropName,"TOPOT_LOOP");
					m_oDependencyManager.UpdateDisplayNameOfNode(oLSNModule, oLSNModule.LinkedTreeNode);
					// Last-element icon setting is switched off while the last element is
					// recomputed for the loop, then restored to its earlier value.
					bool bSetLastElementIconPrevVal	= oComAdrRel.SetLastElementIcon;
					oComAdrRel.SetLastElementIcon	= false;
					oComAdrRel.SetLastElement(oLSNModule,null);
					oComAdrRel.SetLastElementIcon	= bSetLastElementIconPrevVal;

					if(oLSNDependency != null)
					{
						// The redundant module receives both the topology and the last-element
						// changes.
						oLSNDependency.UpdateRedundentModule(oLSNModule,sTopologyPropName);
						oLSNDependency.UpdateRedundentModule(oLSNModule,BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName.LastElement);
					}

					m_oEnv.m_bConfigFileChanged = true ;

					//End update
					if(m_oEnv.CallEndUpdate) 
					{
						treeView.EndUpdate();
						m_oEnv.CallEndUpdate = false;
						m_oEnv.CallBeginUpdate = true;
					}
				}
			}
		}

		#endregion
		#endregion
	}
}
