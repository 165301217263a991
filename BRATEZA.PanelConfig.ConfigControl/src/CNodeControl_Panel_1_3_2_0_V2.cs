using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.DiagramReports;

using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.ConfigControl
{
	#region CNodeControl_Panel_1_3_2_0

	/// <summary>
	/// This class implements ICNodeControl so that special functionality can be added.
	/// - Special functions related to Panel related nodes.
	/// </summary>
	public partial class CNodeControl_Panel_1_3_2_0 : CNodeControl
	{
		#region Support Methods

		#region Redundent Methods

		#region ShiftLSNBusPort

		/// <summary>
		/// This method switches the Port of the selected LSN_BUS node from 1 to 2 or 2 to 1 if the other LSN BUS node is present.
		/// </summary>
		private void ShiftLSNBusPort()
		{
			// Port values other than 1 or 2 are left unchanged, but the update and display refresh
			// below still run.
			int iCurPort = CBasicHelperClass.ConvertToInt(this.m_oEnv.m_oCurrentTreeNode.GetPropertyValue(this.m_oCommonlyUsedResources.Port));

			ArrayList oChangedProp = new ArrayList();

			int iNewPort = iCurPort;
		
			if( iCurPort == 1 )
			{
				iNewPort = 2;
			}
			else if( iCurPort == 2 )
			{
				iNewPort = 1;
			}

			// Change
			this.m_oEnv.m_oCurrentTreeNode.CopyAllProperties(oChangedProp,null);
			// The snapshot in oChangedProp is taken just before this write, so it holds the values
			// from before the change. Keep that order, or the dependency manager sees no
			// difference.
			this.m_oEnv.m_oCurrentTreeNode.SetPropertyValue(m_oCommonlyUsedResources.Port, ((int)iNewPort).ToString());

			// Dependencies are updated before the display name so the name is built from the
			// recalculated properties.
			m_oDependencyManager.OnUpdateOfProperties(this.m_oEnv.m_oCurrentTreeNode,this.m_oEnv.m_oCurrentTreeNode.LinkedTreeNode,oChangedProp);
			m_oDependencyManager.UpdateDisplayNameOfNode(this.m_oEnv.m_oCurrentTreeNode,this.m_oEnv.m_oCurrentTreeNode.LinkedTreeNode);
		}

		#endregion ShiftLSNBusPort

		#region SwapLSNBusesport

		/// <summary>
		/// This method switches the Port of the LSN_BUS nodes if both the sides of the LSN_BUS are being used.
		/// </summary>
		/// <param name="oLSNModule">LSNModule node whose LSN_BUS nodes need to be checked</param>
		private void SwapLSNBusesport(IConfigurationNode oLSNModule)
		{
			IConfigurationNode oNode1 = null;
			IConfigurationNode oNode2 = null;

			// j caches the sub node count. Only the first two LSN_BUS children are taken, and any
			// further ones are ignored. With fewer than two, nothing changes.
			for( int j = oLSNModule.m_iNoOfSubNodes, i=0; i < j; i++ )
			{
				IConfigurationNode oTemp = oLSNModule.GetNode(i);
				if( oTemp.GetNodeName() != "LSN_BUS" )
					continue;

				if( oNode1 == null )
				{
					oNode1 = oTemp;
				}
				else if( oNode2 == null )
				{
					oNode2 = oTemp;
					break;
				}
			}


			if( oNode1 != null && oNode2 != null )
			{
				// Store Current Values
				string sNode1Value = oNode1.GetPropertyValue(this.m_oCommonlyUsedResources.Port);
				// Both ports are read before either is written. Otherwise the second node would
				// get back its own new value instead of a swap.
				string sNode2Value = oNode2.GetPropertyValue(this.m_oCommonlyUsedResources.Port);

				// Call Addition Object
				CAddition oAddition = (CAddition) this.m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

				// Change
				ArrayList oChangedProp = new ArrayList();
				oNode1.CopyAllProperties(oChangedProp,null);
				oNode1.SetPropertyValue(this.m_oCommonlyUsedResources.Port, sNode2Value);

				// A node without a tree node still gets the new port but no display or dependency
				// refresh.
				if (oNode1.LinkedTreeNode != null)
				{
					m_oDependencyManager.UpdateDisplayNameOfNode(oNode1, oNode1.LinkedTreeNode);
					m_oDependencyManager.OnUpdateOfProperties(oNode1, oNode1.LinkedTreeNode, oChangedProp);
				}

				// Cleared so the second node's snapshot holds only its own old values, not the
				// first node's.
				oChangedProp.Clear();
				oNode2.CopyAllProperties(oChangedProp,null);
				oNode2.SetPropertyValue(this.m_oCommonlyUsedResources.Port, sNode1Value);

				if (oNode2.LinkedTreeNode != null)
				{
					m_oDependencyManager.UpdateDisplayNameOfNode(oNode2, oNode2.LinkedTreeNode);
					m_oDependencyManager.OnUpdateOfProperties(oNode2, oNode2.LinkedTreeNode, oChangedProp);
				}
			}
		}

		#endregion SwapLSNBusesport

		#endregion Redundent Methods

		#region CanAddFPA500OrRK

		/// <summary>
		/// this method to check condition for addition of FPA500/RK
		/// </summary>
		/// <returns>true: if FPA500/RK is allowed for addition under current panel</returns>
		private bool CanAddFPA500OrRK()
		{
	
			// The result is exactly the sensor counter's verdict for the current tree node.
			CSensorCounter oSensorCount = CSensorCounter.Init(m_oEnv);
			if (oSensorCount.IsOneMoreNodeAllowed(m_oEnv.m_oCurrentTreeNode) == true)
				return true; 
			return false;
		}
		#endregion CanAddFPA500OrRK
		#endregion Support Methods

		#region Virtual Methods

		#region Init

		/// <summary>
		/// This methods sorts the nodes.
		/// </summary>
		/// <returns>returns true if successful</returns>
		protected override bool Init()
		{
			int i;
			bool bSortByName, bRet;
			string sName;
			List<IConfigurationNode> oPanelModuleNodes = new List<IConfigurationNode>();
			ArrayList InvolvedNodes = new ArrayList();

			// Initialization of the variables
			oPanelModuleNodes.Clear();
			InvolvedNodes.Clear();

			//Call base function and check if the validation is successful
			bRet = base.Init();
			// Sorting runs only when the base Init succeeds, and the base result is returned
			// unchanged.
			if (bRet == true)
			{
				// Get the value indicating if the nodes are to be sorted
				bSortByName = ((CMagicPanelAddition)this.m_oAddition).IsPanelSortByNameChosen();

				// Get all the nodes of the specified name for sorting
				CBasicHelperClass.GetAllOfSpecificName(oPanelModuleNodes, InvolvedNodes, m_oEnv.m_oSubNodes[0], this.m_tvTreeView.Nodes[0], this.m_oEnv.GetResource(60500), true);

				// Get the Name Resource
				sName = m_oEnv.GetResource(20008);
				// Go through each node found && sort its sub nodes considering the required parameters
				for (i=0; i<oPanelModuleNodes.Count; i++)
				{
					// Every panel module container found under the first sub node is sorted with
					// the same name-or-default choice.
					this.m_oAddition.SortNodes(oPanelModuleNodes[i], bSortByName, sName, true, false, "PANELMODULES");
				}
			}
			// return success or failure.
			return bRet;
		}

		#endregion Init

		#region ShowDialogFor

		/// <summary>
		/// Shows the dialog box based on what is clicked.
		/// </summary>
		/// <param name="oNode">Node Whose Dialog Box is to be displayed. In case of Add, this node is the parent node of
		/// the node to be added.</param>
		/// <param name="dlgResxfFileName">File Name of the Resource file</param>
		/// <param name="bIsAdvancedDlg">Indicates if the dialog required is a basic or advanced dialog</param>
		/// <returns>OK, or Cancel</returns>
		public override DialogResult ShowDialogFor(IConfigurationNode oNode, string dlgResxfFileName, bool bIsAdvancedDlg, CreatePanelConfiguration createPanelConfiguration = null)
		{
			// The flag is saved here so it can be restored on both exits after the dialog. The
			// READONLY exit happens before the flag is changed, so it needs no restore.
			bool bOldFlagValue = CSetConNodeDeletion.PropertiesBeingUpdated;
			if (oNode != null)
			{
				// Checks if the type of the node to be modified is READONLY or not, if yes, 
				// the dialog box is not shown.
				string sType = oNode.GetNodeName();

				// The READONLY value doubles as the message prefix shown to the user. Returning
				// None tells the caller no dialog was shown.
				if (oNode.GetValueOfKey("READONLY") != null)
				{
					//A READONLY node can't be changed
					CMessageBox.Show(oNode.GetValueOfKey("READONLY").ToString() + " " + oNode.m_sDisplayName);
					return DialogResult.None;
				}

				if (oNode.m_oDefaultNode.IsType("PANELMODULES"))
				{
					// These sort settings stay in force until a basic dialog closes, see below.
					m_bUseModifierForSort = true;
					m_bModifierIsNodeName = false;
					m_sModifier = "PANELMODULES";
					m_bDisableDefaultSort = true;
				}

				// Indicates that the properties are being updated
				CSetConNodeDeletion.PropertiesBeingUpdated = true;
			}

			// Check if printer is selected..change dialog if network printer is selected
			if (oNode.GetNodeName() == "PRINTER")
			{
				// Compared as a display value, so the printer type property holds display text,
				// not the save value.
				string sNetworkPrinter = ((ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes)).GetDisplayValue("PT_NET_PRINTER");
				if (oNode.GetPropertyValue(m_oEnv.GetResource(68100)) == sNetworkPrinter) //inetwork mode if net printer selected then
				{
					dlgResxfFileName = "Printer_Network.resx"; 					
				}
				else
				{
					if (m_oEnv.NetworkedMode)
						dlgResxfFileName = "Printer_NetworkPanel.resx";
				}
			}                        

			if (oNode.GetNodeName() == "PANEL")
			{

				if (m_oEnv.NetworkedMode)
				{
					dlgResxfFileName = "PanelDlg_Net.resx";
				}
			}
			// Only in networked mode, and only for the first condition of a RULE_STATE, does the
			// elapse dialog replace the usual one.
			if (m_oEnv.NetworkedMode && (oNode.m_oDefaultNode.IsType("CONDITIONS") && oNode.m_oParent.GetNodeName() == "RULE_STATE" && oNode.m_iIndex == 0))
			{
			 dlgResxfFileName = "Condition_Elapse.resx";
			}
			#region RemoteKeyPad
			// This check comes after the networked PANEL check, so a remote keypad panel uses the
			// keypad dialog even in networked mode. Later checks override earlier picks.
			if (oNode.GetNodeName() == "PANEL")
			{
				// FPA5000 RemoteKeyPad single element using dlg with IP Address and Network Address fields
				IConfigurationNode oNetwork = CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", true);
				// The panel type is read from the owning NETWORK node, not from the panel itself.
				string sPanelType = oNetwork.GetPropertyValue(m_oEnv.GetResource(70054));

				if (sPanelType == "FPA5000_RK")
				{

					dlgResxfFileName = "PanelDlg_RemoteKeyPad.resx";
				}
             }
            #region  US 27986 ===GCC Universal Log-on Account Format===
            if (oNode.GetNodeName() == "USER")
            {
                if (m_oEnv.NetworkedMode)
                {
                    dlgResxfFileName = "User_Network.resx";
                }
            }
			#endregion US 27986 ===GCC Universal Log-on Account Format===
			#endregion RemoteKeyPad

			// Call the base function to display the Dialog box required
			DialogResult retResult = base.ShowDialogFor(oNode, dlgResxfFileName, bIsAdvancedDlg);
			
			// If the "Apply" button is clicked the modifierIsNodeName and the modifier should be reset
			if (!bIsAdvancedDlg)						// Avoids unnecessary sorting of the nodes on Save
			{
				// Only a basic dialog resets the sort flags. An advanced dialog keeps them so the
				// sort set above still applies on save.
				m_bUseModifierForSort = false;
				m_bDisableDefaultSort = false;
			}

			// Segment of code to adjust the sorting properly in the Hardware Tree.
			// This part of the code is required because on change of properties like
			// Line Module State, Sensor At which needs a sub node to be removed also. 
			// The Harware Tree Nodes do not get sorted as these nodes are selected for 
			// sorting also.
			try
			{
				if (oNode != null)
				{
                  
					if (retResult == DialogResult.OK)
					{
						// If the property changes are because of adding of node as a result of
						// resolving the consistency check, sorting should not be done again.
						if (oNode.m_oParent != null && oNode.m_oParent.GetNodeName() == m_oEnv.GetResource(60500) && oNode.LinkedTreeNode != null)
						{
							// Sorting applies only to a node directly under a panel module
							// container that has a tree node.
							CallSortFunctionality(oNode.m_oParent, oNode.LinkedTreeNode.Parent);
						}

						// To begin updation again after all calculations done
						if (this.m_oEnv.CallEndUpdate)
						{
							// CallEndUpdate marks a BeginUpdate still open from earlier
							// processing. Flipping both flags lets the next operation begin an
							// update again.
							this.m_tvTreeView.EndUpdate();
							this.m_oEnv.CallEndUpdate = false;
							this.m_oEnv.CallBeginUpdate = true;
						}
					}
					// To Begin Updation in case the dialog box is cancelled
					if (this.m_oEnv.CallEndUpdate)
					{
						this.m_tvTreeView.EndUpdate();
						m_oEnv.CallEndUpdate = false;
						m_oEnv.CallBeginUpdate = true;
					}
				}
			}
			catch(Exception)
			{
				// On failure the flag is restored the same way as on the normal path, and the
				// dialog result is still returned.
				CSetConNodeDeletion.PropertiesBeingUpdated = bOldFlagValue;

				// indicates that the properties are not being updated
				if (!bIsAdvancedDlg)
					CSetConNodeDeletion.PropertiesBeingUpdated = false;

				return retResult;
			}

			// Restore the indicator variable
			CSetConNodeDeletion.PropertiesBeingUpdated = bOldFlagValue;

			// indicates that the properties are not being updated
			if (!bIsAdvancedDlg)
				CSetConNodeDeletion.PropertiesBeingUpdated = false;

			return retResult;
		}

		#endregion ShowDialogFor

		#region CallComAdrDependency

		/// <summary>
		/// Method to invoke CallComAdrDependency attribut, 
		/// which recalculates the communication address of all the Sub Nodes referenced by this node.
		/// </summary>        
		private void CallComAdrDependency(IConfigurationNode oNodeInquestion)
		{
			CExtendedHelperClass oCExtendedHelperClass = new CExtendedHelperClass();
			IConfigurationNode oNetworkNode;
						
			// Get the Node From Which We Have Clicked On SetComAdr Button.
			oNetworkNode = oCExtendedHelperClass.SetSelectedPPTypeNode(oNodeInquestion, "LSNMODULES", true);
			if (oNetworkNode != null)
			{
				// To call SetComAdr Function Which will Set Communication Dependency to all modules inside Network.
				if (!oNetworkNode.IsEqualTo(m_oEnv.GetResource(20080), this.T_Tap,true))
				{

					if (this.m_oComAdrRelated == null)
					{
						// Call the CComAdrRelated
						this.m_oComAdrRelated = CComAdrRelated.GetInstance();
					}
					// Update the Communication address
					this.m_oComAdrRelated.UpdateCommunicationAddress(oNetworkNode, null, this.m_oEnv);
				}
			}
		}

		#endregion CallComAdrDependency

		#region Dispose

		/// <summary>
		/// Class Destructor
		/// </summary>
		public override void Dispose()
		{
			// Each cleanup step has its own try so a failure in one does not skip the rest,
			// including the base Dispose.
			try
			{
				// default the error show flag of spcecial element addition to false
				CSpecialElementAdditionError.ErrorShown = false;
			}
			catch(System.Exception)
			{
			}

			try
			{
				// do abnormal end of transfer communication
				CCommunicationHandler oCommunicationHandler;
				oCommunicationHandler = (CCommunicationHandler) this.m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				if (oCommunicationHandler != null)
				{
					// Communication is stopped before the base Dispose and before the address
					// helper is released.
					oCommunicationHandler.StopCommunication();
					oCommunicationHandler = null;
				}
			}
			catch(System.Exception)
			{
			}
  
			// Calls the Base Dispose to Dispose the base class.
			base.Dispose();

			// Disposes the data of Object of CCommunicationDependency
			if (this.m_oComAdrRelated != null)
			{
				this.m_oComAdrRelated.Dispose();
				this.m_oComAdrRelated = null;
			}
			// Disposes the data of Object of CCommonlyUsedResources
			this.m_oCommonlyUsedResources = null;
		}
		#endregion Dispose

		#region ShowDataTable

		/// <summary>
		/// Method To Show Report Data Generated
		/// </summary>
		/// <param name="oTable">Data Table Containing Simulation Data</param>
		/// <param name="sMessage">status message</param>
		/// <returns>Status of Report Generated, whether the report show Ok or Cancel</returns>
		public override DialogResult ShowDataTable(DataTable oTable, string sMessage)
		{
			// When NewUIMode is set the dialog is not shown and the default DialogResult, None, is
			// returned.
			DialogResult iResult = new DialogResult();
			CTabularDisplayWithReport oTabularDisplayWithReport = new CTabularDisplayWithReport(this.m_oEnv);
			oTabularDisplayWithReport.Text = oTable.TableName;

			// Sets the error messages on the Dialog Box
			oTabularDisplayWithReport.Message = sMessage;

			// Assigns the Simulated Data to the Dgrid of the Dlg Box
			oTabularDisplayWithReport.DataGridDisp.DataSource = oTable;

			// Presents the Dialog Box,If Standalone Then Shows The Upload Dlg As A Dialog Box
			#region network  RemotePanel
			if (!this.m_oEnv.NewUIMode)
			{
				iResult = oTabularDisplayWithReport.ShowDialog(this.FormPanelView as CGenericFrmPanelView);
			}
			#endregion
			return iResult;
		}
		#endregion ShowDataTable

		#region NavigateTreeNodes

		/// <summary>
		/// This method helps to navigate from one node to another.
		/// </summary>
		/// <param name="oBaseNode">Node from which navigation has to be done</param>
		/// <param name="sSelection">Next node to be searched</param>
		private void NavigateTreeNodes(IConfigurationNode oBaseNode, string sSelection)
		{
			// Collection to hold the next configuration node in chain
			List<IConfigurationNode> oConnectedNodes = new List<IConfigurationNode>();

			// Gets the node to which navigation is to be done
			CMagicPanelSpecificHelperClass.GetConnectedNodes(oBaseNode, oConnectedNodes, this.m_oEnv);
			
			// Only the first connected node is used. With none, a message appears only for the two
			// known selections. Any other selection does nothing.
			if(oConnectedNodes.Count > 0)
            {
				try
				{
					// Get the next configuration node
					IConfigurationNode oNextNode = oConnectedNodes[0];

					// If the CNode is not null - navigate to that CNode update the tree
					if(oNextNode.LinkedTreeNode != null)
					{
						oNextNode.LinkedTreeNode.TreeView.SelectedNode = oNextNode.LinkedTreeNode;
						// Keeps successive selection of buses at LSN modules from collapsing automatically
						bool currentSelectionValue = ((CCustomTreeViewClass)oNextNode.LinkedTreeNode.TreeView).DoNotExpandCollapse;
						((CCustomTreeViewClass)oNextNode.LinkedTreeNode.TreeView).DoNotExpandCollapse = false;
						oNextNode.LinkedTreeNode.EnsureVisible();
						((CCustomTreeViewClass)oNextNode.LinkedTreeNode.TreeView).DoNotExpandCollapse = currentSelectionValue;
					}
				}
				catch { }
			}
			else
			{
				string sMessage = "";
				if(sSelection == this.m_oEnv.GetResource(90336))
				{
					sMessage = this.m_oEnv.GetResource(10419);
				}
				else if(sSelection == this.m_oEnv.GetResource(90337))
				{
					sMessage = this.m_oEnv.GetResource(10420);
				}
				
				if(sMessage != "")
				{
                    //There is no connected IRIS Ethernet node for this FLS200.
                    CMessageBox.Show(sMessage);
				}
            }
		}

		#endregion NavigateTreeNodes
		
		#region ProcessMove

		/// <summary>
		/// Process the move operation
		/// </summary>
		/// <param name="oBelow">Node Below Which the node is to be moved</param>
		/// <param name="oMove">Node to be moved</param>
		/// <param name="iNewIndex">New index of the node to be moved</param>
		/// <param name="bSameParent">Indicates that node and moved below node have same parent</param>
		protected virtual void ProcessMove(IConfigurationNode oBelow, IConfigurationNode oMove, int iNewIndex, bool bSameParent, bool bExecuteOnMove)
		{
			// With bExecuteOnMove the base move is used. Otherwise the node is moved directly,
			// without the base move handling.
			if (bExecuteOnMove)
			{
				base.ProcessMove(oBelow,oMove,iNewIndex,bSameParent);
				return;
			}
			int iCurrentIndex = iNewIndex;

			//Remove the move node from its original parent.
			ConfigurationNodeUiExtension.RemoveUiNode(oMove.m_oParent, oMove);
			// The node is removed from its old parent before m_oParent is reassigned, because both
			// removals depend on the old parent.
			oMove.m_oParent.m_oSubNodes.Remove(oMove);

			//Now make the Node Below its parent and add as children
			oMove.m_oParent = oBelow;
			// An index at or past the current sub node count appends. Data list and UI node are
			// inserted at the same position to keep them in step.
			if (iCurrentIndex < oBelow.m_iNoOfSubNodes)
			{
				oBelow.m_oSubNodes.Insert(iCurrentIndex, oMove);
				ConfigurationNodeUiExtension.InsertUiNode(oBelow,iCurrentIndex,oMove);
			}
			else
			{
				oBelow.m_oSubNodes.Add(oMove);
				ConfigurationNodeUiExtension.AddUiNode(oBelow,oMove);
			}
			//After the move, make the parent node of moveNode is selected
			this.m_tvTreeView.SelectedNode = oBelow.LinkedTreeNode;
		}

		#endregion ProcessMove

		#region ProcessSplitMergeOperation

		/// <summary>
		/// Process SpliMergeOperation
		/// </summary>
		/// <param name="oTreeNode">oTreeNode represent the current selected node to merge or split</param>
		/// <param name="sSelectedMenu">sSelectedMenu properties of selected node</param>
		private void ProcessSplitMergeOperation(IConfigurationNode oTreeNode, string sSelectedMenu)
		{
			ArrayList oNodesToBeMoved = new ArrayList();
			// List of LSN_BUS nodes of the module
			List<IConfigurationNode> oLSNBusNodes = new List<IConfigurationNode>();
			// Instance for CMagicPanelSpecificHelperClass
			CMagicPanelSpecificHelperClass oHelperClass = CMagicPanelSpecificHelperClass.Instance;
			// object of CSensorDependency
			CSensorDependency oSensorDependency = new CSensorDependency(m_oEnv);
			// Object of CComAdrRelated
			CComAdrRelated oCommunicationDependency = CComAdrRelated.GetInstance();

			CAddition oAddition = new CAddition(this.m_oEnv);
			CDeletion oDelete = new CDeletion(this.m_oEnv);

			// Get the LSN_BUS node
			IConfigurationNode oLSNBusNode = null;
			if (oTreeNode.GetNodeName() == "LSN_BUS")
			{
				oLSNBusNode = oTreeNode;
			}
			else
			{
				oLSNBusNode = oTreeNode.m_oParent;
			}

			// Module holding the LSN_BUS nodes
			IConfigurationNode oLSNModule = oLSNBusNode.m_oParent;
			CLSNDependency oLSNDependency = null;
			if (oLSNModule != null)
			{
				try
				{
					// A failing lookup or cast leaves the dependency null, and the redundancy
					// updates below are skipped.
					oLSNDependency = (CLSNDependency)m_oDependencyManager.GetDependencyObject(oLSNModule);
				}
				catch
				{
					oLSNDependency = null;
				}
			}

			IConfigurationNode oNodeToMove, oTargetBus;
			IConfigurationNode oSecondBus = null;
			string sTopologyProperty = this.m_oEnv.GetResource(20045);
			string sAddressProperty = this.m_oEnv.GetResource(20011);
			TreeView oTreeviewPanel = (TreeView) this.m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);

			if (sSelectedMenu == this.m_oEnv.GetResource(90338))
			{
				// Split
				IDefaultConfigurationNode oDefaultLSNBus = this.m_oEnv.m_oDefaultNodesTable["LSN_BUS"];
				// Nothing changes when picking fails, for example when the split node selection is
				// cancelled.
				if (GetNodesToBeMoved(oNodesToBeMoved, oTreeNode, sSelectedMenu))
				{
					// Begin Update for TreeView
					if (this.m_oEnv.CallBeginUpdate)
					{
						oTreeviewPanel.BeginUpdate();
						this.m_oEnv.CallBeginUpdate = false;
						this.m_oEnv.CallEndUpdate = true;
					}

					// The module becomes a stub before the new bus is added.
					oLSNModule.SetPropertyValue(sTopologyProperty, "TOPOT_STUB");
					m_oDependencyManager.UpdateDisplayNameOfNode(oLSNModule, oLSNModule.LinkedTreeNode);
					if (oLSNDependency != null)
					{
						oLSNDependency.UpdateRedundentModule(oLSNModule, sTopologyProperty);
					}

					// remove last element Marking
					if (oLSNBusNode.LinkedTreeNode.LastNode != null)
					{
						string sLastAddress = "";
						sLastAddress = ((IConfigurationNode)oLSNBusNode.LinkedTreeNode.LastNode.Tag).GetPropertyValue(sAddressProperty);
						IConfigurationNode oLastSensor = oHelperClass.GetSensor(oLSNModule, sAddressProperty, sLastAddress);
						oSensorDependency.RemoveLastElementMarking(oLastSensor);
					}

					// Add the new LSN_BUS node
					oAddition.AddNodes(oLSNModule, oLSNModule.LinkedTreeNode, oDefaultLSNBus, 1, true, 3);
					oTargetBus = oAddition.LastAddedCtreeNode;
					if (oNodesToBeMoved.Count > 0 && oTargetBus != null)
					{
						if (this.m_oEnv.CallBeginUpdate)
						{
							oTreeviewPanel.BeginUpdate();
							this.m_oEnv.CallBeginUpdate = false;
							this.m_oEnv.CallEndUpdate = true;
						}

						// Move the selected nodes to the new LSN_BUS
						foreach (object oItem in oNodesToBeMoved)
						{
							oNodeToMove = (IConfigurationNode)oItem;
							// The list runs from the last node backwards, and each node is
							// appended, so the new bus holds them in reverse. For example, A B C D
							// split at B moves D then C, giving D C.
							ProcessMove(oTargetBus, oNodeToMove, oTargetBus.m_oSubNodes.Count, false, false);
						}

						// update CommunicationAddress
						oCommunicationDependency.UpdateCommunicationAddress(oLSNModule, null, this.m_oEnv);
						m_oDependencyManager.SetFont(oTargetBus, false);
					}

					// set the dirty bit
					this.m_oEnv.m_bConfigFileChanged = true;

					// End Update of the treeview
					if (this.m_oEnv.CallEndUpdate)
					{
						oTreeviewPanel.EndUpdate();
						this.m_oEnv.CallEndUpdate = false;
						this.m_oEnv.CallBeginUpdate = true;
						// The return skips nothing, since it is the end of the method. It only
						// runs when this call closed the update.
						return;
					}
				}
			}
			else if (sSelectedMenu == this.m_oEnv.GetResource(90339))
			{
				// Merge
				GetNodesToBeMoved(oNodesToBeMoved, oTreeNode, sSelectedMenu);
				// Collected before any change. The list holds the second bus's nodes from last to
				// first.
				oHelperClass.GetAllOfSpecificName(oLSNBusNodes, oLSNModule, "LSN_BUS", false);

				oTargetBus = null;
				// With more than two buses only the first two take part. With one, nodes are moved
				// onto it and nothing is deleted.
				if (oLSNBusNodes.Count >= 2)
				{
					oTargetBus = oLSNBusNodes[0];
					oSecondBus = oLSNBusNodes[1];
				}
				else if (oLSNBusNodes.Count == 1)
				{
					oTargetBus = oLSNBusNodes[0];
				}

				if (oTargetBus != null)
				{
					// Begin Update for TreeView
					if (this.m_oEnv.CallBeginUpdate)
					{
						oTreeviewPanel.BeginUpdate();
						this.m_oEnv.CallBeginUpdate = false;
						this.m_oEnv.CallEndUpdate = true;
					}

					// Move the nodes of the second LSN_BUS to the first one
					foreach (object oItem in oNodesToBeMoved)
					{
						oNodeToMove = (IConfigurationNode)oItem;
						// Appending in the collected last-to-first order reverses the second bus's
						// nodes on the first bus.
						ProcessMove(oTargetBus, oNodeToMove, oTargetBus.m_oSubNodes.Count, false, false);
					}
					m_oDependencyManager.SetFont(oTargetBus, false);

					// Delete the now unused LSN_BUS
					if (oSecondBus != null)
					{
						// The second bus is deleted only after its nodes are moved off, so they
						// are not deleted with it.
						oDelete.DeleteNode(oSecondBus, oSecondBus.LinkedTreeNode);
					}

					// Merging restores the loop topology on the module.
					oLSNModule.SetPropertyValue(sTopologyProperty, "TOPOT_LOOP");
					m_oDependencyManager.UpdateDisplayNameOfNode(oLSNModule, oLSNModule.LinkedTreeNode);

					// set last element without changing the icon
					bool bOldIconFlag = oCommunicationDependency.SetLastElementIcon;
					// The last element is recalculated without changing icons. The previous icon
					// setting is then restored.
					oCommunicationDependency.SetLastElementIcon = false;
					oCommunicationDependency.SetLastElement(oLSNModule, null);
					oCommunicationDependency.SetLastElementIcon = bOldIconFlag;

					if (oLSNDependency != null)
					{
						oLSNDependency.UpdateRedundentModule(oLSNModule, sTopologyProperty);
						// Redundancy is updated for both the topology and the last element
						// property.
						oLSNDependency.UpdateRedundentModule(oLSNModule, (string)DevicePropertyName.LastElement);
					}

					// Set the dirty bit
					this.m_oEnv.m_bConfigFileChanged = true;

					// End Update of the treeview
					if (this.m_oEnv.CallEndUpdate)
					{
						oTreeviewPanel.EndUpdate();
						this.m_oEnv.CallEndUpdate = false;
						this.m_oEnv.CallBeginUpdate = true;
					}
				}
			}
		}

        #endregion ProcessSplitMergeOperation

        #region GetNodesToBeMoved

        /// <summary>
		/// This method picks the seleceted nodes for operation
		/// </summary>
		/// <param name="oNodesToBeMoved">collection filled with the nodes to be moved</param>
		/// <param name="oStartingNode">start CConfigurationNode</param>
		/// <param name="sSelectedMenu">selected operation (split or merge)</param>
		/// <returns>flag that indicates if operation was successful</returns>
		private bool GetNodesToBeMoved(ArrayList oNodesToBeMoved, IConfigurationNode oStartingNode, string sSelectedMenu)
		{
			// Only null arguments return false here. All other paths return true, even with
			// nothing collected, except a cancelled pick.
			if(oNodesToBeMoved == null || oStartingNode == null)
				return false;

			CMagicPanelSpecificHelperClass oHelperClass = CMagicPanelSpecificHelperClass.Instance;

			IConfigurationNode oLSNBusNode;
			IConfigurationNode oLSNModule;
			IConfigurationNode oNextNode = null;

			string sPortName = this.m_oEnv.GetResource(20080);

			oNodesToBeMoved.Clear();

			if (oStartingNode.GetNodeName() == "LSN_BUS")
			{
				oLSNBusNode = oStartingNode;
			}
			else
			{
				oLSNBusNode = oStartingNode.m_oParent;
			}

			oLSNModule = oLSNBusNode.m_oParent;
			string sType = oHelperClass.GetSaveValue(sPortName, oLSNModule);

			CPickSplitNode oPickSplitNode = new CPickSplitNode(this.m_oEnv, oLSNBusNode);

			// For a LSN_TTAP port type nothing is collected, and the result is still true.
			if (sType != "LSN_TTAP")
			{
				if (sSelectedMenu == this.m_oEnv.GetResource(90338))
				{
					if (oLSNBusNode.LinkedTreeNode.LastNode != null)
					{
						oNextNode = (IConfigurationNode)oLSNBusNode.LinkedTreeNode.LastNode.Tag;
					}

					if (oStartingNode.GetNodeName() == "LSN_BUS")
					{
						// With several sub nodes the user picks the split node. With exactly one,
						// that node is the split node, so nothing is moved.
						if (oStartingNode.m_oSubNodes.Count > 1)
						{
							// Let the user pick the node to split at
							oStartingNode = oPickSplitNode.GetNodeToSplit();

							//checking if the selected node is null,return false here
							if (oStartingNode == null)
								return false;
						}
						else if (oStartingNode.m_oSubNodes.Count == 1)
						{
							// Set the Current node to be the only sub node
							oStartingNode = (IConfigurationNode)oStartingNode.LinkedTreeNode.LastNode.Tag;
						}
					}

					// Collect all nodes from the last one up to the split node
					if (oStartingNode != null && oNextNode != null)
					{
						// The walk goes backwards from the last node and stops at the split node,
						// which stays on the original bus. Splitting at the last node collects
						// nothing.
						while (oNextNode != oStartingNode)
						{
							oNodesToBeMoved.Add(oNextNode);
							oNextNode = (IConfigurationNode)oNextNode.LinkedTreeNode.PrevNode.Tag;
						}
					}
				}
				else if (sSelectedMenu == this.m_oEnv.GetResource(90339))
				{
					List<IConfigurationNode> oLSNBusNodes = new List<IConfigurationNode>();
					oHelperClass.GetAllOfSpecificName(oLSNBusNodes, oLSNModule, "LSN_BUS", false);
					if (oLSNBusNodes.Count >= 2)
					{
						// Collect all nodes of the second LSN_BUS
						oLSNBusNode = oLSNBusNodes[1];
						// An empty second bus gives an empty list, and the merge then only deletes
						// that bus.
						if (oLSNBusNode.m_oSubNodes.Count > 0)
						{
							oNextNode = (IConfigurationNode)oLSNBusNode.LinkedTreeNode.LastNode.Tag;
							oNodesToBeMoved.Add(oNextNode);
							while (oNextNode.LinkedTreeNode.PrevNode != null)
							{
								oNextNode = (IConfigurationNode)oNextNode.LinkedTreeNode.PrevNode.Tag;
								oNodesToBeMoved.Add(oNextNode);
							}
						}
					}
				}
			}
		    return true;
		}
        #endregion GetNodesToBeMoved

        #region ProcessPanelViewButtonPress
        /// <summary>
		/// This method performs the Ok button task of the panel view
		/// </summary>
		/// <param name="ButtonTag"> Name of the Button ("Button","OK",...) </param>
		/// <returns> Nothing </returns>
		public override bool ProcessPanelViewButtonPress(string ButtonTag)
		{
			// Only OK and Save check new outputs. The base handler runs for every button.
			if( ButtonTag == ButtonTags.Ok || ButtonTag == ButtonTags.Save)
			{
				try
				{
					CBasicHelperClass oHelper = CBasicHelperClass.Instance;
					CZoneAreaDependency oZoneAreaDependency = (CZoneAreaDependency)m_oDependencyManager.GetDependencyObject("Area");
					ArrayList newOps = (ArrayList)m_oEnv.GetObject(CEnvironmentClassKeys.NewOutputs);
					if (newOps != null && newOps.Count > 0)
					{
						COPSelectionDlg opSelectionDlg = new COPSelectionDlg(m_oEnv);
						List<IConfigurationNode> fpaNodeList = new List<IConfigurationNode>();
						List<IConfigurationNode> networkNodes = new List<IConfigurationNode>();
						fpaNodeList.Clear();
						networkNodes.Clear();
						if (m_oEnv.NetworkedMode)
						{
							// The last flag differs by mode, so which NETWORK nodes are found
							// depends on NetworkedMode.
							oHelper.GetAllOfSpecificName(networkNodes, m_oEnv.m_oSubNodes[0], "NETWORK", true, false);
						}
						else
						{
							oHelper.GetAllOfSpecificName(networkNodes, m_oEnv.m_oSubNodes[0], "NETWORK", false, false);
						}
						foreach (IConfigurationNode networkNode in networkNodes)
						{
							oHelper.GetAllOfSpecificName(fpaNodeList, networkNode, "PANEL", false, false);
						}
						foreach (IConfigurationNode fpaNode in fpaNodeList)
						{
							// Panels without this dependency node are skipped entirely.
							if (oZoneAreaDependency.GetSet32Node(fpaNode) != null)
							{
								int count = 0;
								string sGroupType = m_oEnv.GetResource(20010);
								string sLineModule = m_oEnv.GetResource(20005);
								string sLineNumber = m_oEnv.GetResource(20012);

                                string sType = null;
								IConfigurationNode oSet32Node = null;
								// Display the Messages for the Search of the Duplicate
								DisplayMessagesObject.DisplaySpecialMessage(MessageTypes.DuplicateChecking);
								try
								{
									// count only advances when an item stays. After a Remove the
									// next item moves into the same index.
									while (count < newOps.Count)
									{
										IConfigurationNode oFPANode = null;
										oSet32Node = (IConfigurationNode)newOps[count];

                                        // Get the selected tree node
                                        if (CExtendedHelperClass.SetSelectedTreeNode(oSet32Node, "PANEL", true) != fpaNode)
                                        {
                                            count++;
                                            continue;
                                        }

										// if the node is not a valid node remove it
										if (COPSelectionDlg.IsValidNode(oSet32Node, m_oEnv) == false)
										{
											// Removed from the shared list, so later panels and
											// the final dialog no longer see it.
											newOps.Remove(oSet32Node);
											continue;
										}

										oFPANode = oZoneAreaDependency.GetSet32Node(oSet32Node);

										if (oFPANode != null)
										{
											string sLineNumVal = null;
											string sGroupNumAndType = null;
											ArrayList secondParameters = new ArrayList();
											int lineModuleValue = CBasicHelperClass.ConvertToInt(oSet32Node.GetPropertyValue(sLineModule));
											int lineNumberValue = 0;
											try
											{
												// An unreadable line number becomes 0. Then both
												// keys below are the same group key.
												lineNumberValue = CBasicHelperClass.ConvertToInt(oSet32Node.GetPropertyValue(sLineNumber));
                                            }
                                            catch (Exception)
											{
												lineNumberValue = 0;
											}
											sType = oHelper.GetSaveValue(sGroupType, oSet32Node);
											// Keys have the form type.module.line and
											// type.module.0. For example, type X, module 3, line 5
											// gives "X.3.5" and "X.3.0".
											sLineNumVal = sType + "." + lineModuleValue.ToString() + "." + lineNumberValue.ToString();
											sGroupNumAndType = sType + "." + lineModuleValue.ToString() + ".0";
											oFPANode.GetMultiplePropertyValues(m_oEnv.GetResource(63902),
												secondParameters);
											//remove outputs already handled by existing conditions
											if (secondParameters.Contains(sLineNumVal) || secondParameters.Contains(sGroupNumAndType))
											{
												newOps.Remove(oSet32Node);
											}
											else
											{
												count++;
												continue;
											}
										}
										else
										{
											count++;
										}
									}
								}
								catch(Exception ex)
								{
									// An exception stops checking for this panel only. Items not
									// yet checked stay in the list.
									CExceptionLogger.WriteException(this.ToString(), ex, false);
								}
								DisplayMessagesObject.EndSpecialMessage();
								// Details are added for this panel only if any outputs remain,
								// counting those of all panels.
								if (newOps.Count > 0)
								{
									opSelectionDlg.UpdateDetailsToDisplay(fpaNode);
								}
							}
						}
						if (newOps.Count > 0 && opSelectionDlg.IsDisplayRequired())
						{
							opSelectionDlg.ShowDialog();
						}
					}
				}
				catch
				{
				}
				finally
				{
					// In networked mode the report form is closed even when the check fails.
					if (m_oEnv.NetworkedMode && oFrmDiarpt != null)
                        oFrmDiarpt.Close();
				}
			}
			//Magic panel remote rouine - Ignore check for report abort on cancel.
			else if (ButtonTag == ButtonTags.Cancel)
			{
				if (oFrmDiarpt != null)
                    oFrmDiarpt.Close();
            }
            return base.ProcessPanelViewButtonPress(ButtonTag);
		}

		#endregion ProcessPanelViewButtonPress

		#region ContinueWithSaveAfterConsistencyCheck

		/// <summary>
		/// Determines if the config file is valid and saves it
		/// </summary>
		/// <returns>true for success</returns>
		protected override bool ContinueWithSaveAfterConsistencyCheck()
		{
			bool bRetVal = false;
			
			//check if actually should be saved
			try
			{
				// The stored result is consumed, so a later save cannot reuse a stale OK. If it is
				// missing, the failed cast leaves the result false.
				if ((DialogResult)m_oEnv.GetObject(GeneralEnums.ConsistencyCheckDialogResult) == DialogResult.OK)
				{
					bRetVal = true;
				}
				
				m_oEnv.RemoveObject(GeneralEnums.ConsistencyCheckDialogResult);
			}
			catch (Exception)
			{
			}

			return bRetVal;
		}


		#endregion ContinueWithSaveAfterConsistencyCheck
		
		#endregion Virtual Methods
	}

	#endregion CNodeControl_Panel_1_3_2_0
}
