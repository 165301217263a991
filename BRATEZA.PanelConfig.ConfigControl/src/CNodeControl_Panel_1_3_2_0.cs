/*
 * Builds the right-click menu for the configuration tree node selected in m_oEnv. One long method
 * checks the node's name and default type against the environment's modes (networked,
 * single-panel, template, deferred loading) and appends, inserts or removes MenuItem and
 * CExtendedMenuItem entries on the ContextMenu passed in. It reads the current node, resource
 * texts and the communication handler object from m_oEnv, and for sensor nodes it sets the static
 * CGenericNodeControl.isSelectedLSN. Most sections are independent if-blocks run in order, so one
 * node can collect items from several of them; the NETWORK section gathers its entries in a list
 * and sorts them before appending. Along the way it calls the base implementation, notifies
 * IContextMenuCreateObservable observers and adds documentation items, and it returns a flag
 * collected from all of these.
 */
using BRATEZA.PanelConfig.TransferToolMessages;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.UI;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.ConfigControl {

	public partial class CNodeControl_Panel_1_3_2_0 : CNodeControl {
		/// <summary>
		/// Works on CurrentContextMenu in place. Items go in either by Add, which appends, or by
		/// Add(index, item), which inserts, and a few are removed again. The bool result starts
		/// false and is raised by the sections that handle the node. The final trim step reads that
		/// flag, so any section that sets it keeps the full menu.
		/// </summary>
		public override bool AddDetailsToContextMenu(ContextMenu CurrentContextMenu) {
			bool returnValue = false;
			// Set only where a copy item was inserted at index 0. Together with a false
			// returnValue at the end, it strips the menu down to that first item.
			bool deleteOptions = false;
			// This singleton helper does the LSNMODULES lookup and reads the reference-topology
			// values; the m_oHelperClass field serves the other lookups.
			CMagicPanelSpecificHelperClass oHelperClass = CMagicPanelSpecificHelperClass.Instance;
			bool bReadWritePermission;
			string sUsetype = "";
			// Read once up front. It gates MIfillInDefaultSensorType in the sensor section and
			// defAddress in the LSN bus section.
			bReadWritePermission = m_oEnv.GetReadWritePermission(1, false);
			// Runs before any read of m_oEnv.m_oCurrentTreeNode, so every check below uses the
			// node as it stands after this call.
			TreeViewSingleClick();
			// GetPropertyValue reports an absent property with the text "NOT_FOUND". Only a
			// present value of exactly "0" can lead to the replication item below.
			sUsetype =
				(m_oEnv.m_oCurrentTreeNode as IConfigurationNode)
				.GetPropertyValue(m_oEnv.GetResource(20005));
			if (sUsetype != "NOT_FOUND") {
				// All four conditions must hold: networked mode, use type "0", the node not
				// read-only for the SiNumber resource, and a node name other than
				// AUXPOWER_WITHOUT_BATTERY.
				if (
					m_oEnv.NetworkedMode
					&& sUsetype == "0"
					&& !m_oEnv.m_oCurrentTreeNode.IsReadOnly(m_oCommonlyUsedResources.SiNumber)
					&& m_oEnv.m_oCurrentTreeNode.GetNodeName() != "AUXPOWER_WITHOUT_BATTERY"
				) {
					MenuItem MIReplicationSettinngs =
						new MenuItem(m_oEnv.GetResource(93870));
					CurrentContextMenu.MenuItems.Add(MIReplicationSettinngs);
					// Reads the saved value of the parent's property named by resource 30172
					// through the class helper. The result is used only in the LSNI_CONV4 check
					// that follows.
					string replicatedSI_enum =
						m_oHelperClass.GetSaveValue(
							m_oEnv.GetResource(30172),
							m_oEnv.m_oCurrentTreeNode.m_oParent
						);
					// The item has already been added, so this removes it again. Under an
					// LSNI_CONV4 parent whose value is "ST_YES", the menu ends up without the
					// replication item.
					if (
						m_oEnv.m_oCurrentTreeNode.m_oParent.GetNodeName() == "LSNI_CONV4"
						&& replicatedSI_enum == "ST_YES"
					) {
						CurrentContextMenu.MenuItems.Remove(MIReplicationSettinngs);
					}
				}
			}
			// Multiple Nodes Connection Only for Network node and active panel
			if (
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NODES"
				&& m_oEnv.NetworkedMode

			) {
				// Only NODES nodes in networked mode reach this block. The connect, disconnect and
				// auto-login items all carry the current node as Tag. Auto-login starts disabled
				// and is turned on further down only when a connected panel exists outside
				// template mode.
				MenuItem miSeparatormenuItem = new MenuItem("-");
				CExtendedMenuItem multipleConnect =
					new CExtendedMenuItem(m_oEnv.GetResource(92005));
				CExtendedMenuItem multipleDisconnect =
					new CExtendedMenuItem(m_oEnv.GetResource(92006));
				CExtendedMenuItem multipleAutoLogin =
					new CExtendedMenuItem(
						m_oEnv.GetResource(94148)
					);
				CCommunicationHandler commHandler =
					(CCommunicationHandler)
					m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				multipleConnect.Tag = m_oEnv.m_oCurrentTreeNode;
				multipleDisconnect.Tag = m_oEnv.m_oCurrentTreeNode;
				multipleConnect.Modifier = Nodes_Connect;
				multipleDisconnect.Modifier = Nodes_Disconnect;
				multipleAutoLogin.Tag = m_oEnv.m_oCurrentTreeNode;
				multipleAutoLogin.Modifier = AutoLogin;
				multipleAutoLogin.Enabled = false;
				// A non-null object under CommunicationObject disables connect and enables
				// disconnect. With no such object, template mode disables all three items;
				// otherwise only connect is enabled.
				if (commHandler != null) {
					multipleConnect.Enabled = false;
					multipleDisconnect.Enabled = true;
				} else {
					if (m_oEnv.IsInTemplateMode) {
						multipleConnect.Enabled = false;
						multipleDisconnect.Enabled = false;
						multipleAutoLogin.Enabled = false;
					} else {
						multipleConnect.Enabled = true;
						multipleDisconnect.Enabled = false;
					}
				}


				// The separator is appended after the three items, so it divides them from the
				// overview pair when that pair is built.
				CurrentContextMenu.MenuItems.Add(multipleConnect);
				CurrentContextMenu.MenuItems.Add(multipleDisconnect);
				CurrentContextMenu.MenuItems.Add(multipleAutoLogin);
				CurrentContextMenu.MenuItems.Add(miSeparatormenuItem);
				// The overview items are built only when there is a handler that is not
				// BeingDisposed and has a PanelConnectedTo. Otherwise neither overview item is
				// added.
				if (
					commHandler != null
					&& commHandler.PanelConnectedTo != null
					&& !commHandler.BeingDisposed
				) {
					// Any exception in this block is caught and dropped, and the method goes on
					// building the rest of the menu. If the exception happens before the three
					// Adds below, none of the overview items appear, although auto-login may
					// already have been enabled.
					try {
						// The network root is the grandparent of the connected panel node. Its
						// subnodes are walked as CTreeNodeNetwork entries.
						IConfigurationNode networkRoot = commHandler.PanelConnectedTo.m_oParent.m_oParent;
						MenuItem separator1 = new MenuItem("-");
						CExtendedMenuItem configOverview =
							new CExtendedMenuItem(m_oEnv.GetResource(10512));
						CExtendedMenuItem firmwareOverview =
							new CExtendedMenuItem(
								m_oEnv.GetResource(10513)
							);
						configOverview.Tag = m_oEnv.m_oCurrentTreeNode;
						configOverview.Modifier = ConfigOverview;
						firmwareOverview.Tag = m_oEnv.m_oCurrentTreeNode;
						firmwareOverview.Modifier =
							FirmwareOverview;
						// Outside template mode, auto-login is enabled as soon as a connected
						// panel is known.
						if (!m_oEnv.IsInTemplateMode) {
							multipleAutoLogin.Enabled = true;
						}
						// Both overview items start disabled. The first network whose PanelNode is
						// logged in or logically connected enables both. Example: for networks A
						// (no panel), B (panel neither logged in nor connected) and C (logically
						// connected), A and B are skipped, C enables both items and the loop
						// stops.
						firmwareOverview.Enabled = false;
						configOverview.Enabled = false;
						foreach (CTreeNodeNetwork network in networkRoot.m_oSubNodes) {
							if (network.PanelNode != null) {
								if (
									network.PanelNode.IsLoggedIn
									|| network.PanelNode.IsLogicallyConnected
								) {
									//Disable All Menu items in Template Mode
									if (m_oEnv.IsInTemplateMode) {
										// In template mode the loop stops at the first connected
										// panel without enabling anything, so both items stay
										// disabled.
										break;
									}
									firmwareOverview.Enabled = true;
									configOverview.Enabled = true;
									break;
								}
							}
						}
						CurrentContextMenu.MenuItems.Add(configOverview);
						CurrentContextMenu.MenuItems.Add(firmwareOverview);
						CurrentContextMenu.MenuItems.Add(separator1);
					} catch (Exception) {
					}
				}
			}
			// DAYS nodes get two items appended, with no Tag or Modifier set here.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DAYS") {
				MenuItem MIWorkDays = new MenuItem(m_oEnv.GetResource(93569));
				MenuItem MIHoliday = new MenuItem(m_oEnv.GetResource(93568));
				CurrentContextMenu.MenuItems.Add(MIWorkDays);
				CurrentContextMenu.MenuItems.Add(MIHoliday);
			}
			// The base class items are added unless the node is a remote keypad. A remote keypad
			// still gets them when IsAllowedForRemoteKeypad says so or when the node is named
			// CONNECTABLE_PANEL. The base result overwrites returnValue, which is still false at
			// this point.
			if ((!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode)) ||
			(m_oNetworkCheck.IsAllowedForRemoteKeypad(m_oEnv.m_oCurrentTreeNode)) ||
			(m_oEnv.m_oCurrentTreeNode.GetNodeName() == "CONNECTABLE_PANEL")) {
				returnValue = base.AddDetailsToContextMenu(CurrentContextMenu);
			}
			// Logical nodes and all other nodes take separate paths. Both act only when the
			// default node defines ppConnectedWith or ppConnectedWithControl. Such nodes get a
			// copy item inserted at index 0 and a separator at index 1, ahead of the base items.
			if (
				CMagicPanelSpecificHelperClass.IsLogicalNode(m_oEnv.m_oCurrentTreeNode)
			) {
				IConfigurationNode node = (IConfigurationNode)m_oEnv.m_oCurrentTreeNode;
				if (
					node.m_oDefaultNode.m_oDefaultProperties.ContainsKey(
						DefaultProperties.ppConnectedWith
					)
					|| node.m_oDefaultNode.m_oDefaultProperties.ContainsKey(
						DefaultProperties.ppConnectedWithControl
					)
				) {
					MenuItem MICopyContent;
					// Every path assigns MICopyContent. A PRINTER whose property (resource 68100)
					// is "PT_NET_PRINTER" gets the resource 93888 caption; every other case gets
					// resource 90336.
					if (node.GetNodeName() == "PRINTER") {
						if (
							node.GetPropertyValue(m_oEnv.GetResource(68100))
							== "PT_NET_PRINTER"
						) {
							// The network-printer item is enabled only when the printer has a
							// LinkedNode and that node has an ImportedFrom. A null at either level
							// disables it.
							CTreeNodePrinter oCurrentNode = (CTreeNodePrinter)node;
							MICopyContent =
								new MenuItem(m_oEnv.GetResource(93888));
							if (oCurrentNode.LinkedNode == null) {
								MICopyContent.Enabled = false;
							} else if (oCurrentNode.LinkedNode.ImportedFrom == null) {
								MICopyContent.Enabled = false;
							} else {
								MICopyContent.Enabled = true;
							}
						} else {
							MICopyContent =
								new MenuItem(m_oEnv.GetResource(90336));
						}
					} else {
						MICopyContent =
							new MenuItem(m_oEnv.GetResource(90336));
					}
					MenuItem MISeperator = new MenuItem("-");
					// Inserting by index puts the copy item first and its separator second, which
					// pushes every earlier item, including the base ones, down by two places.
					CurrentContextMenu.MenuItems.Add(0, MICopyContent);
					CurrentContextMenu.MenuItems.Add(1, MISeperator);
					// Marks the menu for the final trim: if nothing else sets returnValue,
					// everything after index 0 is removed.
					deleteOptions = true;
				}
			} else {
				IConfigurationNode node = (IConfigurationNode)m_oEnv.m_oCurrentTreeNode;
				if (
					node.m_oDefaultNode.m_oDefaultProperties.ContainsKey(
						DefaultProperties.ppConnectedWith
					)
					|| node.m_oDefaultNode.m_oDefaultProperties.ContainsKey(
						DefaultProperties.ppConnectedWithControl
					)
				) {
					// FBF100 nodes are excluded, so they get neither the copy-from item nor the
					// trim flag.
					if (node.GetNodeName() != "FBF100") {
						MenuItem MICopyContentFrom =
							new MenuItem(m_oEnv.GetResource(90337));
						MenuItem MISeperator = new MenuItem("-");
						CurrentContextMenu.MenuItems.Add(0, MICopyContentFrom);
						CurrentContextMenu.MenuItems.Add(1, MISeperator);
						// The item is enabled unless the node's saved usage-type value is
						// "MP_SI_INPUT". It is shown either way.
						MICopyContentFrom.Enabled =
						(
							CElementRelatedHelper.GetSaveValue(
								node,
								m_oCommonlyUsedResources.UsageType
							)
							!= "MP_SI_INPUT"
						);
						deleteOptions = true;
					}
				}
			}
			// Nodes whose default type is SENSORS or LSNi_RAS_TYPE enter this section. Both kinds
			// share the LSNMODULES lookup, but only non-RAS sensors receive items here.
			if (
				m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("SENSORS")
				|| m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("LSNi_RAS_TYPE")
			) {
				string sLSNInterfaceValue =
					m_oEnv.GetResource(20080);
				string sLSNTopologyValue =
					m_oEnv.GetResource(20045);
				// The two enum values are cut out of resource texts: the part after the first ';'
				// is split on ','. Example: for a text shaped "X;P,Q,R", this line yields P (index
				// 0) and the next one yields R (index 2). A text with fewer parts makes the
				// indexing throw IndexOutOfRangeException.
				string interfaceEnumPCBLoop =
					m_oEnv.GetResource(91006)
					.Split(';')[1]
					.Split(',')[0];
				string interfaceEnumLSNInternal =
					m_oEnv.GetResource(91085)
					.Split(';')[1]
					.Split(',')[2];
				IConfigurationNode selectedLSNInterfaceValue = null;
				// oTempNode keeps the node the menu is built for. It is the start of the ancestor
				// walk and the subject of the LsniEol4W device check.
				IConfigurationNode oTempNode = m_oEnv.m_oCurrentTreeNode;
				// Saving the Current Tree Node
				bool checkForRasSensor = LsniRasLogic.IsRasSensor(m_oEnv.m_oCurrentTreeNode);
				if (!checkForRasSensor) {
					// isSelectedLSN is static on CGenericNodeControl, so the value written here is
					// shared through the class, not held by this instance.
					CGenericNodeControl.isSelectedLSN = true;
					AddSensorRelatedItems(CurrentContextMenu);
				}
				else {
					CGenericNodeControl.isSelectedLSN = false;
				}

				// The node returned for "LSNMODULES" supplies the interface and topology values.
				// Those values decide which copy items and whether the default-type item are
				// enabled.
				selectedLSNInterfaceValue =
					(IConfigurationNode)
					oHelperClass.SetSelectedPPTypeNode(
						m_oEnv.m_oCurrentTreeNode,
						"LSNMODULES",
						true
					);
				if (!checkForRasSensor) {
					MenuItem MIcopyPCB =
						new MenuItem(m_oEnv.GetResource(90338));
					MenuItem MIcopyMPA =
						new MenuItem(m_oEnv.GetResource(90339));
					CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
					CurrentContextMenu.MenuItems.Add(MIcopyPCB);
					CurrentContextMenu.MenuItems.Add(MIcopyMPA);

					// Enable rules for the two copy items. An LSN-internal interface disables
					// both. Otherwise a PCB-loop topology disables MIcopyMPA and any other
					// topology disables MIcopyPCB, and then a coupler between the node and its
					// LSN_BUS disables both.
					if (
						selectedLSNInterfaceValue.IsEqualTo(
							sLSNInterfaceValue,
							interfaceEnumLSNInternal,
							true
						)
					) {
						MIcopyPCB.Enabled = false;
						MIcopyMPA.Enabled = false;
					} else {
						if (
							selectedLSNInterfaceValue.IsEqualTo(
								sLSNTopologyValue,
								interfaceEnumPCBLoop,
								true
							)
						) {
							MIcopyMPA.Enabled = false;
						} else {
							MIcopyPCB.Enabled = false;
						}
						// Walks up from the current node until it reaches a node named LSN_BUS,
						// checking each node's parent for the COUPLER default type. A coupler
						// anywhere on that path, including the direct parent, disables both items.
						// Example: for sensor → coupler → LSN_BUS, the first step finds the
						// coupler and stops.
						IConfigurationNode oParentNode = oTempNode;
						while (oParentNode.GetNodeName() != "LSN_BUS") {
							if (oParentNode.m_oParent.m_oDefaultNode.IsType("COUPLER")) {
								MIcopyPCB.Enabled = false;
								MIcopyMPA.Enabled = false;
								break;
							}
							oParentNode = oParentNode.m_oParent;
						}
					}
				}
				// The default-sensor-type item needs a non-RAS node whose LSNMODULES node has both
				// the PCB-loop topology and the LSN-internal interface. When that holds, the
				// internal-interface rule above has already disabled both copy items.
				if (
					selectedLSNInterfaceValue.IsEqualTo(
						sLSNTopologyValue,
						interfaceEnumPCBLoop,
						true
					)
					&& selectedLSNInterfaceValue.IsEqualTo(
						sLSNInterfaceValue,
						interfaceEnumLSNInternal,
						true
					)
					&& !checkForRasSensor
				) {
					bool fillSensorFlag = false;
					MenuItem MISeparatormenuItem = null;
					MenuItem MIfillInDefaultSensorType = null;
					MISeparatormenuItem = new MenuItem("-");
					MIfillInDefaultSensorType =
						new MenuItem(
							m_oEnv.GetResource(90266)
						);
					if (!checkForRasSensor) {
						CurrentContextMenu.MenuItems.Add(MISeparatormenuItem);
					}
					CurrentContextMenu.MenuItems.Add(MIfillInDefaultSensorType);

					if (bReadWritePermission) {
						string sSensorTypeValue =
							m_oEnv.GetResource(20011);
						// fillSensorFlag becomes true only with read/write permission and a sensor
						// type value that is neither "0" nor empty.
						if (
							!m_oEnv.m_oCurrentTreeNode.IsEqualTo(
								sSensorTypeValue,
								"0",
								true
							)
							&& !m_oEnv.m_oCurrentTreeNode.IsEqualTo(
								sSensorTypeValue,
								"",
								true
							)
						) {
							fillSensorFlag = true;
						}
					}
					// LsniEol4W devices always get the item disabled; all others follow
					// fillSensorFlag. Setting returnValue here keeps this menu from being trimmed.
					MIfillInDefaultSensorType.Enabled =
						NodeDomainExtension.IsDevice(oTempNode, DeviceNodeName.LsniEol4W)
							? false
							: fillSensorFlag;
					returnValue = true;
				}
			}
			// Starts an else-if chain on node name and type, so at most one of its branches runs
			// per node. FK100, DOW1171 and PANELMODULES nodes are handled further down in the same
			// chain.
			if (
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS"
				|| m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS_NAK100"
			) {
				MenuItem defAddress = null;
				defAddress = new MenuItem(m_oEnv.GetResource(90137));
				CurrentContextMenu.MenuItems.Add(defAddress);
				// defAddress is enabled exactly when bReadWritePermission is true.
				if (bReadWritePermission) {
					defAddress.Enabled = true;
				} else {
					defAddress.Enabled = false;
				}
				MenuItem lsnSummaryMenu = null;
				// Only the plain LSN_BUS gets the summary item, and it gets the by-type/by-name
				// submenu only when the bus has subnodes. LSN_BUS_NAK100 gets the address item
				// alone. Both kinds set returnValue.
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS") {
					lsnSummaryMenu = new MenuItem(m_oEnv.GetResource(92810));
					CurrentContextMenu.MenuItems.Add(lsnSummaryMenu);
					if (m_oEnv.m_oCurrentTreeNode.m_oSubNodes.Count != 0) {
						MenuItem MISumbyTypeName =
							new MenuItem(m_oEnv.GetResource(92824));
						CurrentContextMenu.MenuItems.Add(MISumbyTypeName);
						CExtendedMenuItem MISummaryByType =
							new CExtendedMenuItem(
								m_oEnv.GetResource(92822)
							);
						MISummaryByType.Modifier = SummaryByType;
						MISumbyTypeName.MenuItems.Add(MISummaryByType);
						CExtendedMenuItem MISummaryByName =
							new CExtendedMenuItem(
								m_oEnv.GetResource(92823)
							);
						MISummaryByName.Modifier = SummaryByName;
						MISumbyTypeName.MenuItems.Add(MISummaryByName);
					}
				}
				returnValue = true;
			} else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PANEL") {
				// With deferred loading in networked mode, a PANEL that is not a remote keypad
				// gets one item tagged with the node, followed by a separator. That item is unload
				// when IsUILoaded is true and reload when it is false.
				if (m_oEnv.NetworkedMode
					&& m_oEnv.DeferredLoading
					&& !m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
				{
					if (m_oEnv.m_oCurrentTreeNode.IsUILoaded)
					{
						CExtendedMenuItem itemUnLoadPanel = new CExtendedMenuItem(m_oEnv.GetResource(94331));
						itemUnLoadPanel.Tag = m_oEnv.m_oCurrentTreeNode;
						CurrentContextMenu.MenuItems.Add(itemUnLoadPanel);
					}
					else
					{
						CExtendedMenuItem itemReLoadPanel = new CExtendedMenuItem(m_oEnv.GetResource(94330));
						itemReLoadPanel.Tag = m_oEnv.m_oCurrentTreeNode;
						CurrentContextMenu.MenuItems.Add(itemReLoadPanel);
					}
					CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
				}
				MenuItem MIconfigSummary = null;
				MIconfigSummary =
					new MenuItem(m_oEnv.GetResource(92810));
				CurrentContextMenu.MenuItems.Add(MIconfigSummary);
				// The element summary submenu (by name and by LSN elements) appears only when the
				// panel has more than two subnodes. With two or fewer, only the config summary is
				// shown.
				if (m_oEnv.m_oCurrentTreeNode.m_oSubNodes.Count > 2) {
					MenuItem MIElementSummary =
						new MenuItem(m_oEnv.GetResource(92824));
					CurrentContextMenu.MenuItems.Add(MIElementSummary);
					CExtendedMenuItem MIConfigSummaryName =
						new CExtendedMenuItem(
							m_oEnv.GetResource(92823)
						);
					MIConfigSummaryName.Modifier = SummaryByName;
					MIElementSummary.MenuItems.Add(MIConfigSummaryName);
					CExtendedMenuItem MIConfigSummaryAddress =
						new CExtendedMenuItem(
							m_oEnv.GetResource(92827)
						);
					MIConfigSummaryAddress.Modifier = SummaryLSNElements;
					MIElementSummary.MenuItems.Add(MIConfigSummaryAddress);
				}
				// In single-panel mode the LED, siren and fixed-relay items are added after a
				// separator. They are enabled only while a communication handler exists and
				// reports LoggedIn.
				if (m_oEnv.SinglePanelMode) {
					MenuItem MILeds = null;
					MenuItem MISirens = null;
					MenuItem MIFixedRelays = null;
					MenuItem MISeperatormenuItem = null;
					MILeds = new MenuItem(m_oEnv.GetResource(92058));
					MISirens =
						new MenuItem(m_oEnv.GetResource(92060));
					MIFixedRelays =
						new MenuItem(m_oEnv.GetResource(92062));
					MISeperatormenuItem = new MenuItem("-");
					CCommunicationHandler commHandler =
						(CCommunicationHandler)
						m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
					if (commHandler != null && commHandler.LoggedIn) {
						MILeds.Enabled = true;
						MISirens.Enabled = true;
						MIFixedRelays.Enabled = true;
					} else {
						MILeds.Enabled = false;
						MISirens.Enabled = false;
						MIFixedRelays.Enabled = false;
					}
					CurrentContextMenu.MenuItems.Add(MISeperatormenuItem);
					CurrentContextMenu.MenuItems.Add(MILeds);
					CurrentContextMenu.MenuItems.Add(MISirens);
					CurrentContextMenu.MenuItems.Add(MIFixedRelays);
					returnValue = true;
				}
				// Networked panels also get the merge item after a separator.
				if (m_oEnv.NetworkedMode) {
					MenuItem MISeperatormenuItem = new MenuItem("-");
					MenuItem MIMergeFunctionality =
						new MenuItem(m_oEnv.GetResource(89459));
					CurrentContextMenu.MenuItems.Add(MISeperatormenuItem);
					CurrentContextMenu.MenuItems.Add(MIMergeFunctionality);
					returnValue = true;
				}
			} else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NETWORK") {
				// NETWORK entries are collected in custom_List, each with an
				// EnumsContextMenuIndex, and appended only at the end after sorting. Items added
				// straight to CurrentContextMenu inside this branch therefore land ahead of all of
				// them.
				List<Custom_contextmenu> custom_List = new List<Custom_contextmenu>();

				// The three overview containers are created up front. Later steps fill their
				// submenus, and itemValidationOverView and itemConfigOverView enter the list only
				// when those steps run.
				CExtendedMenuItem itemConfigOverView =
					new CExtendedMenuItem(m_resxConfigurationOverview);
				CExtendedMenuItem itemFirmwareOverView =
					new CExtendedMenuItem(m_resxFirmwareOverview);
				CExtendedMenuItem itemValidationOverView =
					new CExtendedMenuItem(m_resxValidationOverview);
				if (m_oEnv.NetworkedMode) {
					// The remove item's caption is the resource text, a space, and the network
					// node's default display name.
					MenuItem MIRemoveThesePanelsMnu =
						new MenuItem(
							m_oEnv.GetResource(89657)
							+ " "
							+ m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.m_sDefaultDisplayName
						);
					CExtendedMenuItem separator1 = new CExtendedMenuItem("-");
					custom_List.Add(
						new Custom_contextmenu(
							EnumsContextMenuIndex.MENU_INDEX_SEPERATOR1,
							separator1
						)
					);
					custom_List.Add(
						new Custom_contextmenu(
							EnumsContextMenuIndex.MENU_INDEX_REMOVE_THESE_PANELS,
							MIRemoveThesePanelsMnu
						)
					);
					// The item is enabled only when the network-panel dependency object for this
					// node reports DeletionPossible for the node and its LinkedTreeNode. It is
					// listed either way.
					if (
						((CNetworkPanelDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode))
							.DeletionPossible(
								m_oEnv.m_oCurrentTreeNode,
								m_oEnv.m_oCurrentTreeNode.LinkedTreeNode
							)
					) {
						MIRemoveThesePanelsMnu.Enabled = true;
					} else {
						MIRemoveThesePanelsMnu.Enabled = false;
					}
					// Remote keypads and OPC, MCP and FSI server nodes get no load-from items.
					// MILoadFromDefault goes straight into the menu but is hidden, while
					// MILoadFrom goes through the sorted list.
					if (
						!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode)
						&& !m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode)
						&& !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode)
						&& !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode)
					) {
						CExtendedMenuItem MILoadFrom = null;
						CExtendedMenuItem MILoadFromDefault = null;
						MILoadFrom = new CExtendedMenuItem(m_oEnv.GetResource(93832));
						MILoadFrom.Tag = m_oEnv.m_oCurrentTreeNode;
						MILoadFrom.Modifier = LoadFrom;
						MILoadFromDefault = new CExtendedMenuItem(m_oEnv.GetResource(93833));
						MILoadFromDefault.Tag = m_oEnv.m_oCurrentTreeNode;
						MILoadFromDefault.Modifier = LoadFromDefault;
						MILoadFromDefault.Visible = false;
						CurrentContextMenu.MenuItems.Add(MILoadFromDefault);
						custom_List.Add(
							new Custom_contextmenu(
								EnumsContextMenuIndex.MENU_INDEX_MI_LOADFROM_FILE,
								MILoadFrom
							)
						);
					}
					if (
						!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode)
						&& !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode)
						&& !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode)
					) {
						// Unload or reload is chosen as for PANEL nodes, but from the attached
						// PanelNode's IsUILoaded. These items go straight into the menu, ahead of
						// the sorted entries.
						if (m_oEnv.DeferredLoading && !m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode)
							&& (m_oEnv.m_oCurrentTreeNode as CTreeNodeNetwork).PanelNode != null)
						{
							// This assumes the network node is a CTreeNodeNetwork; it is reached
							// only when a panel node is attached.
							if ((m_oEnv.m_oCurrentTreeNode as CTreeNodeNetwork).PanelNode.IsUILoaded)
							{
								CExtendedMenuItem itemUnLoadPanel = new CExtendedMenuItem(m_oEnv.GetResource(94331));
								itemUnLoadPanel.Tag = m_oEnv.m_oCurrentTreeNode;
								CurrentContextMenu.MenuItems.Add(itemUnLoadPanel);
							}
							else
							{
								CExtendedMenuItem itemReLoadPanel = new CExtendedMenuItem(m_oEnv.GetResource(94330));
								itemReLoadPanel.Tag = m_oEnv.m_oCurrentTreeNode;
								CurrentContextMenu.MenuItems.Add(itemReLoadPanel);
							}
							CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
						}
						// The validation container always gets the validate and
						// validate-configuration items. The RDU item is added only for remote
						// keypads, which can reach this point because the block excludes only
						// server nodes.
						MenuItem MIValidate = new MenuItem(m_oEnv.GetResource(94194));
						((Menu)itemValidationOverView).MenuItems.Add(MIValidate);
						CExtendedMenuItem MIValidateConfiguration = null;
						MIValidateConfiguration =
							new CExtendedMenuItem(
								m_oEnv.GetResource(94153)
							);
						((Menu)itemValidationOverView).MenuItems.Add(MIValidateConfiguration);
						if (m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
						{
							CExtendedMenuItem MIValidateRDU = null;
							MIValidateRDU =
								new CExtendedMenuItem(
									m_oEnv.GetResource(94154)
								);
							((Menu)itemValidationOverView).MenuItems.Add(MIValidateRDU);
						}
						CExtendedMenuItem separatorenuItem = new CExtendedMenuItem("-");
						custom_List.Add(
							new Custom_contextmenu(
								EnumsContextMenuIndex.MENU_INDEX_SEPERATOR_VALIDATIONOVERVIEW,
								separatorenuItem
							)
						);
						custom_List.Add(
							new Custom_contextmenu(
								EnumsContextMenuIndex.MENU_INDEX_MI_VALIDATE_FILE,
								itemValidationOverView
							)
						);
					}
					// Every networked NETWORK node gets the right-management entry, with ShowNodes
					// as its Modifier.
					CExtendedMenuItem miRightManagement =
						new CExtendedMenuItem(
							m_oEnv.GetResource(93857)
						);
					miRightManagement.Modifier = ShowNodes;
					custom_List.Add(
						new Custom_contextmenu(
							EnumsContextMenuIndex.MENU_INDEX_RIGHT_MANAGEMENT,
							miRightManagement
						)
					);
				}
				if (m_oEnv.NetworkedMode) {
					// PanelNode may be null. Every later use either checks it first or only stores
					// it as a Tag.
					CTreeNodePanel panelNode =
						((CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode).PanelNode;
					if (
						!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode)
						&& !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode)
						&& !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode)
					) {
						MenuItem MIConfigSummaryMenu = null;
						MIConfigSummaryMenu =
							new MenuItem(m_oEnv.GetResource(92810));
						custom_List.Add(
							new Custom_contextmenu(
								EnumsContextMenuIndex.MENU_INDEX_MI_SUMMARYBY_MENU,
								MIConfigSummaryMenu
							)
						);
					}
					// Login is the only item here with a literal caption instead of a resource
					// text. All these items carry panelNode as Tag and a MessageTypes name as
					// Modifier. Siren compare and fixed-relay compare both use OutputCompare, so
					// Modifier alone does not tell them apart.
					CExtendedMenuItem MIConnect = new CExtendedMenuItem(m_oEnv.GetResource(92028));
					CExtendedMenuItem MILogin = new CExtendedMenuItem("Login");
					CExtendedMenuItem MIPanelStatus = new CExtendedMenuItem(m_oEnv.GetResource(92046));
					CExtendedMenuItem MILogout = new CExtendedMenuItem(m_oEnv.GetResource(92067));
					CExtendedMenuItem MILedCompare = new CExtendedMenuItem(m_oEnv.GetResource(92059));
					CExtendedMenuItem MISirenCompare = new CExtendedMenuItem(m_oEnv.GetResource(92061));
					CExtendedMenuItem MIFixedRelayCompare = new CExtendedMenuItem(m_oEnv.GetResource(92063));
					CExtendedMenuItem MILsnModulesOverview = new CExtendedMenuItem(m_oEnv.GetResource(92050));
					CExtendedMenuItem MILsnElementsOverview = new CExtendedMenuItem(m_oEnv.GetResource(92048));
					CExtendedMenuItem MIPanelTime = new CExtendedMenuItem(m_oEnv.GetResource(92030));
					CExtendedMenuItem MIDiagnosis = new CExtendedMenuItem(m_oEnv.GetResource(92044));
					CExtendedMenuItem MIlsnSmokeFirmwareVersion = new CExtendedMenuItem(m_oEnv.GetResource(92056));
					CExtendedMenuItem MIlsnSystemFirmwareVersion = new CExtendedMenuItem(m_oEnv.GetResource(92054));
					CExtendedMenuItem MIlsnSystemFirmwareDate = new CExtendedMenuItem(m_oEnv.GetResource(92052));
					// MIMergeFunctionality gets no Tag or Modifier. It is listed only for nodes
					// that are neither server nodes nor remote keypads.
					MenuItem MIMergeFunctionality = new MenuItem(m_oEnv.GetResource(89459));
					CCommunicationHandler commHandler =
						(CCommunicationHandler)
						m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
					MIConnect.Tag = panelNode;
					MILogin.Tag = panelNode;
					MIPanelStatus.Tag = panelNode;
					MILogout.Tag = panelNode;
					MIDiagnosis.Tag = panelNode;
					MILedCompare.Tag = panelNode;
					MISirenCompare.Tag = panelNode;
					MIFixedRelayCompare.Tag = panelNode;
					MILsnModulesOverview.Tag = panelNode;
					MILsnElementsOverview.Tag = panelNode;
					MIPanelTime.Tag = panelNode;
					MIlsnSmokeFirmwareVersion.Tag = panelNode;
					MIlsnSystemFirmwareVersion.Tag = panelNode;
					MIlsnSystemFirmwareDate.Tag = panelNode;
					MIConnect.Modifier = MessageTypes.Connect.ToString();
					MILogin.Modifier = MessageTypes.Login.ToString();
					MIPanelStatus.Modifier = MessageTypes.PanelStatus.ToString();
					MILogout.Modifier = MessageTypes.Logout.ToString();
					MIDiagnosis.Modifier = MessageTypes.Diagnosis.ToString();
					MILedCompare.Modifier = MessageTypes.LedCompare.ToString();
					MISirenCompare.Modifier = MessageTypes.OutputCompare.ToString();
					MIFixedRelayCompare.Modifier = MessageTypes.OutputCompare.ToString();
					MILsnModulesOverview.Modifier = MessageTypes.LsnModulesOverview.ToString();
					MILsnElementsOverview.Modifier = MessageTypes.LsnElementsOverview.ToString();
					MIPanelTime.Modifier = MessageTypes.PanelTime.ToString();
					MIlsnSmokeFirmwareVersion.Modifier = MessageTypes.SmokeFirmwareVersion.ToString();
					MIlsnSystemFirmwareVersion.Modifier = MessageTypes.SystemFirmwareVersion.ToString();
					MIlsnSystemFirmwareDate.Modifier = MessageTypes.SystemFirmwareDate.ToString();
					// Sets Enabled and Visible for every item; connect is hidden in all four
					// cases. When physically connected, IsLoggedIn chooses login or logout and
					// everything else is enabled. With a handler and a panel, a logical connection
					// shows logout and received state info shows login; otherwise logout is hidden
					// and the rest stay visible but disabled. With no handler or no panel, login
					// and the panel operations are enabled and logout is hidden.
					if (panelNode != null && panelNode.IsPhysicallyConnected) {
						if (!panelNode.IsLoggedIn) {
							MILogin.Enabled = true;
							MILogin.Visible = true;
							MILogout.Enabled = false;
							MILogout.Visible = false;
						} else {
							MILogin.Enabled = false;
							MILogin.Visible = false;
							MILogout.Enabled = true;
							MILogout.Visible = true;
						}
						MIConnect.Enabled = false;
						MIConnect.Visible = false;
						MIDiagnosis.Enabled = true;
						MILsnModulesOverview.Enabled = true;
						MILsnElementsOverview.Enabled = true;
						MIPanelTime.Enabled = true;
						itemFirmwareOverView.Enabled = true;
						MIlsnSmokeFirmwareVersion.Enabled = true;
						MIlsnSystemFirmwareVersion.Enabled = true;
						MIlsnSystemFirmwareDate.Enabled = true;
						MIDiagnosis.Visible = true;
						MILsnModulesOverview.Visible = true;
						MILsnElementsOverview.Visible = true;
						MIPanelTime.Visible = true;
						itemFirmwareOverView.Visible = true;
						MIlsnSmokeFirmwareVersion.Visible = true;
						MIlsnSystemFirmwareVersion.Visible = true;
						MIlsnSystemFirmwareDate.Visible = true;
						MIPanelStatus.Enabled = true;
						MIPanelStatus.Visible = true;
						MIFixedRelayCompare.Enabled = true;
						MIFixedRelayCompare.Visible = true;
						MILedCompare.Enabled = true;
						MILedCompare.Visible = true;
						MISirenCompare.Enabled = true;
						MISirenCompare.Visible = true;
					} else if (commHandler != null && panelNode != null) {
						if (panelNode.IsLogicallyConnected) {
							MIConnect.Enabled = false;
							MIConnect.Visible = false;
							MILogin.Enabled = false;
							MILogin.Visible = false;
							MIDiagnosis.Enabled = true;
							MISirenCompare.Enabled = true;
							MILsnModulesOverview.Enabled = true;
							MILsnElementsOverview.Enabled = true;
							MIPanelTime.Enabled = true;
							itemFirmwareOverView.Enabled = true;
							MIlsnSmokeFirmwareVersion.Enabled = true;
							MIlsnSystemFirmwareVersion.Enabled = true;
							MIlsnSystemFirmwareDate.Enabled = true;
							MIDiagnosis.Visible = true;
							MISirenCompare.Visible = true;
							MILsnModulesOverview.Visible = true;
							MILsnElementsOverview.Visible = true;
							MIPanelTime.Visible = true;
							itemFirmwareOverView.Visible = true;
							MIlsnSmokeFirmwareVersion.Visible = true;
							MIlsnSystemFirmwareVersion.Visible = true;
							MIlsnSystemFirmwareDate.Visible = true;
							MIPanelStatus.Enabled = true;
							MIPanelStatus.Visible = true;
							MILogout.Enabled = true;
							MILogout.Visible = true;
							MIFixedRelayCompare.Enabled = true;
							MIFixedRelayCompare.Visible = true;
							MILedCompare.Enabled = true;
							MILedCompare.Visible = true;
						} else if (panelNode.NodeStateInfoReceived) {
							MIConnect.Enabled = false;
							MIConnect.Visible = false;
							MILogin.Enabled = true;
							MILogin.Visible = true;
							MIDiagnosis.Enabled = true;
							MISirenCompare.Enabled = true;
							MILsnModulesOverview.Enabled = true;
							MILsnElementsOverview.Enabled = true;
							MIPanelTime.Enabled = true;
							itemFirmwareOverView.Enabled = true;
							MIlsnSmokeFirmwareVersion.Enabled = true;
							MIlsnSystemFirmwareVersion.Enabled = true;
							MIlsnSystemFirmwareDate.Enabled = true;
							MIDiagnosis.Visible = true;
							MISirenCompare.Visible = true;
							MILsnModulesOverview.Visible = true;
							MILsnElementsOverview.Visible = true;
							MIPanelTime.Visible = true;
							itemFirmwareOverView.Visible = true;
							MIlsnSmokeFirmwareVersion.Visible = true;
							MIlsnSystemFirmwareVersion.Visible = true;
							MIlsnSystemFirmwareDate.Visible = true;
							MIPanelStatus.Enabled = true;
							MIPanelStatus.Visible = true;
							MILogout.Enabled = false;
							MILogout.Visible = false;
							MIFixedRelayCompare.Enabled = true;
							MIFixedRelayCompare.Visible = true;
							MILedCompare.Enabled = true;
							MILedCompare.Visible = true;
						} else {
							MIConnect.Enabled = false;
							MIConnect.Visible = false;
							MILogin.Enabled = false;
							MILogin.Visible = true;
							MIDiagnosis.Enabled = false;
							MISirenCompare.Enabled = false;
							MILsnModulesOverview.Enabled = false;
							MILsnElementsOverview.Enabled = false;
							MIPanelTime.Enabled = false;
							itemFirmwareOverView.Enabled = false;
							MIlsnSmokeFirmwareVersion.Enabled = false;
							MIlsnSystemFirmwareVersion.Enabled = false;
							MIlsnSystemFirmwareDate.Enabled = false;
							MIDiagnosis.Visible = true;
							MISirenCompare.Visible = true;
							MILsnModulesOverview.Visible = true;
							MILsnElementsOverview.Visible = true;
							MIPanelTime.Visible = true;
							itemFirmwareOverView.Visible = true;
							MIlsnSmokeFirmwareVersion.Visible = true;
							MIlsnSystemFirmwareVersion.Visible = true;
							MIlsnSystemFirmwareDate.Visible = true;
							MIPanelStatus.Enabled = false;
							MIPanelStatus.Visible = true;
							MILogout.Enabled = false;
							MILogout.Visible = false;
							MIFixedRelayCompare.Enabled = false;
							MIFixedRelayCompare.Visible = true;
							MILedCompare.Enabled = false;
							MILedCompare.Visible = true;
						}
					} else {
						MIConnect.Enabled = false;
						MIConnect.Visible = false;
						MILogin.Enabled = true;
						MILogin.Visible = true;
						MIDiagnosis.Enabled = true;
						MISirenCompare.Enabled = true;
						MILsnModulesOverview.Enabled = true;
						MILsnElementsOverview.Enabled = true;
						MIPanelTime.Enabled = true;
						itemFirmwareOverView.Enabled = true;
						MIlsnSmokeFirmwareVersion.Enabled = true;
						MIlsnSystemFirmwareVersion.Enabled = true;
						MIlsnSystemFirmwareDate.Enabled = true;
						MIDiagnosis.Visible = true;
						MISirenCompare.Visible = true;
						MILsnModulesOverview.Visible = true;
						MILsnElementsOverview.Visible = true;
						MIPanelTime.Visible = true;
						itemFirmwareOverView.Visible = true;
						MIlsnSmokeFirmwareVersion.Visible = true;
						MIlsnSystemFirmwareVersion.Visible = true;
						MIlsnSystemFirmwareDate.Visible = true;
						MIPanelStatus.Enabled = true;
						MIPanelStatus.Visible = true;
						MILogout.Enabled = false;
						MILogout.Visible = false;
						MIFixedRelayCompare.Enabled = true;
						MIFixedRelayCompare.Visible = true;
						MILedCompare.Enabled = true;
						MILedCompare.Visible = true;
					}
					// Template mode leaves out the connect, login, diagnosis and compare items
					// entirely, whatever state the table above gave them.
					if (!m_oEnv.IsInTemplateMode) {
						if (
							!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode)
							&& !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode)
							&& !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode)
						) {
							// MIConnect goes straight into the menu, and every state case above
							// hides it. Login and diagnosis go into the sorted list.
							CurrentContextMenu.MenuItems.Add(MIConnect);
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_MI_LOGIN,
									MILogin
								)
							);
							CExtendedMenuItem separator2 = new CExtendedMenuItem("-");
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_SEPERATOR2,
									separator2
								)
							);
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_MI_DIAGNOSIS,
									MIDiagnosis
								)
							);
						}
						// Remote keypads lose the LED, siren and fixed-relay compare items but
						// keep login and diagnosis.
						if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode)
							&& !m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode)
							&& !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode)
							&& !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode)) {
							CExtendedMenuItem separator3 = new CExtendedMenuItem("-");
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_SEPERATOR3,
									separator3
								)
							);
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_MI_LED_COMPARE,
									MILedCompare
								)
							);
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_MI_SIREN_COMPARE,
									MISirenCompare
								)
							);
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_MI_FIXEDRELAY_COMPARE,
									MIFixedRelayCompare
								)
							);
						}
					}
					if (
						!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode)
						&& !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode)
						&& !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode)
					) {
						// Outside template mode, non-server nodes get panel time, panel status,
						// logout and two overview submenus. The configuration overview holds LSN
						// modules and elements; the firmware overview holds smoke firmware, system
						// firmware version and date. Logout is added directly, ahead of the sorted
						// entries.
						if (!m_oEnv.IsInTemplateMode) {
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_MI_PANEL_TIME,
									MIPanelTime
								)
							);
							CExtendedMenuItem separator4 = new CExtendedMenuItem("-");
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_SEPERATOR4,
									separator4
								)
							);
							((Menu)itemConfigOverView).MenuItems.Add(MILsnModulesOverview);
							((Menu)itemConfigOverView).MenuItems.Add(MILsnElementsOverview);
							CExtendedMenuItem separator5 = new CExtendedMenuItem("-");
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_SEPERATOR5,
									separator5
								)
							);
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_MILSNCNFIGURATION_OVERVIEWS,
									itemConfigOverView
								)
							);
							((Menu)itemFirmwareOverView).MenuItems.Add(
								MIlsnSmokeFirmwareVersion
							);
							((Menu)itemFirmwareOverView).MenuItems.Add(
								MIlsnSystemFirmwareVersion
							);
							((Menu)itemFirmwareOverView).MenuItems.Add(
								MIlsnSystemFirmwareDate
							);
							CExtendedMenuItem separator6 = new CExtendedMenuItem("-");
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_SEPERATOR6,
									separator6
								)
							);
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_MILSNFIRMWARE_OVERVIEWS,
									itemFirmwareOverView
								)
							);
							CExtendedMenuItem separator7 = new CExtendedMenuItem("-");
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_SEPERATOR7,
									separator7
								)
							);
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_MI_PANEL_STATUS,
									MIPanelStatus
								)
							);
							CurrentContextMenu.MenuItems.Add(
								MILogout
							);
							CExtendedMenuItem separator8 = new CExtendedMenuItem("-");
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_SEPERATOR8,
									separator8
								)
							);
						}
						// Non-server nodes get the merge entry unless they are remote keypads, and
						// this holds in template mode too.
						if (
							!m_oNetworkCheck.IsRemoteKeyPad(
								m_oEnv.m_oCurrentTreeNode
							)
						) {
							custom_List.Add(
								new Custom_contextmenu(
									EnumsContextMenuIndex.MENU_INDEX_MI_MERGE_FUNCTIONALITY,
									MIMergeFunctionality
								)
							);
						}
					}
					// Every networked NETWORK node sets returnValue. This includes server nodes,
					// which get only the separator, remove and right-management entries.
					returnValue = true;
				}
				// Sort uses Custom_contextmenu's own comparison, so that comparison, not the order
				// of the Add calls above, sets the final order of these entries. Each entry
				// appends its ExtendedMenuItem when set and otherwise its MenuItem; an entry with
				// neither adds nothing.
				custom_List.Sort();
				foreach (Custom_contextmenu customobj in custom_List) {
					if (customobj.ExtendedMenuItem != null) {
						CurrentContextMenu.MenuItems.Add(customobj.ExtendedMenuItem);
					} else if (customobj.MenuItem != null) {
						CurrentContextMenu.MenuItems.Add(customobj.MenuItem);
					}
				}
			} else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FK100") {
				bool bMenuItemState = true;
				MenuItem MIAccu = null;
				MenuItem MIClose = null;
				MIAccu = new MenuItem(m_oEnv.GetResource(90240));
				MIClose = new MenuItem(m_oEnv.GetResource(90241));
				CurrentContextMenu.MenuItems.Add(MIAccu);
				CurrentContextMenu.MenuItems.Add(MIClose);
				CCommunicationHandler commHandler =
					(CCommunicationHandler)
					m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				// FK100 and DOW1171 share one enable rule. Template mode disables the items. In
				// networked mode the PANEL node is found through SetSelectedTreeNode; the items
				// are enabled if it is physically or logically connected or has
				// NodeStateInfoReceived, or if IsPhysicalConnectionValid is false. Outside
				// networked mode, a logged-in handler is required. Example: networked, check
				// valid, panel neither connected nor informed gives disabled.
				if (m_oEnv.IsInTemplateMode) {
					bMenuItemState = false;
				} else if (m_oEnv.NetworkedMode) {
					CTreeNodePanel panel =
						(CTreeNodePanel)
						CExtendedHelperClass.SetSelectedTreeNode(
							m_oEnv.m_oCurrentTreeNode,
							"PANEL",
							true
						);
					if (IsPhysicalConnectionValid) {
						if (panel.IsPhysicallyConnected || panel.IsLogicallyConnected) {
							bMenuItemState = true;
						} else if (panel.NodeStateInfoReceived == true) {
							bMenuItemState = true;
						} else {
							bMenuItemState = false;
						}
					} else {
						bMenuItemState = true;
					}
				} else if (commHandler != null && commHandler.LoggedIn) {
					bMenuItemState = true;
				} else {
					bMenuItemState = false;
				}
				// Both items are always shown; only their Enabled state follows bMenuItemState.
				// Setting returnValue here keeps the menu from being trimmed.
				MIClose.Enabled = bMenuItemState;
				MIAccu.Enabled = bMenuItemState;
				returnValue = true;
			} else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DOW1171") {
				bool bMenuItemState = true;
				MenuItem MIHeaterTest = null;
				MIHeaterTest =
					new MenuItem(
						m_oEnv.GetResource(90242)
					);
				CurrentContextMenu.MenuItems.Add(MIHeaterTest);
				CCommunicationHandler commHandler =
					(CCommunicationHandler)
					m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				// Same enable rule as FK100, applied to the single heater-test item.
				if (m_oEnv.IsInTemplateMode) {
					bMenuItemState = false;
				} else if (m_oEnv.NetworkedMode) {
					CTreeNodePanel panel =
						(CTreeNodePanel)
						CExtendedHelperClass.SetSelectedTreeNode(
							m_oEnv.m_oCurrentTreeNode,
							"PANEL",
							true
						);
					if (IsPhysicalConnectionValid) {
						if (panel.IsPhysicallyConnected || panel.IsLogicallyConnected) {
							bMenuItemState = true;
						} else if (panel.NodeStateInfoReceived == true) {
							bMenuItemState = true;
						} else {
							bMenuItemState = false;
						}
					} else {
						bMenuItemState = true;
					}
				} else if (commHandler != null && commHandler.LoggedIn) {
					bMenuItemState = true;
				} else {
					bMenuItemState = false;
				}
				MIHeaterTest.Enabled = bMenuItemState;
				returnValue = true;
			}
			else if (
				m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("PANELMODULES")
			) {
				// Module nodes always get the config summary and a paste-module item. For
				// redundant LSN300/LSN1500 modules, the summary is removed again at the end of
				// this branch.
				MenuItem MIconfigSummary =
					new MenuItem(m_oEnv.GetResource(92810));
				CurrentContextMenu.MenuItems.Add(MIconfigSummary);

				MenuItem MISumbyTypeName;
				MenuItem MIPasteModule = new MenuItem(m_oEnv.GetResource(90314));
				if (
					m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN300_MODULE"
					|| m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN1500_MODULE"
				) {
					// The LSN dependency is looked up by node name. This whole block is skipped
					// for a redundant module.
					if (
						!((CLSNDependency)
						  m_oDependencyManager.GetDependencyObject(
							  m_oEnv.m_oCurrentTreeNode.GetNodeName()))
						.IsRedundantModule(
							m_oEnv.m_oCurrentTreeNode
						)
					) {
						// The by-type/by-name submenu needs GetNode("LSN_BUS") to return a node
						// that has subnodes.
						IConfigurationNode lsnBus = m_oEnv.m_oCurrentTreeNode.GetNode("LSN_BUS");
						if ((lsnBus != null) && (lsnBus.m_oSubNodes.Count != 0)) {
							MISumbyTypeName = new MenuItem(
								m_oEnv.GetResource(92824));
							CurrentContextMenu.MenuItems.Add(MISumbyTypeName);
							CExtendedMenuItem MISummaryByType =
								new CExtendedMenuItem(
									m_oEnv.GetResource(92822)
								);
							MISummaryByType.Modifier = SummaryByType;
							MISumbyTypeName.MenuItems.Add(MISummaryByType);
							CExtendedMenuItem MISummaryByName =
								new CExtendedMenuItem(
									m_oEnv.GetResource(92823)
								);
							MISummaryByName.Modifier = SummaryByName;
							MISumbyTypeName.MenuItems.Add(MISummaryByName);
						}
						// In networked mode an item captioned by resource 92826 is appended. On
						// panels 2.8 and above it is followed by an item tagged with the module,
						// whose Modifier is MultipleOperations_Deletion.
						if (m_oEnv.NetworkedMode) {
							MenuItem MISeparatormenuItem = new MenuItem(m_oEnv.GetResource(92826));
							CurrentContextMenu.MenuItems.Add(MISeparatormenuItem);
							if (m_oEnv.IsPanel_2_8_And_Above) {
								CExtendedMenuItem MIModifyConfigParas =
									new CExtendedMenuItem(
										m_oEnv.GetResource(10534)
									);
								MIModifyConfigParas.Tag = m_oEnv.m_oCurrentTreeNode;
								MIModifyConfigParas.Modifier =
									MultipleOperations_Deletion;
								CurrentContextMenu.MenuItems.Add(MIModifyConfigParas);
							}
						}
						// For a stub topology, the module's direct children named LSN_BUS are
						// counted, and the port-changing item appears only when there is more than
						// one. Example: two LSN_BUS children give nodeCount 2 and the item is
						// added. With exactly one bus, the shift item is offered on the bus itself
						// further down.
						if (
							m_oHelperClass.GetSaveValue(
								m_oEnv.GetResource(20045),
								m_oEnv.m_oCurrentTreeNode
							)
							== "TOPOT_STUB"
						) {
							int itemOtherNodesCount =
								m_oEnv.m_oCurrentTreeNode.m_iNoOfSubNodes;
							int nodeCount = 0;
							for (
								int index = 0;
								index < itemOtherNodesCount;
								index++
							) {
								if (
									m_oEnv.m_oCurrentTreeNode.GetNode(index)
									.GetNodeName()
									== "LSN_BUS"
								) {
									nodeCount++;
								}
							}
							if (nodeCount > 1) {
								CExtendedMenuItem MIChangingPort =
									new CExtendedMenuItem(
										m_oEnv.GetResource(40294)
									);
								CurrentContextMenu.MenuItems.Add(MIChangingPort);
							}
						}
					}
				}
				// The separator is explicitly disabled. The paste item follows it and stays
				// disabled until the connection rules below enable it.
				MenuItem MISeparatormenuItem2 = new MenuItem("-");
				MISeparatormenuItem2.Enabled = false;
				CurrentContextMenu.MenuItems.Add(MISeparatormenuItem2);
				CurrentContextMenu.MenuItems.Add(MIPasteModule);
				MIPasteModule.Enabled = false;
				CCommunicationHandler commHandler =
					(CCommunicationHandler)
					m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				// Paste follows the same rule as FK100, with template mode checked inside each
				// mode branch.
				if (m_oEnv.NetworkedMode) {
					CTreeNodePanel panel =
						(CTreeNodePanel)
						CExtendedHelperClass.SetSelectedTreeNode(
							m_oEnv.m_oCurrentTreeNode,
							"PANEL",
							true
						);
					if (m_oEnv.IsInTemplateMode) {
						MIPasteModule.Enabled = false;
					} else if (IsPhysicalConnectionValid) {
						if (panel.IsPhysicallyConnected || panel.IsLogicallyConnected) {
							MIPasteModule.Enabled = true;
						} else if (panel.NodeStateInfoReceived == true) {
							MIPasteModule.Enabled = true;
						} else {
							MIPasteModule.Enabled = false;
						}
					} else {
						MIPasteModule.Enabled = true;
					}
				} else {
					if (m_oEnv.IsInTemplateMode) {
						MIPasteModule.Enabled = false;
					} else if (commHandler != null && commHandler.LoggedIn) {
						MIPasteModule.Enabled = true;
					} else {
						MIPasteModule.Enabled = false;
					}
				}

				// Replacing blank LSN module with original LSN module
				if (
					m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN300_MODULE"
					|| m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN1500_MODULE"
				) {
					// Replace-module uses the same rule, except that outside networked mode it
					// also needs GetMasterModule to return null.
					bool bMenuItemState = true;
					CLSNDependency lsnDependency =
						(CLSNDependency)
						m_oDependencyManager.GetDependencyObject(
							m_oEnv.m_oCurrentTreeNode.GetNodeName()
						);
					IConfigurationNode masterModule =
						lsnDependency.GetMasterModule(m_oEnv.m_oCurrentTreeNode);

					MenuItem MIreplaceModule = new MenuItem(m_oEnv.GetResource(90255));
					CurrentContextMenu.MenuItems.Add(MIreplaceModule);

					MenuItem MIFullRestorationMenuItem =
						new MenuItem(m_oEnv.GetResource(40093));
					MenuItem MIValidateLSNModuleRestoration =
						new MenuItem(
							m_oEnv.GetResource(40095)
						);
					MenuItem MIValidateLSNModuleFileRestoration =
						new MenuItem(
							m_oEnv.GetResource(40096)
						);
					// The restoration submenu holds the file-restoration item at index 0 and the
					// validation item at index 1.
					MIFullRestorationMenuItem.MenuItems.Add(
						0,
						MIValidateLSNModuleFileRestoration
					);
					MIFullRestorationMenuItem.MenuItems.Add(
						1,
						MIValidateLSNModuleRestoration
					);
					if (
						m_oEnv.IsPanel_2_7_And_Above
						&& !lsnDependency.IsRedundantModule(m_oEnv.m_oCurrentTreeNode)
					) {
						// Inserted at menu position 5 instead of appended, so where it lands
						// depends on how many items came before it. Only non-redundant modules on
						// panels 2.7 and above get it.
						CurrentContextMenu.MenuItems.Add(5, MIFullRestorationMenuItem);
					}
					if (m_oEnv.IsInTemplateMode) {
						bMenuItemState = false;
					} else if (m_oEnv.NetworkedMode) {
						CTreeNodePanel panel =
							(CTreeNodePanel)
							CExtendedHelperClass.SetSelectedTreeNode(
								m_oEnv.m_oCurrentTreeNode,
								"PANEL",
								true
							);
						if (IsPhysicalConnectionValid) {
							if (
								panel.IsPhysicallyConnected
								|| panel.IsLogicallyConnected
							) {
								bMenuItemState = true;
							} else if (panel.NodeStateInfoReceived == true) {
								bMenuItemState = true;
							} else {
								bMenuItemState = false;
							}
						} else {
							bMenuItemState = true;
						}
					} else if (
						commHandler != null
						&& commHandler.LoggedIn
						&& masterModule == null
					) {
						bMenuItemState = true;
					} else {
						bMenuItemState = false;
					}
					MIreplaceModule.Enabled = bMenuItemState;
					// Redundant modules lose the config summary added at the start of this branch.
					// returnValue is set for both module kinds.
					if (lsnDependency.IsRedundantModule(m_oEnv.m_oCurrentTreeNode)) {
						CurrentContextMenu.MenuItems.Remove(MIconfigSummary);
					}
					returnValue = true;
				}
			}
			// Observers of IContextMenuCreateObservable receive the node, the menu, the
			// environment, the helper and IsPhysicalConnectionValid. Items added below are
			// appended after anything observers put into the menu during this call.
			ServiceLocator.GetService<IContextMenuCreateObservable>().Notify(new ContextMenuCreateObserverContext(
					m_oEnv.m_oCurrentTreeNode,
					CurrentContextMenu,
					m_oEnv,
					m_oHelperClass,
					IsPhysicalConnectionValid
				));
			//Add Paste option for FAT100
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FAT" && m_oEnv.NetworkedMode) {
				// Networked FAT nodes get a separator and a paste item. This section leaves
				// returnValue unchanged.
				MenuItem miSeparatormenuItem = new MenuItem("-");
				CurrentContextMenu.MenuItems.Add(miSeparatormenuItem);
				MenuItem MIPasteModule =
					new MenuItem(m_oEnv.GetResource(94136));
				CurrentContextMenu.MenuItems.Add(MIPasteModule);
			}
			// Add New Template ands Add From Template if node is of type "LOGICAL_WITH_RULES"
			if (
				m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("LOGICAL_WITH_RULES")
				|| m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType(
					"LOGICAL_WITH_OPTIONAL_RULES"
				)
			) {
				// Both template items carry the node as Tag. They are disabled for nodes named FAT
				// or NAC. They are also disabled for a default node named NAC when any node filled
				// in by GetConnectedNodes is an MSS400 or MSS401.
				CExtendedMenuItem MIAddNewTeplate =
					new CExtendedMenuItem(
						m_oEnv.GetResource(93570)
					);
				CExtendedMenuItem MIAddFromTeamplate =
					new CExtendedMenuItem(
						m_oEnv.GetResource(93571)
					);
				MIAddNewTeplate.Modifier = AddNewTemplate;
				MIAddNewTeplate.Tag = m_oEnv.m_oCurrentTreeNode;
				MIAddFromTeamplate.Modifier = AddFromTemplate;
				MIAddFromTeamplate.Tag = m_oEnv.m_oCurrentTreeNode;
				CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
				CurrentContextMenu.MenuItems.Add(MIAddNewTeplate);
				CurrentContextMenu.MenuItems.Add(MIAddFromTeamplate);
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FAT" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NAC") {
					MIAddNewTeplate.Enabled = false;
					MIAddFromTeamplate.Enabled = false;
				}
				List<IConfigurationNode> foundNodes = new List<IConfigurationNode>();
				IConfigurationNode connectedNode = null;
				if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.m_sNodeName == "NAC") {
					CMagicPanelSpecificHelperClass.GetConnectedNodes(
						m_oEnv.m_oCurrentTreeNode,
						foundNodes,
						m_oEnv
					);
					foreach (IConfigurationNode diag_node in foundNodes) {
						connectedNode = diag_node;
						if (
							connectedNode.m_oDefaultNode.m_sNodeName == "MSS400"
							|| connectedNode.m_oDefaultNode.m_sNodeName == "MSS401"
						) {
							MIAddNewTeplate.Enabled = false;
							MIAddFromTeamplate.Enabled = false;
						}
					}
				}
			}
			if (
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LED_PORT_LED_MODULE"
				|| m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LED_PORT"
				|| m_oEnv.m_oCurrentTreeNode.GetNodeName() == "SWITCHPOINT"
			) {
				List<IConfigurationNode> assignedNodes = new List<IConfigurationNode>();
				List<IConfigurationNode> freeNodes = new List<IConfigurationNode>();
				// The dependency is looked up by node name first and, if that gives null, by the
				// default node's NTM type. With a dependency, an empty assigned list disables the
				// add-condition item; otherwise the first assigned node becomes its Tag. Without a
				// dependency the item stays enabled with no Tag.
				CSingleLogicalClassBaseDependency logicalClassDependency =
					(CSingleLogicalClassBaseDependency)
					m_oDependencyManager.GetDependencyObject(
						m_oEnv.m_oCurrentTreeNode.GetNodeName()
					);
				if (logicalClassDependency == null) {
					logicalClassDependency =
						(CSingleLogicalClassBaseDependency)
						m_oDependencyManager.GetDependencyObject(
							m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.GetType(
								DefaultProperties.NTM
							)
						);
				}
				CExtendedMenuItem MIAddCondition =
					new CExtendedMenuItem(
						m_oEnv.GetResource(83404)
					);
				MIAddCondition.Modifier = AddActivatingCondition;
				if (logicalClassDependency != null) {
					logicalClassDependency.GetAssignedAndFreeNodes(
						assignedNodes,
						freeNodes,
						m_oEnv.m_oCurrentTreeNode
					);
					if (assignedNodes.Count <= 0) {
						MIAddCondition.Enabled = false;
					} else {
						MIAddCondition.Tag = assignedNodes[0];
					}
				}
				CurrentContextMenu.MenuItems.Add(MIAddCondition);
				returnValue = true;
			}
			// ReferenceTopology
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS") {
				// Reference topology reads two saved values of the bus's parent. Unless the first
				// (resource 20080) is "LSN_TTAP", a separator and the stub/loop pair are added
				// with the active one disabled. "TOPOT_LOOP" in the second value (resource 20045)
				// disables MILoop; any other value disables MITStub.
				string loc_topology_stub = m_oEnv.GetResource(20080);
				string loc_loop_stub = m_oEnv.GetResource(20045);
				MenuItem MITStub = new MenuItem(m_oEnv.GetResource(90338));
				MenuItem MILoop = new MenuItem(m_oEnv.GetResource(90339));
				IConfigurationNode lsnNode2 = m_oEnv.m_oCurrentTreeNode.m_oParent;
				if (
					oHelperClass.GetSaveValue(loc_topology_stub, lsnNode2)
					!= "LSN_TTAP"
				) {
					CurrentContextMenu.MenuItems.Add(
						new MenuItem("-")
					); // add an empty space before reference topology
					CurrentContextMenu.MenuItems.Add(MITStub);
					CurrentContextMenu.MenuItems.Add(MILoop);
					if (
						oHelperClass.GetSaveValue(loc_loop_stub, lsnNode2)
						== "TOPOT_LOOP"
					) {
						MILoop.Enabled = false;
					} else {
						MITStub.Enabled = false;
					}
				}
				//  Shift Ports Submenu
				if (
					m_oHelperClass.GetSaveValue(
						m_oEnv.GetResource(20045),
						lsnNode2
					)
					== "TOPOT_STUB"
					)
				 {
					// Counts the parent's children named LSN_BUS. The shift-port item appears only
					// when exactly one exists; the module branch above handles more than one.
					int itemOtherNodesCount =
						lsnNode2.m_iNoOfSubNodes;
					int nodeCount = 0;
					for (
						int index = 0;
						index < itemOtherNodesCount;
						index++
					) {
						if (
							lsnNode2.GetNode(index).GetNodeName()
							== "LSN_BUS"
						) {
							nodeCount++;
						}
					}
					if (nodeCount == 1) {
						int port_val = 1;
						CExtendedMenuItem MIChangingPort = null;
						string port_title = "";
						port_val =
							CBasicHelperClass.ConvertToInt(
								m_oEnv.m_oCurrentTreeNode.GetPropertyValue(
									m_oCommonlyUsedResources.Port
								));
						// The caption names the other port: Port 1 gives the resource text plus "
						// 2", and Port 2 gives " 1". Any other value leaves the caption empty.
						if (port_val == 1) {
							port_title =
								m_oEnv.GetResource(
									40293
								)
								+ " 2";
						} else if (port_val == 2) {
							port_title =
								m_oEnv.GetResource(
									40293
								)
								+ " 1";
						}
						MIChangingPort = new CExtendedMenuItem(port_title);
						MIChangingPort.Modifier = ShiftPort;
						CurrentContextMenu.MenuItems.Add(MIChangingPort);
					}
				}
			} else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NODES") {
				// NODES, networked RIGHT_MANAGEMENT and networked SCHEDULER nodes get fixed item
				// lists with no enable rules. The NODES items here come after the
				// connect/disconnect group added near the top.
				MenuItem MIOperatorLevelMenu = new MenuItem(m_oEnv.GetResource(93809));
				CurrentContextMenu.MenuItems.Add(MIOperatorLevelMenu);
				MenuItem MISeparatormenuItem =
					new MenuItem(
						m_oEnv.GetResource(93886)
					);
				CurrentContextMenu.MenuItems.Add(MISeparatormenuItem);
				MenuItem MIRemoveMenuItem =
					new MenuItem(m_oEnv.GetResource(94026));
				CurrentContextMenu.MenuItems.Add(MIRemoveMenuItem);
				MenuItem MISeparator = new MenuItem(m_oEnv.GetResource(92810));
				CurrentContextMenu.MenuItems.Add(MISeparator);
				MenuItem MINodeListMenu = new MenuItem(m_oEnv.GetResource(93875));
				CurrentContextMenu.MenuItems.Add(MINodeListMenu);
				MenuItem MIReportMenu = new MenuItem(m_oEnv.GetResource(93999));
				CurrentContextMenu.MenuItems.Add(MIReportMenu);
				MenuItem MIUpdateMenu = new MenuItem(m_oEnv.GetResource(94163));
				CurrentContextMenu.MenuItems.Add(MIUpdateMenu);
				MenuItem MIValidateMenu = new MenuItem(m_oEnv.GetResource(94194));
				CurrentContextMenu.MenuItems.Add(MIValidateMenu);
				returnValue = true;
			} else if (
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "RIGHT_MANAGEMENT"
				&& m_oEnv.NetworkedMode
			) {
				MenuItem MISeparatormenuItem = new MenuItem("-");
				CurrentContextMenu.MenuItems.Add(MISeparatormenuItem);
				MenuItem MIAddPanelUnit = new MenuItem(m_oEnv.GetResource(89459));
				CurrentContextMenu.MenuItems.Add(MIAddPanelUnit);
				returnValue = true;
			} else if (
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "SCHEDULER"
				&& m_oEnv.NetworkedMode
			) {
				MenuItem MIMergeEvents =
					new MenuItem(m_oEnv.GetResource(94142));
				MenuItem MIMergeEventsFrom =
					new MenuItem(
						m_oEnv.GetResource(94143)
					);
				MenuItem MIMergeEventsFromFile =
					new MenuItem(m_oEnv.GetResource(94144));
				MIMergeEvents.MenuItems.Add(MIMergeEventsFrom);
				MIMergeEvents.MenuItems.Add(MIMergeEventsFromFile);
				CurrentContextMenu.MenuItems.Add(MIMergeEvents);
				returnValue = true;
			}
			if (
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER"
				|| m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER"
			) {
				// Networked counters split on LinkedNode. An unlinked counter gets the add-used
				// and invisible-device items and sets returnValue. A linked counter gets the
				// open-original and delete items without setting it.
				if (m_oEnv.NetworkedMode) {
					if (
						((CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode).LinkedNode == null
					) {
						MenuItem MIAddUsedCounter =
							new MenuItem(
								m_oEnv.GetResource(87602)
							);
						CurrentContextMenu.MenuItems.Add(MIAddUsedCounter);
						MenuItem MIInvisibleDevice =
							new MenuItem(
								m_oEnv.GetResource(87603)
							);
						CurrentContextMenu.MenuItems.Add(MIInvisibleDevice);
						returnValue = true;
					} else {
						MenuItem MIOpenOriginalFile =
							new MenuItem(
								m_oEnv.GetResource(93845)
							);
						CurrentContextMenu.MenuItems.Add(MIOpenOriginalFile);
						MenuItem MIDeleteCTNetwork =
							new MenuItem(
								m_oEnv.GetResource(93852)
							);
						CurrentContextMenu.MenuItems.Add(MIDeleteCTNetwork);
					}
				}
			}
			if (
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER"
				&& m_oEnv.NetworkedMode
			) {
				CTreeNodePrinter oCurrentNode =
					(CTreeNodePrinter)m_oEnv.m_oCurrentTreeNode;
				string sPrinterMode =
					m_oEnv.m_oCurrentTreeNode.GetPropertyValue(
						m_oEnv.GetResource(20065)
					);
				// Only local printers in networked mode get items here, split on LinkedNode the
				// same way as counters. The two add items are disabled when the printer mode value
				// equals FixedPhysicalAddresses.EmptyPortAddress.
				if (oCurrentNode.IsLocalPrinter) {
					if (((CExportableSi)oCurrentNode).LinkedNode == null) {
						MenuItem MIAddUsedSI =
							new MenuItem(
								m_oEnv.GetResource(87602)
							);
						CurrentContextMenu.MenuItems.Add(MIAddUsedSI);
						MenuItem MIAddInvisibleSI =
							new MenuItem(
								m_oEnv.GetResource(87603)
							);
						CurrentContextMenu.MenuItems.Add(MIAddInvisibleSI);
						if (
							sPrinterMode
							== FixedPhysicalAddresses.EmptyPortAddress
						) {
							MIAddUsedSI.Enabled = false;
							MIAddInvisibleSI.Enabled = false;
						}
						returnValue = true;
					} else {
						MenuItem MIOpenOriginalFile =
							new MenuItem(
								m_oEnv.GetResource(93845)
							);
						CurrentContextMenu.MenuItems.Add(MIOpenOriginalFile);
						MenuItem MIDeleteCTNetwork =
							new MenuItem(
								m_oEnv.GetResource(93852)
							);
						CurrentContextMenu.MenuItems.Add(MIDeleteCTNetwork);
					}
				}
			}
			if (
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER_ADMIN"
				&& m_oEnv.NetworkedMode
			) {
				// The add-printer item is always shown, and CanPrinterBeAdded decides whether it
				// is enabled. This section and the single replicated, used and remote nodes below
				// leave returnValue unchanged; the plural list nodes set it.
				CReplicationOfMiscSis oReplicate = new CReplicationOfMiscSis(m_oEnv);
				MenuItem MIAddPrinter;
				MIAddPrinter =
					new MenuItem(
						m_oEnv.GetResource(94037)
					);
				CurrentContextMenu.MenuItems.Add(MIAddPrinter);
				if (!oReplicate.CanPrinterBeAdded(m_oEnv.m_oCurrentTreeNode)) {
					MIAddPrinter.Enabled = false;
				}
			}
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_SI") {
				MenuItem MIDeleteCTNetworkReplicatedSI =
					new MenuItem(
						m_oEnv.GetResource(93845)
					);
				CurrentContextMenu.MenuItems.Add(MIDeleteCTNetworkReplicatedSI);
			}
			if (
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER_ADMIN"
				&& m_oEnv.NetworkedMode
			) {
				CExtendedMenuItem MIAddCounter =
					new CExtendedMenuItem(
						m_oEnv.GetResource(93842)
					);
				// The add-counter item carries the node as Tag and ImportReplicatedCounter as
				// Modifier.
				MIAddCounter.Tag = m_oEnv.m_oCurrentTreeNode;
				MIAddCounter.Modifier = ImportReplicatedCounter;
				CurrentContextMenu.MenuItems.Add(MIAddCounter);
			}
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_COUNTER") {
				MenuItem MIDeleteCTNetworkReplicatedCounter =
					new MenuItem(
						m_oEnv.GetResource(93845)
					);
				CurrentContextMenu.MenuItems.Add(
					MIDeleteCTNetworkReplicatedCounter
				);
			}
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_COUNTER") {
				MenuItem MIOpenOriginalCounter =
					new MenuItem(
						m_oEnv.GetResource(93851)
					);
				CTreeNodeImportedCounter oCurrentNode =
					m_oEnv.m_oCurrentTreeNode as CTreeNodeImportedCounter;
				// Open-original needs both the counter's ImportedFrom and its LinkedNode. Either
				// one being null disables the item.
				if (
					oCurrentNode.ImportedFrom == null
					|| ((CTreeNodeCounter)oCurrentNode).LinkedNode == null
				) {
					MIOpenOriginalCounter.Enabled = false;
				} else {
					MIOpenOriginalCounter.Enabled = true;
				}
				CurrentContextMenu.MenuItems.Add(MIOpenOriginalCounter);
			}
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REMOTE_COUNTER") {
				MenuItem MIOpenOriginalCounter =
					new MenuItem(
						m_oEnv.GetResource(93851)
					);
				CTreeNodeCounter oCurrentNode =
					m_oEnv.m_oCurrentTreeNode as CTreeNodeCounter;
				// For a remote counter, the linked node is read as a CTreeNodeImportedCounter and
				// its ImportedFrom decides. No linked node also disables the item.
				if (oCurrentNode.LinkedNode == null) {
					MIOpenOriginalCounter.Enabled = false;
				} else if (
					((CTreeNodeImportedCounter)oCurrentNode.LinkedNode).ImportedFrom
					== null
				) {
					MIOpenOriginalCounter.Enabled = false;
				} else {
					MIOpenOriginalCounter.Enabled = true;
				}
				CurrentContextMenu.MenuItems.Add(MIOpenOriginalCounter);
			}
			// USED_SI nodes whose SiType is "MP_SI_FBF" get nothing here. The others get
			// open-original, enabled when ImportedFrom is set.
			if (
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_SI"
				&& m_oEnv.m_oCurrentTreeNode.GetPropertyValue(
					m_oCommonlyUsedResources.SiType
				) != "MP_SI_FBF"
			) {
				MenuItem MIOpenOriginalSI =
					new MenuItem(
						m_oEnv.GetResource(93888)
					);
				if (
					(m_oEnv.m_oCurrentTreeNode as CImportedSi).ImportedFrom
					== null
				) {
					MIOpenOriginalSI.Enabled = false;
				} else {
					MIOpenOriginalSI.Enabled = true;
				}
				CurrentContextMenu.MenuItems.Add(MIOpenOriginalSI);
			}
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_SIS") {
				MenuItem MIRemoveAllMenuItem =
					new MenuItem(
						m_oEnv.GetResource(40277)
					);
				CurrentContextMenu.MenuItems.Add(MIRemoveAllMenuItem);
				returnValue = true;
			}
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_SIS") {
				MenuItem MIRemoveAllMenuItem =
					new MenuItem(m_oEnv.GetResource(40278));
				CurrentContextMenu.MenuItems.Add(MIRemoveAllMenuItem);
				MenuItem MIRefreshMenuItem =
					new MenuItem(m_oEnv.GetResource(94102));
				CurrentContextMenu.MenuItems.Add(MIRefreshMenuItem);
				returnValue = true;
			}
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_COUNTERS") {
				MenuItem MIAdd =
					new MenuItem(
						m_oEnv.GetResource(40285)
					);
				CurrentContextMenu.MenuItems.Add(MIAdd);
				returnValue = true;
			}
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_COUNTERS") {
				MenuItem MIAdd =
					new MenuItem(
						m_oEnv.GetResource(40286)
					);
				CurrentContextMenu.MenuItems.Add(MIAdd);
				returnValue = true;
			}
			// The |= operator calls AddDocumentationContextMenu whatever returnValue already
			// holds, so documentation items are offered for every node.
			returnValue |= AddDocumentationContextMenu(CurrentContextMenu);
			// Trim step: runs when a copy item was inserted at index 0 and neither a section, the
			// base call nor the documentation step set returnValue. Items are then removed from
			// index 1 until one remains. Example: copy item, separator and three base items (five
			// items) take four RemoveAt(1) calls, leaving only the copy item. The flag is then
			// forced to true.
			if (deleteOptions && returnValue == false) {
				while (CurrentContextMenu.MenuItems.Count > 1) {
					CurrentContextMenu.MenuItems.RemoveAt(1);
				}
				returnValue = true;
			}
			return returnValue;
		}
	}
}
