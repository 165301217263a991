/*
 * Handles the lifecycle events of trigger nodes: addition, loading from a saved file, copying,
 * deletion, property updates and display-name refresh. An imported trigger is keyed by a local ID
 * made of its subject type, SI number and sub number joined by dots. That ID finds the replicated
 * SI, and the trigger is registered with it or removed from it. Display names come from the base
 * class for ordinary triggers, or are built here from the replicated SI's stored path. String
 * helpers then swap numeric codes in the third dash-separated segment for resource texts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CAllTriggersDependency : CNodeDependency
	{
		#region Private Members
		private CNetworkChecks m_oNetworkChecks;
		private string m_sLocalIDprop;
		/// <summary>
		/// Fetched by the "USER" key at construction. Only its IsDefaultUser check is used, with
		/// m_sIDPropertyName as the property to test.
		/// </summary>
		private CUserDependency m_oDependency;
		/// <summary>
		/// Resource text 64564, read once here and passed to IsDefaultUser. UpdateDisplayNameOfNode
		/// reads the same resource again directly to get the ID value it converts.
		/// </summary>
		private string m_sIDPropertyName;
		/// <summary>
		/// Resolves a local ID to its replicated SI during load and deletion. OnCopy creates its
		/// own helper instead.
		/// </summary>
		private CReplicationOfMiscSis m_oReplicatedHlpr;
		private CCommonlyUsedResources m_oCommonlyUsedResources;
		#endregion Private Members

		#region Constructor
		/// <summary>
		/// Mirrors the shared CDefaultRules flag. OnAddition skips its remote keypad adjustments
		/// while the flag is set.
		/// </summary>
		public bool DefaultRulesAreBeingAdded
		{
			get
			{
				return CDefaultRules.DefaultRulesAreBeingAdded;
			}
		}

		/// <summary>
		/// Created on first access from CCommonlyUsedResources.GetInstance and kept for later
		/// calls. It supplies the trigger subject type, SI number and sub number property names
		/// used throughout.
		/// </summary>
		public CCommonlyUsedResources CommonlyUsedResources
		{
			get
			{
				if (m_oCommonlyUsedResources == null)
				{
					m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
				}
				return m_oCommonlyUsedResources;
			}
		}

		protected CMagicPanelSpecificHelperClass m_oSpecificHelperClass;
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="Env">IEnvironment</param>
		public CAllTriggersDependency(IEnvironment Env)
			: base(Env)
		{
			// Resource names and the user dependency are resolved once here, so every event
			// handler reuses them.
			m_oNetworkChecks = new CNetworkChecks(m_oEnv);
			m_sLocalIDprop = m_oEnv.GetResource((int)ECMagicPanel.GST_REP_LOCAL_ID);
			m_oDependency = (CUserDependency)DependencyManager.GetDependencyObject("USER");
			m_sIDPropertyName = m_oEnv.GetResource(64564);
			m_oReplicatedHlpr = new CReplicationOfMiscSis(m_oEnv);
			m_oSpecificHelperClass = CMagicPanelSpecificHelperClass.Instance;
		}
		#endregion Constructor

		#region Overriden Methods

		#region OnAddition
		/// <summary>
		/// For a remote keypad TRIGGER_STATE added outside default-rule creation, this sets the
		/// subject type to input before the base addition runs. It writes MP_ET_OFF into the
		/// property named by the ON transition resource and MP_ET_ON into the one named by the OFF
		/// resource. Returns true whatever the base returns.
		/// </summary>
		public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
		{
			CNetworkChecks oNetworkCheck = new CNetworkChecks(m_oEnv);
			oNewAddedNode.m_oParent.m_oParent.GetNodeName();

			//#105548 Validation report on remote keypads should give actual remote keypad name, not "{Key switch or similar}"
			if (DefaultRulesAreBeingAdded == false && oNetworkCheck.IsRemoteKeyPad(oNewAddedNode) && oNewAddedNode.GetNodeName() == "TRIGGER_STATE")
			{
				oNewAddedNode.SetPropertyValue(CommonlyUsedResources.TriggerSubjectType, EMagicPanel.MP_SI_INPUT.ToString());
				oNewAddedNode.SetPropertyValue(m_oEnv.GetResource((int)ECMagicPanel.GST_TRIGGERTRANS_ON), EMPTransition.MP_ET_OFF.ToString());
				oNewAddedNode.SetPropertyValue(m_oEnv.GetResource((int)ECMagicPanel.GST_TRIGGERTRANS_OFF), EMPTransition.MP_ET_ON.ToString());
			}
			base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
			return true;
		}

		#region PositionControl
		/// <summary>
		/// Always reports the position as overridden, which pairs with AdjustInsertPosition below.
		/// </summary>
		public override bool IsPositionControlOverriden(bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode)
		{
			return true;
		}

		/// <summary>
		/// Ignores the requested position, the drag-drop effect and the neighbouring nodes, and
		/// returns index 0 for every insertion.
		/// </summary>
		public override int AdjustInsertPosition(int iSpecifiedPosition, bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode, bool bAdditionOperation, DragDropEffects oDragDropEffects)
		{
			return 0;
		}
		#endregion PositionControl

		#endregion OnAddition

		#region OnFileLoad
		/// <summary>
		/// Refreshes SI type bookkeeping on the owning PANEL node first. In networked mode it then
		/// repairs two trigger kinds before base loading: an imported TRIGGER_STATE registers with
		/// its replicated SI, and a TRIGGER_COUNTER has its counter value copied into property
		/// 64613. Returns true whatever the base returns.
		/// </summary>
		public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
		{
			CTreeNodePanel linkVarR = null;
			linkVarR = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "PANEL", true);

			if (linkVarR != null)
			{
				// The flags (true, false, true) are used on load. Deletion passes (false, true,
				// true) and after-addition passes (false, false, true).
				linkVarR.CheckForSiType(oCurrentNode, string.Empty, string.Empty, true, false, true);
			}
			if (m_oEnv.NetworkedMode)
			{
				switch (oCurrentNode.GetNodeName())
				{
					case "TRIGGER_STATE":
						// Here the imported flag is compared with the display value of ST_YES.
						// OnCopy and UpdateDisplayNameOfNode compare the saved value with the raw
						// enum name instead.
						if (oCurrentNode.GetPropertyValue(m_oEnv.GetResource((int)ECMagicPanel.GST_IS_IMPORTED)) == m_oEnumList.GetDisplayValue(EMagicPanel.ST_YES.ToString()))
						{
							string sTriggerSiType = m_oExtdHelperClass.GetSaveValue(CommonlyUsedResources.TriggerSubjectType, oCurrentNode);
							// Subject type X, SI 4 and sub 2 give "X.4.2". OnCopy, OnDeletion and
							// UpdateDisplayNameOfNode build the same format, and it must equal the
							// replicated SI's local ID for the lookup to succeed.
							string sLocalID = sTriggerSiType + "." + oCurrentNode.GetPropertyValue(CommonlyUsedResources.TriggerSiNumber) + "." + oCurrentNode.GetPropertyValue(CommonlyUsedResources.TriggerSubNumber);
							CImportedSi oRepSI = m_oReplicatedHlpr.GetReplicatedReferenceByLocalID(sLocalID, oCurrentNode);
							if (oRepSI != null)
							{
								// There is no duplicate check here, unlike OnCopy, which calls
								// IsAlreadyAdded first.
								oRepSI.AddUsedTrigger(oCurrentNode);
							}
						}
						break;
					case "TRIGGER_COUNTER":
						{
							CCounterDependency oCounterDependency = (CCounterDependency)m_oDependencyManager.GetDependencyObject("COUNTER");
							string sDispCounter = oCurrentNode.GetPropertyValue(m_oEnv.GetResource((int)ECMagicPanel.GST_COUNTERS));
							// A counter found among the system counter SI numbers is stored as its
							// enum-list display value. Any other counter is copied unchanged.
							if (oCounterDependency.SystemCounterSiNumber.Contains(sDispCounter))
							{
								string sToStore = m_oEnumList.GetDisplayValue(sDispCounter);
								oCurrentNode.SetPropertyValue(m_oEnv.GetResource(64613), sToStore);
							}
							else
							{
								oCurrentNode.SetPropertyValue(m_oEnv.GetResource(64613), sDispCounter);
							}
							// Clearing the flag marks the display name as not yet computed after
							// the stored counter value was rewritten.
							oCurrentNode.DisplayNameComputed = false;
							break;
						}
				}
			}
			base.OnLoadFromSavedFile(oCurrentNode);
			return true;
		}
		#endregion OnFileLoad

		#region OnCopy
		/// <summary>
		/// Only imported, visible nodes are registered with a replicated SI. The local ID is built
		/// only for TRIGGER_STATE, so other node kinds look up with an empty ID. The base copy
		/// result is returned.
		/// </summary>
		public override bool OnCopy(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
		{
			if ( m_oExtdHelperClass.GetSaveValue(m_oEnv.GetResource((int)ECMagicPanel.GST_IS_IMPORTED), oCopiedNode) == EMagicPanel.ST_YES.ToString() && oCopiedNode.Visible == true)
			{
				CCommonlyUsedResources oCUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
				CReplicationOfMiscSis oRepSiHelper = new CReplicationOfMiscSis(m_oEnv);
				
				string sTriggerLocalID = "";
				if( oCopiedNode.GetNodeName() == "TRIGGER_STATE" )
				{
					sTriggerLocalID = m_oExtdHelperClass.GetSaveValue(oCUsedResources.TriggerSubjectType, oCopiedNode) + "." + oCopiedNode.GetPropertyValue(oCUsedResources.TriggerSiNumber) + "." + oCopiedNode.GetPropertyValue(oCUsedResources.TriggerSubNumber);
				}

				CImportedSi oRepSI = oRepSiHelper.GetReplicatedReferenceByLocalID(sTriggerLocalID, oCopiedNode);
				if (oRepSI != null)
				{
					// Keeps the same copied node from being registered twice.
					if (!oRepSI.IsAlreadyAdded(oCopiedNode))
					{
						oRepSI.AddUsedTrigger(oCopiedNode);
					}
				}
			}
			return base.OnCopy(oCopiedNode, oCopiedTreeNode);
		}
		#endregion OnCopy

		#region OnDeletion
		/// <summary>
		/// Unregisters an imported trigger from its replicated SI before the base deletion. Any
		/// exception in this bookkeeping is swallowed, so the base deletion still runs.
		/// </summary>
		public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
			try
			{
				CTreeNodePanel linkVarR = null;
				linkVarR = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, "PANEL", true);

				if (linkVarR != null)
				{
					linkVarR.CheckForSiType(oNodeToBeDeleted, string.Empty, string.Empty, false, true, true);
				}

				if (oNodeToBeDeleted.GetPropertyValue(m_oEnv.GetResource((int)ECMagicPanel.GST_IS_IMPORTED)) == m_oEnumList.GetDisplayValue(EMagicPanel.ST_YES.ToString()))
				{
					string sTriggerSiType = m_oExtdHelperClass.GetSaveValue(CommonlyUsedResources.TriggerSubjectType, oNodeToBeDeleted);
					string sLocalID = sTriggerSiType + "." + oNodeToBeDeleted.GetPropertyValue(CommonlyUsedResources.TriggerSiNumber) + "." + oNodeToBeDeleted.GetPropertyValue(CommonlyUsedResources.TriggerSubNumber);
					CImportedSi oRepSI = m_oReplicatedHlpr.GetReplicatedReferenceByLocalID(sLocalID, oNodeToBeDeleted);
					if (oRepSI != null)
					{
						oRepSI.RemoveUsedTrigger(oNodeToBeDeleted);
					}
				}
			}
			catch (Exception)
			{
			}
			return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
		}
		#endregion OnDeletion

		#region OnAfterAddition
		/// <summary>
		/// Refreshes SI type bookkeeping for the new node, then defers to the base. Errors from the
		/// refresh are ignored.
		/// </summary>
		public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
		{
			try
			{
				CTreeNodePanel linkVarR = null;
				linkVarR = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oNewAddedNode, "PANEL", true);

				if (linkVarR != null)
				{
					linkVarR.CheckForSiType(oNewAddedNode, string.Empty, string.Empty, false, false, true);
				}
			}
			catch (Exception)
			{
			}

			return base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
		}
		#endregion OnAfterAddition

		#region UpdateDisplayName
		/// <summary>
		/// Works in stages. First the name is built, from the replicated SI's path for imported
		/// triggers or by the base class otherwise. Then it may be rebuilt for default users and
		/// rewritten for user, transfer and panel subject types. Later stages read the
		/// m_sDisplayName left by earlier ones, so their order matters. Returns true for imported
		/// triggers, otherwise the base result.
		/// </summary>
		public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			bool bRes;
			string sImport = m_oEnv.GetResource((int)ECMagicPanel.GST_IS_IMPORTED);
			if (m_oExtdHelperClass.GetSaveValue(sImport, oCurrentNode) == EMagicPanel.ST_YES.ToString())
			{
				string sSiNumber;
				string sPartNumber;
				string sDisp;
				string sTriggerSiType = m_oExtdHelperClass.GetSaveValue(CommonlyUsedResources.TriggerSubjectType, oCurrentNode);
				string sArrow = m_oEnv.GetResource(40139);
				sSiNumber = oCurrentNode.GetPropertyValue(CommonlyUsedResources.TriggerSiNumber);
				string sPointNumber = oCurrentNode.GetPropertyValue(CommonlyUsedResources.TriggerSubNumber);
				string sLocalId = sTriggerSiType + "." + sSiNumber + "." + sPointNumber;
				string sState = oCurrentNode.GetPropertyValue(m_oEnv.GetResource((int)ECMagicPanel.GST_TRIGGERTRANS_ON));
				string sTransition = oCurrentNode.GetPropertyValue(m_oEnv.GetResource((int)ECMagicPanel.GST_TRIGGERTRANS_OFF));
				string sFullPath = "";
				List<IConfigurationNode> colNodes = new List<IConfigurationNode>();
				CImportedSi oFoundSi = null;
				IConfigurationNode linkVarR = null;
				try
				{
					// Resolves the NETWORK node and from it the USED_SIS node. If either step
					// fails, linkVarR stays null and there are no USED_SI candidates.
					linkVarR = CExtendedHelperClass.SetSelectedTreeNode(CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK", true), "USED_SIS", false);
				}
				catch
				{
				}

				if (linkVarR != null)
				{
					m_oExtdHelperClass.GetAllOfSpecificName(colNodes, linkVarR, "USED_SI", false);
				}
				// The first USED_SI whose replicated local ID equals the trigger's local ID
				// supplies the full path.
				foreach (CImportedSi csi in colNodes)
				{
					if (csi.GetPropertyValue(m_oEnv.GetResource((int)ECMagicPanel.GST_REP_LOCAL_ID)) == sLocalId)
					{
						oFoundSi = csi;
						break;
					}
				}
				if (oFoundSi != null)
				{
					sFullPath = oFoundSi.GetPropertyValue(m_oEnv.GetResource(70027));
				}
				try
				{
					// The path is dot-separated: fields 3 and 4 become the part number, and fields
					// 0 and 1 lead the name. For "2.5.X.7.3" the part number is "7.3". With no
					// matching SI the path becomes "0.0.X.0.0", where X is the saved type. A path
					// with fewer than five fields throws, which is caught below, and the name is
					// left unchanged.
					if (sFullPath != "")
					{
						sPartNumber = sFullPath.Split('.')[3] + "." + sFullPath.Split('.')[4];
					}
					else
					{
						sPartNumber = "0.0";
						sFullPath = sPartNumber + "." + sTriggerSiType + "." + sPartNumber;
					}
					//redirect FBF to FBF_100
					if (m_oExtdHelperClass.GetSaveValue(CommonlyUsedResources.TriggerSubjectType, oCurrentNode) == EMagicPanel.MP_SI_COUPLER.ToString())
					{
						if (((CTreeNode)((CExportableSi)oFoundSi.ImportedFrom).LinkedNode).GetNodeName() == "FBF100")
						{
							sTriggerSiType = m_oEnumList.GetDisplayValue(EMagicPanel.MP_SI_FBF.ToString());
						}
						else
						{
							sTriggerSiType = oCurrentNode.GetPropertyValue(CommonlyUsedResources.TriggerSubjectType);
						}
					}
					else
					{
						sTriggerSiType = oCurrentNode.GetPropertyValue(CommonlyUsedResources.TriggerSubjectType);
					}

					// Example: "<resource 94000> - 2.5.<type>.7.3 - <ON value> <arrow> <OFF
					// value>".
					sDisp = m_oEnv.GetResource(94000) + " - " +
								sFullPath.Split('.')[0] + "." + sFullPath.Split('.')[1] + "." +
								sTriggerSiType + "." +
								sPartNumber + " - " +
								sState + " " + sArrow + " " +
								sTransition;
					oCurrentNode.m_sDisplayName = sDisp;
					oCurrentTreeNode.Text = sDisp;
				}
				catch (Exception)
				{
				}
				bRes = true;
			}
			else
			{
				// The two CheckForUser calls bracket the base call. State values are converted
				// with bSet true while the base builds the name, then converted with false
				// afterwards.
				CheckForUser(oCurrentNode, true);
				bRes = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
				CheckForUser(oCurrentNode, false);
				if (oCurrentNode.GetNodeName() == "TRIGGER_COUNTER")
				{
					string index = m_oExtdHelperClass.GetSaveValue(m_oEnv.GetResource((int)ECMagicPanel.GST_COUNTERTRIGGERACTION), oCurrentNode);
					if (index == EMTriggerCounterAction.INC.ToString() || index == EMTriggerCounterAction.DEC.ToString())
					{
						// For increment and decrement actions, a name ending in "0" loses its last
						// two characters, so "Name 0" becomes "Name". The tree text is updated
						// only when a tree node is supplied.
						if (oCurrentNode.m_sDisplayName.EndsWith("0"))
						{
							string newDisp = oCurrentNode.m_sDisplayName.Substring(0, oCurrentNode.m_sDisplayName.Length - 2);
							oCurrentNode.m_sDisplayName = newDisp;
							if (oCurrentTreeNode != null)
							{
								oCurrentTreeNode.Text = newDisp;
							}
						}
					}
				}
			}
			// Display name should show event - <<Taget user id>> is Logged In/Logged Off when the operator type is 
			// CR_ACCESS (User Auth) (1.1.1.0) 
			// CR_ACCESS (User DeAuth) (1.1.26.0.0) 
			// SET_OPERATOR_TYPE  (1.1.5.0) 
			// OPERATOR_KEYPAD_RESET (1.1.11.0)
			// ALARM_ACK_SAME_TYPE (1.1.25.0)
			if (m_oDependency.IsDefaultUser(oCurrentNode, m_sIDPropertyName))
			{
				// For a default user the name is rebuilt from scratch. It is the text of resource
				// 84568, " - ", the value of property 64563, "/", and then a text for the ID. Each
				// piece is skipped when its source is empty or "NOT_FOUND".
				string sDisp = String.Empty;
				string sEvent = m_oEnv.GetResource(84568);
				if (sEvent != null && sEvent != String.Empty)
				{
					sDisp += sEvent;
					sDisp += " - ";
				}
				sEvent = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(64563));
				if (sEvent != "NOT_FOUND" && sEvent != String.Empty)
				{
					sDisp += sEvent;
					sDisp += "/";
					sEvent = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(64564));
					try
					{
						// Conerting simple ints into readable values 
						if (sEvent != "NOT_FOUND" && sEvent != String.Empty)
						{
							IDefaultConfigurationNode oDCompNodeVar = m_oEnv.m_oDefaultNodesTable["USER"];
							// A non-numeric ID throws here and is caught. An ID matching neither
							// enum value adds nothing. In both cases the name ends in "/".
							int temp = Convert.ToInt32(sEvent);
							if (temp == (int)EMUserID.CR_ACCESS_DEAUTH_USER)
							{
								sEvent = oDCompNodeVar.m_sDefaultDisplayName + " - " + m_oEnv.GetResource((int)ECMagicPanel.GST_BY_AUTO_LOG_OUT);
								sDisp += sEvent;
							}
							else if (temp == (int)EMUserID.CR_USER_ACCS_USER)
							{
								sEvent = oDCompNodeVar.m_sDefaultDisplayName + " - " + m_oEnv.GetResource((int)ECMagicPanel.GST_BY_KEYPAD_LOG_IN);
								sDisp += sEvent;
							}
						}
					}
					catch (Exception)
					{
					}
				}
				oCurrentNode.m_sDisplayName = sDisp;
				oCurrentTreeNode.Text = sDisp;
			}

			// #57875 - Named System input trigger appear as User numbers instead of User names in Event log.
			// Only if its from networked environment the names has to displa
			if (m_oExtdHelperClass.GetSaveValue(m_oEnv.GetResource(64553), oCurrentNode) == EMagicPanel.MP_SI_USER.ToString())
			{
				// User subjects are rewritten only in networked mode, but the tree text and the
				// stored name are reassigned in either mode. The subject type here is read through
				// resource 64553, not TriggerSubjectType.
				string temp = oCurrentNode.m_sDisplayName;
				if (m_oEnv.NetworkedMode == true)
				{
					temp = ModifieForSpecialOperator(temp);
				}
				if (oCurrentNode.LinkedTreeNode != null)
				{
					oCurrentNode.LinkedTreeNode.Text = temp;
				}
				oCurrentNode.m_sDisplayName = temp;
			}
			else if (m_oEnv.NetworkedMode == true && m_oExtdHelperClass.GetSaveValue(m_oEnv.GetResource(64553), oCurrentNode) == EMagicPanel.MP_SI_TRANSFER.ToString())
			{
				// #57875 - Named System input trigger appear as User numbers instead of User names in Event log.
				// Only if its from networked environment the names has to displa
				string temp = oCurrentNode.m_sDisplayName;
				// Reached only in networked mode. Standalone transfer triggers keep the name built
				// above.
				temp = ModifieForTransfer(temp);
				if (oCurrentNode.LinkedTreeNode != null)
				{
					oCurrentNode.LinkedTreeNode.Text = temp;
				}
				oCurrentNode.m_sDisplayName = temp;
			}
			else if (m_oExtdHelperClass.GetSaveValue(m_oEnv.GetResource(64553), oCurrentNode) == EMagicPanel.MP_SI_PANEL.ToString())
			{
				string temp = oCurrentNode.m_sDisplayName;
				// Panel subjects are rewritten in either mode.
				temp = ModifieForPanel(temp);
				if (oCurrentNode.LinkedTreeNode != null)
				{
					oCurrentNode.LinkedTreeNode.Text = temp;
				}
				oCurrentNode.m_sDisplayName = temp;
			}
			return bRes;
		}
		#endregion UpdateDisplayName

		#region OnUpdateOfProperties
		/// <summary>
		/// Uses the same bracketing as UpdateDisplayNameOfNode. The base update sees state values
		/// converted with bSet true, and the node is left with them converted with false.
		/// </summary>
		public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			CheckForUser(oCurrentNode, true);
			bool bRes = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
			CheckForUser(oCurrentNode, false);
			return bRes;
		}
		#endregion OnUpdateOfProperties
		#endregion Overriden Methods

		#region Helper Methods
		/// <summary>
		/// Acts only on USER subject-type triggers. It passes both the old and the new state values
		/// through ReplaceOnOffByLoggedInLoggedOff with the given bSet and writes them back.
		/// </summary>
		private void CheckForUser(IConfigurationNode oTriggerNode, bool bSet)
		{
			if (m_oExtdHelperClass.GetSaveValue(CommonlyUsedResources.TriggerSubjectType, oTriggerNode) == EMagicPanel.MP_SI_USER.ToString())
			{
				string sState = oTriggerNode.GetPropertyValue(CommonlyUsedResources.Trigger_OldState);
				string sTransition = oTriggerNode.GetPropertyValue(CommonlyUsedResources.Trigger_NewState);
				oTriggerNode.SetPropertyValue(CommonlyUsedResources.Trigger_OldState, CMagicPanelSpecificHelperClass.ReplaceOnOffByLoggedInLoggedOff(sState, bSet, oTriggerNode));
				oTriggerNode.SetPropertyValue(CommonlyUsedResources.Trigger_NewState, CMagicPanelSpecificHelperClass.ReplaceOnOffByLoggedInLoggedOff(sTransition, bSet, oTriggerNode));
			}
		}
		//#57875 - Named System input trigger appear as User numbers instead of User names in Event log.
		//Only if its from networked environment the names has to displa
		private string ModifieForSpecialOperator(string sDisp)
		{
			// Text with fewer than three dash-separated segments is returned as it was. Only
			// segment 2 is edited, and the other segments keep their contents.
			string[] sParts = sDisp.Split('-');
			if (sParts.Length >= 3)
			{
				string sElevenPartOperator = sParts[2];
				string sPrefix;

				// Each code is the numeric enum value followed by ".0". The log-in code is tested
				// first, and only one of the two codes is replaced, at every place it occurs in
				// the segment.
				int id = (int)EMUserID.CR_USER_ACCS_USER;
				sPrefix = id.ToString() + ".0";

				id = (int)EMUserID.CR_ACCESS_DEAUTH_USER;
				string sDeauthPrefix = id.ToString() + ".0";

				if (sElevenPartOperator.IndexOf(sPrefix) != -1)
				{
					sElevenPartOperator = sElevenPartOperator.Replace(sPrefix, m_oEnv.GetResource((int)ECMagicPanel.GST_BY_KEYPAD_LOG_IN));
				}
				else if (sElevenPartOperator.IndexOf(sDeauthPrefix) != -1)
				{
					sElevenPartOperator = sElevenPartOperator.Replace(sDeauthPrefix, m_oEnv.GetResource((int)ECMagicPanel.GST_BY_AUTO_LOG_OUT));
				}
				sParts[2] = sElevenPartOperator;
			}
			// Prefixing each piece with '-' and dropping the first character joins the pieces with
			// '-'. Empty input returns empty.
			sDisp = "";
			foreach (string s in sParts)
			{
				sDisp += "-" + s;
			}
			sDisp = sDisp.Substring(1);
			return sDisp;
		}

		private string ModifieForTransfer(string sDisp)
		{
			// Segment 2 is checked for "1.1", then "1.3", then ".0.0", and only the first one
			// found is replaced, at every place it occurs. Matching is by substring, so "11.1"
			// also counts as containing "1.1".
			string[] sParts = sDisp.Split('-');
			if (sParts.Length >= 3)
			{
				string sElevenPart = sParts[2];
				string sPrefix1 = "1.1";
				string sPrefix2 = "1.3";
				// For remote keypad identifier it will be 0.0.0, which need to be replaced by empty char since the marded will be already "-"
				string sReplacePrefix = ".0.0";
				//Transfer printer to printer1(1.1) 
				if (sElevenPart.IndexOf(sPrefix1) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix1, m_oEnv.GetResource((int)ECMagicPanel.GST_PRINTER_TO_PRINTER1));
				}
				//Transfer printer 2 to printer1(1.3)	
				else if (sElevenPart.IndexOf(sPrefix2) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix2, m_oEnv.GetResource((int)ECMagicPanel.GST_PRINTER2_TO_PRINTER1));
				}
				else if (sElevenPart.IndexOf(sReplacePrefix) != -1)
				{
					sElevenPart = sElevenPart.Replace(sReplacePrefix, "");
				}
				sParts[2] = sElevenPart;
			}
			sDisp = "";
			foreach (string s in sParts)
			{
				sDisp += "-" + s;
			}
			sDisp = sDisp.Substring(1);
			return sDisp;
		}

		private string ModifieForPanel(string sDisp)
		{
			// Codes are tried in the listed order, except that "3.1" is tried before "1.9". Only
			// the first match is replaced, so a segment holding both "1.2" and "2.1" gets only the
			// GST_PANEL_RESTART text.
			string[] sParts = sDisp.Split('-');
			if (sParts.Length >= 3)
			{
				string sElevenPart = sParts[2];
				string sPrefix1 = "1.2";
				string sPrefix2 = "1.3";
				string sPrefix3 = "1.4";
				string sPrefix4 = "1.5";
				string sPrefix5 = "2.1";
				string sPrefix6 = "2.2";
				string sPrefix7 = "2.3";
				string sPrefix8 = "2.4";
				string sPrefix9 = "2.5";
				string sPrefix10 = "2.6";
				string sPrefix11 = "2.7";
				string sPrefix12 = "1.9";
				string sPrefix13 = "3.1"; 
				if (sElevenPart.IndexOf(sPrefix1) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix1, m_oEnv.GetResource((int)ECMagicPanel.GST_PANEL_RESTART));
				}
				else if (sElevenPart.IndexOf(sPrefix2) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix2, m_oEnv.GetResource((int)ECMagicPanel.GST_PANEL_SILENCE));
				}
				else if (sElevenPart.IndexOf(sPrefix3) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix3, m_oEnv.GetResource((int)ECMagicPanel.GST_START_WALKTEST));
				}
				else if (sElevenPart.IndexOf(sPrefix4) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix4, m_oEnv.GetResource((int)ECMagicPanel.GST_GENERAL_ACK));
				}
				else if (sElevenPart.IndexOf(sPrefix5) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix5, m_oEnv.GetResource((int)ECMagicPanel.GST_RESET_SENSOR));
				}
				else if (sElevenPart.IndexOf(sPrefix6) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix6, m_oEnv.GetResource((int)ECMagicPanel.GST_ACK_FAILURES));
				}
				else if (sElevenPart.IndexOf(sPrefix7) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix7, m_oEnv.GetResource((int)ECMagicPanel.GST_ACK_ALARMS));
				}
				else if (sElevenPart.IndexOf(sPrefix8) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix8, m_oEnv.GetResource((int)ECMagicPanel.GST_RESET_SYSTEM));
				}
				else if (sElevenPart.IndexOf(sPrefix9) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix9, m_oEnv.GetResource((int)ECMagicPanel.GST_SYSTEM_ISOLATE));
				}
				else if (sElevenPart.IndexOf(sPrefix10) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix10, m_oEnv.GetResource((int)ECMagicPanel.GST_SET_LANGUAGE));
				}
				else if (sElevenPart.IndexOf(sPrefix11) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix11, m_oEnv.GetResource((int)ECMagicPanel.GST_EVENT_LAMP_TEST));
				}
				else if (sElevenPart.IndexOf(sPrefix13) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix13, m_oEnv.GetResource((int)ECMagicPanel.GST_FLUSH_ALL));
				}
				else if (sElevenPart.IndexOf(sPrefix12) != -1)
				{
					sElevenPart = sElevenPart.Replace(sPrefix12, m_oEnv.GetResource((int)ECMagicPanel.GST_ALL_ACCESS_CONTROL_EVENTS));
				}
				sParts[2] = sElevenPart;
			}
			sDisp = "";
			foreach (string s in sParts)
			{
				sDisp += "-" + s;
			}
			sDisp = sDisp.Substring(1);
			return sDisp;
		}
		#endregion Helper Methods
	}
}
