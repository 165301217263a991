/*
 * Extends the panel-configuration tree control with drop handling, child-node relocation,
 * connection checks and the panel context-menu commands that reach a physical panel.
 * ProcessDragAndDrop checks a READONLY key and deferred loading, may put the ComAdr dependency
 * work into a shortcut mode for multi-item sensor drops, then delegates to the base drop and
 * restores the shared placement and environment state afterwards. ProcessContextMenuForPanel maps
 * a menu item's Modifier string to a command. Most commands first call ConnectToPanelIfRequired,
 * then LogInToPanelIfRequired, and act only if a communication handler still exists and the panel
 * is logged in or logically connected. State is shared through m_oEnv: a failed handler is removed
 * under CEnvironmentClassKeys.CommunicationObject, and the DoNotExecuteComAdrDependency marker
 * lives only for the span of one drop.
 */
using BRATEZA.PanelConfig.TransferToolMessages;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;

using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelReports;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelToolbar;

using BRATEZA.UTIL;

using GeneralEnums = BRATEZA.PanelConfig.MagicPanelDependency.GeneralEnums;
namespace BRATEZA.PanelConfig.ConfigControl
{
	public partial class CCFPNodeControl : CNodeControl
	{
		#region IsPanelConnected
		/// <summary>
		/// Decides whether the panel counts as reachable. Template mode is never connected. In
		/// networked mode the PANEL node for the current tree node is examined. Outside networked
		/// mode the answer depends on a communication object that is present and logged in.
		/// </summary>
		private bool IsPanelConnected()
		{
            // Fetched up front although only the last branch reads it; a null result simply makes
            // that branch report not connected.
            CCommunicationHandler oCommunication = (CCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
			bool bStatus = true;

			if (m_oEnv.IsInTemplateMode)
			{
				bStatus = false;
			}
			else if (m_oEnv.NetworkedMode)
			{
				// The result is cast to CTreeNodePanel and read below, so a PANEL node must be
				// found for the current tree node.
				CTreeNodePanel Panel = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
				// When the physical connection is not valid, the else branch reports connected
				// without looking at the panel's flags.
				if (this.IsPhysicalConnectionValid)
				{
					if (Panel.IsPhysicallyConnected || Panel.IsLogicallyConnected)
					{
						bStatus = true;
					}
					else if (Panel.NodeStateInfoReceived == true)
					{
						bStatus = true;

					}
					else
					{
						bStatus = false;
					}
				}
				else
				{
					bStatus = true;
				}
			}
            else if (oCommunication != null && oCommunication.LoggedIn)
			{
				bStatus = true;
			}
			else
			{
				bStatus = false;
			}
			return bStatus;
		}
		#endregion

		/// <summary>
		/// Appends a separator and three stop entries to the given menu, then sets all three to the
		/// same enabled state. The third entry's text depends on whether the current node is the
		/// LSN bus or an LSN300/LSN1500 module. No click handlers are attached here.
		/// </summary>
		private void AddSerialNoContextmenu(ContextMenu CurrentContextMenu, bool bEnable)
		{
			// A "-" caption makes WinForms draw a separator line, which sets the stop entries
			// apart from the items above them.
			CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
			// here going to make the decision to append the Stop And Read depending on the Context Menu
			MenuItem menuItemStopRunning = new MenuItem(m_oEnv.GetResource(94598));
			MenuItem menuItemStopReadLast = new MenuItem(m_oEnv.GetResource(94599));
			MenuItem menuItemStopReadLastAndLog = null;
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS")
			{
				menuItemStopReadLastAndLog = new MenuItem(m_oEnv.GetResource(94600));
			}
			else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN300_MODULE"
				|| m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN1500_MODULE")
			{
				menuItemStopReadLastAndLog = new MenuItem(m_oEnv.GetResource(94601));
			}

			CurrentContextMenu.MenuItems.Add(menuItemStopRunning);
			CurrentContextMenu.MenuItems.Add(menuItemStopReadLast);
			CurrentContextMenu.MenuItems.Add(menuItemStopReadLastAndLog);


			// This if/else only copies bEnable onto all three items.
			if (!bEnable)
			{
				menuItemStopRunning.Enabled = false;
				menuItemStopReadLast.Enabled = false;
				menuItemStopReadLastAndLog.Enabled = false;
			}
			else
			{
				menuItemStopRunning.Enabled = true;
				menuItemStopReadLast.Enabled = true;
				menuItemStopReadLastAndLog.Enabled = true;
			}
		}

		/// <summary>
		/// Moving a node only reruns the ComAdr dependency for the moved configuration node; the
		/// TreeNode argument is not used.
		/// </summary>
		protected override void PositionShift(IConfigurationNode oMovedNode, TreeNode oMovedTreeNode)
		{
			CallComAdrDependency(oMovedNode);
		}

		// Purpose : To process the Dragged and Dropped item.
		public override bool ProcessDragAndDrop(TreeNode DroppedAt,
			IDefaultConfigurationNode oDroppedItem,
			int NoOfTimes)
		{
			#region READONLY_KEY
			// Precondition: the drop target's Tag is a configuration node, because it is
			// dereferenced without a check.
			IConfigurationNode ParentNode = DroppedAt.Tag as IConfigurationNode;

			// A drop is refused only when the item could legally go under this parent and the
			// parent carries a READONLY key. The key's value is shown before the parent's display
			// name.
			if (ParentNode.CanBeSubNode(oDroppedItem) == true && ParentNode.GetValueOfKey("READONLY") != null)
			{

				CMessageBox.Show(ParentNode.GetValueOfKey("READONLY").ToString() + " " + ParentNode.m_sDisplayName);
				return false;
			}
			#endregion READONLY_KEY

			if (DroppedAt.Tag is CTreeNodePanel)
			{
				CTreeNodePanel Panel = DroppedAt.Tag as CTreeNodePanel;

				// With deferred loading, a panel whose UI is not loaded has to be loaded before it
				// can take children. Declining the prompt cancels the drop.
				if (m_oEnv.DeferredLoading && !Panel.IsUILoaded)
				{
					if (DialogResult.Yes == CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						LoadUnloadNetwork(Panel, true, false);
					}
					else
					{
						return false;
					}
				}
			}

			// bHandled means the per-item ComAdr dependency was bypassed, so a catch-up pass is
			// due. bFasterExecution means the shared CComAdrRelated instance was switched to
			// faster mode and must be switched back.
			bool bHandled = false;
			bool bFasterExecution = false;
			bool bExecutionStatus = false;

			#region Added code to here to fix the FPC 2.10 ComADR related issue

			// Only drops of several items (NoOfTimes > 1) can take the shortcut. The parent must
			// either not be a remote keypad or be allowed for one. For example, dropping 10
			// sensors onto an allowed parent enters here, while dropping 1 sensor never does.
			if (oDroppedItem != null && NoOfTimes > 1)
			{
				if (!m_oNetworkCheck.IsRemoteKeyPad(ParentNode) || m_oNetworkCheck.IsAllowedForRemoteKeypad(ParentNode))
				{
					if (oDroppedItem.IsType("SENSORS"))
					{
						// GetValidParent finds the tree node where the sensor would actually land.
						// The nearest LSNMODULES node is then looked up from there; if either
						// lookup fails, no shortcut is taken.
						TreeNode FndPlace = GetValidParent(DroppedAt, oDroppedItem.m_sNodeName);
						IConfigurationNode Place = null;
						IConfigurationNode ClosestParent = null;
						if (FndPlace != null)
							Place = FndPlace.Tag as IConfigurationNode;

						if (Place != null)
						{
							ClosestParent = m_oHelperClass.SetSelectedPPTypeNode(Place, "LSNMODULES", true);

							if (ClosestParent != null)
							{

								// When that module passes IsEqualTo against resource 20080 and
								// T_Tap, the ComAdr work is batched through the singleton's
								// faster-execution mode. Otherwise the environment marker
								// suppresses the dependency for each item.
								if (ClosestParent.IsEqualTo(m_oEnv.GetResource(20080), T_Tap, true))
								{
									// The singleton is kept in a field so the later
									// ClearFasterExecution call reaches the same instance.
									if (m_oComAdrRelated == null)
									{
										this.m_oComAdrRelated = CComAdrRelated.GetInstance();
									}
									bHandled = true;
									m_oComAdrRelated.SetUpForFasterExecution();
									bFasterExecution = true;
								}
								else
								{
									// The marker is attached with the same enum as key and value.
									// It is removed again right after the base drop.
									m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency, GeneralEnums.DoNotExecuteComAdrDependency);
									bHandled = true;
								}
							}
						}
					}
				}
            }

			// DOW1171 items are placed as sub-nodes over the target instead of using the default
			// adjacent placement, which is restored after the base call.
			if (oDroppedItem.m_sNodeName == "DOW1171")
			{
				DragAndDropAdditionPositionControl = (AdditionOptions.AddAsSubNode | AdditionOptions.AdditionPositionOver);
			}

			#endregion

			// The base class performs the actual insertion NoOfTimes times and reports whether it
			// succeeded.
			bExecutionStatus = base.ProcessDragAndDrop(DroppedAt, oDroppedItem, NoOfTimes);

			{
				//Added resetting of the AdditionPostionControl
				DragAndDropAdditionPositionControl = (AdditionOptions.AddAsSubNodeAdjacent | AdditionOptions.AdditionPositionOver);

				// The marker is removed after every drop, handled or not, so later single-item
				// operations do not skip the ComAdr dependency.
				m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);

				// The catch-up pass runs only when the shortcut was taken and the drop succeeded.
				// OnlyUpdateDisplayName is set just for this call.
				if (bHandled && bExecutionStatus)
				{
					CComAdrRelated.OnlyUpdateDisplayName = true;
					// The catch-up runs once on the drop target, not once for each dropped sensor.
					CallComAdrDependency(DroppedAt.Tag as IConfigurationNode);
					CComAdrRelated.OnlyUpdateDisplayName = false;
				}

				// Faster execution is ended after every drop that set it up, whether or not it
				// succeeded.
				if (bFasterExecution)
				{
					this.m_oComAdrRelated.ClearFasterExecution();
				}
			}
			return bExecutionStatus;
		}

		/*
		 * This function is used to call sort funtionality for
		 * input nodes
		 */
		public override void CallSortFunctionality(IConfigurationNode oCTreeNodeObject, TreeNode oTreeNodeObject)
		{
			// Only nodes whose name equals resource 60500 are sorted. Other nodes return before
			// the tree view's update state is touched.
			if (oCTreeNodeObject.GetNodeName() != m_oEnv.GetResource(60500))
				return;


			bool bexception;
			try
			{
				bexception = false;
			}
			catch (Exception)
			{
				bexception = true;
			}
			// The nodes are sorted by SortNodes using resource 20008 and the "PANELMODULES" key.
			m_oAddition.SortNodes(oCTreeNodeObject, bexception, m_oEnv.GetResource(20008), true, false, "PANELMODULES");
			// If the environment flags a pending EndUpdate, the tree view's batched update is
			// closed here. The flags then flip so that the next operation begins a new update.
			if (m_oEnv.CallEndUpdate)
			{
				m_tvTreeView.EndUpdate();
				m_oEnv.CallEndUpdate = false;
				m_oEnv.CallBeginUpdate = true;
			}
		}

		/// <summary>
		/// Recursively fits oChildNode and its subtree under oCurrentNode. A child that fits and
		/// has room is moved if it is an LSN sensor; any other child is force-deleted together with
		/// its dependencies. bDeletionExecuted tells the caller that the child was removed, so the
		/// caller must not advance its index.
		/// </summary>
		private void ProcessChildNodes(IConfigurationNode oReplacedNode, IConfigurationNode oCurrentNode, IConfigurationNode oChildNode, ref bool bDeletionExecuted)
		{
			// First condition block is for there are no other conditions , for an present object such as second input node etc.
			if (oCurrentNode.CanBeSubNode(oChildNode.m_oDefaultNode) || oCurrentNode.GetNodeName() == oChildNode.GetNodeName())
			{
				int iCounter;
				bool bTemp = false;
				if (oChildNode.m_oParent != oCurrentNode)
				{
					int availableCount = 0;
					// The result is the remaining capacity for this child type under oCurrentNode.
					// Both int.MinValue and values of zero or less are treated as no room.
					availableCount = this.GetAvailable(oCurrentNode, oChildNode.m_oDefaultNode, null, null, null);
                    /* 4 wire LSN Input device is supported from FP 2.7 onwards in the parameter Max LSN Input/Card in compact fire panel */
                    if (this.m_oEnv.IsCompactFirePanel_2_7_And_Above && oReplacedNode.m_oDefaultNode.LSNDevices.Count > 0
                       && oReplacedNode.m_oDefaultNode.LSNDevices["MP_SI_ANY"].IsFourWired
                        && oChildNode.GetNodeName() == "LSNI_EOL_4W")
                    {
                        // Forcing a capacity of 1 lets a four-wire EOL input move under the
                        // replacement node when the replaced node's MP_SI_ANY device is four-wired
                        // on compact panels from 2.7 on.
                        availableCount = 1;
                    }
					if (availableCount != int.MinValue && availableCount > 0 && LsniRasLogic.IsLsnSensor(oChildNode.m_oDefaultNode))
					{
						// Order matters here. The child is detached from its old parent's list and
						// UI first, then its parent is switched, and only then is it added to the
						// new parent's UI and node list.
						oChildNode.m_oParent.m_oSubNodes.Remove(oChildNode);
						oChildNode.m_oParent.RemoveUiNode(oChildNode);
						oChildNode.m_oParent = oCurrentNode;

                        oCurrentNode.AddUiNode(oChildNode);
                        oCurrentNode.AddNode(oChildNode);
					}
					else
					{
						// Dependencies run before the forced delete, so related nodes are updated
						// while the child still exists.
						this.CallAllDeletionDependencies(oChildNode, oChildNode.LinkedTreeNode);
						m_oDeletion.ForcedDeleteNode(oChildNode, oChildNode.LinkedTreeNode);
						bDeletionExecuted = true;
					}
				}

				//Moving all its Child Node's  one by one
				iCounter = 0;
				// The count is read again on each pass. At this level the child's parent already
				// is oCurrentNode, so deeper calls only run the fit check and either recurse or
				// delete.
				while (iCounter < oChildNode.m_iNoOfSubNodes)
				{
					bTemp = false;

					//recursive call to the same function to move  child nodes
					ProcessChildNodes(oReplacedNode, oChildNode, oChildNode.GetNode(iCounter), ref bTemp);
					// A deleted child means the next sibling now sits at the same index. For
					// example, with children A, B and C where A is deleted, index 0 is read again
					// for B, and the loop ends after C at a count of 2.
					if (!bTemp)
					{
						iCounter++;
					}
				}
			}
			else
			{
				this.CallAllDeletionDependencies(oChildNode, oChildNode.LinkedTreeNode);
				m_oDeletion.ForcedDeleteNode(oChildNode, oChildNode.LinkedTreeNode);
				bDeletionExecuted = true;
			}
		}	

		#region Added for REQ 1004
		/// <summary>
		/// Opens the activating-condition dialog modally for the node and returns once the dialog
		/// is closed.
		/// </summary>
		private void ProcessAddActivatingCondition(IConfigurationNode oNodeInQuestion)
		{
			CActivatingConditionDialog oActivatingConditionDialogInstance = new CActivatingConditionDialog(m_oEnv, oNodeInQuestion);
			oActivatingConditionDialogInstance.ShowDialog();
		}
		#endregion

		#region ConnectToPanelIfRequired
		/// <summary>
		/// If the panel is already physically or logically connected, nothing is opened. Otherwise
		/// a new handler and connect dialog are created, but only when there is no live handler.
		/// The ref parameter lets the caller see a replaced handler, or null after a failed login.
		/// </summary>
		public override void ConnectToPanelIfRequired(CTreeNodePanel oPanel, ref CMagicPanelCommunicationHandler oCommunicationHandler)
		{
			if (oPanel.IsPhysicallyConnected || oPanel.IsLogicallyConnected)
			{
				// In IP mode a panel that is not logged in loses its logical-connection flag, so
				// the callers' gate no longer treats it as reachable.
				if (m_oEnv.IPConnectionMode && oPanel.IsLoggedIn == false)
				{
					oPanel.IsLogicallyConnected = false;
				}
				return;
			}
			else
			{
				// An existing handler that is not being disposed is kept as it is, and no dialog
				// is shown even though the panel is not connected.
				if (oCommunicationHandler == null || oCommunicationHandler.BeingDisposed)
				{
					oCommunicationHandler = new CMagicPanelCommunicationHandler(m_oEnv, 300, CEnvironmentClassKeys.CommunicationObject);
					oCommunicationHandler.CreateAllObjects();

					CConnectBaseClass ConnectDialog;
					//Changed for release 2.5(year 5) for multiple Radio System.
					if (m_oEnv.IsCompactFirePanel_2_12_And_Above)
						ConnectDialog = new Connect_New(m_oEnv, oPanel);
					else
						ConnectDialog = new CConnect(m_oEnv, oPanel);
					if (ConnectDialog != null)
					{
						ConnectDialog.NetworkLogin = true;
						ConnectDialog.ShowDialog();
						// Choosing a system ID in the first dialog leads to a fresh handler and a
						// second Connect_New dialog, whatever the panel version. The flag is reset
						// so it does not carry over to the next connect.
						if (m_oEnv.IsSystemIDSelected)
						{
							oCommunicationHandler = new CMagicPanelCommunicationHandler(m_oEnv, 300, CEnvironmentClassKeys.CommunicationObject);
							ConnectDialog = new Connect_New(m_oEnv, oPanel);
							ConnectDialog.NetworkLogin = true;
							oCommunicationHandler.CreateAllObjects();
							ConnectDialog.ShowDialog();
							m_oEnv.IsSystemIDSelected = false;
						}
						// When NetworkLogin is still set after the dialog, success is judged by
						// whether the handler's connected panel is now physically or logically
						// connected. Otherwise it is judged by the handler's LoggedIn.
						if (ConnectDialog.NetworkLogin)
						{
							if (oCommunicationHandler.PanelConnectedTo != null)
							{
								CTreeNodePanel PanelConnected = (CTreeNodePanel)oCommunicationHandler.PanelConnectedTo;
								if (!PanelConnected.IsPhysicallyConnected && !PanelConnected.IsLogicallyConnected)
								{
									// Removing the environment object and nulling the reference
									// keeps a failed handler from being reused. Callers test for
									// null before sending any command.
									m_oEnv.RemoveObject(CEnvironmentClassKeys.CommunicationObject);
									oCommunicationHandler = null;
								}
							}
							else
							{
								m_oEnv.RemoveObject(CEnvironmentClassKeys.CommunicationObject);
								oCommunicationHandler = null;
							}
						}
						else if (!oCommunicationHandler.LoggedIn)
						{
							m_oEnv.RemoveObject(CEnvironmentClassKeys.CommunicationObject);
							oCommunicationHandler = null;
						}
					}
				}
			}
		}
		#endregion ConnectToPanelIfRequired

		/// <summary>
		/// Maps network-node message names, as enum name strings, to the panel command that serves
		/// them. For example, NETWORK_KNOTEN_UPLOAD runs as GetConfig, and both login variants run
		/// as Login.
		/// </summary>
		private static readonly Dictionary<string, MessageTypes> NetworkNodeCommands = new Dictionary<string, MessageTypes>
		{
			{ MessageTypes.NETWORK_KNOTEN_LOGIN.ToString(), MessageTypes.Login },
			{ MessageTypes.NETWORK_KNOTEN_LOGIN_EX.ToString(), MessageTypes.Login },
			{ MessageTypes.NETWORK_KNOTEN_LOGOUT.ToString(), MessageTypes.LogOut },
			{ MessageTypes.NETWORK_KNOTEN_UPLOAD.ToString(), MessageTypes.GetConfig },
			{ MessageTypes.VALIDATE_CONFIG.ToString(), MessageTypes.Notify },
			{ MessageTypes.NETWORK_KNOTEN_HISTORY.ToString(), MessageTypes.ParameterAndModules },
			{ MessageTypes.SERVERNODE_RESTART_ALL_PANELS.ToString(), MessageTypes.Reset }
		};

		/// <summary>
		/// Dispatches a panel context-menu item by comparing its Modifier with MessageTypes names.
		/// Any exception raised by a command is caught at the end and shown in a message box
		/// instead of propagating.
		/// </summary>
		private void ProcessContextMenuForPanel(CExtendedMenuItem oObject)
		{
			CTreeNodePanel oPanel = null;
			CCommunication CommunicationObject = new CCommunication(m_oEnv);
			CMagicPanelCommunicationHandler oCommunication = null;
			try
			{
				// A failed lookup or cast is treated as having no handler.
				oCommunication = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
			}
			catch (Exception)
			{
				oCommunication = null;
			}

			try
			{
				// The menu item's Tag must hold the panel the command targets.
				oPanel = (CTreeNodePanel)oObject.Tag;
				// The network node's entries carry the network node's message names; they run as the panel's commands.
				if (NetworkNodeCommands.TryGetValue(oObject.Modifier ?? "", out MessageTypes ePanelCommand))
				{
					// The rewrite stays on the menu item. On a later click the item already
					// carries a panel command name, which is not a key, so it passes through
					// unchanged.
					oObject.Modifier = ePanelCommand.ToString();
				}

				CTreeNodePanel oPanelConnectedTo = null;
				if (oCommunication != null)
				{
					oPanelConnectedTo = (CTreeNodePanel)oCommunication.PanelConnectedTo;
				}
				// Connect only establishes the connection and does not log in.
				if (oObject.Modifier == MessageTypes.Connect.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
				}
				else if (oObject.Modifier == MessageTypes.Login.ToString() || oObject.Modifier == MessageTypes.Panel_ModulelistRemote.ToString())
				{
					// Login and Panel_ModulelistRemote stop after connecting and logging in; no
					// request follows.
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
				}
				else if (oObject.Modifier == MessageTypes.GetConfig.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					// This gate guards every command below. A handler must still exist, and the
					// panel must be physically connected and logged in, or logically connected.
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
						CommunicationObject.GetConfig(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.GetConfigEx.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
						CommunicationObject.GetConfigEx(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.SwitchToConfig.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
						CommunicationObject.SwitchConfig(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.UploadFW.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
						CommunicationObject.GetFirmWare(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.SwitchToFW.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
						CommunicationObject.SwitchFirmWare(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.DownloadFW.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
						CommunicationObject.DownloadFirmWare(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.Reset.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))

						CommunicationObject.Reboot(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.ActivateMessage.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))

						CommunicationObject.ActivateMessage(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.Notify.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
                    if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
						CommunicationObject.SendRecv(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.LogOut.ToString())
				{
                    // LogOut skips the connect step and the gate and sends the logout message
                    // directly.
                    CSimpleLogOutForNetwork oLogOut = null;
					oLogOut = new CSimpleLogOutForNetwork(m_oEnv, oPanel);
					oLogOut.SendLogOutMessage();
				}
				else if (oObject.Modifier == MessageTypes.RemortTerminal.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))

						CommunicationObject.RemortTerminal(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.ParameterAndModules.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
						CommunicationObject.GetHistoryInformation(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.SetTime.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
						CommunicationObject.SetPanelTime(oPanel);
				}
				else if (oObject.Modifier == MessageTypes.Activate_CM.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);
					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
					{
						// Activate_CM opens a dialog for the panel instead of sending a request
						// from here.
						CActivateCMTemporarilyDlg oActivateCMDlg = new CActivateCMTemporarilyDlg(m_oEnv, oPanel);
						oActivateCMDlg.ShowDialog();
					}
				}
				else if (oObject.Modifier == MessageTypes.CollectSerialNo.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);

					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
					{
						//  Passing a bool value to maintain a common constructor, user defined(true) or from buffer (false)
						// Here true indicates a user request.
						// By default the value is set to true.
						CollectSerialNoDlg oSerialNoDlg = new CollectSerialNoDlg(m_oEnv, oPanel, true);
						// CollectSerialNo and StopAndReadForNetwork use the same dialog; they
						// differ only in this flag, false here and true for the other.
						oSerialNoDlg.bUploadSerialNo = false;
						oSerialNoDlg.ShowDialog();
					}
				}
				else if (oObject.Modifier == MessageTypes.StopSerialNo.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);

					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
					{
						CommunicationObject.StopSerialNo(oPanel);
					}
				}
				else if (oObject.Modifier == MessageTypes.StopAndReadForNetwork.ToString())
				{
					ConnectToPanelIfRequired(oPanel, ref oCommunication);
					LogInToPanelIfRequired(oPanel, oCommunication);

					if (oCommunication != null && ((oPanel.IsPhysicallyConnected
						&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
					{
						//  Passing a bool value to maintain a common constructor, user defined(true) or from buffer (false)
						// Here true indicates a user request.
						// By default the value is set to true.
						CollectSerialNoDlg oSerialNoDlg = new CollectSerialNoDlg(m_oEnv, oPanel, true);
						oSerialNoDlg.bUploadSerialNo = true;
						oSerialNoDlg.ShowDialog();
					}
				}
				else if (oObject.Modifier == MessageTypes.DetectionCompleted.ToString())
				{
					// All three paths end in the same detection call. With deferred loading and an
					// unloaded panel, the panel is loaded first after the user confirms; declining
					// does nothing.
					if (m_oEnv.DeferredLoading)
					{
						if (!oPanel.IsUILoaded)
						{
							if (DialogResult.Yes == CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
							{

								// The tree load is wrapped in a special message and
								// BeginUpdate/EndUpdate, so the tree view redraws once after
								// loading.
								DisplayMessagesObject.DisplaySpecialMessage(0);
								(FormPanelView.PanelTreeView as TreeView).BeginUpdate();
								LoadUnloadNetwork(oPanel, true, false);
								(FormPanelView.PanelTreeView as TreeView).EndUpdate();
								DisplayMessagesObject.EndSpecialMessage();

								ConnectToPanelIfRequired(oPanel, ref oCommunication);
								LogInToPanelIfRequired(oPanel, oCommunication);
								if (oCommunication != null && ((oPanel.IsPhysicallyConnected
									&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
								{
									// The clicked item's text decides the variant: text matching
									// resource 92061 runs full auto-detection, and any other text
									// runs the RLSN variant.
									if (((MenuItem)oObject).Text == m_oEnv.GetResource(92061))
									{
										CommunicationObject.FullAutoDetection(oPanel);
									}
									else
									{
										CommunicationObject.FullAutoDetWithRLSN(oPanel);
									}
								}
							}
						}
						else
						{
							ConnectToPanelIfRequired(oPanel, ref oCommunication);
							LogInToPanelIfRequired(oPanel, oCommunication);
							if (oCommunication != null && ((oPanel.IsPhysicallyConnected
								&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
							{
								if (((MenuItem)oObject).Text == m_oEnv.GetResource(92061))
								{
									CommunicationObject.FullAutoDetection(oPanel);
								}
								else
								{
									CommunicationObject.FullAutoDetWithRLSN(oPanel);
								}
							}
						}
					}
					else
					{
						ConnectToPanelIfRequired(oPanel, ref oCommunication);
						LogInToPanelIfRequired(oPanel, oCommunication);
						if (oCommunication != null && ((oPanel.IsPhysicallyConnected
							&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
						{
							if (((MenuItem)oObject).Text == m_oEnv.GetResource(92061))
							{
								CommunicationObject.FullAutoDetection(oPanel);
							}
							else
							{
								CommunicationObject.FullAutoDetWithRLSN(oPanel);
							}
						}
					}
				}
				else if (oObject.Modifier == MessageTypes.AutoDetectionAndConfigurationTransfer.ToString())
				{
					// Same load-then-gate structure as detection, ending in a topology request.
					if (m_oEnv.DeferredLoading)
					{
						if (!oPanel.IsUILoaded)
						{
							if (DialogResult.Yes == CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
							{
								DisplayMessagesObject.DisplaySpecialMessage(0);
								(FormPanelView.PanelTreeView as TreeView).BeginUpdate();
								LoadUnloadNetwork(oPanel, true, false);
								(FormPanelView.PanelTreeView as TreeView).EndUpdate();
								DisplayMessagesObject.EndSpecialMessage();

								ConnectToPanelIfRequired(oPanel, ref oCommunication);
								LogInToPanelIfRequired(oPanel, oCommunication);
								if (oCommunication != null && ((oPanel.IsPhysicallyConnected
									&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
									CommunicationObject.GetTopology(oPanel);
							}
						}
						else
						{
							ConnectToPanelIfRequired(oPanel, ref oCommunication);
							LogInToPanelIfRequired(oPanel, oCommunication);
							if (oCommunication != null && ((oPanel.IsPhysicallyConnected
								&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
								CommunicationObject.GetTopology(oPanel);
						}
					}
					else
					{
						ConnectToPanelIfRequired(oPanel, ref oCommunication);
						LogInToPanelIfRequired(oPanel, oCommunication);
						if (oCommunication != null && ((oPanel.IsPhysicallyConnected
							&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
							CommunicationObject.GetTopology(oPanel);
					}
				}
				else if (oObject.Modifier == MessageTypes.ModuleListDetection.ToString())
				{
					// Same structure again, ending in a module-list request.
					if (m_oEnv.DeferredLoading)
					{
						if (!oPanel.IsUILoaded)
						{
							if (DialogResult.Yes == CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
							{
								DisplayMessagesObject.DisplaySpecialMessage(0);
								(FormPanelView.PanelTreeView as TreeView).BeginUpdate();
								LoadUnloadNetwork(oPanel, true, false);
								(FormPanelView.PanelTreeView as TreeView).EndUpdate();
								DisplayMessagesObject.EndSpecialMessage();

								ConnectToPanelIfRequired(oPanel, ref oCommunication);
								LogInToPanelIfRequired(oPanel, oCommunication);
								if (oCommunication != null && ((oPanel.IsPhysicallyConnected
									&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
									CommunicationObject.GetModulelist(oPanel);
							}
						}
						else
						{
							ConnectToPanelIfRequired(oPanel, ref oCommunication);
							LogInToPanelIfRequired(oPanel, oCommunication);
							if (oCommunication != null && ((oPanel.IsPhysicallyConnected
								&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
								CommunicationObject.GetModulelist(oPanel);
						}
					}
					else
					{
						ConnectToPanelIfRequired(oPanel, ref oCommunication);
						LogInToPanelIfRequired(oPanel, oCommunication);
						if (oCommunication != null && ((oPanel.IsPhysicallyConnected
							&& oPanel.IsLoggedIn) || oPanel.IsLogicallyConnected))
							CommunicationObject.GetModulelist(oPanel);
					}
				}
				else if (((MenuItem)oObject).Text == m_oEnv.GetResource(94331))
				{
					// 94331 - Collapse All
					LoadUnloadNetwork(oPanel, false, false);

					// Code to collapse the root node of newly created network
					bool bDoNotExpandCollapseTemp = (FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse;
					(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = false;
					// DoNotExpandCollapse is saved, cleared for this Collapse call, and then
					// restored. The collapse therefore runs with the flag off without changing the
					// flag for later tree operations.
					oPanel.LinkedTreeNode.Collapse();
					(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = bDoNotExpandCollapseTemp;

				}
				else if (((MenuItem)oObject).Text == m_oEnv.GetResource(94330))
				{
					// 94330 - Expand All
					DisplayMessagesObject.DisplaySpecialMessage(0);
					(FormPanelView.PanelTreeView as TreeView).BeginUpdate();
					// Expanding loads the whole network under the panel, batched in a single
					// tree-view update behind the special message.
					LoadUnloadNetwork(oPanel, true, false);
					(FormPanelView.PanelTreeView as TreeView).EndUpdate();
					DisplayMessagesObject.EndSpecialMessage();
				}
            }

			catch (Exception ex)
			{
				// The full exception text, including the stack trace, is shown to the user.
				CMessageBox.Show(ex.ToString());
			}
		}



	}
}
