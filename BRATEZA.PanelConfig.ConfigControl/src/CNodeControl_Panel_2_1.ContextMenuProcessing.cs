/*
 * Dispatches every context-menu and toolbar command of the panel tree view through the single
 * override ProcessContextMenu. When the sender is a CExtendedMenuItem, the item's Tag and Modifier
 * string choose the action. For any other sender, the localized Selection text is compared against
 * environment resources one branch at a time, and text that matches nothing falls back to the base
 * class. Most branches act on m_oEnv.m_oCurrentTreeNode, open a dialog, or talk to a panel through
 * the communication handler stored in the environment. Paths that do not return early share a tail
 * that notifies observers and refreshes the LSNMODULES node found on entry.
 */
using BRATEZA.PanelConfig.TransferToolMessages;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.BT.RPS.Service;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.UI;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.DiagramReports;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.PanelConfig.MagicPanelReports;
using BRATEZA.UTIL;
using Localization;
using Line = BRATEZA.PanelConfig.Common.UI.Dialog.Line;
using STRPS = Ixdalin.ST.RPS.CrossCutting;
using PanelNetworkType = BRATEZA.PanelConfig.Common.Domain.NetworkedMode.PanelNetworkType;


namespace BRATEZA.PanelConfig.ConfigControl
{
	public partial class CNodeControl_Panel_2_1 : CNodeControl
	{
		#region Public Methods

		/// <summary>
		/// Process All Context Menu's and Tool Bar's
		/// </summary>
		/// <param name="Selection"></param>
		/// <param name="sender"></param>
		/// <returns>true, if perfomed</returns>
		public override bool ProcessContextMenu(string Selection, object sender)
		{
			// bResult is assigned only by the base-class fallback at the end. The method returns
			// false only when an insert-count dialog is cancelled or a documentation file is
			// missing; every other path returns true or the base result.
			bool bResult = true;
			List<IConfigurationNode> oInsertConfigDataList = new List<IConfigurationNode>();
			ArrayList oOnlyReferencesForInsert = new ArrayList();
			// The shared helper instance is cast to CExtendedHelperClass for the LSNMODULES lookup
			// just below, and is also used by GetSensor in the last-element branch.
			CMagicPanelSpecificHelperClass oSpecificHelper = CMagicPanelSpecificHelperClass.Instance;
			// The progress window is created up front but is shown only by the SI export and
			// import branches. Those branches set RefreshProgressBar once they show it, so they
			// know to increment and close it afterwards.
			CProgressBar ReplicatedSIImport = new CProgressBar(m_oEnv);
			bool RefreshProgressBar = false;
			int iRowIndex = 0;
			m_oEnv.GetResource(20010);

			IConfigurationNode nodePP = null;
			IConfigurationNode oCurrentNode = null;
			// nodePP is whatever SetSelectedPPTypeNode yields for type LSNMODULES, starting from
			// the current node. It drives the current-consumption and display-name refresh at the
			// end of the method.
			nodePP = ((CExtendedHelperClass)oSpecificHelper).SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode, "LSNMODULES", true);
			// When the lookup returns the current node itself, nodePP is cleared. The trailing
			// refresh therefore runs only when the lookup returned a different node.
			if (nodePP == m_oEnv.m_oCurrentTreeNode)
			{
				nodePP = null;
			}

			oInsertConfigDataList.Clear();
			oOnlyReferencesForInsert.Clear();

			// A CExtendedMenuItem carries a Modifier string naming the command and a Tag holding
			// its target. Any other sender is matched only on Selection in the outer else-if chain
			// further down.
			if (sender is CExtendedMenuItem)
			{
				CExtendedMenuItem oSelectedMenu = (CExtendedMenuItem)sender;

				// These are node-bound commands, where the Tag node's name routes to a handler
				// that returns true at once. Any exception inside this try is caught by the empty
				// catch, after which the Modifier checks that follow still run.
				if (oSelectedMenu.Tag != null && oSelectedMenu.Tag is IConfigurationNode)
				{
					try
					{
						oCurrentNode = oSelectedMenu.Tag as IConfigurationNode;
						if (oCurrentNode.GetNodeName() == "PANEL")
						{
							// PANEL, COUNTER_ADMIN and NODES menus are handled entirely by their
							// own helper methods, which receive the whole menu item rather than
							// just the Selection text.
							ProcessContextMenuForPanel(oSelectedMenu);
							return true;
						}
						else
						{
							if (oCurrentNode.GetNodeName() == "COUNTER_ADMIN")
							{
								ProcessContextMenuForCounterAdmin(oSelectedMenu);
								return true;
							}
							else
							{
								if (oCurrentNode.GetNodeName() == "NODES")
								{
									ProcessContextMenuForNodes(oSelectedMenu);
									return true;
								}
								else
								{
									if (oCurrentNode.GetNodeName() == "NETWORK")
									{
										if (oSelectedMenu.Modifier == SensimFile)
										{
											try
											{
												// Unsaved changes are saved first.
												// NoNeedToShowConfirmation is attached only for the
												// duration of the save call and removed right after,
												// so it affects this save alone; the changed flag is
												// then cleared.
												if (m_oEnv.m_bConfigFileChanged)
												{
													m_oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
													ProcessPanelViewButtonPress(ButtonTags.Save);
													m_oEnv.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
													m_oEnv.m_bConfigFileChanged = false;
												}
												CTreeNodeNetwork oNetwork = oCurrentNode as CTreeNodeNetwork;
												List<IConfigurationNode> oLSN_MODULEs = new List<IConfigurationNode>();
												// Collects every LSNMODULES node under the network's
												// panel node and hands the list, together with the
												// network, to the CCreateSensimFile dialog.
												CBasicHelperClass.GetAllOfSpecificType(oLSN_MODULEs, oNetwork.PanelNode, "LSNMODULES", false);
												CCreateSensimFile frmCreateSensimFile = new CCreateSensimFile(m_oEnv, oLSN_MODULEs, oNetwork);
												frmCreateSensimFile.ShowDialog();
												return true;
											}
											catch
											{
												return true;
											}
										}
									}
									else if (oCurrentNode.GetNodeName() == "VAS_INTERFACE")
									{
										// The same CMultipleConfiguration_VAS_Trigger class serves
										// both VAS_INTERFACE commands.
										// MultipleTriggerConfiguration shows it as a modal dialog,
										// while ExportVASTriggers calls Export(true) without ever
										// showing the form.
										if (oSelectedMenu.Modifier == MultipleTriggerConfiguration)
										{
											try
											{
												CMultipleConfiguration_VAS_Trigger oMultipleConfigDlg = new CMultipleConfiguration_VAS_Trigger(m_oEnv, oCurrentNode);
												oMultipleConfigDlg.ShowDialog();
												return true;
											}
											catch (Exception)
											{
												return true;
											}
										}
										else
										{
											if (oSelectedMenu.Modifier == ExportVASTriggers)
											{
												try
												{
													CMultipleConfiguration_VAS_Trigger oMultipleConfigDlg = new CMultipleConfiguration_VAS_Trigger(m_oEnv, oCurrentNode);
													oMultipleConfigDlg.Export(true);
													return true;
												}
												catch (Exception)
												{
													return true;
												}
											}
										}
									}
									else
									{
										if (oCurrentNode.IsType("LSNMODULES"))
										{
											// LSNMODULES nodes accept three commands, each
											// returning true with exceptions caught and ignored.
											// CMultipleConfigOperations gets true as its third
											// argument here and false in the Areas_Admin branch
											// below.
											if (oSelectedMenu.Modifier == MultipleOperations_Deletion)
											{
												try
												{
													CMultipleConfigOperations oMultipleConfigOperations = new CMultipleConfigOperations(m_oEnv, oCurrentNode, true);
													oMultipleConfigOperations.ShowDialog();
													return true;
												}
												catch (Exception)
												{
													return true;
												}
											}

											if (oSelectedMenu.Modifier == MultipleConfiguration)
											{
												try
												{
													CMultipleConfiguration_New oMultipleConfigDlg = new CMultipleConfiguration_New(m_oEnv, oCurrentNode);
													oMultipleConfigDlg.ShowDialog();
													return true;
												}
												catch (Exception)
												{
													return true;
												}
											}
											if (oSelectedMenu.Modifier == SensimFile)
											{
												try
												{
													// Unsaved changes are saved before the
													// transformation runs. The transformation is given
													// the full path of the saved XML file from
													// m_oSavedXMLFileInfo as its source.
													if (m_oEnv.m_bConfigFileChanged)
													{
														m_oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
														ProcessPanelViewButtonPress(ButtonTags.Save);
														m_oEnv.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
														m_oEnv.m_bConfigFileChanged = false;
													}
													// The NETWORK ancestor supplies NetGroup and NetNode
													// for both the suggested file name and the
													// MakeSensimFile call, so the two always agree.
													CTreeNodeNetwork oNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK", true);
													SaveFileDialog dlgOpenFile = new SaveFileDialog();
													dlgOpenFile.DefaultExt = ".txt";
													dlgOpenFile.Filter = "*.txt|*.txt";
													dlgOpenFile.InitialDirectory = m_oEnv.m_oSavedXMLFileInfo.DirectoryName;
													string FileName = string.Empty;
													// The default name has the form
													// directory\account-group-node-slot.txt. For
													// example, account "Site" with NetGroup 1, NetNode 4
													// and Slot 7 gives "dir\Site-1-4-7.txt".
													FileName = string.Format(@"{0}\{1}-{2}-{3}-{4}.txt", new object[] { m_oEnv.m_oSavedXMLFileInfo.DirectoryName, m_oEnv.AccountNameWithoutExtension, oNetwork.NetGroup.ToString(), oNetwork.NetNode.ToString(), oCurrentNode.GetPropertyValue(m_oCommonlyUsedResources.Slot) });

													dlgOpenFile.FileName = FileName;

													// Cancelling the save dialog skips generation, but
													// the command still returns true.
													if (dlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
													{
														FileName = dlgOpenFile.FileName;
														TrafoValidate.ITransformation oTr = new TrafoValidate.Transformation();
														TrafoValidate.ResultCode oResult = oTr.MakeSensimFile(m_oEnv.m_oSavedXMLFileInfo.FullName, FileName, oNetwork.NetGroup.ToString(), oNetwork.NetNode.ToString(), oCurrentNode.GetPropertyValue(m_oCommonlyUsedResources.Slot));

														// Only two result codes produce a message.
														// EXPORTFILE_GENERATION_OK shows resource 94376 as
														// information, and XML_ERROR shows lastErrorText
														// when it is non-empty; any other code returns
														// silently.
														if (oResult == TrafoValidate.ResultCode.EXPORTFILE_GENERATION_OK)
														{
															CMessageBox.Show(m_oEnv.GetResource(94376), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
														}
														else if (oResult == TrafoValidate.ResultCode.XML_ERROR)
														{
															string sErrorMessage = oTr.lastErrorText();
															if (!string.IsNullOrEmpty(sErrorMessage))
															{
																CMessageBox.Show(sErrorMessage, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
															}
														}
													}
													return true;
												}
												catch
												{
													return true;
												}
											}
										}
										else
										{
											// Areas_Admin and Zones_Admin each accept one command.
											// Other modifiers on these nodes fall through to the
											// property-assignment check further down.
											if (oCurrentNode.GetNodeName() == "Areas_Admin")
											{
												if (oSelectedMenu.Modifier == MultipleOperations_Deletion)
												{
													try
													{
														CMultipleConfigOperations oMultipleConfigOperations = new CMultipleConfigOperations(m_oEnv, oCurrentNode, false);
														oMultipleConfigOperations.ShowDialog();
														return true;
													}
													catch (Exception)
													{
														return true;
													}
												}
											}
											else
											{
												if (oCurrentNode.GetNodeName() == "Zones_Admin")
												{
													if (oSelectedMenu.Modifier == MultipleConfiguration)
													{
														try
														{
															CMultipleConfiguration_Groups oMultipleConfigDlg = new CMultipleConfiguration_Groups(m_oEnv, oCurrentNode);
															oMultipleConfigDlg.ShowDialog();
															return true;
														}
														catch
														{
															return true;
														}
													}
												}
												else
												{
													// For navigation commands the Tag is the connected
													// node to jump to. EnsureVisible expands collapsed
													// parents, so DoNotExpandCollapse on the custom tree
													// view is lifted only around that call and its
													// previous value is restored before the target is
													// selected.
													if (oSelectedMenu.Modifier == GotoConnectedEOL)
													{
														IConfigurationNode ConnectedLSNI4W = oSelectedMenu.Tag as IConfigurationNode;
														if (ConnectedLSNI4W != null)
														{
															if (ConnectedLSNI4W.GetNodeName() == "LSNI_EOL_4W" || ConnectedLSNI4W.GetNodeName() == "GLTZONE_LSNI_CONV4")
															{
																if (!(ConnectedLSNI4W.LinkedTreeNode.IsVisible))
																{
																	bool bDoNotExpandCollapse = (FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse;
																	(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = false;
																	ConnectedLSNI4W.LinkedTreeNode.EnsureVisible();
																	(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = bDoNotExpandCollapse;
																}
																(FormPanelView.PanelTreeView as TreeView).SelectedNode = ConnectedLSNI4W.LinkedTreeNode;
															}

															// For GLTPORT targets the parent is selected before
															// EnsureVisible; the port itself then becomes the
															// selected node.
															if (ConnectedLSNI4W.GetNodeName() == "GLTPORT")
															{
																if (!(ConnectedLSNI4W.LinkedTreeNode.IsVisible))
																{
																	bool bDoNotExpandCollapse = (FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse;
																	(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = false;
																	ConnectedLSNI4W.LinkedTreeNode.TreeView.SelectedNode = ConnectedLSNI4W.LinkedTreeNode.Parent;
																	ConnectedLSNI4W.LinkedTreeNode.EnsureVisible();
																	(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = bDoNotExpandCollapse;
																}
																(FormPanelView.PanelTreeView as TreeView).SelectedNode = ConnectedLSNI4W.LinkedTreeNode;
															}
														}
														// Returns true even when the Tag names a node type
														// that neither check recognizes, in which case the
														// selection is left unchanged.
														return true;
													}
													else
													{
														// GotoConnectedAuxPower selects the parent before
														// lifting DoNotExpandCollapse, makes the node
														// visible, then selects the target node and returns.
														if (oSelectedMenu.Modifier == GotoConnectedAuxPower)
														{
															IConfigurationNode ConnectedLSNApw = oSelectedMenu.Tag as IConfigurationNode;
															if (ConnectedLSNApw != null)
															{
																if (!(ConnectedLSNApw.LinkedTreeNode.IsVisible))
																{
																	ConnectedLSNApw.LinkedTreeNode.TreeView.SelectedNode = ConnectedLSNApw.LinkedTreeNode.Parent;
																	bool bDoNotExpandCollapse = (FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse;
																	(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = false;
																	ConnectedLSNApw.LinkedTreeNode.EnsureVisible();
																	(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = bDoNotExpandCollapse;
																}
																(FormPanelView.PanelTreeView as TreeView).SelectedNode = ConnectedLSNApw.LinkedTreeNode;
																return true;
															}
														}
													}
												}
											}
										}
									}

									// Direct property assignment from the menu. When the Modifier
									// equals one of three resource strings, it is used as the
									// property name on the current tree node and Selection as the
									// value to store.
									if (oSelectedMenu.Modifier == m_oEnv.GetResource(20076) ||
										oSelectedMenu.Modifier == m_oEnv.GetResource(20031) ||
										oSelectedMenu.Modifier == m_oEnv.GetResource(20023))
									{
										// Special case for trigtype
										string SaveValue = Selection;
										// Filled before SetPropertyValue runs, so the list handed
										// to OnUpdateOfProperties reflects the properties as they
										// stood before the change.
										ArrayList oClonedArrayList = new ArrayList();
										// Copy layer
										m_oEnv.m_oCurrentTreeNode.CopyAllProperties(oClonedArrayList, null);

										// For RAS_SENSOR_TMS sensors, the cell type derived from
										// the currently saved value selects the enum set used to
										// translate Selection (resource 91206 or 91207). Any other
										// cell type, or any other RAS sensor, stores Selection
										// unchanged.
										if (BRATEZA.PanelConfig.Common.LsniRasLogic.IsRasSensor(m_oEnv.m_oCurrentTreeNode))
										{
											string currentSensitivity = m_oHelperClass.GetSaveValue(oSelectedMenu.Modifier, m_oEnv.m_oCurrentTreeNode);
											if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "RAS_SENSOR_TMS")
											{
												CRASSensitivity rASSensitivity = new CRASSensitivity(m_oEnv, true);
												string celltype = rASSensitivity.GetCellTypeFromSaveValue(currentSensitivity);
												if (celltype == m_oEnv.GetResource(84975))
												{
													SaveValue = m_oEnumsTranslator.TranslateEnums(Selection, m_oEnv.GetResource(91206), false);
												}
												else if (celltype == m_oEnv.GetResource(84976))
												{
													SaveValue = m_oEnumsTranslator.TranslateEnums(Selection, m_oEnv.GetResource(91207), false);
												}
											}

										}
										// The value is written first and the dependency manager is
										// notified afterwards, so OnUpdateOfProperties sees the
										// new value on the node alongside the earlier list.
										// m_bConfigFileChanged then marks the edit as unsaved.
										m_oEnv.m_oCurrentTreeNode.SetPropertyValue(oSelectedMenu.Modifier, SaveValue);
										m_oDependencyManager.OnUpdateOfProperties(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentTreeNode.LinkedTreeNode, oClonedArrayList);
										m_oEnv.m_bConfigFileChanged = true;
										return true;
									}
								}
							}
						}
					}
					catch { }
				}
				//Template processing: Begin
				if (oSelectedMenu.Modifier == ReplaceWith)
				{

					// Replacement only happens under an LSN_BUS found from the current node; when
					// none is found, the command does nothing and execution continues to the
					// shared tail.
					IConfigurationNode oParent = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "LSN_BUS", true);
					if (oParent != null)
					{
						// Templates whose Tag text contains "ATx100" are refused with a warning
						// for ATG420 and ATB420 nodes and are applied directly to any other node.
						// All remaining templates are applied only when IsLSNCLPresentThenConvert
						// returns true.
						if (oSelectedMenu.Tag.ToString().Contains("ATx100"))
						{
							if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "ATG420" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "ATB420")
							{
								MessageBox.Show(m_oEnv.GetResource(94752), oSelectedMenu.Tag.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}else
							{
								// Tree redrawing is suspended around ProcessReplaceWith, so the
								// view repaints once after the node is replaced.
								m_tvTreeView.BeginUpdate();
								ProcessReplaceWith(m_oEnv.m_oCurrentTreeNode, (IDefaultConfigurationNode)oSelectedMenu.Tag);
								m_tvTreeView.EndUpdate();
							}
						}
						else if (m_oHelperClass.IsLSNCLPresentThenConvert(0, (IDefaultConfigurationNode)oSelectedMenu.Tag, oParent, m_oEnv, false, false))
						{
								m_tvTreeView.BeginUpdate();
								ProcessReplaceWith(m_oEnv.m_oCurrentTreeNode, (IDefaultConfigurationNode)oSelectedMenu.Tag);
								m_tvTreeView.EndUpdate();
						}
					}
				}
				else if (oSelectedMenu.Modifier == AddNewTemplate)
				{
					// Both template dialogs take the Tag node as MainTreeNode before they are
					// shown.
					CAddNewTemplate oAddNewTemplate = new CAddNewTemplate(m_oEnv);
					IConfigurationNode AddNewTemplateNode = oSelectedMenu.Tag as IConfigurationNode;
					oAddNewTemplate.MainTreeNode = AddNewTemplateNode;
					oAddNewTemplate.ShowDialog();
				}
				else if (oSelectedMenu.Modifier == AddFromTemplate)
				{
					CManageTemplates oManageTemplates = new CManageTemplates(m_oEnv);
					IConfigurationNode AddFromTemplateTemplateNode = oSelectedMenu.Tag as IConfigurationNode;
					oManageTemplates.MainTreeNode = AddFromTemplateTemplateNode;
					oManageTemplates.ShowDialog();
				}
				else if (oSelectedMenu.Modifier == AddActivatingCondition)
				{
					IConfigurationNode actCondNode = oSelectedMenu.Tag as IConfigurationNode;
					ProcessAddActivatingCondition(actCondNode);
				}
				else if (oSelectedMenu.Modifier == ShiftPort)
				{
					ShiftLSNBusPort();
				}
				else if (oSelectedMenu.Modifier == "AdditionOperationViaContextMenu")
				{
					if (oSelectedMenu.Tag != null && oSelectedMenu.Tag is IDefaultConfigurationNode)
					{
						IDefaultConfigurationNode selectedNode = (IDefaultConfigurationNode) oSelectedMenu.Tag;
						if (selectedNode.m_sNodeName == "RULE_EVENT")
						{
							// For RULE_EVENT, the count dialog is limited to the range 1 to
							// GetAvailable(...). It preselects 2 when at least two are available
							// and 1 otherwise; for example, MaxValue 5 preselects 2 and MaxValue 1
							// preselects 1.
							int insertNumber = 1;
							CSelectNumber oSelectNumberDialog = new CSelectNumber(m_oEnv);
							oSelectNumberDialog.MinValue = 1;
							oSelectNumberDialog.MaxValue = GetAvailable(m_oEnv.m_oCurrentSelectedNode, selectedNode.m_sDefaultDisplayName, null, null, null);
							if (oSelectNumberDialog.MaxValue >= 2)
							{
								oSelectNumberDialog.SelectedNumber = 2;
							}
							else
							{
								oSelectNumberDialog.SelectedNumber = oSelectNumberDialog.MinValue;
							}

							oSelectNumberDialog.ShowDialog();
							if (oSelectNumberDialog.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								// The bool passed to AddNodes is false only when the text form of
								// the insert mode equals DefaultPropertyValues.NO.
								// SelectNewAddedNode is attached beforehand as YES.
								int insertMod = selectedNode.m_iInsertMode;
								string sInsert = insertMod.ToString();
								insertNumber = oSelectNumberDialog.SelectedNumber;
								m_oEnv.AttachObject(CEnvironmentClassKeys.SelectNewAddedNode, DefaultPropertyValues.YES);

								m_tvTreeView.BeginUpdate();
								if (sInsert != DefaultPropertyValues.NO)
								{
									m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode, selectedNode, insertNumber, true, 0, true);
								}
								else
								{
									m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode, selectedNode, insertNumber, false, 0, true);
								}
								m_tvTreeView.EndUpdate();
								return true;
							}
							else
							{
								// Cancelling the count dialog returns false and skips the observer
								// and LSN refresh at the end of the method.
								return false;
							}
						}
						else if (selectedNode.m_sNodeName == "PORT")
						{
							// For PORT the flow is the same, but no preselection is made unless
							// GetAvailable returns less than 1, in which case the minimum of 1 is
							// selected.
							int insertNumber = 1;
							CSelectNumber oSelectNumberDialog = new CSelectNumber(m_oEnv);
							oSelectNumberDialog.MinValue = 1;
							oSelectNumberDialog.MaxValue = GetAvailable(m_oEnv.m_oCurrentSelectedNode, selectedNode.m_sDefaultDisplayName, null, null, null);
							if (oSelectNumberDialog.MaxValue < 1)
							{
								oSelectNumberDialog.SelectedNumber = oSelectNumberDialog.MinValue;
							}

							oSelectNumberDialog.ShowDialog();
							if (oSelectNumberDialog.DialogResult == System.Windows.Forms.DialogResult.OK)
							{
								int insertMod = selectedNode.m_iInsertMode;
								string sInsert = insertMod.ToString();
								insertNumber = oSelectNumberDialog.SelectedNumber;
								m_oEnv.AttachObject(CEnvironmentClassKeys.SelectNewAddedNode, DefaultPropertyValues.YES);

								m_tvTreeView.BeginUpdate();
								if (sInsert != DefaultPropertyValues.NO)
								{
									m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode, selectedNode, insertNumber, true, 0, true);
								}
								else
								{
									m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode, selectedNode, insertNumber, false, 0, true);
								}
								m_tvTreeView.EndUpdate();
								return true;
							}
							else
							{
								return false;
							}
						}
					}
					// Other template types go to the base implementation. Its return value is not
					// assigned, so this path ends with true.
					base.ProcessContextMenu(Selection, sender);

				}
				else if (Selection == m_oEnv.GetResource(94331))
				{
					// Unloading calls LoadUnloadNetwork with false, then collapses the panel's
					// tree node with DoNotExpandCollapse lifted for the Collapse call only.
					LoadUnloadNetwork((oSelectedMenu.Tag as CTreeNodeNetwork).PanelNode, false, false);
					bool bPrevDoNotExpandCollapse = (FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse;
					(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = false;
					(oSelectedMenu.Tag as CTreeNodeNetwork).PanelNode.LinkedTreeNode.Collapse();
					(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = bPrevDoNotExpandCollapse;
				}
				else if (Selection == m_oEnv.GetResource(94330))
				{
					// Loading passes true to LoadUnloadNetwork. While it runs, the progress-only
					// special message is shown and tree redrawing is suspended.
					DisplayMessagesObject.DisplaySpecialMessage(DisplayMessageEnumMode.OnlyProgressBar);
					(FormPanelView.PanelTreeView as TreeView).BeginUpdate();
					LoadUnloadNetwork((oSelectedMenu.Tag as CTreeNodeNetwork).PanelNode, true, false);
					(FormPanelView.PanelTreeView as TreeView).EndUpdate();
					DisplayMessagesObject.EndSpecialMessage();
				}
				else if (m_oEnv.NetworkedMode && Selection == m_oEnv.GetResource(94153))
				{
					// The current node is treated as a network. The list collects every sibling
					// network under the same parent except the current one, for cross-checking.
					// Resources 94153, 94404 and 94405 all run the same check and differ only in
					// the message shown when nothing is invalid.
					CTreeNodeNetwork oNetwork = m_oEnv.m_oCurrentTreeNode as CTreeNodeNetwork;
					List<IConfigurationNode> oNetworkList = new List<IConfigurationNode>();
					foreach (CTreeNodeNetwork network in oNetwork.m_oParent.m_oSubNodes)
					{
						if (network != oNetwork)
						{
							oNetworkList.Add(network as IConfigurationNode);
						}
					}
					ArrayList arrInValidNodes = new ArrayList();
					m_oNetworkCheck.CheckForInValidAssignedOPCServers(oNetwork, oNetworkList, arrInValidNodes);
					// Any invalid nodes are listed in CValidateAsgnedOPSServerNodes; when there
					// are none, a single message box reports the result.
					if (arrInValidNodes.Count > 0)
					{
						CValidateAsgnedOPSServerNodes oValidateAssingedOPCServers = new CValidateAsgnedOPSServerNodes(m_oEnv, arrInValidNodes);
						oValidateAssingedOPCServers.ShowDialog();
					}
					else
					{
						CMessageBox.Show(m_oEnv.GetResource(94156), m_oEnv.m_sGeneralCaption);
					}
				}
				else if (m_oEnv.NetworkedMode && Selection == m_oEnv.GetResource(94404))
				{
					CTreeNodeNetwork oNetwork = m_oEnv.m_oCurrentTreeNode as CTreeNodeNetwork;
					List<IConfigurationNode> oNetworkList = new List<IConfigurationNode>();
					foreach (CTreeNodeNetwork network in oNetwork.m_oParent.m_oSubNodes)
					{
						if (network != oNetwork)
						{
							oNetworkList.Add(network as IConfigurationNode);
						}
					}
					ArrayList arrInValidNodes = new ArrayList();
					m_oNetworkCheck.CheckForInValidAssignedOPCServers(oNetwork, oNetworkList, arrInValidNodes);
					if (arrInValidNodes.Count > 0)
					{
						CValidateAsgnedOPSServerNodes oValidateAssingedOPCServers = new CValidateAsgnedOPSServerNodes(m_oEnv, arrInValidNodes);
						oValidateAssingedOPCServers.ShowDialog();
					}
					else
					{
						CMessageBox.Show(m_oEnv.GetResource(94407), m_oEnv.m_sGeneralCaption);
					}
				}
				else if (m_oEnv.NetworkedMode && Selection == m_oEnv.GetResource(94405))
				{
					CTreeNodeNetwork oNetwork = m_oEnv.m_oCurrentTreeNode as CTreeNodeNetwork;
					List<IConfigurationNode> oNetworkList = new List<IConfigurationNode>();
					foreach (CTreeNodeNetwork network in oNetwork.m_oParent.m_oSubNodes)
					{
						if (network != oNetwork)
						{
							oNetworkList.Add(network as IConfigurationNode);
						}
					}
					ArrayList arrInValidNodes = new ArrayList();
					m_oNetworkCheck.CheckForInValidAssignedOPCServers(oNetwork, oNetworkList, arrInValidNodes);
					if (arrInValidNodes.Count > 0)
					{
						CValidateAsgnedOPSServerNodes oValidateAssingedOPCServers = new CValidateAsgnedOPSServerNodes(m_oEnv, arrInValidNodes);
						oValidateAssingedOPCServers.ShowDialog();
					}
					else
					{
						CMessageBox.Show(m_oEnv.GetResource(94408), m_oEnv.m_sGeneralCaption);
					}
				}
				else if (m_oEnv.NetworkedMode && Selection == Localization.Message.ValidateAssignedBacnetServers)
				{
					// BACnet validation reuses CheckForInValidAssignedOPCServers with the same
					// sibling list. Only the all-valid notification differs, built from
					// AllAssignedXAreValid and BacnetServer.
					var currentNetwork = m_oEnv.m_oCurrentTreeNode as CTreeNodeNetwork;
					var otherNetwork = new List<IConfigurationNode>();
					var invalidNodes = new ArrayList();
					foreach (CTreeNodeNetwork network in currentNetwork.m_oParent.m_oSubNodes)
					{
						if (network != currentNetwork)
							otherNetwork.Add(network);
					}
					m_oNetworkCheck.CheckForInValidAssignedOPCServers(currentNetwork, otherNetwork, invalidNodes);

					if (invalidNodes.Count > 0)
					{
						CValidateAsgnedOPSServerNodes oValidateAssingedOPCServers = new CValidateAsgnedOPSServerNodes(m_oEnv, invalidNodes);
						oValidateAssingedOPCServers.ShowDialog();
					}
					else
					{
						Notification.ShowDialog((string.Format(Localization.Message.AllAssignedXAreValid, Localization.Message.BacnetServer)), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Information, m_oEnv.PanelView as Form, null);
					}
				}
				else if (m_oEnv.NetworkedMode && Selection == m_oEnv.GetResource(94239))
				{
					// MTS validation fills the list with GetAllNetworkNodes instead of the sibling
					// loop, and passes null as the second argument of
					// CheckForInValidAssignedMTSNodes.
					CTreeNodeNetwork oNetwork = m_oEnv.m_oCurrentTreeNode as CTreeNodeNetwork;

					List<IConfigurationNode> oNetworkList = new List<IConfigurationNode>();
					ArrayList arrInValidNodes = new ArrayList();
					m_oNetworkCheck.GetAllNetworkNodes(oNetworkList, oNetwork);

					m_oNetworkCheck.CheckForInValidAssignedMTSNodes(oNetwork, null, oNetworkList, arrInValidNodes);
					if (arrInValidNodes.Count > 0)
					{
						CValidateAsgnedOPSServerNodes oValidateAssingedOPCServers = new CValidateAsgnedOPSServerNodes(m_oEnv, arrInValidNodes);
						oValidateAssingedOPCServers.ShowDialog();
					}
					else
					{
						CMessageBox.Show(m_oEnv.GetResource(94240), m_oEnv.m_sGeneralCaption);
					}
				}
				else if (m_oEnv.NetworkedMode && Selection == m_oEnv.GetResource(94154))
				{
					// Uses the same sibling list, but checks it with
					// CheckForInValidConnectableToNode.
					CTreeNodeNetwork oNetwork = m_oEnv.m_oCurrentTreeNode as CTreeNodeNetwork;
					List<IConfigurationNode> oNetworkList = new List<IConfigurationNode>();
					foreach (CTreeNodeNetwork network in oNetwork.m_oParent.m_oSubNodes)
					{
						if (network != oNetwork)
						{
							oNetworkList.Add(network as IConfigurationNode);
						}
					}
					ArrayList arrInValidNodes = new ArrayList();
					m_oNetworkCheck.CheckForInValidConnectableToNode(oNetwork, oNetworkList, arrInValidNodes);
					if (arrInValidNodes.Count > 0)
					{
						CValidateAsgnedOPSServerNodes oValidateAssingedOPCServers = new CValidateAsgnedOPSServerNodes(m_oEnv, arrInValidNodes);
						oValidateAssingedOPCServers.ShowDialog();
					}
					else
					{
						CMessageBox.Show(m_oEnv.GetResource(94157), m_oEnv.m_sGeneralCaption);
					}
				}
				else if (oSelectedMenu.Modifier == ShowDocumentation)
				{
					// The Tag holds a file name relative to DocumentationPath. If
					// CheckAcrobatReader returns false, nothing happens and the method returns
					// true. If the file is missing, an error is shown and the method returns
					// false.
					if (m_oDetectApplication.CheckAcrobatReader(ref m_sInstalledPath))
					{
						// m_sFilePath and m_sInstalledPath are fields of the control, so the last
						// values used remain on it after this call.
						m_sFilePath = m_oEnv.DocumentationPath + @"\" + oSelectedMenu.Tag.ToString();
						if (File.Exists(m_sFilePath))
						{
							m_oDetectApplication.LaunchReader(m_sInstalledPath, m_sFilePath);
						}
						else
						{
							CMessageBox.Show(m_oEnv.GetResource(10472), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
							return false;
						}
					}
				}
				else if (oSelectedMenu.Modifier == LoadFrom && m_oEnv.NetworkedMode && oCurrentNode != null)
				{
					// LoadFrom and LoadFromDefault require networked mode and a Tag node, which is
					// cast to CTreeNodeNetwork. The two commands differ only in the bool passed to
					// LoadFromFile.
					LoadFromFile((CTreeNodeNetwork)oCurrentNode, false);
				}
				else if (oSelectedMenu.Modifier == LoadFromDefault && m_oEnv.NetworkedMode && oCurrentNode != null)
				{
					LoadFromFile((CTreeNodeNetwork)oCurrentNode, true);
				}
				else if (oSelectedMenu.Modifier == ShowNodes && m_oEnv.NetworkedMode)
				{
					CShowUsedNodesDialog oShowListOfUsedNodes = new CShowUsedNodesDialog(m_oEnv);
					oShowListOfUsedNodes.ShowDialog();
				}
				// Panel summary by name
				else if (oSelectedMenu.Modifier == SummaryByName)
				{
					// The three summary commands open the same CSummaryDialog, with
					// SummaryReportType ExportsAndDevices, ExportsOnly or LSNModules respectively.
					CSummaryDialog oDlg = new CSummaryDialog(m_oEnv, SummaryReportType.ExportsAndDevices);
					oDlg.ShowDialog();
				}
				// Panel summary by type
				else if (oSelectedMenu.Modifier == SummaryByType)
				{
					CSummaryDialog oDlg = new CSummaryDialog(m_oEnv, SummaryReportType.ExportsOnly);
					oDlg.ShowDialog();
				}
				else if (oSelectedMenu.Modifier == SummaryLSNElements)
				{
					CSummaryDialog oDlg = new CSummaryDialog(m_oEnv, SummaryReportType.LSNModules);
					oDlg.ShowDialog();
				}
				else if (Selection == m_oEnv.GetResource(40294))
				{
					SwapLSNBusesport(m_oEnv.m_oCurrentTreeNode);
				}
				else if (Selection == m_oEnv.GetResource(94333))
				{
					try
					{
						(FormPanelView.PanelTreeView as TreeView).BeginUpdate();
						// Opens every LSN_BUS found under the current node. If the current node is
						// itself an LSN_BUS with none below it, it is processed alone.
						IConfigurationNode swapPanel = m_oEnv.m_oCurrentTreeNode;

						List<IConfigurationNode> oBusList = new List<IConfigurationNode>();
						m_oHelperClass.GetAllOfSpecificName(oBusList, swapPanel, "LSN_BUS", false);
						if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS" && oBusList.Count <=0)
						{
							oBusList.Add(m_oEnv.m_oCurrentTreeNode);
						}
						foreach (IConfigurationNode oPortNode in oBusList)
						{
							// For each bus, the parent is selected and expanded with
							// DoNotExpandCollapse lifted. The inner finally restores the flag even
							// if ExecuteOpenAll throws.
							oPortNode.LinkedTreeNode.TreeView.SelectedNode = oPortNode.LinkedTreeNode.Parent;
							bool bPreviousStatus = (FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse;
							(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = false;
							try
							{
								oPortNode.LinkedTreeNode.Parent.Expand();
								CMagicPanelSpecificHelperClass.ExecuteOpenAll(oPortNode);
							}
							finally
							{
								(FormPanelView.PanelTreeView as CCustomTreeViewClass).DoNotExpandCollapse = bPreviousStatus;
							}
						}
					}
					catch (Exception ex)
					{
						// Errors are logged; the outer finally still ends the tree update that was
						// begun above.
						CExceptionLogger.WriteException(this.ToString(), ex, true);
					}
					finally
					{
						(FormPanelView.PanelTreeView as TreeView).EndUpdate();
					}
				}
				else if (Selection == Localization.Message.TransformToBinary)
				{
					// The dialog is resolved from ServiceLocator, shown modally, and disposed
					// straight afterwards.
					var dialog = ServiceLocator.GetService<TransformToBinaryDialog>();
					dialog.ShowDialog();
					dialog.Dispose();
				}
				else
				{
					// Remaining item commands open the insert dialog at the Tag node's parent.
					// InsertBefore or InsertAfter overrides m_oInsertDialogAdditionPositionControl
					// for this one dialog, and the saved value is put back afterwards. Any other
					// modifier keeps the current setting.
					IConfigurationNode oNode = oSelectedMenu.Tag as IConfigurationNode;
					if (oNode != null)
					{
						IConfigurationNode oParent = oNode.m_oParent;
						AdditionOptions oOldOperation = m_oInsertDialogAdditionPositionControl;
						if (oSelectedMenu.Modifier == InsertBefore)
						{
							m_oInsertDialogAdditionPositionControl = AdditionOptions.InsertBeforeNode;
						}
						else if (oSelectedMenu.Modifier == InsertAfter)
						{
							m_oInsertDialogAdditionPositionControl = AdditionOptions.InsertAfterNode;
						}
						ShowInsertDialog(oParent, oNode);
						//Restore 
						m_oInsertDialogAdditionPositionControl = oOldOperation;
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(93870))
			{
				// Assigns the next free SI number from the node's dependency object. Ground-fault
				// and ground devices use a new CGenericSIDependency instead.
				IConfigurationNode oNode = m_oEnv.m_oCurrentTreeNode;

				CNodeDependency si = this.m_oEnv.DependencyManager.GetDependencyObject(oNode);
				if (oNode.IsAnyDevice(DeviceNodeName.Groundfault, DeviceNodeName.Ground))
				{
					si = new CGenericSIDependency(this.m_oEnv);
				}

				// A dependency that is not an ILogicalAddressDependency yields null, and the
				// command ends with true and no change.
				var siResponse = (si as ILogicalAddressDependency)?.GetFirstLogicalAddressAvailable(oNode);
				if (siResponse == null) {
					return bResult;
				}

				var siType = m_oEnv.m_oCurrentTreeNode.GetPropertyRaw(DevicePropertyName.SiType);
				// At capacity, MpSiPoint items get a report listing the per-node limit, the
				// network limit, the points across nodes and the points on this network node.
				// Other SI types get the NAC-group limit message built from
				// _configurationLimitsApi.
				if (siResponse.Result == LogicalAddressResult.MaxCap && (SecurityItemType) siType == SecurityItemType.MpSiPoint)
				{
					StringBuilder sb = new StringBuilder();
					sb.AppendLine($"{m_oEnv.GetResource(94210)}{CSensorCounter.MaxPointsForOnePanelNode}");
					sb.AppendLine($"{m_oEnv.GetResource(94208)}{CSensorCounter.MaxPointsForNwk}");
					sb.AppendLine($"{m_oEnv.GetResource(94209)}{this.oSensorCounter.GetAllPointsCountAcrossNodes(oNode)}");
					sb.Append($"{m_oEnv.GetResource(94211)}{this.oSensorCounter.GetCurrentNetworkNodePointsCount(oNode)}");

					Notification.ShowDialog(sb.ToString(), this.m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Information, this.m_oEnv.PanelView as Form, null);
					return bResult;
				}

				if (siResponse.Result == LogicalAddressResult.MaxCap) {
					Notification.ShowDialog(
						string.Format(Localization.Message.OnlyAMaximumOfXGroupsWithMoreThanOneYInsideAGroupCanBeConfiguredUnderOneLsnModule, this._configurationLimitsApi.MaxNacGroups(), this._translation.GetString(SecurityItemType.MpSiNac.Value)),
						m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Error, m_oEnv.PanelView as Form, null);
					return bResult; 
				}

				// Any result other than Ok leaves the node unchanged. Like the capacity exits
				// above, it returns before the shared tail.
				if (siResponse.Result != LogicalAddressResult.Ok) {
					return bResult;
				}

				// The property list is filled before SiNumber is written. SubNumber is written
				// only when it is above 0, so a response with 0 leaves the existing SubNumber in
				// place.
				var DevicePropertiesToBeUpdated = new ArrayList();
				oNode.CopyAllProperties(DevicePropertiesToBeUpdated, null);

				oNode.SetPropertyValue(DevicePropertyName.SiNumber, siResponse.SiNumber.ToString());
				if (siResponse.SubNumber > 0) {
					oNode.SetPropertyValue(DevicePropertyName.SubNumber, siResponse.SubNumber.ToString());
				}

				// ExecuteComputeDependencyForUpdate runs after OnUpdateOfProperties. The change is
				// recorded through _environmentProvider rather than m_bConfigFileChanged.
				si.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, DevicePropertiesToBeUpdated);
				si.ExecuteComputeDependencyForUpdate(oNode);
				this._environmentProvider.MarkConfigurationChangedAs(true);
			}
			else if (Selection == m_oEnv.GetResource(90266))
			{
				// Makes the current node the last element of its LSN module. The property named by
				// resource 20011, together with the LastElement value, is what GetSensor uses to
				// find the previous last element.
				string sPropertyToDisplay = m_oEnv.GetResource(20011);
				IConfigurationNode pp = null;
				IConfigurationNode acPowerNode = null;
				IConfigurationNode acPowerSwapNode = null;
				pp = ((CExtendedHelperClass)oSpecificHelper).SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode, "LSNMODULES", true);

				//Get Redundant LSN
				acPowerSwapNode = ((CLSNDependency)this.m_oDependencyManager.GetDependencyObject(pp.GetNodeName())).GetRedundantModule(pp);

				(FormPanelView.PanelTreeView as TreeView).BeginUpdate();
				// The previous last element's image is mapped back: CPANDA_P becomes CPU_P,
				// RPS_PPSUPPLY becomes PP_1, and any image other than PP_1 or CPU_P becomes -1.
				acPowerNode = oSpecificHelper.GetSensor(pp, sPropertyToDisplay, pp.GetPropertyValue(DevicePropertyName.LastElement));
				if (acPowerNode != null)
				{
					if (acPowerNode.UiImageIndex == (int)ImageIndex.CPANDA_P)
					{
						acPowerNode.UiImageIndex = (int)ImageIndex.CPU_P;
					}
					else if (acPowerNode.UiImageIndex == (int)ImageIndex.RPS_PPSUPPLY)
					{
						acPowerNode.UiImageIndex = (int)ImageIndex.PP_1;
					}
					else if (acPowerNode.UiImageIndex != (int)ImageIndex.PP_1 && acPowerNode.UiImageIndex != (int)ImageIndex.CPU_P)
					{
						acPowerNode.UiImageIndex = -1;
					}
				}

				// The LastElement value is written to the module and, when one exists, to the
				// redundant module, so both stay in step.
				pp.SetPropertyValue(DevicePropertyName.LastElement, m_oEnv.m_oCurrentTreeNode.GetPropertyValue(sPropertyToDisplay));
				// Update also the Redundant LSN
				if (acPowerSwapNode != null)
				{
					acPowerSwapNode.SetPropertyValue(DevicePropertyName.LastElement, m_oEnv.m_oCurrentTreeNode.GetPropertyValue(sPropertyToDisplay));
				}
				pp = null;
				// The new last element gets the mirrored image: -1 becomes MODULE, CPU_P becomes
				// CPANDA_P, and PP_1 becomes RPS_PPSUPPLY. For example, moving the role from a
				// node showing CPANDA_P to one showing CPU_P swaps their two images.
				if (m_oEnv.m_oCurrentTreeNode.UiImageIndex == -1)
				{
					m_oEnv.m_oCurrentTreeNode.UiImageIndex = (int)ImageIndex.MODULE;
				}
				else if (m_oEnv.m_oCurrentTreeNode.UiImageIndex == (int)ImageIndex.CPU_P)
				{
					m_oEnv.m_oCurrentTreeNode.UiImageIndex = (int)ImageIndex.CPANDA_P;
				}
				else if (m_oEnv.m_oCurrentTreeNode.UiImageIndex == (int)ImageIndex.PP_1)
				{
					m_oEnv.m_oCurrentTreeNode.UiImageIndex = (int)ImageIndex.RPS_PPSUPPLY;
				}
				(FormPanelView.PanelTreeView as TreeView).EndUpdate();
				m_oEnv.m_bConfigFileChanged = true;
			}
			else if (Selection == m_oEnv.GetResource(90137))
			{
				TreeViewSingleClick();
				CSpecialSensorInsertDialog oInsertSpecialSensor = new CSpecialSensorInsertDialog(m_oEnv);
				oInsertSpecialSensor.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(94037))
			{
				CImportReplicatedCounter frm = new CImportReplicatedCounter(m_oEnv, "MP_SI_PRINTER");
				frm.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(90240))
			{
				// These three export commands map one-to-one to EXPORT_BD, EXPORT_BD_SE and
				// EXPORT_BD_PE messages sent through SendTrafoMessage.
				SendTrafoMessage(MessageTypes.EXPORT_BD);
			}
			else if (Selection == m_oEnv.GetResource(90241))
			{
				SendTrafoMessage(MessageTypes.EXPORT_BD_SE);
			}
			else if (Selection == m_oEnv.GetResource(90242))
			{
				SendTrafoMessage(MessageTypes.EXPORT_BD_PE);
			}
			else if (Selection == m_oEnv.GetResource(90255))
			{
				// In single-panel mode, auto-detection is given the current node's grandparent,
				// its parent, and a one-item list holding the current node.
				if (m_oEnv.SinglePanelMode)
				{
					ArrayList lstLSNModules = new ArrayList();
					CMagicPanelCommunicationHandler oComHandler = (m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler);
					CAutoDetection autoDetectionDialog = new CAutoDetection(m_oEnv, oComHandler.PanelConnectedTo, false, false, true, false);
					lstLSNModules.Clear();
					lstLSNModules.Add(m_oEnv.m_oCurrentTreeNode);
					autoDetectionDialog.SetNodes(m_oEnv.m_oCurrentTreeNode.m_oParent.m_oParent, m_oEnv.m_oCurrentTreeNode.m_oParent, lstLSNModules);
					autoDetectionDialog.ShowDialog();
				}
				else
				{
					// In networked mode the PANEL ancestor is connected to and logged into as
					// required. LSNAutoDetection runs only when a communication handler exists and
					// the panel is either physically connected and logged in, or logically
					// connected.
					CTreeNodePanel nodePanel = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true) as CTreeNodePanel;

					CMagicPanelCommunicationHandler oLCComHandler = null;
					try
					{
						oLCComHandler = m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler;
					}
					catch (Exception) { }  // Ignore any exception and update UI since during Initialisation it could be null
					ConnectToPanelIfRequired(nodePanel, ref oLCComHandler);
					LogInToPanelIfRequired(nodePanel, oLCComHandler);

					if (oLCComHandler != null)
					{
						if ((nodePanel.IsPhysicallyConnected && nodePanel.IsLoggedIn) || nodePanel.IsLogicallyConnected)
						{
							BRATEZA.PanelConfig.MagicPanelToolbar.CCommunication oCommunication = new BRATEZA.PanelConfig.MagicPanelToolbar.CCommunication(m_oEnv);
							oCommunication.LSNAutoDetection(nodePanel, m_oEnv.m_oCurrentTreeNode);
						}
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(90256))
			{
				// Sends RESET_TO_NON_MASTER for the tree view's selected node. The panel argument
				// is null in single-panel mode and the PANEL ancestor otherwise.
				CMagicPanelCommunicationHandler oCommunication = (m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler);

				if (m_oEnv.SinglePanelMode)
				{
					oCommunication.SendMessageOfType(null, m_tvTreeView.SelectedNode.Tag, MessageTypes.RESET_TO_NON_MASTER);
				}
				else
				{
					CTreeNodePanel nodePanel = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true) as CTreeNodePanel;
					oCommunication.SendMessageOfType(nodePanel, m_tvTreeView.SelectedNode.Tag, MessageTypes.RESET_TO_NON_MASTER);
				}
			}
			else if (Selection == m_oEnv.GetResource(92058))
			{
				// These auto-detection variants differ only in the boolean flags passed to
				// CAutoDetection. 92060 also sets a warning text, and 92062 asks for OK before
				// opening the dialog.
				CMagicPanelCommunicationHandler oComHandler = (m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler);
				CAutoDetection autoDetectionDialog = new CAutoDetection(m_oEnv, oComHandler.PanelConnectedTo, false, true, false, false);
				autoDetectionDialog.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(92060))
			{
				CMagicPanelCommunicationHandler oComHandler = (m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler);
				CAutoDetection autoDetectionDialog = new CAutoDetection(m_oEnv, oComHandler.PanelConnectedTo, true, false, false, false);
 
				autoDetectionDialog.DisplayAutoDetectionWarning = true;
				autoDetectionDialog.WaringToDisplay = m_oEnv.GetResource(93624);
 
				autoDetectionDialog.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(92062))
			{
				CMagicPanelCommunicationHandler oComHandler = (m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler);
				if (CMessageBox.Show(m_oEnv.GetResource(93625),
					m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
				{
					CAutoDetection autoDetectionDialog = new CAutoDetection(m_oEnv, oComHandler.PanelConnectedTo, true, false, false, false);
					autoDetectionDialog.ShowDialog();
				}
			}
			else if (Selection == m_oEnv.GetResource(90314))
			{
				// Outside networked mode bConnectionResult stays true and no connection check is
				// made. In networked mode the same connect, log-in and status test as above
				// decides.
				ArrayList lstLSNModules = new ArrayList();
				bool bConnectionResult = true;
				CMagicPanelCommunicationHandler oLCComHandler = null;
				try
				{
					oLCComHandler = m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler;
				}
				catch (Exception) { oLCComHandler = null; }
				if (m_oEnv.NetworkedMode)
				{
					CTreeNodePanel nodePanel = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true) as CTreeNodePanel;

					ConnectToPanelIfRequired(nodePanel, ref oLCComHandler);
					LogInToPanelIfRequired(nodePanel, oLCComHandler);
					if (oLCComHandler != null)
					{
						if ((nodePanel.IsPhysicallyConnected && nodePanel.IsLoggedIn) || nodePanel.IsLogicallyConnected)
						{
							bConnectionResult = true;
						}
						else
						{
							bConnectionResult = false;
						}
					}
					else
					{
						bConnectionResult = false;
					}
				}

				if (bConnectionResult)
				{
					// SpecialModulePassportHandling is set before SetNodes and ShowDialog, with
					// the current node as the only module in the list.
					CAutoDetection autoDetectionDialog = new CAutoDetection(m_oEnv, oLCComHandler.PanelConnectedTo, false, false, false, false);
					lstLSNModules.Clear();
					autoDetectionDialog.SpecialModulePassportHandling = true;
					lstLSNModules.Add(m_oEnv.m_oCurrentTreeNode);
					autoDetectionDialog.SetNodes(m_oEnv.m_oCurrentTreeNode.m_oParent.m_oParent, m_oEnv.m_oCurrentTreeNode.m_oParent, lstLSNModules);
					autoDetectionDialog.ShowDialog();
					lstLSNModules.Clear();
				}
			}
			else if (Selection == m_oEnv.GetResource(94598) || Selection == m_oEnv.GetResource(94595))
			{
				// nodePanel is set only in networked mode, so in single-panel mode none of the
				// serial-number dialogs opens. 94598 and 94595 open the dialog with
				// bUploadSerialNo false; the next branch uses true.
				bool bConnectionResult = true;

				CMagicPanelCommunicationHandler oLCComHandler = null;
				try
				{
					oLCComHandler = m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler;
				}
				catch (Exception) { oLCComHandler = null; }  // Ignore any exception and update UI since during Initialisation it could be null
				CTreeNodePanel nodePanel = null;
				if (m_oEnv.NetworkedMode)
				{
					nodePanel = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true) as CTreeNodePanel;

					ConnectToPanelIfRequired(nodePanel, ref oLCComHandler);
					LogInToPanelIfRequired(nodePanel, oLCComHandler);
					if (oLCComHandler != null)
					{
						if ((nodePanel.IsPhysicallyConnected && nodePanel.IsLoggedIn) || nodePanel.IsLogicallyConnected)
						{
							bConnectionResult = true;
						}
						else
						{
							bConnectionResult = false;
						}
					}
					else
					{
						bConnectionResult = false;
					}
				}
				if (bConnectionResult && nodePanel != null)
				{
					CollectSerialNoDlg oDlg = new CollectSerialNoDlg(m_oEnv, nodePanel, true);
					oDlg.bUploadSerialNo = false;
					oDlg.ShowDialog();
				}
			}
			else if (Selection == m_oEnv.GetResource(94597) || Selection == m_oEnv.GetResource(94601) || Selection == m_oEnv.GetResource(94600))
			{
				bool bConnectionResult = true;

				CMagicPanelCommunicationHandler oLCComHandler = null;
				try
				{
					oLCComHandler = m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler;
				}
				catch (Exception) { oLCComHandler = null; }  // Ignore any exception and update UI since during Initialisation it could be null
				CTreeNodePanel nodePanel = null;
				if (m_oEnv.NetworkedMode)
				{
					nodePanel = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true) as CTreeNodePanel;

					ConnectToPanelIfRequired(nodePanel, ref oLCComHandler);
					LogInToPanelIfRequired(nodePanel, oLCComHandler);

					if (oLCComHandler != null)
					{
						if ((nodePanel.IsPhysicallyConnected && nodePanel.IsLoggedIn) || nodePanel.IsLogicallyConnected)
						{
							bConnectionResult = true;
						}
						else
						{
							bConnectionResult = false;
						}
					}
					else
					{
						bConnectionResult = false;
					}
				}

				if (bConnectionResult && nodePanel != null)
				{
					CollectSerialNoDlg oDlg = new CollectSerialNoDlg(m_oEnv, nodePanel, true);
					oDlg.bUploadSerialNo = true;
					oDlg.ShowDialog();
				}
			}
			else if (Selection == m_oEnv.GetResource(94596) || Selection == m_oEnv.GetResource(94599))
			{
				// Stopping serial-number collection also asks for OK before StopSerialNo is
				// called.
				bool bConnectionResult = true;
				CMagicPanelCommunicationHandler oLCComHandler = null;
				try
				{
					oLCComHandler = m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler;
				}
				catch (Exception) { oLCComHandler = null; }  // Ignore any exception and update UI since during Initialisation it could be null
				CTreeNodePanel nodePanel = null;
				if (m_oEnv.NetworkedMode)
				{
					nodePanel = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true) as CTreeNodePanel;

					ConnectToPanelIfRequired(nodePanel, ref oLCComHandler);
					LogInToPanelIfRequired(nodePanel, oLCComHandler);
					if (oLCComHandler != null)
					{
						if ((nodePanel.IsPhysicallyConnected && nodePanel.IsLoggedIn) || nodePanel.IsLogicallyConnected)
						{
							bConnectionResult = true;
						}
						else
						{
							bConnectionResult = false;
						}
					}
					else
					{
						bConnectionResult = false;
					}
				}
				if (bConnectionResult && nodePanel != null)
				{
					if (CMessageBox.Show(m_oEnv.GetResource(94635), m_oEnv.GetResource(94636), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
					{
						BRATEZA.PanelConfig.MagicPanelToolbar.CCommunication oCommunication = new BRATEZA.PanelConfig.MagicPanelToolbar.CCommunication(m_oEnv);
						oCommunication.StopSerialNo(nodePanel);
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(90336))
			{
				// Both navigation commands pass Selection through, which lets NavigateTreeNodes
				// tell the two apart.
				NavigateTreeNodes(m_oEnv.m_oCurrentTreeNode, Selection);
			}
			else if (Selection == m_oEnv.GetResource(90337))
			{
				NavigateTreeNodes(m_oEnv.m_oCurrentTreeNode, Selection);
			}
			else if (Selection == m_oEnv.GetResource(93569))
			{
				// CAddDays is given "WEEKDAY" or "HOLIDAY" together with the current node.
				CAddDays oAddDays = new CAddDays(m_oEnv, "WEEKDAY", m_oEnv.m_oCurrentTreeNode);
				oAddDays.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(93568))
			{
				CAddDays oAddDays = new CAddDays(m_oEnv, "HOLIDAY", m_oEnv.m_oCurrentTreeNode);
				oAddDays.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(90338))
			{
				// Split and merge share ProcessSplitMergeOperation, keyed by Selection. The list
				// view is refreshed afterwards so it matches the tree.
				ProcessSplitMergeOperation(m_oEnv.m_oCurrentTreeNode, Selection);
				FormPanelView.RefreshListView();
			}
			else if (Selection == m_oEnv.GetResource(90339))
			{
				ProcessSplitMergeOperation(m_oEnv.m_oCurrentTreeNode, Selection);
				FormPanelView.RefreshListView();
			}
			else if (Selection == m_oEnv.GetResource(92810))
			{
				// Report dialogs are wrapped so that a failure is logged and reported with
				// resource 92581 instead of escaping the handler.
				try
				{
					CQuickReport frmQuickReport = new CQuickReport(m_oEnv);
					frmQuickReport.ShowDialog();
				}
				catch (Exception ex)
				{
					CExceptionLogger.WriteException(this.ToString(), ex, true);
					CMessageBox.Show(m_oEnv.GetResource(92581), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (Selection == m_oEnv.GetResource(94449))
			{
				try
				{
					CEthernetConfigurationReport oEthernetConfigurationReport = new CEthernetConfigurationReport(m_oEnv);
					oEthernetConfigurationReport.ShowDialog();
				}
				catch (Exception ex)
				{
					CExceptionLogger.WriteException(this.ToString(), ex, true);
					CMessageBox.Show(m_oEnv.GetResource(92581), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (Selection == m_oEnv.GetResource(94465))
			{
				CEthernetConfig_DataGrid oEthernetConfiguration = new CEthernetConfig_DataGrid(m_oEnv);
				oEthernetConfiguration.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(92826))
			{
				CCurrentCheckerRptDlg frm = new CCurrentCheckerRptDlg(m_oEnv, m_oEnv.m_oCurrentTreeNode);
				frm.ShowDialog();
			}
			else if ((Selection == m_oEnv.GetResource(93809) || Selection == m_oEnv.GetResource(94905)) && m_oEnv.NetworkedMode)
			{
				// Adding a network node is refused when the capacity check returns false. The
				// message lists the per-node limit, the network limit MaxPointsForNwk, and the
				// current count across nodes. The bool passed to the creation call distinguishes
				// the two menu entries.
				if (!CanAddFPA500OrRK())
				{
					int iNodePointsCount = oSensorCounter.GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
					CMessageBox.Show(m_oEnv.GetResource(80529) + " " + m_oEnv.GetResource(94207)
						+ " " + CSensorCounter.MaxPointsFPA5000Node + "\n" + m_oEnv.GetResource(94208) + " " + CSensorCounter.MaxPointsForNwk + "\n" +
						m_oEnv.GetResource(94209) + " " + iNodePointsCount, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					CreateFPA5000Node(false);
				}
			}
			else if ((Selection == m_oEnv.GetResource(93886) || Selection == m_oEnv.GetResource(94906)) && m_oEnv.NetworkedMode)
			{
				if (!CanAddFPA500OrRK())
				{
					int iNodePointsCount = oSensorCounter.GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
					CMessageBox.Show(m_oEnv.GetResource(93887) + " " + m_oEnv.GetResource(94207)
						+ " " + CSensorCounter.MaxPointsFPA5000Node + "\n" + m_oEnv.GetResource(94208) + " " + CSensorCounter.MaxPointsForNwk + "\n" +
						m_oEnv.GetResource(94209) + " " + iNodePointsCount, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					CreateFPA5000Node(true);
				}
			}
			else if (Selection == m_oEnv.GetResource(94026) && m_oEnv.NetworkedMode)
			{
				// Server nodes are gated by IsOneMoreOPCNodeAllowed, and the node type name is
				// passed to the creation call as a string.
				if (!oSensorCounter.IsOneMoreOPCNodeAllowed(m_oEnv.m_oCurrentTreeNode))
				{
					int iNodePointsCount = oSensorCounter.GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
					CMessageBox.Show(m_oEnv.GetResource(94026) + " " + m_oEnv.GetResource(94207)
					+ " " + CSensorCounter.MaxPointsFPA5000Node + "\n" + m_oEnv.GetResource(94208) + " " + CSensorCounter.MaxPointsForNwk + "\n" +
						m_oEnv.GetResource(94209) + " " + iNodePointsCount, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					CreateFPA5000Node("OPC_SERVER");
				}
			}
			else if (Selection == m_oEnv.GetResource(94398) && m_oEnv.NetworkedMode)
			{
				// For MCP_SERVER, both the refusal and the creation require IsPanel_2_8_And_Above,
				// so when that flag is false nothing happens at all.
				if (!oSensorCounter.IsOneMoreOPCNodeAllowed(m_oEnv.m_oCurrentTreeNode) && m_oEnv.IsPanel_2_8_And_Above)
				{
					int iNodePointsCount = oSensorCounter.GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
					CMessageBox.Show(m_oEnv.GetResource(94401) + " " + m_oEnv.GetResource(94207)
					+ " " + CSensorCounter.MaxPointsFPA5000Node + "\n" + m_oEnv.GetResource(94208) + " " + CSensorCounter.MaxPointsForNwk + "\n" +
						m_oEnv.GetResource(94209) + " " + iNodePointsCount, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					if (m_oEnv.IsPanel_2_8_And_Above)
					{
						CreateFPA5000Node("MCP_SERVER");
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(94399) && m_oEnv.NetworkedMode)
			{
				// For FSI_SERVER, and for the BACnet server below, the limit is enforced only when
				// IsPanel_2_8_And_Above is true. Otherwise the node is created without that check.
				if (!oSensorCounter.IsOneMoreOPCNodeAllowed(m_oEnv.m_oCurrentTreeNode) && m_oEnv.IsPanel_2_8_And_Above)
				{
					int iNodePointsCount = oSensorCounter.GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
					CMessageBox.Show(m_oEnv.GetResource(94402) + " " + m_oEnv.GetResource(94207)
					+ " " + CSensorCounter.MaxPointsFPA5000Node + "\n" + m_oEnv.GetResource(94208) + " " + CSensorCounter.MaxPointsForNwk + "\n" +
						m_oEnv.GetResource(94209) + " " + iNodePointsCount, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					CreateFPA5000Node("FSI_SERVER");
				}
			}
			else if (Selection == Localization.Message.BacnetServer && m_oEnv.NetworkedMode)
			{
				if (!oSensorCounter.IsOneMoreOPCNodeAllowed(m_oEnv.m_oCurrentTreeNode) && m_oEnv.IsPanel_2_8_And_Above)
				{
					int iNodePointsCount = oSensorCounter.GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
					Notification.ShowDialog((string.Concat(
					Localization.Message.BacnetServer + " " + m_oEnv.GetResource(94207)
					+ " " + CSensorCounter.MaxPointsFPA5000Node + "\n" + m_oEnv.GetResource(94208) + " " + CSensorCounter.MaxPointsForNwk + "\n" +
						m_oEnv.GetResource(94209) + " " + iNodePointsCount)), this.m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Error, m_oEnv.PanelView as Form, null);
				}
				else
				{
					CreateFPA5000Node(PanelNodeType.ServerBacnet.Name);
				}
			}
			else if ((Selection == m_oEnv.GetResource(87602) || Selection == m_oEnv.GetResource(87603)) && m_oEnv.NetworkedMode)
			{
				// Replication stops with a message once MAX_REPLICATED_ITEMS is reached. 87602
				// passes true and 87603 passes false, using ExportCounter for COUNTER and
				// DEVCOUNTER and ExportSi for PRINTER; other node names do nothing.
				CReplicationOfMiscSis oReplicateObj = new CReplicationOfMiscSis(m_oEnv);
				if (oReplicateObj.GetReplicatedItemsCount(m_oEnv.m_oCurrentTreeNode) >= CReplicationOfMiscSis.MAX_REPLICATED_ITEMS)
				{
					CMessageBox.Show(m_oEnv.GetResource(94106) + " " + CReplicationOfMiscSis.MAX_REPLICATED_ITEMS.ToString(), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else if (Selection == m_oEnv.GetResource(87602))
				{
					if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER")
					{
						ExportCounter(m_oEnv.m_oCurrentTreeNode as CTreeNodeCounter, true, true);                           
					}
					else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
					{
						oReplicateObj.ExportSi(m_oEnv.m_oCurrentTreeNode as CExportableSi, true);
					}
				}
				else
				{
					if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER")
					{
						ExportCounter(m_oEnv.m_oCurrentTreeNode as CTreeNodeCounter, false, true);
					}
					else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
					{
						oReplicateObj.ExportSi(m_oEnv.m_oCurrentTreeNode as CExportableSi, false);
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(93845))
			{
				CUsedCountersListDialog oDialog = new CUsedCountersListDialog(m_oEnv);
				oDialog.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(93888))
			{
				// A PRINTER node is resolved to its LinkedNode first; any other node is cast
				// directly to CImportedSi.
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
				{
					CImportedSi oImportedCounter = ((CTreeNodePrinter)m_oEnv.m_oCurrentTreeNode).LinkedNode;
					GoToActualSINode(oImportedCounter);
				}
				else
				{
					GoToActualSINode((CImportedSi)m_oEnv.m_oCurrentTreeNode);
				}
			}
			else if (Selection == m_oEnv.GetResource(93852))
			{
				// After a Yes, the linked node of the counter or printer is deleted through the
				// node control stored in the environment. A null link deletes nothing.
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER")
				{
					if (CMessageBox.Show(m_oEnv.GetResource(93856), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						IConfigurationNode node = ((CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode).LinkedNode as IConfigurationNode;
						if (node != null)
						{
							(m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl) as CGenericNodeControl).DeleteNode(node);
						}
					}
				}
				else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
				{
					if (CMessageBox.Show(m_oEnv.GetResource(93995), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						IConfigurationNode node = ((CExportableSi)m_oEnv.m_oCurrentTreeNode).LinkedNode as IConfigurationNode;
						if (node != null)
						{
							(m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl) as CGenericNodeControl).DeleteNode(node);
						}
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(93851))
			{
				// A REMOTE_COUNTER node is passed itself; any other node is treated as an imported
				// counter, and its LinkedNode is used instead.
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REMOTE_COUNTER")
				{
					GoToActualCounterNode((CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode);
				}
				else
				{
					CTreeNodeImportedCounter oImportedCounter = m_oEnv.m_oCurrentTreeNode as CTreeNodeImportedCounter;
					GoToActualCounterNode(oImportedCounter.LinkedNode);
				}
			}
			else if (Selection == m_oEnv.GetResource(93875))
			{
				// Only one report window is kept, in oFrmDiarpt. A second request focuses it when
				// possible, maximizes it and brings it to the front rather than creating another.
				// The window is modeless.
				if (oFrmDiarpt == null)
				{
					oFrmDiarpt = new CFrmDReport(m_oEnv);
					oFrmDiarpt.Closing += new CancelEventHandler(oFrmDiarpt_Closing);
					oFrmDiarpt.Show();
				}
				else
				{
					if (oFrmDiarpt.CanFocus)
					{
						oFrmDiarpt.Focus();
					}
					oFrmDiarpt.WindowState = FormWindowState.Maximized;
				}
				oFrmDiarpt.BringToFront();
			}
			else if (Selection == m_oEnv.GetResource(94510))
			{
				// The topology view uses the same single-instance handling, held in oNetTopology.
				if (oNetTopology == null)
				{
					oNetTopology = new CNetworkTopologView(m_oEnv);
					oNetTopology.Closing += new CancelEventHandler(oNetTop_Closing);
					oNetTopology.Show();
				}
				else
				{
					if (oNetTopology.CanFocus)
					{
						oNetTopology.Focus();
					}
					oNetTopology.WindowState = FormWindowState.Maximized;
				}
				oNetTopology.BringToFront();
			}
			else if (Selection == m_oEnv.GetResource(93999))
			{
				try
				{
					// The gathered data is stored in m_oData on the control as well as being
					// passed to the dialog.
					m_oData = GetExportsImportsItemsData();
					CExportsImportsUsedSIs dlgExportsImportsSiUsageDlg = new CExportsImportsUsedSIs(m_oEnv, m_oData);
					dlgExportsImportsSiUsageDlg.ShowDialog();
				}
				catch (Exception ex)
				{
					CExceptionLogger.WriteException(this.ToString(), ex, true);
					CMessageBox.Show(m_oEnv.GetResource(92581), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (Selection == m_oEnv.GetResource(94163))
			{
				try
				{
					CNetworkOverview dlgNetworkOverview = new CNetworkOverview(m_oEnv);
					dlgNetworkOverview.ShowDialog();
				}
				catch (Exception ex)
				{
					CExceptionLogger.WriteException(this.ToString(), ex, true);
					CMessageBox.Show(m_oEnv.GetResource(92581), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (Selection == m_oEnv.GetResource(94194))
			{
				object[,] arrBrokenLinking = null;

				// AreBrokenExportImportLinking fills arrBrokenLinking. The NODES node is the
				// current node when it is named NODES, and its parent otherwise.
				bool bBrokenLinking = m_oNetworkCheck.AreBrokenExportImportLinking(m_oEnv.m_oCurrentTreeNode, ref arrBrokenLinking);
				IConfigurationNode oNodesNode = null;
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NODES")
				{
					oNodesNode = m_oEnv.m_oCurrentTreeNode;                    
				}
				else
				{
					oNodesNode = m_oEnv.m_oCurrentTreeNode.m_oParent;
				}
				if (bBrokenLinking)
				{
					// Broken links open a modeless results window. Otherwise every network under
					// NODES has UpdateFBFCityTieLinking applied before the success message is
					// shown.
					CExportsImportsConsistencyCheckResults dlgConsisResults = new CExportsImportsConsistencyCheckResults(m_oEnv, oNodesNode, arrBrokenLinking);
					dlgConsisResults.Show();
				}
				else
				{
					foreach (CTreeNodeNetwork oNetworkNode in oNodesNode.m_oSubNodes)
					{
						(m_oDependencyManager.GetDependencyObject(oNetworkNode) as CNetworkPanelDependency).UpdateFBFCityTieLinking(oNetworkNode);
					}
					CMessageBox.Show(m_oEnv.GetResource(10574), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			else if (Selection == m_oEnv.GetResource(94858))
			{
				IConfigurationNode oNodesNode = null;
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NODES")
					oNodesNode = m_oEnv.m_oCurrentTreeNode;
				else
					oNodesNode = m_oEnv.m_oCurrentTreeNode.m_oParent;

				// AuthenticateCM runs on the same NODES node, whichever of the current node or its
				// parent that is.
				BRATEZA.PanelConfig.MagicPanelToolbar.CCommunication oObject = new BRATEZA.PanelConfig.MagicPanelToolbar.CCommunication(m_oEnv);                
				oObject.AuthenticateCM(oNodesNode);                
			}
			else if (Selection == m_oEnv.GetResource(40277))
			{
				// The progress window's Maximum is the number of chosen SIs, and it advances by
				// one per export; for example, three items give Maximum 3 and three increments.
				// bProgress is true only when more than one item is exported, and it is passed on
				// to ExportSi.
				if (new CReplicationOfMiscSis(m_oEnv).GetReplicatedItemsCount(m_oEnv.m_oCurrentTreeNode) >= CReplicationOfMiscSis.MAX_REPLICATED_ITEMS)
				{
					CMessageBox.Show(m_oEnv.GetResource(94106) + " " + CReplicationOfMiscSis.MAX_REPLICATED_ITEMS.ToString(), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					CExportSIFrm oFrm = new CExportSIFrm(m_oEnv);
					if (DialogResult.OK == oFrm.ShowDialog())
					{
						if (oFrm.SIItemsToBeExported.Count > 0)
						{
							bool bProgress = false;
							if (oFrm.SIItemsToBeExported.Count > 1)
							{
								bProgress = true;
							}
							(FormPanelView.PanelTreeView as TreeView).BeginUpdate();
							ReplicatedSIImport.m_oProgressBar.Minimum = 0;
							ReplicatedSIImport.m_oProgressBar.Maximum = oFrm.SIItemsToBeExported.Count;
							ReplicatedSIImport.m_oOperationToBePerformed.Text = m_oEnv.GetResource(10497);
							ReplicatedSIImport.Show();
							ReplicatedSIImport.Refresh();                           
							RefreshProgressBar = true;
							CReplicationOfMiscSis oReplicateSy = new CReplicationOfMiscSis(m_oEnv);
							foreach (IConfigurationNode oNode in oFrm.SIItemsToBeExported)
							{
								oReplicateSy.ExportSi((CExportableSi)oNode, oFrm.IsGroupScope, bProgress);
								if (RefreshProgressBar)
								{
									ReplicatedSIImport.m_oProgressBar.Increment(1);
								}
							}
							// SortNodes re-sorts under the current node once, after all exports
							// have finished.
							m_oAddition.SortNodes(m_oEnv.m_oCurrentTreeNode, true, "", false,false, "");
							(FormPanelView.PanelTreeView as TreeView).EndUpdate();

							if (RefreshProgressBar)
							{

								ReplicatedSIImport.Close();
							}
						}
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(40278))
			{
				CImportReplicatedSi oFrm = new CImportReplicatedSi(m_oEnv);
				if (DialogResult.OK == oFrm.ShowDialog())
				{
					if (oFrm.SIItemsToBeImported.Count > 0)
					{
						(FormPanelView.PanelTreeView as TreeView).BeginUpdate();
						ReplicatedSIImport.m_oProgressBar.Minimum = 0;
						ReplicatedSIImport.m_oProgressBar.Maximum = oFrm.SIItemsToBeImported.Count;
						ReplicatedSIImport.m_oOperationToBePerformed.Text = m_oEnv.GetResource(10498);
						ReplicatedSIImport.Show();
						ReplicatedSIImport.Refresh();
						RefreshProgressBar = true;
						CReplicationOfMiscSis oReplicateSy = new CReplicationOfMiscSis(m_oEnv);
						CTreeNodeNetwork networkNode = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "NETWORK", true) as CTreeNodeNetwork;
						// With deferred loading and an unloaded panel, the user is asked to load
						// it. A refusal ends the tree update, closes the progress window and
						// returns true before the shared tail, leaving items imported so far in
						// place. Once loaded, later iterations pass the check.
						foreach (CExportedSi oNode in oFrm.SIItemsToBeImported)
						{
							if (m_oEnv.DeferredLoading)
							{
								if (!networkNode.PanelNode.IsUILoaded)
								{
									if (DialogResult.Yes == CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
									{
										LoadUnloadNetwork(networkNode.PanelNode, true, false);
									}
									else
									{
										(FormPanelView.PanelTreeView as TreeView).EndUpdate();
										if (RefreshProgressBar)
										{
											ReplicatedSIImport.Close();
										}

										return true;
									}
								}
							}

							oReplicateSy.ImportSi(oNode, networkNode, true);
							if (RefreshProgressBar)
							{
								ReplicatedSIImport.m_oProgressBar.Increment(1);
							}

							// Imported printers additionally trigger AutoImportPrinters for the
							// target network.
							if ((oNode as CTreeNode).GetPropertyValue(m_oCommonlyUsedResources.SiType) == "MP_SI_PRINTER")
							{
								CTreeNodeNetwork oSelNetworkNode = CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", true) as CTreeNodeNetwork;
								m_oNetworkCheck.AutoImportPrinters(oNode, networkNode as CTreeNodeNetwork, true);
							}
						}
						m_oAddition.SortNodes(m_oEnv.m_oCurrentTreeNode, true, "", false, false, "");
						(FormPanelView.PanelTreeView as TreeView).EndUpdate();

						if (RefreshProgressBar)
						{
							ReplicatedSIImport.Close();
						}
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(94102))
			{
				// Imports data is kept in m_oImportsData and shown together with
				// m_sImportsNodeName.
				m_oImportsData = GetImportsItemsData();
				CImportsTypes dlgImports = new CImportsTypes(m_oEnv, m_oImportsData, m_sImportsNodeName);
				dlgImports.ShowDialog();
			}
			// Added for Mapping table support
			else if (Selection == m_oEnv.GetResource(94136))
			{
				// The MTS consistency check runs only when the current node is a FAT node.
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FAT")
				{
					new CMTSConsistencyCheck(m_oEnv).ExecuteConsistencyCheckForMTS(m_oEnv.m_oCurrentTreeNode, false);
				}
			}
			//this is Replicate and export functionality
			else if (Selection == m_oEnv.GetResource(40285))
			{
				CImportReplicatedSi oFrm = new CImportReplicatedSi(m_oEnv);
				CTreeNodeNetwork oNetworkNode = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "NETWORK", true) as CTreeNodeNetwork;
				if (DialogResult.OK == oFrm.ShowDialog())
				{
					if (oFrm.SIItemsToBeImported.Count > 0)
					{
						(FormPanelView.PanelTreeView as TreeView).BeginUpdate();
						// Each counter gets the lowest position from 1 to 59999 not yet in
						// m_oPositionArray, which is then reserved for it. For example, with 1, 2
						// and 4 taken, the first counter gets 3 and the next gets 5. If every
						// position is taken, the index stays 1.
						foreach (CTreeNodeExportedCounter oNode in oFrm.SIItemsToBeImported)
						{
							int iIndex = 1;
							iRowIndex = 1;
							for (; iRowIndex < 60000; iRowIndex++)
							{
								if (!oFrm.m_oPositionArray.Contains(iRowIndex))
								{
									iIndex = iRowIndex;
									break; 
								}
							}
							oFrm.m_oPositionArray.Add(iIndex);
							ImportCounter(oNode, oNetworkNode, iIndex.ToString(), false);
						}
						(FormPanelView.PanelTreeView as TreeView).EndUpdate();
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(40286))
			{
				if (new CReplicationOfMiscSis(m_oEnv).GetReplicatedItemsCount(m_oEnv.m_oCurrentTreeNode) >= CReplicationOfMiscSis.MAX_REPLICATED_ITEMS)
				{
					CMessageBox.Show(m_oEnv.GetResource(94106) + " " + CReplicationOfMiscSis.MAX_REPLICATED_ITEMS.ToString(), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					CExportSIFrm oFrm = new CExportSIFrm(m_oEnv);
					if (DialogResult.OK == oFrm.ShowDialog())
					{
						// The progress-only message appears only when more than 10 counters are
						// selected, and it is ended after the loop. Counters that already have a
						// LinkedNode are skipped.
						bool bProgress = false;
						if (oFrm.SIItemsToBeExported.Count > 10)
						{
							DisplayMessagesObject.DisplaySpecialMessage(DisplayMessageEnumMode.OnlyProgressBar);
							bProgress = true;
						}
						if (oFrm.SIItemsToBeExported.Count > 0)
						{
							(FormPanelView.PanelTreeView as TreeView).BeginUpdate();
							foreach (CTreeNodeCounter oNode in oFrm.SIItemsToBeExported)
							{
								if (oNode.LinkedNode == null)
								{
									ExportCounter(oNode, oFrm.m_bExportToGroup, false);
								}
							}
							(FormPanelView.PanelTreeView as TreeView).EndUpdate();
						}
						if (bProgress)
						{
							DisplayMessagesObject.EndSpecialMessage();
						}
					}
				}
			}
			else if (Selection == m_oEnv.GetResource(94415))
			{
				// A consistency check runs, preceded by a prompt when
				// m_bAlwaysAskAQuestionForConsistencyCheck is set. Its outcome is read from the
				// environment under ConsistencyCheckDialogResult and then removed. Declining the
				// prompt leaves oResult at OK.
				CDependencyManager oDependencyManagerObject = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
				DialogResult oResult = DialogResult.OK;
				CDisplayMessages oDisplayMessages = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				if (m_bAlwaysAskAQuestionForConsistencyCheck)
				{
					if (oDisplayMessages.DisplayMessage(MessageType.Prompt, (int)PromptMessageID.DoYouWantTochecNodeAssociaton,
						(int)AccumulatedMessageID.No, (int)OkDisplayMode.DisplayMessageIfOkReturnBack) == DialogResult.Yes)
					{
						oDependencyManagerObject.PerformConsistencyCheck();
						oResult = (DialogResult)m_oEnv.GetObject(GeneralEnums.ConsistencyCheckDialogResult);
					}
				}
				else
				{
					oDependencyManagerObject.PerformConsistencyCheck();
					oResult = (DialogResult)m_oEnv.GetObject(GeneralEnums.ConsistencyCheckDialogResult);
				}
				m_oEnv.RemoveObject(GeneralEnums.ConsistencyCheckDialogResult);
				bool bContinue = true;
				// On OK the configuration is saved with NoNeedToShowConfirmation attached. The
				// export dialog opens only if ProcessPanelViewButtonPress returns true.
				if (oResult == DialogResult.OK)
				{
					m_oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
					bContinue = ProcessPanelViewButtonPress(ButtonTags.Save);
					m_oEnv.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
					m_oEnv.m_bConfigFileChanged = false;
				}
				else
				{
					bContinue = false;
				}
				if (bContinue)
				{
					CExportConfig dlgExports = new CExportConfig(m_oEnv);
					dlgExports.ShowDialog();
					dlgExports.Dispose();
				}

			}
			else if (Selection == m_oEnv.GetResource(89459)) // Sync Rights to Connectable Nodes
			{
				DialogResult oResult = DialogResult.Yes;
				try
				{
					List<IConfigurationNode> lsNetworkNodes = new List<IConfigurationNode>();
					// The first NODES node under the root's first child is checked. Any exception,
					// for instance from indexing an empty list, is ignored and leaves the answer
					// at Yes.
					m_oHelper.GetAllOfSpecificName(lsNetworkNodes, m_oEnv.m_oSubNodes[0], "NODES", false);
					CTreeNodesNode oNetworkNode = lsNetworkNodes[0] as CTreeNodesNode;
					if (m_oEnv.DeferredLoading && !oNetworkNode.ArePanelsLoaded)
					{
						oResult = CMessageBox.Show(m_oEnv.GetResource(10613), m_oEnv.m_sGeneralCaption,
							MessageBoxButtons.YesNo, MessageBoxIcon.Information);
						if (oResult == DialogResult.Yes)
						{
							LoadAllNodes();
						}
					}
				}
				catch { }
				if (oResult == DialogResult.Yes)
				{
					// Synchronization runs on a CMPThread tied to the progress bar. ShowDialog
					// blocks until that window closes, and only then are the NodesSyncronized
					// results shown.
					GeneralProgressBar pBar = new GeneralProgressBar(m_oEnv);
					CMPThread oMPThread = new CMPThread(pBar);
					CRightsSyncronization oRightsSync = new CRightsSyncronization(m_oEnv, oMPThread);
					ThreadStart oEntryPoint = new ThreadStart(oRightsSync.SynchronizeRights);
					oMPThread.StartThread(oEntryPoint);
					pBar.ShowDialog();
					
					CSyncResults dlgSyncResults = new CSyncResults(m_oEnv);
					dlgSyncResults.UpdateData(oRightsSync.NodesSyncronized);
					dlgSyncResults.ShowDialog();
				}
			}
			else if (Selection == m_oEnv.GetResource(94143))
			{
				DialogResult oResult = DialogResult.Yes;
				try
				{
					List<IConfigurationNode> lsNetworkNodes = new List<IConfigurationNode>();
					m_oHelper.GetAllOfSpecificName(lsNetworkNodes, m_oEnv.m_oSubNodes[0], "NODES", false);
					CTreeNodesNode oNetworkNode = lsNetworkNodes[0] as CTreeNodesNode;
					if (m_oEnv.DeferredLoading && !oNetworkNode.ArePanelsLoaded)
					{
						oResult = CMessageBox.Show(m_oEnv.GetResource(10613), m_oEnv.m_sGeneralCaption,
							MessageBoxButtons.YesNo, MessageBoxIcon.Information);
						if (oResult == DialogResult.Yes)
						{
							LoadAllNodes();
						}
					}
				}
				catch { }
				if (oResult == DialogResult.Yes)
				{
					GeneralProgressBar pBar = new GeneralProgressBar(m_oEnv);
					CMPThread oMPThread = new CMPThread(pBar);
					// Time-control synchronization follows the same thread-and-progress pattern,
					// with SynchronizeTimeControls as the entry point.
					CTimeControlSynchronization oTimeControls = new CTimeControlSynchronization(m_oEnv, oMPThread);
					ThreadStart oEntryPoint = new ThreadStart(oTimeControls.SynchronizeTimeControls);
					oMPThread.StartThread(oEntryPoint);
					pBar.ShowDialog();
					CSyncResults dlgSyncResults = new CSyncResults(m_oEnv);
					dlgSyncResults.UpdateData(oTimeControls.NodesSyncronized);
					dlgSyncResults.ShowDialog();
				}
			}
			else if (Selection == m_oEnv.GetResource(94144))
			{
				DialogResult oResult = DialogResult.Yes;
				try
				{
					List<IConfigurationNode> lsNetworkNodes = new List<IConfigurationNode>();
					m_oHelper.GetAllOfSpecificName(lsNetworkNodes, m_oEnv.m_oSubNodes[0], "NODES", false);
					IConfigurationNode oNetworkNode = lsNetworkNodes[0];
					// The network-wide variant asks only when deferred loading is on and NODES has
					// more than one child. After a Yes it calls LoadAllNodes whenever deferred
					// loading is on, including when no question was asked.
					if (m_oEnv.DeferredLoading && oNetworkNode.m_oSubNodes.Count > 1)
					{
						oResult = CMessageBox.Show(m_oEnv.GetResource(10613), m_oEnv.m_sGeneralCaption,
							MessageBoxButtons.YesNo, MessageBoxIcon.Information);
					}
				}
				catch { }
				if (oResult == DialogResult.Yes)
				{
					if (m_oEnv.DeferredLoading)
					{
						LoadAllNodes();
					}
					GeneralProgressBar pBar = new GeneralProgressBar(m_oEnv);
					CMPThread oMPThread = new CMPThread(pBar);
					CTimeControlSynchronization oTimeControls = new CTimeControlSynchronization(m_oEnv, oMPThread);
					ThreadStart oEntryPoint = new ThreadStart(oTimeControls.SynchronizeTimeControlsForNetwork);
					oMPThread.StartThread(oEntryPoint);
					pBar.ShowDialog();
					CSyncResults dlgSyncResults = new CSyncResults(m_oEnv);
					dlgSyncResults.UpdateData(oTimeControls.NodesSyncronized);
					dlgSyncResults.ShowDialog();
				}               
			}
			else if (Selection == m_oEnv.GetResource(40096))
			{
				((CLSNDependency)this.m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode)).SetResetGreenLED(true);
				// SetResetGreenLED is called with true for 40096 and false for 40095, on the
				// CLSNDependency of the current node; the file is then flagged as changed.
				m_oEnv.m_bConfigFileChanged = true;
			}
			else if (Selection == m_oEnv.GetResource(40095))
			{
				((CLSNDependency)this.m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode)).SetResetGreenLED(false);
				m_oEnv.m_bConfigFileChanged = true;
			}
			else if (Selection == m_oEnv.GetResource(94286))
			{
				// What is reset depends on the node. CONFIGURED_MAPPINGS resets itself, while
				// FTYPE_LZ_MAPPINGS and LZ_ADIS reset their parent; any other node only creates
				// and disposes the helper.
				CLZMappingRelated oLZMappingRelated = new CLZMappingRelated(m_oEnv);
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "CONFIGURED_MAPPINGS")
				{
					oLZMappingRelated.RestoreDefaultValues(m_oEnv.m_oCurrentTreeNode);
				}
				else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FTYPE_LZ_MAPPINGS")
				{
					oLZMappingRelated.ResetFTypeMappingValues(m_oEnv.m_oCurrentTreeNode.m_oParent);
				}
				else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LZ_ADIS")
				{
					oLZMappingRelated.ResetADIMappingValues(m_oEnv.m_oCurrentTreeNode.m_oParent);
				}
				oLZMappingRelated.Dispose();
				oLZMappingRelated = null;
			}
			else if (Selection == m_oEnv.GetResource(94753) || Selection == m_oEnv.GetResource(94761)
				|| Selection == m_oEnv.GetResource(94760) || Selection == m_oEnv.GetResource(94765))
			{
				// LED blink commands act only in networked mode and only after the connection
				// check passes.
				bool bConnectionResult = true;

				CMagicPanelCommunicationHandler oLCComHandler = null;
				try
				{
					oLCComHandler = m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler;
				}
				catch (Exception) { oLCComHandler = null; }  // Ignore any exception and update UI since during Initialisation it could be null
				CTreeNodePanel nodePanel = null;
				if (m_oEnv.NetworkedMode)
				{
					nodePanel = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true) as CTreeNodePanel;

					ConnectToPanelIfRequired(nodePanel, ref oLCComHandler);
					LogInToPanelIfRequired(nodePanel, oLCComHandler);
					if (oLCComHandler != null)
					{
						if ((nodePanel.IsPhysicallyConnected && nodePanel.IsLoggedIn) || nodePanel.IsLogicallyConnected)
						{
							bConnectionResult = true;
						}
						else
						{
							bConnectionResult = false;
						}
					}
					else
					{
						bConnectionResult = false;
					}
					if (bConnectionResult && nodePanel != null)
					{
						try
						{
							CDetectorLEDBlinkCtrlDlg dlg = new CDetectorLEDBlinkCtrlDlg(m_oEnv, nodePanel);
							// 94753 switches blinking on and 94760 switches it off for the current
							// node, each returning at once before the shared tail.
							if (Selection == m_oEnv.GetResource(94753))
							{
								dlg.ContextMenu_ActivateLEDBlink(true, m_oEnv.m_oCurrentTreeNode);
								return bResult;
							}
							else if (Selection == m_oEnv.GetResource(94760))
							{
								dlg.ContextMenu_ActivateLEDBlink(false, m_oEnv.m_oCurrentTreeNode);
								return bResult;
							}
							// The other two commands reload the current node from the tree view's
							// selection. A POINT node is replaced by its connected nodes, and
							// because the loop assigns each one in turn, the last one found is
							// used. 94765 switches blinking off and 94761 switches it on.
							m_oEnv.m_oCurrentSelectedNode = m_tvTreeView.SelectedNode;
							m_oEnv.m_oCurrentTreeNode = (IConfigurationNode)m_oEnv.m_oCurrentSelectedNode.Tag;
							if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "POINT")
							{
								List<IConfigurationNode> detectorList = new List<IConfigurationNode>();
								CMagicPanelSpecificHelperClass.GetConnectedNodes(m_oEnv.m_oCurrentTreeNode, detectorList, m_oEnv);
								foreach (IConfigurationNode pointNode in detectorList)
								{
									m_oEnv.m_oCurrentTreeNode = pointNode;
								}
							}
							if (Selection == m_oEnv.GetResource(94765))
							{
								dlg.ContextMenu_ActivateLEDBlink(false, m_oEnv.m_oCurrentTreeNode);
							}
							else
							{
								dlg.ContextMenu_ActivateLEDBlink(true, m_oEnv.m_oCurrentTreeNode);
							}
						}
						catch (Exception)
						{
							// Any exception here returns true without running the shared tail.
							return bResult;
						}
					}
				}
			}
			else if (m_oEnv.m_oCurrentTreeNode.IsDevice(DeviceNodeName.RightManagement) && string.Equals(Selection, Localization.Message.ResetToDefault, StringComparison.OrdinalIgnoreCase))
			{
				// The reset matches ResetToDefault case-insensitively and resets to
				// GetDefaultRightManagement only after the user answers Yes.
				var dialogResult = Notification.ShowDialog(string.Format(Localization.Message.NodeXWillBeResetToYDoYouWantToProceed, m_oEnv.m_oCurrentTreeNode.DefaultDisplayName, Localization.Message.Default), this.m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, SystemIcons.Question);
				if (dialogResult == DialogResult.Yes)
				{
					_rightManagementService.ResetTo(m_oEnv.m_oCurrentTreeNode, _rightManagementService.GetDefaultRightManagement());
				}
			}
			else
			{
				if (m_oEnv.NetworkedMode && m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NETWORK")
				{
					// For a NETWORK node in networked mode, m_bDumpConfigInCaseOfDelete is set
					// only for the duration of the base call and cleared afterwards.
					m_bDumpConfigInCaseOfDelete = true;
				}
				bResult = base.ProcessContextMenu(Selection, sender);
				m_bDumpConfigInCaseOfDelete = false;
			}

			// The shared tail runs only for paths that did not return early. Observers are
			// notified with the sender, then nodePP's LSN dependency recalculates current
			// consumption and the display name.
			TriggerContextMenuObservers(sender);
			if (nodePP != null)
			{
				CLSNDependency dependency = (CLSNDependency)this.m_oDependencyManager.GetDependencyObject(nodePP);
				dependency.UpdateCurrentConsumption(nodePP);
				dependency.UpdateDisplayNameOfNode(nodePP, nodePP.LinkedTreeNode);
				nodePP = null;
			}
			// DoNotExecuteComAdrDependency is removed on every path that reaches this point,
			// whether or not the branch taken attached it.
			m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
			oInsertConfigDataList.Clear();
			oOnlyReferencesForInsert.Clear();
			oInsertConfigDataList = null;
			oOnlyReferencesForInsert = null;
			return bResult;
		}
		#endregion
	}
}
