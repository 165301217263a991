/*
 * Runs one context-menu command for the panel configuration tree, picking it first by the clicked
 * extended menu item (its Tag node and Modifier) and otherwise by comparing Selection with
 * localized resource strings. Each branch opens a dialog, edits the tree, sends a panel request,
 * exports or imports items, or starts a background synchronization, and anything unmatched goes to
 * the base class. Branches read and change shared state: the environment's current tree node, its
 * current selected node, the tree views, and fields such as m_oInsertDialogAdditionPositionControl
 * and m_bDumpConfigInCaseOfDelete. Unless a branch returns early, the method then notifies
 * context-menu observers, refreshes the enclosing LSN module and removes
 * DoNotExecuteComAdrDependency from the environment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.DiagramReports;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelReports;
using BRATEZA.PanelConfig.MagicPanelToolbar;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.ConfigControl
{
	public partial class CNodeControl_Panel_1_3_2_0 : CNodeControl
	{
		/// <summary>
		/// Returns true by default. It returns false only when the rule-event count dialog is not
		/// confirmed or a documentation file is missing, and for unmatched selections it returns
		/// what the base class returns. Early returns skip the observer notification and trailing
		/// cleanup at the end.
		/// </summary>
		public override bool ProcessContextMenu(string Selection, object sender)
		{
			// The shared result changes only in the final fallback, which stores the base class
			// result; other branches either leave it at true or return a literal directly.
			bool result = true;
			CMagicPanelSpecificHelperClass helper = CMagicPanelSpecificHelperClass.Instance;
			// Created for every call but shown only by the replicated SI export and import
			// branches, which size it to their item counts.
			CProgressBar progressBar = new CProgressBar(m_oEnv);
			// Guards every Increment and Close on the progress bar, so a bar that was never shown
			// is never advanced or closed.
			bool progressShown = false;
			// Used only by the counter import branch, where it walks candidate positions.
			int position = 0;
			// Looked up once and used as the property key that GetSaveValue reads from the current
			// node in the resource 93870 branch.
			string siTypeResource = m_oEnv.GetResource(20010);
			IConfigurationNode lsnModuleNode = null;
			IConfigurationNode menuNode = null;
			// Remembers the LSNMODULES node for the current tree node, so the trailing block can
			// refresh that module after the command has changed what lies under it.
			lsnModuleNode = helper.SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode, "LSNMODULES", setToCurrentNode: true);
			// When the lookup returns the current node itself, the reference is cleared, so the
			// trailing refresh runs only for a different node.
			if (lsnModuleNode == m_oEnv.m_oCurrentTreeNode)
			{
				lsnModuleNode = null;
			}
			// Extended menu items carry a Tag and a Modifier that choose the action. Any other
			// sender is matched only by its Selection text in the long chain further down.
			if (sender is CExtendedMenuItem)
			{
				CExtendedMenuItem menuItem = (CExtendedMenuItem)sender;
				if (menuItem.Tag != null)
				{
					// When Tag is not an IConfigurationNode, the as-cast leaves menuNode null and
					// GetNodeName throws. The empty catch below swallows that, and dispatch goes
					// on to the Modifier chain.
					try
					{
						menuNode = menuItem.Tag as IConfigurationNode;
						// PANEL, COUNTER_ADMIN and NODES tags go to their own handlers and return
						// at once, so observers are not notified and the LSN module refresh and
						// environment cleanup at the end do not run for them.
						if (menuNode.GetNodeName() == "PANEL")
						{
							ProcessContextMenuForPanel(menuItem);
							return result;
						}
						if (menuNode.GetNodeName() == "COUNTER_ADMIN")
						{
							ProcessContextMenuForCounterAdmin(menuItem);
							return result;
						}
						if (menuNode.GetNodeName() == "NODES")
						{
							ProcessContextMenuForNodes(menuItem);
							return result;
						}
						// For an LSN module tag only the multiple-deletion modifier is handled
						// here. Any other modifier falls through to the Modifier chain with
						// menuNode still set.
						if (menuNode.IsType("LSNMODULES"))
						{
							if (menuItem.Modifier == MultipleOperations_Deletion)
							{
								try
								{
									// The dialog works on the module node in deletion mode.
									// Exceptions from creating or showing it are swallowed, and
									// the method still returns true without the trailing work.
									CMultipleConfigOperations multipleOperations = new CMultipleConfigOperations(m_oEnv, menuNode, isDeletion: true);
									multipleOperations.ShowDialog();
									return result;
								}
								catch (Exception)
								{
									return result;
								}
							}
						}
					}
					catch
					{
					}
				}
				// The first matching condition wins, so a Modifier test placed earlier hides any
				// later Selection test for the same item. menuNode keeps the value set above, and
				// the LoadFrom branches depend on it.
				if (menuItem.Modifier == ReplaceWith)
				{
					// Replacement needs an LSN_BUS node for the current node, and
					// IsLSNCLPresentThenConvert must return true for the Tag default node on that
					// bus. Otherwise nothing is changed.
					IConfigurationNode lsnBusNode = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "LSN_BUS", true);
					if (lsnBusNode != null && m_oHelperClass.IsLSNCLPresentThenConvert(0, (IDefaultConfigurationNode)menuItem.Tag, lsnBusNode, m_oEnv, false, false))
					{
						// Repainting is suspended while ProcessReplaceWith rebuilds the current
						// node, so the tree is redrawn once when EndUpdate runs.
						m_tvTreeView.BeginUpdate();
						ProcessReplaceWith(m_oEnv.m_oCurrentTreeNode, (IDefaultConfigurationNode)menuItem.Tag);
						m_tvTreeView.EndUpdate();
					}
				}
				else if (menuItem.Modifier == AddNewTemplate)
				{
					// Both template dialogs get the Tag node as MainTreeNode before they are shown
					// modally. When Tag is not a configuration node, that value is null.
					CAddNewTemplate addNewTemplate = new CAddNewTemplate(m_oEnv);
					IConfigurationNode templateNode = menuItem.Tag as IConfigurationNode;
					addNewTemplate.MainTreeNode = templateNode;
					addNewTemplate.ShowDialog();
				}
				else if (menuItem.Modifier == AddFromTemplate)
				{
					CManageTemplates manageTemplates = new CManageTemplates(m_oEnv);
					IConfigurationNode templateNode = menuItem.Tag as IConfigurationNode;
					manageTemplates.MainTreeNode = templateNode;
					manageTemplates.ShowDialog();
				}
				else if (menuItem.Modifier == AddActivatingCondition)
				{
					IConfigurationNode conditionNode = menuItem.Tag as IConfigurationNode;
					// The condition node comes straight from Tag, so the handler receives null
					// when Tag is not an IConfigurationNode.
					ProcessAddActivatingCondition(conditionNode);
				}
				else if (menuItem.Modifier == ShiftPort)
				{
					ShiftLSNBusPort();
				}
				else if (menuItem.Modifier == "AdditionOperationViaContextMenu")
				{
					// Only default nodes named RULE_EVENT get the count prompt and an early
					// return. Every other case here is passed to the base class.
					if (menuItem.Tag != null && menuItem.Tag is IDefaultConfigurationNode)
					{
						IDefaultConfigurationNode defaultNode = (IDefaultConfigurationNode)menuItem.Tag;
						if (defaultNode.m_sNodeName == "RULE_EVENT")
						{
							CSelectNumber selectNumber = new CSelectNumber(m_oEnv);
							selectNumber.MinValue = 1;
							// The upper bound is what GetAvailable reports for this display name
							// under the current selected node. With 5 available, the dialog starts
							// at 2. With 1 available, it starts at MinValue, which is 1.
							selectNumber.MaxValue = GetAvailable(m_oEnv.m_oCurrentSelectedNode, defaultNode.m_sDefaultDisplayName, null, null, null);
							if (selectNumber.MaxValue >= 2)
							{
								selectNumber.SelectedNumber = 2;
							}
							else
							{
								selectNumber.SelectedNumber = selectNumber.MinValue;
							}
							selectNumber.ShowDialog();
							if (selectNumber.DialogResult == DialogResult.OK)
							{
								// The insert mode's decimal text is compared with
								// DefaultPropertyValues.NO. Nodes are added with IDs unless that
								// text equals the constant. Both calls use insert position 0 and
								// insert mode.
								int insertMode = defaultNode.m_iInsertMode;
								string insertModeText = insertMode.ToString();
								int count = selectNumber.SelectedNumber;
								// The SelectNewAddedNode entry is placed in the environment before
								// AddNodes runs, so it is present during the addition.
								m_oEnv.AttachObject(CEnvironmentClassKeys.SelectNewAddedNode, DefaultPropertyValues.YES);
								m_tvTreeView.BeginUpdate();
								if (insertModeText != DefaultPropertyValues.NO)
								{
									m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode, defaultNode, count, bWithID: true, 0, bInsertOperation: true);
								}
								else
								{
									m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode, defaultNode, count, bWithID: false, 0, bInsertOperation: true);
								}
								m_tvTreeView.EndUpdate();
								// Returns directly with true on OK and false on cancel, so both
								// outcomes skip the observers and the trailing cleanup.
								return true;
							}
							return false;
						}
					}
					// The base class result is discarded here, so result stays true for unhandled
					// addition items.
					base.ProcessContextMenu(Selection, sender);
				}
				else if (Selection == m_oEnv.GetResource(94331))
				{
					// Unloads the network's panel node, then collapses its linked tree node.
					LoadUnloadNetwork((IConfigurationNode)((CTreeNodeNetwork)menuItem.Tag).PanelNode, loadOperation: false, showMessage: false);
					// The tree's DoNotExpandCollapse setting is saved and cleared so the Collapse
					// call takes effect, then restored to its earlier value.
					bool doNotExpandCollapse = ((CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse;
					((CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = false;
					((CTreeNodeNetwork)menuItem.Tag).PanelNode.LinkedTreeNode.Collapse();
					((CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = doNotExpandCollapse;
				}
				else if (Selection == m_oEnv.GetResource(94330))
				{
					// Loading a network runs with the special message on screen and tree
					// repainting suspended. Both are ended afterwards in reverse order.
					DisplayMessagesObject.DisplaySpecialMessage(0);
					((TreeView)FormPanelView.PanelTreeView).BeginUpdate();
					LoadUnloadNetwork((IConfigurationNode)((CTreeNodeNetwork)menuItem.Tag).PanelNode, loadOperation: true, showMessage: false);
					((TreeView)FormPanelView.PanelTreeView).EndUpdate();
					DisplayMessagesObject.EndSpecialMessage();
				}
				else if (m_oEnv.NetworkedMode && (Selection == m_oEnv.GetResource(94153)))
				{
					// Only in networked mode. The current node is cast to a network, and each
					// sibling network under its parent is collected for comparison. Addresses
					// flagged by CheckForInValidAssignedOPCServers are listed in a dialog, or an
					// information message is shown when none are found.
					CTreeNodeNetwork currentNetwork = (CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode;
					List<IConfigurationNode> otherNetworks = new List<IConfigurationNode>();
					ArrayList invalidNodesAddress = new ArrayList();
					// Each sibling is cast to CTreeNodeNetwork and compared by reference. With
					// siblings A, B and C and current node B, otherNetworks becomes [A, C].
					foreach (CTreeNodeNetwork networkNode in currentNetwork.m_oParent.m_oSubNodes)
					{
						if (networkNode != currentNetwork)
						{
							otherNetworks.Add(networkNode);
						}
					}
					m_oNetworkCheck.CheckForInValidAssignedOPCServers(currentNetwork, otherNetworks, invalidNodesAddress);
					if (invalidNodesAddress.Count > 0)
					{
						CValidateAsgnedOPSServerNodes validateNodes = new CValidateAsgnedOPSServerNodes(m_oEnv, invalidNodesAddress);
						validateNodes.ShowDialog();
					}
					else
					{
						CMessageBox.Show(m_oEnv.GetResource(94156), m_oEnv.m_sGeneralCaption);
					}
				}
				else if (m_oEnv.NetworkedMode && (Selection == m_oEnv.GetResource(94154)))
				{
					// Same sibling collection as the previous branch, but the check is
					// CheckForInValidConnectableToNode, and a different message is shown when it
					// finds nothing.
					CTreeNodeNetwork currentNetwork = (CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode;
					List<IConfigurationNode> otherNetworks = new List<IConfigurationNode>();
					ArrayList invalidNodesAddress = new ArrayList();
					foreach (CTreeNodeNetwork networkNode in currentNetwork.m_oParent.m_oSubNodes)
					{
						if (networkNode != currentNetwork)
						{
							otherNetworks.Add(networkNode);
						}
					}
					m_oNetworkCheck.CheckForInValidConnectableToNode(currentNetwork, otherNetworks, invalidNodesAddress);
					if (invalidNodesAddress.Count > 0)
					{
						CValidateAsgnedOPSServerNodes validateNodes = new CValidateAsgnedOPSServerNodes(m_oEnv, invalidNodesAddress);
						validateNodes.ShowDialog();
					}
					else
					{
						CMessageBox.Show(m_oEnv.GetResource(94157), m_oEnv.m_sGeneralCaption);
					}
				}
				else if (menuItem.Modifier == ShowDocumentation)
				{
					// Runs only when the detection call succeeds and fills m_sInstalledPath. When
					// it fails, nothing is shown, and processing continues to the trailing work.
					if (m_oDetectApplication.CheckAcrobatReader(ref m_sInstalledPath))
					{
						// The path is DocumentationPath, a backslash, and the Tag text. For
						// example, "Docs" and "manual.pdf" give "Docs\manual.pdf". A missing file
						// shows an error and returns false early.
						m_sFilePath = m_oEnv.DocumentationPath + "\\" + menuItem.Tag.ToString();
						if (File.Exists(m_sFilePath))
						{
							m_oDetectApplication.LaunchReader(m_sInstalledPath, m_sFilePath);
						}
						else
						{
							CMessageBox.Show(m_oEnv.GetResource(10472), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
							return false;
						}
					}
				}
				else if ((menuItem.Modifier == LoadFrom) && m_oEnv.NetworkedMode && (menuNode != null))
				{
					// menuNode is non-null only when the Tag was a configuration node whose name
					// checks above did not throw. It is cast to a network for loading from a
					// chosen file or from the default.
					LoadFromFile((CTreeNodeNetwork)menuNode, loadFromDefault: false);
				}
				else if ((menuItem.Modifier == LoadFromDefault) && m_oEnv.NetworkedMode && (menuNode != null))
				{
					LoadFromFile((CTreeNodeNetwork)menuNode, loadFromDefault: true);
				}
				else if (menuItem.Modifier == ShowNodes && m_oEnv.NetworkedMode)
				{
					CShowUsedNodesDialog usedNodesDialog = new CShowUsedNodesDialog(m_oEnv);
					usedNodesDialog.ShowDialog();
				}
				else if (menuItem.Modifier == SummaryByName)
				{
					// The three summary branches open the same dialog and differ only in the
					// report type passed to it.
					CSummaryDialog summaryDialog = new CSummaryDialog(m_oEnv, SummaryReportType.SortByName);
					summaryDialog.ShowDialog();
				}
				else if (menuItem.Modifier == SummaryByType)
				{
					CSummaryDialog summaryDialog = new CSummaryDialog(m_oEnv, SummaryReportType.SortByType);
					summaryDialog.ShowDialog();
				}
				else if (menuItem.Modifier == SummaryLSNElements)
				{
					CSummaryDialog summaryDialog = new CSummaryDialog(m_oEnv, SummaryReportType.SummaryLSN);
					summaryDialog.ShowDialog();
				}
				else if (Selection == m_oEnv.GetResource(40294))
				{
					SwapLSNBusesport(m_oEnv.m_oCurrentTreeNode);
				}
				else
				{
					// Fallback for extended items: the Tag is the source node, and the insert
					// dialog opens under that node's parent. Items whose Tag is not a
					// configuration node do nothing here.
					IConfigurationNode sourceNode = menuItem.Tag as IConfigurationNode;
					if (sourceNode != null)
					{
						IConfigurationNode parentNode = sourceNode.m_oParent;
						// The insert position field is set only for the InsertBefore and
						// InsertAfter modifiers, and restored after the dialog. Other modifiers
						// use whatever value the field already held.
						AdditionOptions previousAdditionPosition = m_oInsertDialogAdditionPositionControl;
						if (menuItem.Modifier == InsertBefore)
						{
							m_oInsertDialogAdditionPositionControl = AdditionOptions.INSERT_BEFORE;
						}
						else if (menuItem.Modifier == InsertAfter)
						{
							m_oInsertDialogAdditionPositionControl = AdditionOptions.INSERT_AFTER;
						}
						ShowInsertDialog(parentNode, sourceNode);
						m_oInsertDialogAdditionPositionControl = previousAdditionPosition;
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(93870))
			{
				// Resource 93870 branch: the node's valid address is recalculated through its SI
				// dependency, unless the point limit blocks it.
				CSensorCounter sensorCounter = CSensorCounter.Init(m_oEnv);
				string siType = m_oHelperClass.GetSaveValue(siTypeResource, m_oEnv.m_oCurrentTreeNode);
				IConfigurationNode currentNode = m_oEnv.m_oCurrentTreeNode;
				// Blocked only when the SI type is MP_SI_POINT and the sensor counter reports the
				// maximum reached. Any other type, or a point node under the limit, proceeds.
				if (!(siType == "MP_SI_POINT") || !sensorCounter.IsPointsReachedToMax(m_oEnv.m_oCurrentTreeNode))
				{
					string addressResource = m_oEnv.GetResource(20005);
					string validAddress = "";
					string currentSiType = m_oHelperClass.GetSaveValue(siTypeResource, currentNode);
					string subNumberResource = m_oEnv.GetResource(20012);
					ArrayList oldProperties = new ArrayList();
					CGenericSIDependency siDependency;
					// GetDependencyObject may return a dependency of another type, and the cast
					// then throws. The catch leaves siDependency null, which skips the update
					// unless the ground case below supplies one.
					try
					{
						siDependency = (CGenericSIDependency)m_oDependencyManager.GetDependencyObject(currentNode);
					}
					catch
					{
						siDependency = null;
					}
					// GROUNDFAULT and GROUND nodes take their generic SI dependency from their
					// ground dependency object instead.
					if ((currentNode.GetNodeName() == "GROUNDFAULT") || (currentNode.GetNodeName() == "GROUND"))
					{
						CGroundDependency groundDependency = (CGroundDependency)m_oDependencyManager.GetDependencyObject(currentNode);
						if (groundDependency != null)
						{
							siDependency = groundDependency.GetGenericSIDependency();
						}
					}
					if (siDependency != null)
					{
						// A snapshot of the properties is taken before any change, so
						// OnUpdateOfProperties receives the earlier values together with the
						// updated node.
						currentNode.CopyAllProperties(oldProperties, null);
						validAddress = siDependency.CalculateValidAddress(currentNode, currentSiType);
						// An empty calculated address leaves the existing address property
						// unchanged.
						if (validAddress != "")
						{
							currentNode.SetPropertyValue(addressResource, validAddress);
						}
						// When the SI type requires a sub number, it is set to "1" before the
						// dependency is told about the update.
						if (siDependency.IsSubNumberRequired(currentSiType))
						{
							currentNode.SetPropertyValue(subNumberResource, "1");
						}
						siDependency.OnUpdateOfProperties(currentNode, currentNode.LinkedTreeNode, oldProperties);
					}
				}
				else
				{
					// The message is built from four label and value pairs joined by newlines: the
					// per-node maximum, the network maximum, the count across nodes and the
					// current node's count.
					string[] messageParts = new string[11];
					messageParts[0] = m_oEnv.GetResource(94210);
					messageParts[1] = CSensorCounter.MaxPointsForOnePanelNode.ToString();
					messageParts[2] = "\n";
					messageParts[3] = m_oEnv.GetResource(94208);
					messageParts[4] = CSensorCounter.MaxPointsForNwk.ToString();
					messageParts[5] = "\n";
					messageParts[6] = m_oEnv.GetResource(94209);
					messageParts[7] = sensorCounter.GetAllPointsCountAcrossNodes(currentNode).ToString();
					messageParts[8] = "\n";
					messageParts[9] = m_oEnv.GetResource(94211);
					messageParts[10] = sensorCounter.GetCurrentNetworkNodePointsCount(currentNode).ToString();
					CMessageBox.Show(string.Concat(messageParts), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else if (Selection == m_oEnv.GetResource(90266))
			{
				// Resource 90266 branch: the current element becomes the LastElement of its LSN
				// module and of any redundant partner module, and the tree images of the old and
				// new last elements are changed.
				string elementResource = m_oEnv.GetResource(20011);
				IConfigurationNode moduleNode = null;
				IConfigurationNode lastSensor = null;
				IConfigurationNode redundantModule = null;
				moduleNode = helper.SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode, "LSNMODULES", setToCurrentNode: true);
				// The redundant partner is found through the LSN dependency looked up by the
				// module's node name.
				redundantModule = ((CLSNDependency)m_oDependencyManager.GetDependencyObject(moduleNode.GetNodeName())).GetRedundantModule(moduleNode);
				((TreeView)FormPanelView.PanelTreeView).BeginUpdate();
				// The previous last sensor is looked up by the element value stored on the module.
				// Its image maps 11 to 6 and 12 to 8, keeps 6 and 8, and sets any other index to
				// -1.
				lastSensor = helper.GetSensor(moduleNode, elementResource, moduleNode.GetPropertyValue(DevicePropertyName.LastElement));
				if (lastSensor != null)
				{
					if (lastSensor.UiImageIndex == 11)
					{
						lastSensor.UiImageIndex = 6;
					}
					else if (lastSensor.UiImageIndex == 12)
					{
						lastSensor.UiImageIndex = 8;
					}
					else if ((lastSensor.UiImageIndex != 8) && (lastSensor.UiImageIndex != 6))
					{
						lastSensor.UiImageIndex = -1;
					}
				}
				// Both modules receive the same element value, so a redundant pair stays in step.
				moduleNode.SetPropertyValue(DevicePropertyName.LastElement, m_oEnv.m_oCurrentTreeNode.GetPropertyValue(elementResource));
				if (redundantModule != null)
				{
					redundantModule.SetPropertyValue(DevicePropertyName.LastElement, m_oEnv.m_oCurrentTreeNode.GetPropertyValue(elementResource));
				}
				moduleNode = null;
				// The new last element's image maps -1 to 1, 6 to 11 and 8 to 12. Other indices
				// stay unchanged. A sensor at 6 becomes 11 here, and goes back to 6 when another
				// element is chosen later.
				if (m_oEnv.m_oCurrentTreeNode.UiImageIndex == -1)
				{
					m_oEnv.m_oCurrentTreeNode.UiImageIndex = 1;
				}
				else if (m_oEnv.m_oCurrentTreeNode.UiImageIndex == 6)
				{
					m_oEnv.m_oCurrentTreeNode.UiImageIndex = 11;
				}
				else if (m_oEnv.m_oCurrentTreeNode.UiImageIndex == 8)
				{
					m_oEnv.m_oCurrentTreeNode.UiImageIndex = 12;
				}
				((TreeView)FormPanelView.PanelTreeView).EndUpdate();
				// Marks the configuration as changed, since the LastElement properties were edited
				// directly.
				m_oEnv.m_bConfigFileChanged = true;
			}
			else if (Selection == m_oEnv.GetResource(90137))
			{
				// TreeViewSingleClick runs before the special sensor dialog opens.
				TreeViewSingleClick();
				CSpecialSensorInsertDialog specialSensorDialog = new CSpecialSensorInsertDialog(m_oEnv);
				specialSensorDialog.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(94037))
			{
				CImportReplicatedCounter importReplicatedCounter = new CImportReplicatedCounter(m_oEnv, "MP_SI_PRINTER");
				importReplicatedCounter.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(90240))
			{
				// Resources 90240, 90241 and 90242 use the same pattern and differ only in message
				// type 16, 17 or 18. If fetching the communication object throws, handler is left
				// null.
				CMagicPanelCommunicationHandler handler = null;
				try
				{
					handler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				}
				catch (Exception)
				{
					handler = null;
				}
				// In single-panel mode the message is sent with a null panel and no connection or
				// login step.
				if (m_oEnv.SinglePanelMode)
				{
					handler.SendMessageOfType((CTreeNodePanel)null, m_tvTreeView.SelectedNode.Tag, 16);
				}
				else
				{
					CTreeNodePanel panelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
					ConnectToPanelIfRequired(panelNode, ref handler);
					LogInToPanelIfRequired(panelNode, handler);
					// Otherwise the PANEL node is found, and connection and login are attempted.
					// ConnectToPanelIfRequired may replace the handler through ref. The message is
					// sent only when a handler exists and the panel is either physically connected
					// and logged in, or logically connected.
					if ((handler != null) && ((panelNode.IsPhysicallyConnected && panelNode.IsLoggedIn) || panelNode.IsLogicallyConnected))
					{
						handler.SendMessageOfType(panelNode, m_tvTreeView.SelectedNode.Tag, 16);
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(90241))
			{
				CMagicPanelCommunicationHandler handler = null;
				try
				{
					handler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				}
				catch (Exception)
				{
					handler = null;
				}
				if (m_oEnv.SinglePanelMode)
				{
					handler.SendMessageOfType((CTreeNodePanel)null, m_tvTreeView.SelectedNode.Tag, 17);
				}
				else
				{
					CTreeNodePanel panelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
					ConnectToPanelIfRequired(panelNode, ref handler);
					LogInToPanelIfRequired(panelNode, handler);
					if ((handler != null) && ((panelNode.IsPhysicallyConnected && panelNode.IsLoggedIn) || panelNode.IsLogicallyConnected))
					{
						handler.SendMessageOfType(panelNode, m_tvTreeView.SelectedNode.Tag, 17);
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(90242))
			{
				CMagicPanelCommunicationHandler handler = null;
				try
				{
					handler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				}
				catch (Exception)
				{
					handler = null;
				}
				if (m_oEnv.SinglePanelMode)
				{
					handler.SendMessageOfType((CTreeNodePanel)null, m_tvTreeView.SelectedNode.Tag, 18);
				}
				else
				{
					CTreeNodePanel panelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
					ConnectToPanelIfRequired(panelNode, ref handler);
					LogInToPanelIfRequired(panelNode, handler);
					if ((handler != null) && ((panelNode.IsPhysicallyConnected && panelNode.IsLoggedIn) || panelNode.IsLogicallyConnected))
					{
						handler.SendMessageOfType(panelNode, m_tvTreeView.SelectedNode.Tag, 18);
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(90255))
			{
				// In single-panel mode, auto detection opens in LSN refresh mode over the current
				// node alone. Otherwise the PANEL node goes through the same connection and login
				// check and CCommunication performs the detection.
				if (m_oEnv.SinglePanelMode)
				{
					ArrayList nodesToDetect = new ArrayList();
					CMagicPanelCommunicationHandler handler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
					CAutoDetection autoDetection = new CAutoDetection(m_oEnv, handler.PanelConnectedTo, autoDetectModeOn: false, onlineCheckerConfigCompare: false, isLSNRefresh: true, isExpert: false);
					nodesToDetect.Clear();
					nodesToDetect.Add(m_oEnv.m_oCurrentTreeNode);
					// SetNodes receives the current node's grandparent, its parent, and a list
					// holding only the current node.
					autoDetection.SetNodes(m_oEnv.m_oCurrentTreeNode.m_oParent.m_oParent, m_oEnv.m_oCurrentTreeNode.m_oParent, nodesToDetect);
					autoDetection.ShowDialog();
				}
				else
				{
					CTreeNodePanel panelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
					CMagicPanelCommunicationHandler handler = null;
					try
					{
						handler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
					}
					catch (Exception)
					{
					}
					ConnectToPanelIfRequired(panelNode, ref handler);
					LogInToPanelIfRequired(panelNode, handler);
					if ((handler != null) && ((panelNode.IsPhysicallyConnected && panelNode.IsLoggedIn) || panelNode.IsLogicallyConnected))
					{
						new CCommunication(m_oEnv).LSNAutoDetection(panelNode, m_oEnv.m_oCurrentTreeNode);
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(90256))
			{
				// Message type 15 is sent without any connection or login step, in both modes.
				CMagicPanelCommunicationHandler handler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				if (m_oEnv.SinglePanelMode)
				{
					handler.SendMessageOfType((CTreeNodePanel)null, m_tvTreeView.SelectedNode.Tag, 15);
				}
				else
				{
					CTreeNodePanel panelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
					handler.SendMessageOfType(panelNode, m_tvTreeView.SelectedNode.Tag, 15);
				}
			}
			else if (Selection == m_oEnv.GetResource(92058))
			{
				CMagicPanelCommunicationHandler handler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				// Config-compare mode: online checker comparison is on and auto-detect mode is
				// off, with no node list.
				CAutoDetection autoDetection = new CAutoDetection(m_oEnv, handler.PanelConnectedTo, autoDetectModeOn: false, onlineCheckerConfigCompare: true, isLSNRefresh: false, isExpert: false);
				autoDetection.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(92060))
			{
				CMagicPanelCommunicationHandler handler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				// Full auto-detect mode with a warning text set on the dialog before it is shown.
				CAutoDetection autoDetection = new CAutoDetection(m_oEnv, handler.PanelConnectedTo, autoDetectModeOn: true, onlineCheckerConfigCompare: false, isLSNRefresh: false, isExpert: false);
				autoDetection.DisplayAutoDetectionWarning = true;
				autoDetection.WaringToDisplay = m_oEnv.GetResource(93624);
				autoDetection.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(92062))
			{
				CMagicPanelCommunicationHandler handler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				// Auto-detect mode runs only after the user confirms with OK. Cancel does nothing.
				if (CMessageBox.Show(m_oEnv.GetResource(93625), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
				{
					CAutoDetection autoDetection = new CAutoDetection(m_oEnv, handler.PanelConnectedTo, autoDetectModeOn: true, onlineCheckerConfigCompare: false, isLSNRefresh: false, isExpert: false);
					autoDetection.ShowDialog();
				}
			}
			else if (Selection == m_oEnv.GetResource(90314))
			{
				// canDetect starts true, so outside networked mode detection runs with no
				// connection check. In networked mode it needs the same connected-or-logged-in
				// state as the other branches.
				ArrayList nodesToDetect = new ArrayList();
				bool canDetect = true;
				CMagicPanelCommunicationHandler handler = null;
				try
				{
					handler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				}
				catch (Exception)
				{
					handler = null;
				}
				if (m_oEnv.NetworkedMode)
				{
					CTreeNodePanel panelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
					ConnectToPanelIfRequired(panelNode, ref handler);
					LogInToPanelIfRequired(panelNode, handler);
					// When canDetect is true outside networked mode, handler has been used without
					// a null check, so PanelConnectedTo is read from whatever the environment
					// returned.
					canDetect = (handler != null) && ((panelNode.IsPhysicallyConnected && panelNode.IsLoggedIn) || panelNode.IsLogicallyConnected);
				}
				if (canDetect)
				{
					CAutoDetection autoDetection = new CAutoDetection(m_oEnv, handler.PanelConnectedTo, autoDetectModeOn: false, onlineCheckerConfigCompare: false, isLSNRefresh: false, isExpert: false);
					nodesToDetect.Clear();
					// Special module passport handling is switched on before the current node is
					// set as the only node to detect.
					autoDetection.SpecialModulePassportHandling = true;
					nodesToDetect.Add(m_oEnv.m_oCurrentTreeNode);
					autoDetection.SetNodes(m_oEnv.m_oCurrentTreeNode.m_oParent.m_oParent, m_oEnv.m_oCurrentTreeNode.m_oParent, nodesToDetect);
					autoDetection.ShowDialog();
					nodesToDetect.Clear();
				}
			}
			else if ((Selection == m_oEnv.GetResource(90336)) || (Selection == m_oEnv.GetResource(90337)))
			{
				// Both navigation resources call the same method with Selection, which decides the
				// direction.
				NavigateTreeNodes(m_oEnv.m_oCurrentTreeNode, Selection);
			}
			else if (Selection == m_oEnv.GetResource(93569))
			{
				// The two day dialogs differ only in the day kind passed: WEEKDAY or HOLIDAY.
				CAddDays addDays = new CAddDays(m_oEnv, "WEEKDAY", m_oEnv.m_oCurrentTreeNode);
				addDays.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(93568))
			{
				CAddDays addDays = new CAddDays(m_oEnv, "HOLIDAY", m_oEnv.m_oCurrentTreeNode);
				addDays.ShowDialog();
			}
			else if ((Selection == m_oEnv.GetResource(90338)) || (Selection == m_oEnv.GetResource(90339)))
			{
				// Split and merge both go through one method, which uses Selection to tell them
				// apart.
				ProcessSplitMergeOperation(m_oEnv.m_oCurrentTreeNode, Selection);
			}
			else if (Selection == m_oEnv.GetResource(92810))
			{
				// Any exception from the quick report is logged and reported in a message box
				// instead of propagating.
				try
				{
					CQuickReport quickReport = new CQuickReport(m_oEnv);
					quickReport.ShowDialog();
				}
				catch (Exception ee)
				{
					CExceptionLogger.WriteException(ToString(), ee, true);
					CMessageBox.Show(m_oEnv.GetResource(92581), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (Selection == m_oEnv.GetResource(92826))
			{
				CCurrentCheckerRptDlg currentCheckerReport = new CCurrentCheckerRptDlg(m_oEnv, m_oEnv.m_oCurrentTreeNode);
				currentCheckerReport.ShowDialog();
			}
			else if ((Selection == m_oEnv.GetResource(93809)) && m_oEnv.NetworkedMode)
			{
				// Networked mode only. When the capacity check fails, the message lists the node
				// limit, the network limit and the current point count across nodes. Otherwise a
				// node is created without copying.
				if (!CanAddFPA500OrRK())
				{
					int pointsCount = CSensorCounter.Init(m_oEnv).GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
					CMessageBox.Show((((((((((m_oEnv.GetResource(80529) + " ") + m_oEnv.GetResource(94207)) + " ") + CSensorCounter.MaxPointsFPA5000Node) + "\n") + m_oEnv.GetResource(94208)) + " ") + CSensorCounter.MaxPointsForNwk) + "\n") + m_oEnv.GetResource(94209) + " " + pointsCount, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// The resource 93886 branch below makes the same check but creates the node
					// with copying allowed.
					CreateFPA5000Node(allowCopy: false);
				}
			}
			else if ((Selection == m_oEnv.GetResource(93886)) && m_oEnv.NetworkedMode)
			{
				if (!CanAddFPA500OrRK())
				{
					int pointsCount = CSensorCounter.Init(m_oEnv).GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
					CMessageBox.Show((((((((((m_oEnv.GetResource(93887) + " ") + m_oEnv.GetResource(94207)) + " ") + CSensorCounter.MaxPointsFPA5000Node) + "\n") + m_oEnv.GetResource(94208)) + " ") + CSensorCounter.MaxPointsForNwk) + "\n") + m_oEnv.GetResource(94209) + " " + pointsCount, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					CreateFPA5000Node(allowCopy: true);
				}
			}
			else if ((Selection == m_oEnv.GetResource(94026)) && m_oEnv.NetworkedMode)
			{
				// Uses the OPC-node allowance check and creates a node of kind "OPC_SERVER", with
				// the same limit message on refusal.
				CSensorCounter sensorCounter = CSensorCounter.Init(m_oEnv);
				if (!sensorCounter.IsOneMoreOPCNodeAllowed(m_oEnv.m_oCurrentTreeNode))
				{
					int pointsCount = sensorCounter.GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
					CMessageBox.Show((((((((((m_oEnv.GetResource(94026) + " ") + m_oEnv.GetResource(94207)) + " ") + CSensorCounter.MaxPointsFPA5000Node) + "\n") + m_oEnv.GetResource(94208)) + " ") + CSensorCounter.MaxPointsForNwk) + "\n") + m_oEnv.GetResource(94209) + " " + pointsCount, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					CreateFPA5000Node("OPC_SERVER");
				}
			}
			else if (((Selection == m_oEnv.GetResource(87602)) || (Selection == m_oEnv.GetResource(87603))) && m_oEnv.NetworkedMode)
			{
				CReplicationOfMiscSis replication = new CReplicationOfMiscSis(m_oEnv);
				// Export is allowed only while the replicated item count is below
				// MAX_REPLICATED_ITEMS. Resource 87602 exports with group scope true and 87603
				// with false. Only COUNTER, DEVCOUNTER and PRINTER nodes are exported.
				if (replication.GetReplicatedItemsCount(m_oEnv.m_oCurrentTreeNode) < CReplicationOfMiscSis.MAX_REPLICATED_ITEMS)
				{
					if (Selection == m_oEnv.GetResource(87602))
					{
						if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER") || (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER"))
						{
							ExportCounter((CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode, true, true);
						}
						else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
						{
							replication.ExportSi((CExportableSi)m_oEnv.m_oCurrentTreeNode, isGroupScope: true);
						}
					}
					else if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER") || (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER"))
					{
						ExportCounter((CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode, false, true);
					}
					else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
					{
						replication.ExportSi((CExportableSi)m_oEnv.m_oCurrentTreeNode, isGroupScope: false);
					}
				}
				else
				{
					CMessageBox.Show(m_oEnv.GetResource(94106) + " " + CReplicationOfMiscSis.MAX_REPLICATED_ITEMS, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else if (Selection == m_oEnv.GetResource(93845))
			{
				CUsedCountersListDialog usedCountersDialog = new CUsedCountersListDialog(m_oEnv);
				usedCountersDialog.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(93888))
			{
				// A printer node is taken to its LinkedNode. Any other node is itself cast to
				// CImportedSi and used as the target.
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
				{
					GoToActualSINode(((CTreeNodePrinter)m_oEnv.m_oCurrentTreeNode).LinkedNode);
				}
				else
				{
					GoToActualSINode((CImportedSi)m_oEnv.m_oCurrentTreeNode);
				}
			}
			else if (Selection == m_oEnv.GetResource(93852))
			{
				if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER") || (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER"))
				{
					// After a Yes, the node deleted is the counter's LinkedNode, through the
					// environment's node control, and not the current node. A null link deletes
					// nothing.
					if (CMessageBox.Show(m_oEnv.GetResource(93856), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						IConfigurationNode linkedCounter = ((CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode).LinkedNode;
						if (linkedCounter != null)
						{
							((CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl)).DeleteNode(linkedCounter);
						}
					}
				}
				else if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER") && (CMessageBox.Show(m_oEnv.GetResource(93995), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo) == DialogResult.Yes))
				{
					// Printers follow the same rule: the linked node is deleted only after
					// confirmation and only when the link is set.
					IConfigurationNode linkedPrinter = ((CExportableSi)m_oEnv.m_oCurrentTreeNode).LinkedNode;
					if (linkedPrinter != null)
					{
						((CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl)).DeleteNode(linkedPrinter);
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(93851))
			{
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REMOTE_COUNTER")
				{
					// A REMOTE_COUNTER is passed as itself. Any other node is cast to an imported
					// counter, and its LinkedNode is passed.
					GoToActualCounterNode((CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode);
				}
				else
				{
					CTreeNodeImportedCounter importedCounter = (CTreeNodeImportedCounter)m_oEnv.m_oCurrentTreeNode;
					GoToActualCounterNode(importedCounter.LinkedNode);
				}
			}
			else if (Selection == m_oEnv.GetResource(93875))
			{
				// The diagram report form is kept in oFrmDiarpt and shown modeless. It is created
				// only when the field is null, with a Closing handler attached.
				if (oFrmDiarpt == null)
				{
					oFrmDiarpt = new CFrmDReport(m_oEnv);
					oFrmDiarpt.Closing += oFrmDiarpt_Closing;
					((Control)oFrmDiarpt).Show();
				}
				else
				{
					// An existing form is focused if it can be, and maximized. Both paths then
					// bring it to the front.
					if (((Control)oFrmDiarpt).CanFocus)
					{
						((Control)oFrmDiarpt).Focus();
					}
					oFrmDiarpt.WindowState = FormWindowState.Maximized;
				}
				((Control)oFrmDiarpt).BringToFront();
			}
			else if (Selection == m_oEnv.GetResource(93999))
			{
				// The collected data is kept in m_oData as well as passed to the dialog.
				m_oData = GetExportsImportsItemsData();
				CExportsImportsUsedSIs exportsImportsDialog = new CExportsImportsUsedSIs(m_oEnv, m_oData);
				exportsImportsDialog.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(94163))
			{
				CNetworkOverview networkOverview = new CNetworkOverview(m_oEnv);
				networkOverview.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(94194))
			{
				object[,] misMatchItems = null;
				// The check fills misMatchItems by reference and reports whether any export and
				// import links are broken.
				bool hasBrokenLinks = m_oNetworkCheck.AreBrokenExportImportLinking(m_oEnv.m_oCurrentTreeNode, ref misMatchItems);
				IConfigurationNode nodesNode = null;
				// The NODES node is the current node when it is named NODES, and its parent
				// otherwise.
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NODES")
				{
					nodesNode = m_oEnv.m_oCurrentTreeNode;
				}
				else
				{
					nodesNode = m_oEnv.m_oCurrentTreeNode.m_oParent;
				}
				// Broken links open a modeless results window. Otherwise each network under the
				// NODES node has its linking updated, then a success message is shown.
				if (hasBrokenLinks)
				{
					CExportsImportsConsistencyCheckResults checkResults = new CExportsImportsConsistencyCheckResults(m_oEnv, nodesNode, misMatchItems);
					checkResults.Show();
				}
				else
				{
					foreach (CTreeNodeNetwork networkNode in nodesNode.m_oSubNodes)
					{
						((CNetworkPanelDependency)m_oDependencyManager.GetDependencyObject(networkNode)).UpdateFBFCityTieLinking(networkNode);
					}
					CMessageBox.Show(m_oEnv.GetResource(10574), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else if (Selection == m_oEnv.GetResource(40277))
			{
				// Refuses the export once the replicated item count reaches MAX_REPLICATED_ITEMS,
				// and shows the limit in the message.
				if (new CReplicationOfMiscSis(m_oEnv).GetReplicatedItemsCount(m_oEnv.m_oCurrentTreeNode) >= CReplicationOfMiscSis.MAX_REPLICATED_ITEMS)
				{
					CMessageBox.Show(m_oEnv.GetResource(94106) + " " + CReplicationOfMiscSis.MAX_REPLICATED_ITEMS, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					CExportSIFrm exportSiForm = new CExportSIFrm(m_oEnv);
					if (DialogResult.OK == exportSiForm.ShowDialog() && (exportSiForm.SIItemsToBeExported.Count > 0))
					{
						// The multiple-items flag is true only for two or more items, and it is
						// passed to every ExportSi call.
						bool multipleItems = false;
						if (exportSiForm.SIItemsToBeExported.Count > 1)
						{
							multipleItems = true;
						}
						((TreeView)FormPanelView.PanelTreeView).BeginUpdate();
						// The progress bar runs from 0 to the item count and advances once per
						// exported item. For 3 items it reaches 3 of 3.
						progressBar.m_oProgressBar.Minimum = 0;
						progressBar.m_oProgressBar.Maximum = exportSiForm.SIItemsToBeExported.Count;
						progressBar.m_oOperationToBePerformed.Text = m_oEnv.GetResource(10497);
						progressBar.Show();
						progressBar.Refresh();
						progressShown = true;
						CReplicationOfMiscSis replication = new CReplicationOfMiscSis(m_oEnv);
						// Every selected item is cast to CExportableSi. After the loop the current
						// node's subtree is sorted recursively, before repainting resumes.
						foreach (IConfigurationNode siNode in exportSiForm.SIItemsToBeExported)
						{
							replication.ExportSi((CExportableSi)siNode, exportSiForm.IsGroupScope, multipleItems);
							if (progressShown)
							{
								progressBar.m_oProgressBar.Increment(1);
							}
						}
						m_oAddition.SortNodes(m_oEnv.m_oCurrentTreeNode, bRecurcive: true, "", bIsPermanently: false, bInsertOperation: false, "");
						((TreeView)FormPanelView.PanelTreeView).EndUpdate();
						if (progressShown)
						{
							progressBar.Close();
						}
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(40278))
			{
				CImportReplicatedSi importSiForm = new CImportReplicatedSi(m_oEnv);
				if (DialogResult.OK == importSiForm.ShowDialog() && (importSiForm.SIItemsToBeImported.Count > 0))
				{
					((TreeView)FormPanelView.PanelTreeView).BeginUpdate();
					progressBar.m_oProgressBar.Minimum = 0;
					progressBar.m_oProgressBar.Maximum = importSiForm.SIItemsToBeImported.Count;
					progressBar.m_oOperationToBePerformed.Text = m_oEnv.GetResource(10498);
					progressBar.Show();
					progressBar.Refresh();
					progressShown = true;
					CReplicationOfMiscSis replication = new CReplicationOfMiscSis(m_oEnv);
					// Imports go into the NETWORK node found for the current node.
					IConfigurationNode networkNode = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "NETWORK", true);
					foreach (CExportedSi exportedSi in importSiForm.SIItemsToBeImported)
					{
						// With deferred loading and the network's UI not yet loaded, the user is
						// asked before each item. A No ends the tree update, closes the progress
						// bar and returns true, skipping the rest and the trailing work.
						if (m_oEnv.DeferredLoading && !((CTreeNodeNetwork)networkNode).PanelNode.IsUILoaded)
						{
							if (DialogResult.Yes == CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
							{
								LoadUnloadNetwork((IConfigurationNode)((CTreeNodeNetwork)networkNode).PanelNode, loadOperation: true, showMessage: false);
							}
							else
							{
								((TreeView)FormPanelView.PanelTreeView).EndUpdate();
								if (progressShown)
								{
									progressBar.Close();
								}
								return true;
							}
						}
						replication.ImportSi(exportedSi, (CTreeNodeNetwork)networkNode, bAutoImport: true);
						if (progressShown)
						{
							progressBar.m_oProgressBar.Increment(1);
						}
						// Printer items are also auto-imported into the network after the general
						// import.
						if (exportedSi.GetPropertyValue(m_oCommonlyUsedResources.SiType) == "MP_SI_PRINTER")
						{
							CExtendedHelperClass.SetSelectedTreeNode(exportedSi, "NETWORK", true);
							m_oNetworkCheck.AutoImportPrinters(exportedSi, networkNode as CTreeNodeNetwork, isCalledFromCommunication: true);
						}
					}
					m_oAddition.SortNodes(m_oEnv.m_oCurrentTreeNode, bRecurcive: true, "", bIsPermanently: false, bInsertOperation: false, "");
					((TreeView)FormPanelView.PanelTreeView).EndUpdate();
					if (progressShown)
					{
						progressBar.Close();
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(94102))
			{
				m_oImportsData = GetImportsItemsData();
				CImportsTypes importsTypes = new CImportsTypes(m_oEnv, m_oImportsData, m_sImportsNodeName);
				importsTypes.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(94136))
			{
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FAT")
				{
					new CMTSConsistencyCheck(m_oEnv).ExecuteConsistencyCheckForMTS(m_oEnv.m_oCurrentTreeNode, false);
				}
			}
			else if (Selection == m_oEnv.GetResource(40285))
			{
				CImportReplicatedSi importCounterForm = new CImportReplicatedSi(m_oEnv);
				// The target network is found before the dialog is shown, and each counter is
				// imported into it with a free position.
				CTreeNodeNetwork networkNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "NETWORK", true);
				if (DialogResult.OK == importCounterForm.ShowDialog() && (importCounterForm.SIItemsToBeImported.Count > 0))
				{
					((TreeView)FormPanelView.PanelTreeView).BeginUpdate();
					foreach (CTreeNodeExportedCounter exportedCounter in importCounterForm.SIItemsToBeImported)
					{
						// Finds the smallest position from 1 to 59999 not in the dialog's position
						// list, and stays at 1 if none is free. With {1, 2, 4} the first counter
						// gets 3. 3 is then added, so the next one gets 5.
						int freePosition = 1;
						position = 1;
						while (position < 60000)
						{
							if (!importCounterForm.m_oPositionArray.Contains(position))
							{
								freePosition = position;
								break;
							}
							position++;
						}
						// The chosen position is recorded in the list, so later counters in the
						// same loop do not reuse it.
						importCounterForm.m_oPositionArray.Add(freePosition);
						ImportCounter(exportedCounter, networkNode, freePosition.ToString(), false);
					}
					((TreeView)FormPanelView.PanelTreeView).EndUpdate();
				}
			}
			else if (Selection == m_oEnv.GetResource(40286))
			{
				// Counter export has the same MAX_REPLICATED_ITEMS limit as SI export.
				if (new CReplicationOfMiscSis(m_oEnv).GetReplicatedItemsCount(m_oEnv.m_oCurrentTreeNode) >= CReplicationOfMiscSis.MAX_REPLICATED_ITEMS)
				{
					CMessageBox.Show(m_oEnv.GetResource(94106) + " " + CReplicationOfMiscSis.MAX_REPLICATED_ITEMS, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					CExportSIFrm exportCounterForm = new CExportSIFrm(m_oEnv);
					if (DialogResult.OK == exportCounterForm.ShowDialog())
					{
						bool messageShown = false;
						// More than 10 items brings up the special message for the duration of the
						// export. It is ended after the loop.
						if (exportCounterForm.SIItemsToBeExported.Count > 10)
						{
							DisplayMessagesObject.DisplaySpecialMessage(0);
							messageShown = true;
						}
						if (exportCounterForm.SIItemsToBeExported.Count > 0)
						{
							((TreeView)FormPanelView.PanelTreeView).BeginUpdate();
							foreach (CTreeNodeCounter counterNode in exportCounterForm.SIItemsToBeExported)
							{
								// Only counters without a LinkedNode are exported, with the
								// dialog's group flag.
								if (counterNode.LinkedNode == null)
								{
									ExportCounter(counterNode, exportCounterForm.m_bExportToGroup, false);
								}
							}
							((TreeView)FormPanelView.PanelTreeView).EndUpdate();
						}
						if (messageShown)
						{
							DisplayMessagesObject.EndSpecialMessage();
						}
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(89459))
			{
				// loadAnswer starts at Yes, so when finding the NODES node fails, the empty catch
				// lets synchronization proceed without asking.
				DialogResult loadAnswer = DialogResult.Yes;
				try
				{
					List<IConfigurationNode> nodesList = new List<IConfigurationNode>();
					// The search starts at the environment's first subnode, and the first NODES
					// node found is used. With deferred loading and more than one network under
					// it, the user is asked whether to load all networks.
					m_oHelper.GetAllOfSpecificName(nodesList, m_oEnv.m_oSubNodes[0], "NODES", findIfAvaialble: false);
					IConfigurationNode nodesNode = nodesList[0];
					if (m_oEnv.DeferredLoading && (nodesNode.m_oSubNodes.Count > 1))
					{
						loadAnswer = CMessageBox.Show(m_oEnv.GetResource(10613), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
					}
				}
				catch
				{
				}
				if (loadAnswer == DialogResult.Yes)
				{
					if (m_oEnv.DeferredLoading)
					{
						LoadAllNodes();
					}
					// Synchronization runs on a worker thread started before the progress bar is
					// shown modally. ShowDialog blocks until the bar closes, and only then are the
					// results read from NodesSyncronized and displayed.
					GeneralProgressBar syncProgressBar = new GeneralProgressBar(m_oEnv);
					CMPThread syncThread = new CMPThread(syncProgressBar);
					CRightsSyncronization rightsSynchronization = new CRightsSyncronization(m_oEnv, syncThread);
					ThreadStart doWork = rightsSynchronization.SynchronizeRights;
					syncThread.StartThread(doWork);
					syncProgressBar.ShowDialog();
					// The results dialog lists the nodes the rights synchronization reported.
					CSyncResults syncResults = new CSyncResults(m_oEnv);
					syncResults.UpdateData(rightsSynchronization.NodesSyncronized);
					syncResults.ShowDialog();
				}
			}
			else if (Selection == m_oEnv.GetResource(94143))
			{
				DialogResult loadAnswer = DialogResult.Yes;
				try
				{
					List<IConfigurationNode> nodesList = new List<IConfigurationNode>();
					m_oHelper.GetAllOfSpecificName(nodesList, m_oEnv.m_oSubNodes[0], "NODES", findIfAvaialble: false);
					IConfigurationNode nodesNode = nodesList[0];
					if (m_oEnv.DeferredLoading && (nodesNode.m_oSubNodes.Count > 1))
					{
						loadAnswer = CMessageBox.Show(m_oEnv.GetResource(10613), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
					}
				}
				catch
				{
				}
				if (loadAnswer == DialogResult.Yes)
				{
					if (m_oEnv.DeferredLoading)
					{
						LoadAllNodes();
					}
					// Same flow as rights synchronization, but the worker runs
					// SynchronizeTimeControls.
					GeneralProgressBar syncProgressBar = new GeneralProgressBar(m_oEnv);
					CMPThread syncThread = new CMPThread(syncProgressBar);
					CTimeControlSynchronization timeControlSynchronization = new CTimeControlSynchronization(m_oEnv, syncThread);
					ThreadStart doWork = timeControlSynchronization.SynchronizeTimeControls;
					syncThread.StartThread(doWork);
					syncProgressBar.ShowDialog();
					CSyncResults syncResults = new CSyncResults(m_oEnv);
					syncResults.UpdateData(timeControlSynchronization.NodesSyncronized);
					syncResults.ShowDialog();
				}
			}
			else if (Selection == m_oEnv.GetResource(94144))
			{
				DialogResult loadAnswer = DialogResult.Yes;
				try
				{
					List<IConfigurationNode> nodesList = new List<IConfigurationNode>();
					m_oHelper.GetAllOfSpecificName(nodesList, m_oEnv.m_oSubNodes[0], "NODES", findIfAvaialble: false);
					IConfigurationNode nodesNode = nodesList[0];
					if (m_oEnv.DeferredLoading && (nodesNode.m_oSubNodes.Count > 1))
					{
						loadAnswer = CMessageBox.Show(m_oEnv.GetResource(10613), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
					}
				}
				catch
				{
				}
				if (loadAnswer == DialogResult.Yes)
				{
					if (m_oEnv.DeferredLoading)
					{
						LoadAllNodes();
					}
					// Same flow again, using the network-wide time control synchronization.
					GeneralProgressBar syncProgressBar = new GeneralProgressBar(m_oEnv);
					CMPThread syncThread = new CMPThread(syncProgressBar);
					CTimeControlSynchronization timeControlSynchronization = new CTimeControlSynchronization(m_oEnv, syncThread);
					ThreadStart doWork = timeControlSynchronization.SynchronizeTimeControlsForNetwork;
					syncThread.StartThread(doWork);
					syncProgressBar.ShowDialog();
					CSyncResults syncResults = new CSyncResults(m_oEnv);
					syncResults.UpdateData(timeControlSynchronization.NodesSyncronized);
					syncResults.ShowDialog();
				}
			}
			else if (Selection == m_oEnv.GetResource(40096))
			{
				((CLSNDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode)).SetResetGreenLED(setGreenLEDCount: true);
				// Resource 40096 sets the green LED count through the LSN dependency and 40095
				// resets it. Both mark the configuration as changed.
				m_oEnv.m_bConfigFileChanged = true;
			}
			else if (Selection == m_oEnv.GetResource(40095))
			{
				((CLSNDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode)).SetResetGreenLED(setGreenLEDCount: false);
				m_oEnv.m_bConfigFileChanged = true;
			}
			else
			{
				// For a NETWORK node in networked mode, m_bDumpConfigInCaseOfDelete is true only
				// while the base class handles the selection.
				if (m_oEnv.NetworkedMode && (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NETWORK"))
				{
					m_bDumpConfigInCaseOfDelete = true;
				}
				result = base.ProcessContextMenu(Selection, sender);
				// Cleared again after the base call, so the flag does not carry over to later
				// commands.
				m_bDumpConfigInCaseOfDelete = false;
			}
			// Reached by every path that did not return early, including the unmatched fallback.
			TriggerContextMenuObservers(sender);
			// The LSN module found at the start gets its current consumption and display name
			// updated, so changes made under it show in the tree.
			if (lsnModuleNode != null)
			{
				CLSNDependency lsnDependency = (CLSNDependency)m_oDependencyManager.GetDependencyObject(lsnModuleNode);
				lsnDependency.UpdateCurrentConsumption(lsnModuleNode);
				lsnDependency.UpdateDisplayNameOfNode(lsnModuleNode, lsnModuleNode.LinkedTreeNode);
				lsnModuleNode = null;
			}
			// The DoNotExecuteComAdrDependency entry is removed on every path that reaches here,
			// so it does not remain in the environment for the next command.
			m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
			return result;
		}
	}
}
