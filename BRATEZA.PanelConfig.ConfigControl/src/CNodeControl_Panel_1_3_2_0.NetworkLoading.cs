/*
 * Loads and unloads networked panel subtrees in the tree view, prepares a newly added network node
 * for use as a remote keypad, and finishes a property-edit session. LoadAllNodes collects the
 * panel nodes and passes each unloaded, non-remote-keypad one to LoadUnloadNetwork, inside one
 * BeginUpdate/EndUpdate pair and one special message. Loading rebuilds the subtree and, in
 * networked mode, marks export and import links through LoadExportsImports. Unloading drops the UI
 * and may replay saved-file dependencies through LoadFromSavedFile. UpdateEndProperties sets sort
 * flags shared with the base class before calling it and resets some of them afterwards.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelMergeFunctionality;
using BRATEZA.PanelConfig.MagicPanelReports;
namespace BRATEZA.PanelConfig.ConfigControl
{
	public partial class CNodeControl_Panel_1_3_2_0:CNodeControl
	{
		/// <summary>
		/// Acts only when the node is non-null and has a PanelNode: it cleans up the config, hides
		/// nodes, and then empties the node that SetSelectedTreeNode returns for "Areas_Admin"
		/// under the panel's logical grouping node.
		/// </summary>
		public override void DoRemoteKeypadAdjustments(IConfigurationNode oNewNetworkNode)
		{
			CRemoteKeyPadAdjustments oRemoteKeyPadAdjustments=new CRemoteKeyPadAdjustments(this.m_oEnv);
			if(oNewNetworkNode!=null)
			{
				if(((CTreeNodeNetwork)oNewNetworkNode).PanelNode!=null)
				{
					oRemoteKeyPadAdjustments.CleanUpConfig((CTreeNodeNetwork)oNewNetworkNode,((CTreeNodeNetwork)oNewNetworkNode).PanelNode);
					oRemoteKeyPadAdjustments.HideNodes((CTreeNodeNetwork)oNewNetworkNode,((CTreeNodeNetwork)oNewNetworkNode).PanelNode);
					CExtendedHelperClass.SetSelectedTreeNode(((CTreeNodeNetwork)oNewNetworkNode).PanelNode.LogicalGroupingNode,
						"Areas_Admin",false).m_oSubNodes.Clear();
				}
			}
		}
		/// <summary>
		/// Copies three properties from the current tree node into a new RK_DATA node and appends
		/// it to the hidden CONFIG_DATA node. It then adds the CONNECTABLE node at the panel's
		/// index and, under ONBOARD, removes the GROUND node and adds MAIN_POWER.
		/// </summary>
		public override void AddNodeToRemoteKeypad(IConfigurationNode oNewNetworkNode)
		{
			IConfigurationNode oPanelNode=oNewNetworkNode.GetNode("PANEL");
			int iIndex;
			IDefaultConfigurationNode oRemoteKeypadNode=this.m_oDefaultNodesTable["CONNECTABLE"];
			IConfigurationNode oRemoteKeypadDataNode=
				new CTreeNode(this.m_oDefaultNodesTable["RK_DATA"]);
			oRemoteKeypadDataNode.SetPropertyValue(this.m_oEnv.GetResource(70066),
				this.m_oEnv.m_oCurrentTreeNode.GetPropertyValue(this.m_oEnv.GetResource(70066)));
			oRemoteKeypadDataNode.SetPropertyValue(this.m_oEnv.GetResource(70067),
				this.m_oEnv.m_oCurrentTreeNode.GetPropertyValue(this.m_oEnv.GetResource(70067)));
			oRemoteKeypadDataNode.SetPropertyValue(this.m_oEnv.GetResource(70070),
				this.m_oEnv.m_oCurrentTreeNode.GetPropertyValue(this.m_oEnv.GetResource(70070)));
			IConfigurationNode oConfigDataNode=oNewNetworkNode.GetNonVisibleNode("CONFIG_DATA");
			// Using the current count appends at the end; with 3 existing sub-nodes the new node
			// goes to index 3.
			iIndex=oConfigDataNode.m_oSubNodes.Count;
			CExtendedHelperClass.AddNode(oConfigDataNode,oRemoteKeypadDataNode,iIndex);
			this.m_oAddition.AddNodes(oNewNetworkNode,oNewNetworkNode.LinkedTreeNode,oRemoteKeypadNode,
				1,false,oPanelNode.m_iIndex,false);
			IConfigurationNode oMainPowerNode=null;
			IConfigurationNode oOnBoard= null;
			IDefaultConfigurationNode oPowerSupplyNode=this.m_oDefaultNodesTable["OB_POWER_INS"];
			IDefaultConfigurationNode oMainPowerDefaultNode=this.m_oDefaultNodesTable["MAIN_POWER"];
			oOnBoard = oPanelNode.GetNode("ONBOARD");
			if(oOnBoard != null)
			{
				// The break after the deletion means at most one GROUND node is removed, and the
				// loop does not keep enumerating m_oSubNodes after it has been changed.
				foreach(IConfigurationNode oSubNode in oOnBoard.m_oSubNodes)
				{
					if (oSubNode.GetNodeName() == "GROUND")
					{
						this.m_oDeletion.ForcedDeleteNode(oSubNode, oSubNode.LinkedTreeNode);
						break;
					}
				}
				if (oPowerSupplyNode != null)
				{
					// The node created from OB_POWER_INS is kept as a non-visible sub-node, and
					// only if creation returned non-null. The visible MAIN_POWER node is added
					// separately through AddNodes.
					oMainPowerNode = this.m_oEnv.NodeCreator.CreateNode(oPowerSupplyNode);

					this.m_oAddition.AddNodes(oOnBoard, oOnBoard.LinkedTreeNode, oMainPowerDefaultNode,
						2, false, oOnBoard.m_oSubNodes.Count, false);
					if (oMainPowerNode != null)
					{
						oOnBoard.m_oNonVisibleSubNodes.Add(oMainPowerNode);
					}
					// RPSDef84727: To set the value of new added attributes to zero default in OnBoard MainPower
					try
					{
						// Every visible sub-node named MAIN_POWER gets property 67301 set to "0".
						// Any exception is swallowed, so a failure here does not undo the
						// additions above.
						foreach (IConfigurationNode oMainPowerSubNode in oOnBoard.m_oSubNodes)
						{
							if (oMainPowerSubNode.GetNodeName() == "MAIN_POWER")
							{
								oMainPowerSubNode.SetPropertyValue(this.m_oEnv.GetResource(67301), "0");
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
		}
		private void LoadAllNodes()
		{
			List<IConfigurationNode> oNetworkNodes=new List<IConfigurationNode>();

			this.m_oNetworkCheck.GetAllPanelNodes(oNetworkNodes,this.m_oEnv.m_oCurrentTreeNode);
			// LoadUnloadNetwork is called with bShowSpecialMessage false, so only this outer
			// message is shown, and the whole batch is redrawn once at EndUpdate.
			this.m_tvTreeView.BeginUpdate();
			this.DisplayMessagesObject.DisplaySpecialMessage((int) DisplayMessages.MessageTypes.LoadNetworkMessage);
			foreach(IConfigurationNode oNetworkNode in oNetworkNodes)
			{
				if(!oNetworkNode.IsUILoaded)
				{
					if(!this.m_oNetworkCheck.IsRemoteKeyPad(oNetworkNode))
					{
						this.LoadUnloadNetwork(oNetworkNode,true,false);
					}
				}
			}
			this.DisplayMessagesObject.EndSpecialMessage();
			this.m_tvTreeView.EndUpdate();
		}

		/// <summary>
		/// bLoad true rebuilds the tree nodes from the data nodes. False discards them and leaves a
		/// placeholder child.
		/// </summary>
		public override void LoadUnloadNetwork(IConfigurationNode oPanelNode,bool bLoad,bool bShowSpecialMessage)
		{
			if(bLoad)
			{
				if(bShowSpecialMessage)
				{
					this.DisplayMessagesObject.DisplaySpecialMessage((int) DisplayMessages.MessageTypes.LoadNetworkMessage);
				}
				// The load dependency is disabled while BuildTree runs and switched back on
				// afterwards, so building the tree does not fire it.
				this.m_bExecuteOnLoadDependency=false;
				// Clearing first removes the LOCAL_CONFIGURATION placeholder left by an earlier
				// unload, so it is not kept next to the rebuilt nodes.
				oPanelNode.LinkedTreeNode.Nodes.Clear();
				this.BuildTree(oPanelNode.m_oSubNodes,oPanelNode,oPanelNode.LinkedTreeNode,false,false);
				// Overlay index -1 here and 17 on unload tell the two states apart in the tree.
				oPanelNode.UiImageOverlayIndex=-1;
				this.m_bExecuteOnLoadDependency=true;
				if(this.m_oEnv.NetworkedMode)
				{
					LoadExportsImports(oPanelNode.m_oParent as CTreeNodeNetwork);
				}
				if(bShowSpecialMessage)
				{
					this.DisplayMessagesObject.EndSpecialMessage();
				}
			}
			else
			{
				oPanelNode.DumpUI();
				oPanelNode.LinkedTreeNode.Nodes.Add("LOCAL_CONFIGURATION");
				oPanelNode.UiImageOverlayIndex=17;

				if(this.m_oEnv.NetworkedMode)
				{
					// Saved-file dependencies are replayed only before initialisation is over or
					// in new-panel mode.
					if(!this.InitOver || this.NewPanelMode)
					{
						LoadFromSavedFile(oPanelNode);
					}
				}
			}
		}

		/// <summary>
		/// Walks the subtree depth-first and calls OnLoadFromSavedFile for each node. The bound
		/// m_iNoOfSubNodes is read again on every pass.
		/// </summary>
		private void LoadFromSavedFile(IConfigurationNode oPanelNode)
		{
			for(int iIndex=0; iIndex < oPanelNode.m_iNoOfSubNodes; iIndex++)
			{
				IConfigurationNode oNode=oPanelNode.m_oSubNodes[iIndex];

				this.m_oDependencyManager.OnLoadFromSavedFile(oNode);

				// For a node that is not visible, the index is stepped back so the next pass reads
				// the same position again. For example, a hidden node at index 2 sets iIndex to 1,
				// and the loop's increment returns it to 2.
				if(!oNode.Visible)
				{
					iIndex--;
				}

				if(oNode.m_iNoOfSubNodes > 0)
				{
					LoadFromSavedFile(oNode);
				}
			}
		}
		/// <summary>
		/// Sets image indexes on linked nodes: exported items with GROUP scope get 8, other
		/// exported items get 6, and imported counters and used SIs get 7. Entries without a linked
		/// node are skipped.
		/// </summary>
		private void LoadExportsImports(CTreeNodeNetwork oNetwork)
		{
			IConfigurationNode oSisAdmin=oNetwork.ReplicatedSisAdmin;
			IConfigurationNode oExportsAdmin=oNetwork.ExportsAdminNode;
			IConfigurationNode oImportsAdmin=oNetwork.ImportsAdminNode;
			IConfigurationNode oUsedSisAdmin=oNetwork.UsedSisAdmin;

			// The resources object is fetched lazily, on the first call only.
			if(this.m_oCommonlyUsedResources==null)
			{
				this.m_oCommonlyUsedResources=CCommonlyUsedResources.GetInstance(this.m_oEnv);
			}
			// Each foreach casts every sub-node to the loop type, so each admin list must hold
			// only that type.
			foreach(CExportedSi oExportedSi in oSisAdmin.m_oSubNodes)
			{
				if(((CTreeNode)oExportedSi).GetPropertyValue(this.m_oCommonlyUsedResources.Scope)=="GROUP")
				{
					if(((CExportableSi)oExportedSi).LinkedNode!=null)
					{
						((CTreeNode)((CExportableSi)oExportedSi).LinkedNode).UiImageIndex=8;
					}
				}
				else
				{
					if(((CExportableSi)oExportedSi).LinkedNode!=null)
					{
						((CTreeNode)((CExportableSi)oExportedSi).LinkedNode).UiImageIndex=6;
					}
				}
			}
			foreach(CTreeNodeExportedCounter oExportedCounter in oExportsAdmin.m_oSubNodes)
			{
				if(((CTreeNode)oExportedCounter).GetPropertyValue(this.m_oCommonlyUsedResources.Scope)=="GROUP")
				{
					if(((CTreeNodeCounter)oExportedCounter).LinkedNode!=null)
					{
						((CTreeNode)((CTreeNodeCounter)oExportedCounter).LinkedNode).UiImageIndex=8;
					}
				}
				else
				{
					if(((CTreeNodeCounter)oExportedCounter).LinkedNode!=null)
					{
						((CTreeNode)((CTreeNodeCounter)oExportedCounter).LinkedNode).UiImageIndex=6;
					}
				}
			}
			foreach(CTreeNodeImportedCounter oImportedCounter in oImportsAdmin.m_oSubNodes)
			{
				if(((CTreeNodeCounter)oImportedCounter).LinkedNode!=null)
				{
					((CTreeNode)((CTreeNodeCounter)oImportedCounter).LinkedNode).UiImageIndex=7;
				}
			}
			foreach(CImportedSi oImportedSi in oUsedSisAdmin.m_oSubNodes)
			{
				if(((CExportableSi)oImportedSi).LinkedNode!=null)
				{
					((CTreeNode)((CExportableSi)oImportedSi).LinkedNode).UiImageIndex=7;
				}
			}
		}
		public override void UpdateEndProperties(System.Windows.Forms.DialogResult Result,IConfigurationNode oNode)
		{
			// Nothing at all is done for a base dialog.
			if(!this.m_oEnv.IsBaseDialog)
			{
				#region RPSDef29483
				// bPropertiesChanged stays false throughout this method. The sort flags are
				// therefore reset straight after the base call, and PropertiesBeingUpdated always
				// ends false.
				bool bPropertiesChanged = false;

				// RPSDef20902 - sort panel modules
				if (oNode.m_oDefaultNode.IsType("PANELMODULES"))
				{
					// For PANELMODULES nodes, the base call sorts by the "PANELMODULES" modifier
					// with default sorting off. m_sModifier and m_bModifierIsNodeName are not
					// reset and still apply to the SortNodes call further down.
					m_bUseModifierForSort = true;
					m_bModifierIsNodeName = false;
					m_sModifier = "PANELMODULES";
					m_bDisableDefaultSort = true;
				}

				base.UpdateEndProperties(Result, oNode);

				if (!bPropertiesChanged)
				{
					m_bUseModifierForSort = false;
					m_bDisableDefaultSort = false;
				}
				#endregion

				try
				{
					if (oNode != null)
					{
						if (Result == System.Windows.Forms.DialogResult.OK)
						{
							// On OK, the edited node's siblings are re-sorted when its parent's
							// name matches resource 60500 and a tree node is linked.
							if ((oNode.m_oParent != null) && (oNode.m_oParent.GetNodeName() == m_oEnv.GetResource(60500))
								&& (oNode.LinkedTreeNode != null))
							{
								this.CallSortFunctionality(oNode.m_oParent, oNode.LinkedTreeNode.Parent);
							}

							// If the OK branch has already ended the update, the check below sees
							// false. EndUpdate therefore runs at most once, and CallBeginUpdate is
							// re-armed for the next edit.
							if (this.m_oEnv.CallEndUpdate)
							{
								this.m_tvTreeView.EndUpdate();
								this.m_oEnv.CallEndUpdate = false;
								this.m_oEnv.CallBeginUpdate = true;
							}
						}

						if (this.m_oEnv.CallEndUpdate)
						{
							this.m_tvTreeView.EndUpdate();
							this.m_oEnv.CallEndUpdate = false;
							this.m_oEnv.CallBeginUpdate = true;
						}
					}
				}
				catch (System.Exception)
				{
					// The same flag assignment follows the try block, so PropertiesBeingUpdated
					// ends the same way whether or not an exception occurs.
					CSetConNodeDeletion.PropertiesBeingUpdated = m_oEnv.IsProprttiesUpdated;
					if (bPropertiesChanged == false)
					{
						CSetConNodeDeletion.PropertiesBeingUpdated = false;
					}
				}

				CSetConNodeDeletion.PropertiesBeingUpdated = m_oEnv.IsProprttiesUpdated;
				if (bPropertiesChanged == false)
				{
					CSetConNodeDeletion.PropertiesBeingUpdated = false;
				}
				IConfigurationNode oTestNode=oNode;

				// The value of resource 20005 is passed to OverrideAddress only when the dialog
				// returned OK.
				string sValue=oTestNode.GetPropertyValue(m_oEnv.GetResource(20005));
				if(Result == System.Windows.Forms.DialogResult.OK)
				{
					this.OverrideAddress(oTestNode,sValue);
				}

                // The current node's parent is re-sorted only when it differs from the edited
                // node, its sort key is not "NOT_FOUND", and the parent is not PANEL.
                if ((oNode != m_oEnv.m_oCurrentTreeNode) && (m_oEnv.m_oCurrentTreeNode != null) && (m_oEnv.m_oCurrentTreeNode.m_oParent != null))
                {
                    if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode != null)
                    {
                        string sSortKey = this.m_oAddition.SortRequirement(m_oEnv.m_oCurrentTreeNode.m_oDefaultNode);

                        if ((sSortKey != "NOT_FOUND") && (m_oEnv.m_oCurrentTreeNode.m_oParent.GetNodeName() != "PANEL"))
                        {
                            m_oAddition.SortNodes(m_oEnv.m_oCurrentTreeNode.m_oParent, false, sSortKey,
                                m_bUseModifierForSort, m_bModifierIsNodeName, m_sModifier);
                        }
                    }
                }

				if(m_oEnv.m_oCurrentSelectedNode!=null)
				{
					this.m_tvTreeView.SelectedNode=this.m_oEnv.m_oCurrentSelectedNode;
				}

				this.m_oEnv.m_bOverrideInput = true;
				try
				{
					if (oNode != null)
					{
						// Removes the backup key for each property; for a property "Name" the key
						// is CKeys.Old_ plus "Name". Errors are ignored.
						List<string> pNames = oNode.GetPropertyNames();
						for (int i = 0; i < pNames.Count; i++)
						{
							if (oNode.IsKeyExists(CKeys.Old_ + pNames[i].ToString()))
							{
								oNode.RemoveKeyValue(CKeys.Old_ + pNames[i].ToString());
							}
						}

					}
				}
				catch { }

				if(Result == System.Windows.Forms.DialogResult.OK)
				{
					// After OK, Apply and Discard are disabled because no edits are pending.
					if((this.m_oEnv.ApplyButton!=null) && (this.m_oEnv.DiscardButton!=null))
					{
						this.m_oEnv.ApplyButton.Enabled=false;
						this.m_oEnv.DiscardButton.Enabled=false;
					}
				}

				this.m_oEnv.IsDataUpdated=false;
				this.m_oEnv.MainTabControl.TabPages["m_otabpage_configDlg"].Text=oNode.m_sDisplayName;
    			this.CheckForButtonEnabling();
				ArrayList al;
				string sValue1="";
				
				// The trimmed properties are snapshotted as strings into OldPropertiesNode, the
				// baseline for the next edit. Null properties leave it null.
				CBasicHelperClass.SafeTrim(oNode.GetProperties());
				al=oNode.GetProperties();
				this.m_oEnv.OldPropertiesNode=new ArrayList();
				this.m_oEnv.OldPropertiesNode.Clear();
				if(al != null)
				{
					for(int i=0;i<al.Count;i++)
					{
						sValue1=al[i].ToString();
						this.m_oEnv.OldPropertiesNode.Add(sValue1);
						
					}
				}
				else
				{
					this.m_oEnv.OldPropertiesNode=null;
				}
				if(this.m_oEnv.m_oCurrentSelectedNode!=null)
				{
					this.m_tvTreeView.SelectedNode=this.m_oEnv.m_oCurrentSelectedNode;
					this.m_tvTreeView.Focus();
				}
				
				// Runs garbage collection, then calls TreeViewDoubleClick with a null argument.
				this.m_oEnv.CallGarbageCollector();
				this.TreeViewDoubleClick((CreatePanelConfiguration)null);
			}
		}
	}
}
