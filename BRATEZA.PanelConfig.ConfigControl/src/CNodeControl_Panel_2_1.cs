/*
 * Builds the right-click context menu for the configuration tree node held in
 * m_oEnv.m_oCurrentTreeNode, adding, enabling, disabling and hiding entries by node name or type,
 * panel version flags, networked, template and single-panel modes, write permission and the
 * connection state read from the communication handler. Nearly every check reads that current
 * node, so it must be set before the call. The base implementation is called part way through, and
 * most of the node-specific blocks after it are independent if statements, so one node can collect
 * entries from several of them. Part of the work runs between Notify and AfterNotify on the
 * context-menu observable. The return value reports whether entries were contributed, and a menu
 * whose only contribution is a go-to-physical or go-to-logical entry is cut back to that first
 * item.
 */
using BRATEZA.PanelConfig.TransferToolMessages;
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.ConfigControl
{
	#region Type Alias
	using PanelNode = BRATEZA.PanelConfig.MagicPanelDataObjects.CTreeNodePanel;
	using IConfigurationNode = BRATEZA.PanelConfig.Common.IConfigurationNode;
	#endregion

    public partial class CNodeControl_Panel_2_1 : CNodeControl
    {
		#region Override

		/// <summary>
		/// Fills CurrentContextMenu for the current node and returns true when the base call, a
		/// node block or the documentation entries reported added items. bMenuAdded is not assigned
		/// before the base call, so the base result is its first value. Later blocks only set it to
		/// true or OR into it, so once true it stays true.
		/// </summary>
		public override bool AddDetailsToContextMenu(System.Windows.Forms.ContextMenu CurrentContextMenu)
        {
            // bMenuAdded is the returned result. customAdded records that a go-to entry was
            // inserted at index 0, and together with bMenuAdded it decides the pruning at the end
            // of the method.
            bool bMenuAdded = false;
			bool customAdded = false;
			// oPP is the shared helper instance. It supplies the LSNMODULES lookup in the sensor
			// block and the saved address and type values in the LSN_BUS block.
			MagicPanelDependency.CMagicPanelSpecificHelperClass oPP = MagicPanelDependency.CMagicPanelSpecificHelperClass.Instance;
            bool writePermission;
            string SIType = "";
            
			// Operator-level read/write permission is read once here. It later gates the send-set
			// entry for sensors and the add-LSN entry on LSN buses.
			writePermission = m_oEnv.GetReadWritePermission( MagicPanelConstants.EnumsSecurityLevel.SECURITYLEVEL_OPERATOR, false );

			// Runs before anything below reads the current tree node.
			TreeViewSingleClick();

			// The tree-menu dispatcher gets the menu before any of this method's own entries have
			// been added to it.
			Ixdalin.ST.RPS.CrossCutting.DI.ServiceLocator.GetService<Common.UI.Event.ITreeMenuEventDispatcher>().OnCreate(CurrentContextMenu);

			// The SI number is read through a resource-named property. The next check treats the
			// literal "NOT_FOUND" as a missing value and rules it out.
			SIType = m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(MagicPanelConstants.EnumsResources.UT_SiNumber));

			// The release-SI entry is considered only in networked mode, for a node whose SI
			// number reads exactly "0", whose SI number is not read-only, and which is none of the
			// six listed device kinds.
			if ((SIType != "NOT_FOUND") && m_oEnv.NetworkedMode && (SIType == "0") &&
				(!m_oEnv.m_oCurrentTreeNode.IsReadOnly(m_oCommonlyUsedResources.SiNumber)) &&
				(!m_oEnv.m_oCurrentTreeNode.IsAnyDevice(
					DeviceNodeName.AuxpowerWithoutBattery,
					DeviceNodeName.RasSensorTms,
					DeviceNodeName.RelayPortHv,
					DeviceNodeName.RelayPortRlhvi,
					DeviceNodeName.Flm430Input,
					DeviceNodeName.Fnx425U)))
			{
				// The entry is suppressed only when the account version is at least
				// Version4Iteration6 and the node is either an input or sits under one of the
				// listed modules while not being aux power, battery or ground. Example: on an
				// older account version the first operand is false, the conjunction is false, its
				// negation is true, and the entry is added for every node that passed the outer
				// check.
				if (!((_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration6)) &&
				(m_oEnv.m_oCurrentTreeNode.IsType(DeviceType.Input) ||
				(m_oEnv.m_oCurrentTreeNode.Parent().IsAnyDevice(DeviceNodeName.Czm0004AModule, DeviceNodeName.Iop0008AModule,
					DeviceNodeName.Rmh0002AModule, DeviceNodeName.Rml0008AModule,
					DeviceNodeName.LsniIn8R1, DeviceNodeName.LsniOut1In1, DeviceNodeName.LsniOut2D, DeviceNodeName.LsniOut2,
					DeviceNodeName.LsniOut8In2, DeviceNodeName.LsniRelay1, DeviceNodeName.LsniRelay1D, DeviceNodeName.LsniRelay8,
					DeviceNodeName.LsniConv4, DeviceNodeName.Flm430I2M1, DeviceNodeName.Flm430I4R2) &&
				!m_oEnv.m_oCurrentTreeNode.IsType(DeviceType.AuxPowerType) &&
				!m_oEnv.m_oCurrentTreeNode.IsType(DeviceType.Battery) &&
				!m_oEnv.m_oCurrentTreeNode.IsType(DeviceType.GroundType)))))
				{
					// Ctrl+A is attached to this entry and shown next to its caption.
					System.Windows.Forms.MenuItem oMenuItem = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.RELEASE_SI));
					oMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
					oMenuItem.ShowShortcut = true;

					CurrentContextMenu.MenuItems.Add(oMenuItem);

					// The remote ID state is read from the parent node, not from the current node.
					string remoteState = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(MagicPanelConstants.EnumsResources.REMOTE_ID_STATE), m_oEnv.m_oCurrentTreeNode.m_oParent);

					// Under an LSNI_CONV4 parent whose remote ID state is ST_YES, the entry is
					// removed right after being added, so it never shows. The Enabled changes that
					// follow then act on a detached item.
					if ((m_oEnv.m_oCurrentTreeNode.m_oParent.GetNodeName() == "LSNI_CONV4") && (remoteState == "ST_YES"))
					{
						CurrentContextMenu.MenuItems.Remove(oMenuItem);
					}

					// An NSB_RELAY whose SI type property is MP_SI_INVALID keeps the entry but
					// shows it greyed out.
					if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NSB_RELAY") && (m_oEnv.m_oCurrentTreeNode.
						GetPropertyValue(m_oEnv.GetResource(MagicPanelConstants.EnumsResources.SiType)) == "MP_SI_INVALID"))
					{
						oMenuItem.Enabled = false;
					}

					// Release Device SI
					if (m_oEnv.m_oCurrentTreeNode != null && m_oEnv.IsPanel_2_12_And_Above
						&& m_oHelper.GetSaveValue(m_oEnv.GetResource(MagicPanelConstants.EnumsResources.SiType), m_oEnv.m_oCurrentTreeNode) == "MP_SI_INVALID")
					{
						// On 2.12-and-above panels, a node whose saved SI type is MP_SI_INVALID
						// also gets the entry disabled. This check reads the saved value through
						// m_oHelper, not the property value used for NSB_RELAY above.
						oMenuItem.Enabled = false;
					}
				}
			}

			// For the NODES root in networked mode, connect, disconnect, auto-login and history
			// entries are built. Each is tagged with the current node, and its Modifier names the
			// action.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NODES" && m_oEnv.NetworkedMode )
			{
				System.Windows.Forms.MenuItem oDash = new System.Windows.Forms.MenuItem("-");
				UTIL.CExtendedMenuItem oMenuConnect = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsContextMenu.MP_CON_OPEN));
				UTIL.CExtendedMenuItem oMenuDisconnect = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsContextMenu.MP_CON_CLOSE));
				UTIL.CExtendedMenuItem oAutoLogin = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_AUTOLOGIN));
                UTIL.CExtendedMenuItem oHistory = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_ME_HISTORY_));
                // The handler is looked up once for this block. A non-null handler is taken as an
                // existing connection and decides the enable pattern below.
                CommunicationCommon.CCommunicationHandler oHandler = (CommunicationCommon.CCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);

                oMenuConnect.Tag = m_oEnv.m_oCurrentTreeNode;
				oMenuDisconnect.Tag = m_oEnv.m_oCurrentTreeNode;
				oMenuConnect.Modifier = MagicPanelConstants.EMenuModifier.Nodes_Connect;
				oMenuDisconnect.Modifier = MagicPanelConstants.EMenuModifier.Nodes_Disconnect;

                oAutoLogin.Tag = m_oEnv.m_oCurrentTreeNode;
                oAutoLogin.Modifier = MagicPanelConstants.EMenuModifier.AutoLogin;

                oHistory.Tag = m_oEnv.m_oCurrentTreeNode;
                oHistory.Modifier = MagicPanelConstants.EMenuModifier.History;

                // Auto-login starts disabled. It is turned on only in the overview block below,
                // once a connected panel is present and template mode is off.
                oAutoLogin.Enabled = false;

                // There are three states. With a handler, only disconnect is offered. With no
                // handler in template mode, everything is greyed out, history included. With no
                // handler otherwise, only connect is offered.
                if (oHandler != null)
				{
					oMenuConnect.Enabled = false;
					oMenuDisconnect.Enabled = true;
				}
				else if( m_oEnv.IsInTemplateMode )
				{
					oMenuConnect.Enabled = false;
					oMenuDisconnect.Enabled = false;
					oAutoLogin.Enabled = false;
                    oHistory.Enabled = false;
                }
				else
				{
					oMenuConnect.Enabled = true;
					oMenuDisconnect.Enabled = false;
				}

				// Connect, disconnect, auto-login and a separator are added for every networked
				// NODES node, whatever their enabled state.
				CurrentContextMenu.MenuItems.Add(oMenuConnect);
				CurrentContextMenu.MenuItems.Add(oMenuDisconnect);
				CurrentContextMenu.MenuItems.Add(oAutoLogin);

				CurrentContextMenu.MenuItems.Add(oDash);

				// Overview and history entries are added only while the handler has a connected
				// panel and is not being disposed. Otherwise none of them appear, not even
				// disabled.
				if (oHandler != null && oHandler.PanelConnectedTo != null && !oHandler.BeingDisposed)
				{
					// Any exception here is swallowed, including an InvalidCastException when a
					// network child is not a CTreeNodeNetwork. Entries already added stay, and the
					// rest of this block is skipped.
					try
					{
						// The network node is the grandparent of the connected panel, and its
						// children are the network nodes scanned below.
						IConfigurationNode oNetwork = oHandler.PanelConnectedTo.m_oParent.m_oParent;
						System.Windows.Forms.MenuItem oDash1 = new System.Windows.Forms.MenuItem("-");
						UTIL.CExtendedMenuItem oMenuConfigOverview = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_COMMON_MENU_CONFIG_OVERVIEW));
						UTIL.CExtendedMenuItem oMenuFirmwareOverview = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_COMMON_MENU_FIRMWAREOVERVIEW));

						oMenuConfigOverview.Tag = m_oEnv.m_oCurrentTreeNode;
						oMenuConfigOverview.Modifier = MagicPanelConstants.EMenuModifier.ConfigOverview;
						oMenuFirmwareOverview.Tag = m_oEnv.m_oCurrentTreeNode;
						oMenuFirmwareOverview.Modifier = MagicPanelConstants.EMenuModifier.FirmwareOverview;

						if (!m_oEnv.IsInTemplateMode)
						{
							oAutoLogin.Enabled = true;
						}

						// Both overview entries and history start disabled. The loop enables all
						// three from the first panel that qualifies.
						oMenuFirmwareOverview.Enabled = false;
						oMenuConfigOverview.Enabled = false;
                        oHistory.Enabled = false;

                        // In IP connection mode only a logged-in panel counts; panels that are not
                        // logged in are skipped and IsLogicallyConnected is never consulted.
                        // Outside IP mode a panel counts if it is logged in or logically
                        // connected. The first counting panel ends the loop, but in template mode
                        // it ends the loop without enabling anything.
                        foreach (MagicPanelDataObjects.CTreeNodeNetwork oNw in oNetwork.m_oSubNodes)
						{
							if (oNw.PanelNode != null)
							{
								if (m_oEnv.IPConnectionMode)
								{
									if (!oNw.PanelNode.IsLoggedIn)
										continue;
									if (m_oEnv.IsInTemplateMode)
										break;
									oMenuFirmwareOverview.Enabled = true;
									oMenuConfigOverview.Enabled = true;
                                    oHistory.Enabled = true;
                                    break;
								}

								if (oNw.PanelNode.IsLoggedIn || oNw.PanelNode.IsLogicallyConnected)
								{
									if (m_oEnv.IsInTemplateMode)
										break;
									oMenuFirmwareOverview.Enabled = true;
									oMenuConfigOverview.Enabled = true;
                                    oHistory.Enabled = true;
                                    break;
								}
							}
						} // end of for

						CurrentContextMenu.MenuItems.Add(oMenuConfigOverview);
						CurrentContextMenu.MenuItems.Add(oMenuFirmwareOverview);
                        // History is appended only on 2.8-and-above panels, after the two overview
                        // entries and before the closing separator.
                        if (m_oEnv.IsPanel_2_8_And_Above)
                        {
                            CurrentContextMenu.MenuItems.Add(oHistory);
                        }

						CurrentContextMenu.MenuItems.Add(oDash1);
					}
					catch (Exception)
					{ }
				}
			}

			// DAYS gets the select-all and unselect-all day entries. They carry only captions,
			// with no Tag or Modifier.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DAYS")
			{
				System.Windows.Forms.MenuItem oMSetters = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_STATE_DAY_ALL_SELECT));
				System.Windows.Forms.MenuItem oMRemove = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_STATE_DAY_ALL_UNSELECT));

				CurrentContextMenu.MenuItems.Add(oMSetters);
				CurrentContextMenu.MenuItems.Add(oMRemove);
			}

			// The base implementation is skipped for a remote-keypad node unless the network check
			// allows it for keypads or the node is named CONNECTABLE_PANEL. When skipped,
			// bMenuAdded stays false at this point.
			if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode) || m_oNetworkCheck.IsAllowedForRemoteKeypad(m_oEnv.m_oCurrentTreeNode)
                || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "CONNECTABLE_PANEL")
            {
				bMenuAdded = base.AddDetailsToContextMenu(CurrentContextMenu);
			}

			if (m_oEnv.IsPanel_2_8_And_Above)
			{
				// Multiple configuration for Zones_Admin is offered only when GetNode("Zone")
				// finds a child named Zone.
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "Zones_Admin" &&
					m_oEnv.m_oCurrentTreeNode.GetNode("Zone") != null)
				{
					UTIL.CExtendedMenuItem zoneAdmin_MultipleConfig = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_ZONE_ADMIN_MULTIPLE_CONFIGURATION));
					zoneAdmin_MultipleConfig.Tag = m_oEnv.m_oCurrentTreeNode;
					zoneAdmin_MultipleConfig.Modifier = MagicPanelConstants.EMenuModifier.MultipleConfiguration;

					CurrentContextMenu.MenuItems.Add(zoneAdmin_MultipleConfig);
				}

				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "Areas_Admin")
				{
					UTIL.CExtendedMenuItem areaAdmin_Del = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_COMMON_MENU_DELETE));
					areaAdmin_Del.Tag = m_oEnv.m_oCurrentTreeNode;
					areaAdmin_Del.Modifier = MagicPanelConstants.EMenuModifier.MultipleOperations_Deletion;

					CurrentContextMenu.MenuItems.Add(areaAdmin_Del);
				}
			}

            // On 2.10-and-above panels the two VAS trigger entries are inserted at positions 1 and
            // 2, not appended, so they follow whatever entry is already first in the menu.
            if (m_oEnv.IsPanel_2_10_And_Above && m_oEnv.m_oCurrentTreeNode.GetNodeName() == "VAS_INTERFACE")
            {
                UTIL.CExtendedMenuItem oConfigTriggers = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesEBM.ID_POINTCONFIG_TRIGGERS));
                oConfigTriggers.Tag = m_oEnv.m_oCurrentTreeNode;
                oConfigTriggers.Modifier = MagicPanelConstants.EMenuModifier.MultipleTriggerConfiguration;

                CurrentContextMenu.MenuItems.Add(1, oConfigTriggers);
				
                UTIL.CExtendedMenuItem oExportTriggers = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesEBM.ID_POINTCONFIG_EXPORT_TRIGGERS));
                oExportTriggers.Tag = m_oEnv.m_oCurrentTreeNode;
                oExportTriggers.Modifier = MagicPanelConstants.EMenuModifier.ExportVASTriggers;

                CurrentContextMenu.MenuItems.Add(2, oExportTriggers);

                // Both trigger entries are enabled only when at least one direct child is named
                // VAS_TRIGGER. With no such child they are shown disabled.
                if (m_oEnv.m_oCurrentTreeNode.m_oSubNodes.Exists(a => a.GetNodeName() == "VAS_TRIGGER"))
                {
                    oConfigTriggers.Enabled = true;
                    oExportTriggers.Enabled = true;
                }
                else
                {
                    oConfigTriggers.Enabled = false;
                    oExportTriggers.Enabled = false;
                }
            }

			// Logical nodes whose default definition has ppConnectedWith or ppConnectedWithControl
			// get a jump-to-physical style entry. Physical nodes with either property get
			// go-to-logical in the else branch.
			if(CMagicPanelSpecificHelperClass.IsLogicalNode(m_oEnv.m_oCurrentTreeNode))
			{
				IConfigurationNode oCurrentTreeNode = m_oEnv.m_oCurrentTreeNode;
				if (oCurrentTreeNode.m_oDefaultNode.m_oDefaultProperties.ContainsKey(DefaultProperties.ppConnectedWith) ||
				oCurrentTreeNode.m_oDefaultNode.m_oDefaultProperties.ContainsKey(DefaultProperties.ppConnectedWithControl))
				{
					System.Windows.Forms.MenuItem oMenuGetPhysical;
					// A PRINTER whose address property reads PT_NET_PRINTER is cast to
					// CTreeNodePrinter and gets the go-to-source caption. That entry is enabled
					// only when the printer has a linked node and the linked node has an
					// ImportedFrom. Any other printer gets the plain go-to-physical caption with
					// its default enabled state.
					if (oCurrentTreeNode.GetNodeName() == "PRINTER")
					{
						if (oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(MagicPanelConstants.EnumsResourcesDef.PRINTER_ADDRESS)) == "PT_NET_PRINTER")
						{
							CTreeNodePrinter oMyPrinter = (CTreeNodePrinter)oCurrentTreeNode;
							oMenuGetPhysical = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_SI_GOTO_SOURCE));

							if (oMyPrinter.LinkedNode == null)
							{
								oMenuGetPhysical.Enabled = false;
							}
							else if (oMyPrinter.LinkedNode.ImportedFrom == null)
							{
								oMenuGetPhysical.Enabled = false;
							}
							else
							{
								oMenuGetPhysical.Enabled = true;
							}
						}
						else
						{
							oMenuGetPhysical = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_GO_TO_PHYSICAL));
						}
					}
                    else if (oCurrentTreeNode.GetNodeName() == "VAS_INTERFACE")
                    {
                        oMenuGetPhysical = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_GO_TO_PHYSICAL));
                        // For VAS_INTERFACE on 2.10-and-above panels the entry is enabled only
                        // when the model number property reads "201". On older panels it keeps its
                        // default enabled state.
                        if (m_oEnv.IsPanel_2_10_And_Above)
                        {
                            if (oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(MagicPanelConstants.EnumsResources.US_ModelNumber)) == "201")
                            {
                                oMenuGetPhysical.Enabled = true;
                            }
                            else
                            {
                                oMenuGetPhysical.Enabled = false;
                            }
                        }
                    }
					else
					{
						oMenuGetPhysical = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_GO_TO_PHYSICAL));
					}

					System.Windows.Forms.MenuItem oDash = new System.Windows.Forms.MenuItem("-");

					// The entry goes to index 0 and a separator to index 1, ahead of everything
					// already added. customAdded lets the final pruning keep only this entry when
					// nothing else was reported.
					CurrentContextMenu.MenuItems.Add(0, oMenuGetPhysical);
					CurrentContextMenu.MenuItems.Add(1, oDash);

					customAdded = true;
				}
			}
			else
			{
				IConfigurationNode oCurrentTreeNode = m_oEnv.m_oCurrentTreeNode;
				if (oCurrentTreeNode.m_oDefaultNode.m_oDefaultProperties.ContainsKey(DefaultProperties.ppConnectedWith) ||
				oCurrentTreeNode.m_oDefaultNode.m_oDefaultProperties.ContainsKey(DefaultProperties.ppConnectedWithControl))
				{
					// FBF100 nodes get no go-to-logical entry and leave customAdded false.
					if (oCurrentTreeNode.GetNodeName() != "FBF100")
					{
						System.Windows.Forms.MenuItem oMenuGetLogical = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_GO_TO_LOGICAL));

						CurrentContextMenu.MenuItems.Add(0, oMenuGetLogical);

						// Go-to-logical is disabled for SI type MP_SI_INPUT and for the on/off and
						// normal/trouble input usage types, and enabled for every other node that
						// reaches here.
						oMenuGetLogical.Enabled = !oCurrentTreeNode.MatchesProperty(DevicePropertyName.SiType, "MP_SI_INPUT") &&
						 !oCurrentTreeNode.MatchesProperty(DevicePropertyName.UsageType, "MP_UT_INPUT_ON_OFF") &&
						  !oCurrentTreeNode.MatchesProperty(DevicePropertyName.UsageType, "MP_UT_INPUT_NORMAL_TROUBLE");

						customAdded = true;
					}
				}
			}

			// Sensor and LSNi RAS nodes get LSN device entries. Nodes that LsniRasLogic identifies
			// as RAS sensors skip the sensor items, clock sync, ID readout, serial, LED and
			// send-set parts.
			if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("SENSORS") || m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("LSNi_RAS_TYPE"))
			{
				string ppAddress = m_oEnv.GetResource(MagicPanelConstants.EnumsResources.PP_Address);
				string ppType = m_oEnv.GetResource(MagicPanelConstants.EnumsResources.PP_Type);
				// addLSN and typeLSNBus come from list-style resource strings: the second
				// ';'-separated segment is split on ',', keeping its first and third item
				// respectively. A resource with fewer separators makes this indexing throw.
				string addLSN = m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_COMMON_LOOP1).Split(';')[1].Split(',')[0].ToString();
				string typeLSNBus = m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_CLASS_CONSTANTS_LSNDEV).Split(';')[1].Split(',')[2].ToString();
				IConfigurationNode oNode = null;
				IConfigurationNode oCurrentTreeNode = m_oEnv.m_oCurrentTreeNode;

                bool isRasSensor = LsniRasLogic.IsRasSensor(m_oEnv.m_oCurrentTreeNode);
                if (!isRasSensor)
                {
                    // isSelectedLSN is static on CGenericNodeControl, so its value is shared by
                    // all instances. Each pass through here sets it true for a non-RAS sensor and
                    // false for a RAS sensor.
                    CGenericNodeControl.isSelectedLSN = true;
                    this.AddSensorRelatedItems(CurrentContextMenu);
                }
                else
                {
                    CGenericNodeControl.isSelectedLSN = false;
                }

                // oNode is what the helper returns for the LSNMODULES type starting from this
                // node. Its address and type properties decide which LSN entries are enabled and
                // whether send-set is offered.
                oNode = oPP.SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode, "LSNMODULES", true);

                if (!isRasSensor)
                {
                    System.Windows.Forms.MenuItem oMenuClockSync = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_LSN_DEV_DIRECT_SYNC_CLOCK_TEXT));
                    System.Windows.Forms.MenuItem oMenuIDReadout = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_LSN_DEV_IDREADOUT_TEXT));
                    CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
                    CurrentContextMenu.MenuItems.Add(oMenuClockSync);
                    CurrentContextMenu.MenuItems.Add(oMenuIDReadout);

                    // On 2.9-and-above panels, read serial number, upload serial number and
                    // authenticate are added, all three enabled from IsPanelConnected().
                    if (m_oEnv.IsPanel_2_9_And_Above)
                    {
                        CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
                        System.Windows.Forms.MenuItem oMenuReadModuleSerialNo = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_MAINMENU_POPUP_MODULE_READ_SERIAL_NO_ADDRESS));
                        System.Windows.Forms.MenuItem oMenuUploadModuleSerialNo = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_MAINMENU_POPUP_MODULE_UPLOAD_SERIAL_NO_ADDRESS));
                        System.Windows.Forms.MenuItem oMenuAuthenticateModuleCM = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_MAINMENU_POPUP_MODULE_AUTHENTICATE_CM));

                        CurrentContextMenu.MenuItems.Add(oMenuReadModuleSerialNo);
                        CurrentContextMenu.MenuItems.Add(oMenuUploadModuleSerialNo);
                        CurrentContextMenu.MenuItems.Add(oMenuAuthenticateModuleCM);

                        bool isPanelConnected = IsPanelConnected();

                        oMenuReadModuleSerialNo.Enabled = isPanelConnected;
                        oMenuUploadModuleSerialNo.Enabled = isPanelConnected;
                        oMenuAuthenticateModuleCM.Enabled = isPanelConnected;

                        // Meta that explicitly reports SupportIdCollection false disables all
                        // three entries. When GetDeviceMeta() returns null the lifted comparison
                        // is false, so the entries keep their connection-based state.
                        if (oCurrentTreeNode.GetDeviceMeta()?.SupportIdCollection == false)
                        {
                            oMenuReadModuleSerialNo.Enabled = false;
                            oMenuUploadModuleSerialNo.Enabled = false;
                            oMenuAuthenticateModuleCM.Enabled = false;
                        }

                        // On 2.13-and-above panels, a sensor with a positive SI number and LED
                        // control gets an LED toggle. Its caption offers deactivation when the
                        // panel ancestor's ActivateLedNodes has an entry keyed by this node with
                        // ResponseState true, and activation otherwise.
                        if (m_oEnv.IsPanel_2_13_And_Above &&
                            oCurrentTreeNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0 &&
                            m_oHelperClass.HasLedControl(oCurrentTreeNode.m_oDefaultNode))
                        {
                            // The first ancestor matching Panel is cast to CTreeNodePanel, so that
                            // ancestor must be of that type.
                            PanelNode oPanelNode = (PanelNode)oCurrentTreeNode.FirstParentOf(DeviceNodeName.Panel);

                            CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
                            bool isLedActivated = oPanelNode.ActivateLedNodes.Any(pair =>
                                pair.Key.Equals(oCurrentTreeNode) && pair.Value.ResponseState == true);

                            CurrentContextMenu.MenuItems.Add(
                                new System.Windows.Forms.MenuItem(m_oEnv.GetResource(isLedActivated
                                    ? MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_DEVICE_COMM_LED_DEACTIVATE
                                    : MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_DEVICE_COMM_LED_ACTIVATE))
                                );
                        }

                    }

                    // If oNode's address equals typeLSNBus, both clock sync and ID readout are
                    // disabled. Otherwise, a node whose type equals addLSN keeps clock sync and
                    // loses ID readout, and any other node keeps ID readout and loses clock sync.
                    if (oNode.IsEqualTo(ppAddress, typeLSNBus))
                    {
                        oMenuClockSync.Enabled = false;
                        oMenuIDReadout.Enabled = false;
                    }
                    else
                    {
                        if (oNode.IsEqualTo(ppType, addLSN))
                        {
                            oMenuIDReadout.Enabled = false;
                        }
                        else
                        {
                            oMenuClockSync.Enabled = false;
                        }
                        // Walks up from the sensor until a node named LSN_BUS is reached. If any
                        // parent met on the way is of COUPLER type, both entries are disabled and
                        // the walk stops. Each step checks the parent of the node being visited,
                        // so the LSN_BUS node itself is checked, but its own parent is not.
                        IConfigurationNode oNodeWalk = oCurrentTreeNode;
                        while (oNodeWalk.GetNodeName() != "LSN_BUS")
                        {
                            if (oNodeWalk.m_oParent.m_oDefaultNode.IsType("COUPLER"))
                            {
                                oMenuClockSync.Enabled = false;
                                oMenuIDReadout.Enabled = false;
                                break;
                            }
                            oNodeWalk = oNodeWalk.m_oParent;
                        }
                    }
                }

                // Send-set needs oNode to match addLSN as its type and typeLSNBus as its address,
                // and the node must not be a RAS sensor. Reaching here marks the menu as
                // populated.
                if (oNode.IsEqualTo(ppType, addLSN) && oNode.IsEqualTo(ppAddress, typeLSNBus) && !isRasSensor)
                {
                    bool bEnableSendSet = false;
					System.Windows.Forms.MenuItem oMenuItem = null;
					System.Windows.Forms.MenuItem oDash = new System.Windows.Forms.MenuItem("-");
					oMenuItem = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_SENDSET_LSN));

                    if (!isRasSensor)
                    {
                        CurrentContextMenu.MenuItems.Add(oDash);
                    }

					CurrentContextMenu.MenuItems.Add(oMenuItem);

					// With write permission, send-set is enabled only when the physical address is
					// neither "0" nor empty. Without permission it stays disabled.
					if (writePermission)
					{
						string sCheck = m_oEnv.GetResource(MagicPanelConstants.EnumsResources.PhysicalAddress);
						if (!m_oEnv.m_oCurrentTreeNode.IsEqualTo(sCheck, "0") && !m_oEnv.m_oCurrentTreeNode.IsEqualTo(sCheck, ""))
						{
							bEnableSendSet = true;
						}
					}
					// LSNI_EOL_4W devices override the permission result and always show send-set
					// disabled.
					oMenuItem.Enabled = oCurrentTreeNode.IsDevice(DeviceNodeName.LsniEol4W) ? false : bEnableSendSet;
					bMenuAdded = true;
				}
			} /* end of loop sensor 2.1*/

			// For both bus names, add-LSN is enabled exactly when write permission is held. Only
			// LSN_BUS, not LSN_BUS_NAK100, also gets the summary entry, plus a summary submenu
			// with by-type and by-name views when the bus has at least one child.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS_NAK100")
            {
				System.Windows.Forms.MenuItem oMenuLSN = null;
				System.Windows.Forms.MenuItem oMenuItemSummary = null;

				oMenuLSN = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_ADD_LSN));
				CurrentContextMenu.MenuItems.Add(oMenuLSN);
				if (writePermission)
				{
					oMenuLSN.Enabled = true;
				}
				else
				{
					oMenuLSN.Enabled = false;
				}

				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS")
				{
					oMenuItemSummary = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MAINMENU_COSS_SUMMARY));
					CurrentContextMenu.MenuItems.Add(oMenuItemSummary);
					if (m_oEnv.m_oCurrentTreeNode.m_oSubNodes.Count != 0)
					{
						System.Windows.Forms.MenuItem oMenu = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MENU_ID_COSS_MASTER));
						CurrentContextMenu.MenuItems.Add(oMenu);
						UTIL.CExtendedMenuItem oSummaryByType = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MENU_ID_COSS_BY_TYPE));
						oSummaryByType.Modifier = EMenuModifier.SummaryByType;
						oMenu.MenuItems.Add(oSummaryByType);
						UTIL.CExtendedMenuItem oSummaryByName = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MENU_ID_COSS_BY_NAME));
						oSummaryByName.Modifier = EMenuModifier.SummaryByName;
						oMenu.MenuItems.Add(oSummaryByName);
					}
				}

				bMenuAdded = true;
			}
			else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PANEL")
            {
				// With deferred loading, a non-keypad PANEL offers unload when its UI is loaded
				// and load when it is not, followed by a separator. Both entries carry the node as
				// Tag and no Modifier.
				if (m_oEnv.DeferredLoading && !m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
				{
					if (m_oEnv.m_oCurrentTreeNode.IsUILoaded)
					{
						UTIL.CExtendedMenuItem unLoadUI = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_CONTEXT_LOAD_DEFER));
						unLoadUI.Tag = m_oEnv.m_oCurrentTreeNode;
						CurrentContextMenu.MenuItems.Add(unLoadUI);
					}
					else
					{
						UTIL.CExtendedMenuItem LoadUI = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_CONTEXTUI_LOAD_DEFER));
						LoadUI.Tag = m_oEnv.m_oCurrentTreeNode;
						CurrentContextMenu.MenuItems.Add(LoadUI);
					}

					CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
				}
				System.Windows.Forms.MenuItem oMenuLSNBus = null;

				oMenuLSNBus = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MAINMENU_COSS_SUMMARY));
				CurrentContextMenu.MenuItems.Add(oMenuLSNBus);

				// The summary submenu with by-name and LSN-element views appears only when the
				// panel has more than two children. For example, a panel with exactly two children
				// gets just the plain summary entry.
				if (m_oEnv.m_oCurrentTreeNode.m_oSubNodes.Count > 2)
				{
					System.Windows.Forms.MenuItem oMenuItemSummary = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MENU_ID_COSS_MASTER));
					CurrentContextMenu.MenuItems.Add(oMenuItemSummary);

					UTIL.CExtendedMenuItem oSummaryByName = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MENU_ID_COSS_BY_NAME));
					oSummaryByName.Modifier = EMenuModifier.SummaryByName;
					oMenuItemSummary.MenuItems.Add(oSummaryByName);

					UTIL.CExtendedMenuItem oSummaryLSNElements = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MENU_ID_COSS_LSNELEMENTS));
					oSummaryLSNElements.Modifier = EMenuModifier.SummaryLSNElements;
					oMenuItemSummary.MenuItems.Add(oSummaryLSNElements);
				}

				// In single-panel mode, login, password change and logout are enabled together
				// when a handler exists and reports LoggedIn, and disabled together otherwise.
				if (m_oEnv.SinglePanelMode)
				{
					System.Windows.Forms.MenuItem oMenuPLogin = null;
					System.Windows.Forms.MenuItem oMenuPDatum = null;
					System.Windows.Forms.MenuItem oMenuPUltimo = null;

					oMenuPLogin = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_LOGIN));
					oMenuPDatum = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_PWD_CHANGE));
					oMenuPUltimo = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_PWD_LOGOUT));

					CommunicationCommon.CCommunicationHandler oHandler = (CommunicationCommon.CCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);

					if (oHandler != null && oHandler.LoggedIn)
					{
						oMenuPLogin.Enabled = true;
						oMenuPDatum.Enabled = true;
						oMenuPUltimo.Enabled = true;
					}
					else
					{
						oMenuPLogin.Enabled = false;
						oMenuPDatum.Enabled = false;
						oMenuPUltimo.Enabled = false;
					}

					CurrentContextMenu.MenuItems.Add(oMenuPLogin);
					CurrentContextMenu.MenuItems.Add(oMenuPDatum);
					CurrentContextMenu.MenuItems.Add(oMenuPUltimo);

					bMenuAdded = true;
				}

				// In networked mode a PANEL also gets a separator and the dependency-check entry.
				if (m_oEnv.NetworkedMode)
				{
					System.Windows.Forms.MenuItem oMenVersComp = new System.Windows.Forms.MenuItem("-");
					System.Windows.Forms.MenuItem oMenuVersionComp = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_DEPENDENCY_CHECK_MENU));

					CurrentContextMenu.MenuItems.Add(oMenVersComp);
					CurrentContextMenu.MenuItems.Add(oMenuVersionComp);

					bMenuAdded = true;
				}
			}
			else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NETWORK")
			{
				// For NETWORK nodes, most entries are queued in customContextMenuItems with a key
				// of MP_CONTEXT_PARENT_LAST plus an offset and appended only after the list is
				// sorted at the end of this branch. Entries added straight to CurrentContextMenu
				// in this branch therefore come before every queued entry.
				List<Custom_contextmenu> customContextMenuItems = new List<Custom_contextmenu>();
				// These four holders use the m_resx captions and serve as submenu parents. They
				// are filled and queued further down.
				UTIL.CExtendedMenuItem mnu_Configuration = new UTIL.CExtendedMenuItem(m_resxConfigurationOverview);
				UTIL.CExtendedMenuItem mnu_Serial_No = new UTIL.CExtendedMenuItem(m_resxSerialNumberOverview);
				UTIL.CExtendedMenuItem mnu_Firmware = new UTIL.CExtendedMenuItem(m_resxFirmwareOverview);
				UTIL.CExtendedMenuItem mnu_Validation = new UTIL.CExtendedMenuItem(m_resxValidationOverview);

				if (m_oEnv.NetworkedMode)
				{
					// The BACnet string settings entry is queued only for an MCP server node on
					// 2.8-and-above panels.
					if (m_oEnv.IsPanel_2_8_And_Above && m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode))
					{
						System.Windows.Forms.MenuItem mBacnetBoolean = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_NETWORK_BACNET_STRING_SETTINGS));
						customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 15, mBacnetBoolean));
					}

					// Delete Panel
					System.Windows.Forms.MenuItem mnu_PNDelete = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_NETWORK_TREE_CONTEXTMENU_DELETE_PANEL) + " " + m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.m_sDefaultDisplayName);

					// Seperator
					UTIL.CExtendedMenuItem mnu_OverView1 = new UTIL.CExtendedMenuItem("-");
					customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 33, mnu_OverView1));
					customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 34, mnu_PNDelete));

					// Delete panel is enabled when the network-panel dependency object reports
					// that deletion is possible for this node together with its linked tree node.
					if (((CNetworkPanelDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode)).DeletionPossible(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentTreeNode.LinkedTreeNode))
					{
						mnu_PNDelete.Enabled = true;
					}
					else
					{
						mnu_PNDelete.Enabled = false;
					}

					// Show Nodes
					UTIL.CExtendedMenuItem mnu_Nodes = null;
					mnu_Nodes = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MENU_ID_SHOW_NODES));
					mnu_Nodes.Modifier = EMenuModifier.ShowNodes;
					customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 16, mnu_Nodes));
				}

				if (m_oEnv.NetworkedMode)
				{
					// The current node is cast to CTreeNodeNetwork. Its PanelNode may be null,
					// which the connection-state branches below test for.
					PanelNode oPNNode = ((MagicPanelDataObjects.CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode).PanelNode;

					// The summary entry is queued for every node that is not an OPC, MCP, FSI or
					// BACnet server node.
					if (!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) &&
						!m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsBacnetServerNode(m_oEnv.m_oCurrentTreeNode))
					{
						System.Windows.Forms.MenuItem mnu_EBM = null;
						mnu_EBM = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MAINMENU_COSS_SUMMARY));
						customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 35, mnu_EBM));
					}

					UTIL.CExtendedMenuItem mnu_PhysicalConn = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_PHYSICAL));
					// The login caption is the literal "Login" rather than a resource. All the
					// entries below are tagged with the panel node, which may be null.
					UTIL.CExtendedMenuItem mnu_Login = new UTIL.CExtendedMenuItem("Login");
					UTIL.CExtendedMenuItem mnu_Logout = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_LOGOUT));
					UTIL.CExtendedMenuItem mnu_NodeNumbers = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODENUMBER));
					UTIL.CExtendedMenuItem mnu_RebalanceNumbers = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_REBALANCE));
					UTIL.CExtendedMenuItem mnu_PauseConnection = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_PAUSE_NODE_CONNECTION));
					UTIL.CExtendedMenuItem mnu_RsetCountDiff = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_MAENU_DIFF_RESET_COUNT));
					UTIL.CExtendedMenuItem mnu_SettingMenu = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_MENU_INDIVIDUAL_PANEL_SETTINGS));

					UTIL.CExtendedMenuItem mnu_configOverview = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NETWORK_CONFIG_OVERVIEW));

					UTIL.CExtendedMenuItem mnu_PhysicalConfigOverview = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_COMMON_MENU_PHYSICAL_CONFIG_OVERVIEW));
					UTIL.CExtendedMenuItem mnu_EBMConfigOverview = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_EBM_CONFIG_OVERVIEW));

					UTIL.CExtendedMenuItem mnu_PhysicalFirmware = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_COMMON_MENU_PHYSICAL_FIRMWARE_OVERVIEW));
					UTIL.CExtendedMenuItem mnu_EBMFirmware = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_EBM_FIRMWARE_OVERVIEW));
					UTIL.CExtendedMenuItem mnu_BacnetMiPFirmware = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_COMMON_MENU_BACNET_MIP_CONFIG_OVERVIEW));

					UTIL.CExtendedMenuItem mnu_EBMValidation = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_EBM_VALIDATION_OVERVIEW));

					UTIL.CExtendedMenuItem mnu_History = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_ME_HISTORY_));

                    UTIL.CExtendedMenuItem mnu_ReadSerialNo = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_MAINMENU_POPUP_NODE_READ_SERIAL_NO_ADDRESS));
                    UTIL.CExtendedMenuItem mnu_StopSerialNoReading = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_ADR_READOUT_MODULE_SERIAL_NO_STOP));
                    UTIL.CExtendedMenuItem mnu_RemoteSerialNo   = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_REMOTE_SERIAL_NO));

                    UTIL.CExtendedMenuItem mnu_AuthenticateCM   = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_PANEL_AUTHENTICATE_CM));

                    System.Windows.Forms.MenuItem mnu_DependencyCheck = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_DEPENDENCY_CHECK_MENU));

                    CommunicationCommon.CCommunicationHandler oHandler = (CommunicationCommon.CCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);

					mnu_PhysicalConn.Tag = oPNNode;
					mnu_Login.Tag = oPNNode;
					mnu_Logout.Tag = oPNNode;
					mnu_NodeNumbers.Tag = oPNNode;
					mnu_RebalanceNumbers.Tag = oPNNode;
					mnu_PauseConnection.Tag = oPNNode;
					mnu_RsetCountDiff.Tag = oPNNode;
					mnu_SettingMenu.Tag = oPNNode;

					mnu_configOverview.Tag = oPNNode;
					mnu_PhysicalConfigOverview.Tag = oPNNode;
					mnu_EBMConfigOverview.Tag = oPNNode;

					mnu_PhysicalFirmware.Tag = oPNNode;
					mnu_EBMFirmware.Tag = oPNNode;
					mnu_BacnetMiPFirmware.Tag = oPNNode;

					mnu_EBMValidation.Tag = oPNNode;

					mnu_History.Tag = oPNNode;

                    mnu_ReadSerialNo.Tag = oPNNode;
                    mnu_StopSerialNoReading.Tag = oPNNode;
                    mnu_RemoteSerialNo.Tag = oPNNode;

                    mnu_AuthenticateCM.Tag = oPNNode;
                    // Each Modifier is the name of a MessageTypes value. Login uses
                    // LoginUseLastUserName on 2.15-and-above panels and Login on older ones.
                    mnu_PhysicalConn.Modifier = ((MessageTypes)MessageTypes.Physical).ToString();
                    if (m_oEnv.IsPanel_2_15_And_Above)
                    {
                        mnu_Login.Modifier = ((MessageTypes)MessageTypes.LoginUseLastUserName).ToString();
                    }
                    else
                    {
                        mnu_Login.Modifier = ((MessageTypes)MessageTypes.Login).ToString();
                    }
                    mnu_Logout.Modifier = ((MessageTypes)MessageTypes.PanelLogout).ToString();
					mnu_NodeNumbers.Modifier = ((MessageTypes)MessageTypes.NodeNumbers).ToString();
					mnu_RebalanceNumbers.Modifier = ((MessageTypes)MessageTypes.RebalanceNumbers).ToString();
					mnu_PauseConnection.Modifier = ((MessageTypes)MessageTypes.RebalanceNumbers).ToString();
					mnu_RsetCountDiff.Modifier = ((MessageTypes)MessageTypes.ResetCountDiff).ToString();
					mnu_SettingMenu.Modifier = ((MessageTypes)MessageTypes.PanelSetting).ToString();

					mnu_configOverview.Modifier = ((MessageTypes)MessageTypes.ConfigOverview).ToString();
					mnu_PhysicalConfigOverview.Modifier = ((MessageTypes)MessageTypes.PhysicalConfigOverview).ToString();
					mnu_EBMConfigOverview.Modifier = ((MessageTypes)MessageTypes.EBMConfigOverview).ToString();

					mnu_PhysicalFirmware.Modifier = ((MessageTypes)MessageTypes.PhysicalFirmwareOverview).ToString();
					mnu_EBMFirmware.Modifier = ((MessageTypes)MessageTypes.EBMFirmwareOverview).ToString();
					mnu_BacnetMiPFirmware.Modifier = ((MessageTypes)MessageTypes.BacnetMiPConfigOverview).ToString();

					mnu_History.Modifier = ((MessageTypes)MessageTypes.History).ToString();

					mnu_EBMValidation.Modifier = ((MessageTypes)MessageTypes.ConfigValidation).ToString();

                    mnu_AuthenticateCM.Modifier = ((MessageTypes)MessageTypes.AuthenticateCM).ToString();

                    mnu_ReadSerialNo.Modifier = ((MessageTypes)MessageTypes.ReadSerialNumber).ToString();
                    mnu_StopSerialNoReading.Modifier = ((MessageTypes)MessageTypes.StopSerialNumberReading).ToString();
                    mnu_RemoteSerialNo.Modifier = ((MessageTypes)MessageTypes.RemoteSerialNumber).ToString();

                    // Enable and visibility follow the panel state: physically connected; handler
                    // and panel present but not physical (three nested cases); or no handler or no
                    // panel. In every case the physical-connect entry is hidden and disabled.
                    if (oPNNode != null && oPNNode.IsPhysicallyConnected)
                    {
                        // Physically connected: login is shown when the panel is not logged in and
                        // logout when it is, never both. The remaining entries are enabled and
                        // visible, with validation gated on 2.8 and authenticate on 2.9.
                        if (!oPNNode.IsLoggedIn)
                        {
                            mnu_Login.Enabled = true;
                            mnu_Login.Visible = true;
                            mnu_Logout.Enabled = false;
                            mnu_Logout.Visible = false;
                        }
                        else
                        {
                            mnu_Login.Enabled = false;
                            mnu_Login.Visible = false;
                            mnu_Logout.Enabled = true;
                            mnu_Logout.Visible = true;
                        }

                        mnu_PhysicalConn.Enabled = false;
                        mnu_PhysicalConn.Visible = false;
                        mnu_RsetCountDiff.Enabled = true;
                        mnu_PhysicalConfigOverview.Enabled = true;
                        mnu_EBMConfigOverview.Enabled = true;
                        mnu_SettingMenu.Enabled = true;
                        mnu_Firmware.Enabled = true;
                        mnu_PhysicalFirmware.Enabled = true;
                        mnu_EBMFirmware.Enabled = true;
                        mnu_BacnetMiPFirmware.Enabled = true;
                        mnu_RsetCountDiff.Visible = true;
                        mnu_PhysicalConfigOverview.Visible = true;
                        mnu_EBMConfigOverview.Visible = true;
                        mnu_SettingMenu.Visible = true;
                        mnu_Firmware.Visible = true;
                        mnu_PhysicalFirmware.Visible = true;
                        mnu_EBMFirmware.Visible = true;
                        mnu_BacnetMiPFirmware.Visible = true;
                        mnu_configOverview.Enabled = true;
                        mnu_configOverview.Visible = true;
                        mnu_History.Enabled = true;
                        mnu_History.Visible = true;
                        mnu_PauseConnection.Enabled = true;
                        mnu_PauseConnection.Visible = true;
                        mnu_NodeNumbers.Enabled = true;
                        mnu_NodeNumbers.Visible = true;
                        mnu_RebalanceNumbers.Enabled = true;
                        mnu_RebalanceNumbers.Visible = true;
						if (m_oEnv.IsPanel_2_8_And_Above)
                        {
                            mnu_EBMValidation.Enabled = true;
                            mnu_EBMValidation.Visible = true;
                        }
                        if (m_oEnv.IsPanel_2_9_And_Above)
                        {
                            mnu_AuthenticateCM.Enabled = true;
                            mnu_AuthenticateCM.Visible = true;
                        }
                    }
                    else if (oHandler != null && oPNNode != null)
                    {
                        // Logically connected: logout is shown unless IP connection mode is on and
                        // the panel is not logged in, in which case login is shown instead. On
                        // 2.9-and-above panels the serial-number entries are enabled and made
                        // visible as well.
                        if (oPNNode.IsLogicallyConnected)
                        {
                            mnu_PhysicalConn.Enabled = false;
                            mnu_PhysicalConn.Visible = false;

                            // Outside IP connection mode a logically connected panel always offers
                            // logout here, whatever IsLoggedIn reports.
                            if (m_oEnv.IPConnectionMode && !oPNNode.IsLoggedIn)
                            {
                                mnu_Login.Enabled = true;
                                mnu_Login.Visible = true;
                                mnu_Logout.Enabled = false;
                                mnu_Logout.Visible = false;
                            }
                            else
                            {
                                mnu_Login.Enabled = false;
                                mnu_Login.Visible = false;
                                mnu_Logout.Enabled = true;
                                mnu_Logout.Visible = true;
                            }

                            mnu_RsetCountDiff.Enabled = true;
                            mnu_RebalanceNumbers.Enabled = true;
                            mnu_PhysicalConfigOverview.Enabled = true;
                            mnu_EBMConfigOverview.Enabled = true;
                            mnu_SettingMenu.Enabled = true;
                            mnu_Firmware.Enabled = true;
                            mnu_PhysicalFirmware.Enabled = true;
                            mnu_EBMFirmware.Enabled = true;
                            mnu_BacnetMiPFirmware.Enabled = true;

                            mnu_RsetCountDiff.Visible = true;
                            mnu_RebalanceNumbers.Visible = true;
                            mnu_PhysicalConfigOverview.Visible = true;
                            mnu_EBMConfigOverview.Visible = true;
                            mnu_SettingMenu.Visible = true;
                            mnu_Firmware.Visible = true;
                            mnu_PhysicalFirmware.Visible = true;
                            mnu_EBMFirmware.Visible = true;
                            mnu_BacnetMiPFirmware.Visible = true;
                            mnu_configOverview.Enabled = true;
                            mnu_configOverview.Visible = true;
                            mnu_History.Enabled = true;
                            mnu_History.Visible = true;
                            mnu_PauseConnection.Enabled = true;
                            mnu_PauseConnection.Visible = true;
                            mnu_NodeNumbers.Enabled = true;
                            mnu_NodeNumbers.Visible = true;
							
							if (m_oEnv.IsPanel_2_8_And_Above)
                            {
                                mnu_EBMValidation.Enabled = true;
                                mnu_EBMValidation.Visible = true;
                            }
                            if (m_oEnv.IsPanel_2_9_And_Above)
                            {
                                mnu_AuthenticateCM.Enabled = true;
                                mnu_AuthenticateCM.Visible = true;
                                mnu_Serial_No.Enabled = true;
                                mnu_ReadSerialNo.Enabled = true;
                                mnu_ReadSerialNo.Visible = true;
                                mnu_StopSerialNoReading.Enabled = true;
                                mnu_StopSerialNoReading.Visible = true;
                                mnu_RemoteSerialNo.Enabled = true;
                                mnu_RemoteSerialNo.Visible = true;
                            }
                        }
                        else if (oPNNode.NodeStateInfoReceived)
                        {
                            // State information received without a logical connection: login is
                            // enabled and shown, logout is hidden, and the overview, firmware,
                            // settings and numbering entries are enabled.
                            mnu_PhysicalConn.Enabled = false;
                            mnu_PhysicalConn.Visible = false;
                            mnu_Login.Enabled = true;
                            mnu_Login.Visible = true;
                            mnu_RsetCountDiff.Enabled = true;
                            mnu_RebalanceNumbers.Enabled = true;
                            mnu_PhysicalConfigOverview.Enabled = true;
                            mnu_EBMConfigOverview.Enabled = true;
                            mnu_SettingMenu.Enabled = true;
                            mnu_Firmware.Enabled = true;
                            mnu_PhysicalFirmware.Enabled = true;
                            mnu_EBMFirmware.Enabled = true;
                            mnu_BacnetMiPFirmware.Enabled = true;

                            mnu_RsetCountDiff.Visible = true;
                            mnu_RebalanceNumbers.Visible = true;
                            mnu_PhysicalConfigOverview.Visible = true;
                            mnu_EBMConfigOverview.Visible = true;
                            mnu_SettingMenu.Visible = true;
                            mnu_Firmware.Visible = true;
                            mnu_PhysicalFirmware.Visible = true;
                            mnu_EBMFirmware.Visible = true;
                            mnu_BacnetMiPFirmware.Visible = true;
                            mnu_configOverview.Enabled = true;
                            mnu_configOverview.Visible = true;
                            mnu_History.Enabled = true;
                            mnu_History.Visible = true;
                            mnu_Logout.Enabled = false;
                            mnu_Logout.Visible = false;
                            mnu_PauseConnection.Enabled = true;
                            mnu_PauseConnection.Visible = true;
                            mnu_NodeNumbers.Enabled = true;
                            mnu_NodeNumbers.Visible = true;
							if (m_oEnv.IsPanel_2_8_And_Above)
                            {
                                mnu_EBMValidation.Enabled = true;
                                mnu_EBMValidation.Visible = true;
                            }
                            if (m_oEnv.IsPanel_2_9_And_Above)
                            {
                                mnu_AuthenticateCM.Enabled = true;
                                mnu_AuthenticateCM.Visible = true;
                                mnu_Serial_No.Enabled = true;
                                mnu_StopSerialNoReading.Enabled = true;
                                mnu_ReadSerialNo.Enabled = true;
                                mnu_RemoteSerialNo.Enabled = true;
                            }
                        }
                        else
                        {
                            // Neither connected nor state received: login and the other entries
                            // stay visible but disabled, and logout is hidden. The 2.8 and 2.9
                            // gated entries follow the same visible-but-disabled pattern.
                            mnu_PhysicalConn.Enabled = false;
                            mnu_PhysicalConn.Visible = false;
                            mnu_Login.Enabled = false;
                            mnu_Login.Visible = true;
                            mnu_RsetCountDiff.Enabled = false;
                            mnu_RebalanceNumbers.Enabled = false;
                            mnu_PhysicalConfigOverview.Enabled = false;
                            mnu_EBMConfigOverview.Enabled = false;
                            mnu_SettingMenu.Enabled = false;
                            mnu_Firmware.Enabled = false;
                            mnu_PhysicalFirmware.Enabled = false;
                            mnu_EBMFirmware.Enabled = false;
                            mnu_BacnetMiPFirmware.Enabled = false;

                            if (m_oEnv.IsPanel_2_8_And_Above)
                            {
                                mnu_EBMValidation.Enabled = false;
                            }
                            if (m_oEnv.IsPanel_2_9_And_Above)
                            {
                                mnu_AuthenticateCM.Enabled = false;
                                mnu_Serial_No.Enabled = false;
                                mnu_StopSerialNoReading.Enabled = false;
                                mnu_ReadSerialNo.Enabled = false;
                                mnu_RemoteSerialNo.Enabled = false;
                            }
                            mnu_RsetCountDiff.Visible = true;
                            mnu_RebalanceNumbers.Visible = true;
                            mnu_PhysicalConfigOverview.Visible = true;
                            mnu_EBMConfigOverview.Visible = true;
                            mnu_SettingMenu.Visible = true;
                            mnu_Firmware.Visible = true;
                            mnu_PhysicalFirmware.Visible = true;
                            mnu_EBMFirmware.Visible = true;
                            mnu_BacnetMiPFirmware.Visible = true;

							if (m_oEnv.IsPanel_2_8_And_Above)
                            {
                                mnu_EBMValidation.Visible = true;
                            }
                            if (m_oEnv.IsPanel_2_9_And_Above)
                            {
                                mnu_AuthenticateCM.Visible = true;
                                mnu_StopSerialNoReading.Visible = true;
                                mnu_ReadSerialNo.Visible = true;
                                mnu_RemoteSerialNo.Visible = true;
                            }
                            mnu_configOverview.Enabled = false;
                            mnu_configOverview.Visible = true;
                            mnu_History.Enabled = false;
                            mnu_History.Visible = true;
                            mnu_Logout.Enabled = false;
                            mnu_Logout.Visible = false;
                            mnu_PauseConnection.Enabled = false;
                            mnu_PauseConnection.Visible = true;
                            mnu_NodeNumbers.Enabled = false;
                            mnu_NodeNumbers.Visible = true;
						}
                    }
                    else
                    {
                        // Reached when there is no handler or no panel node: login is offered,
                        // logout is hidden, and the remaining entries are enabled and visible.
                        mnu_PhysicalConn.Enabled = false;
                        mnu_PhysicalConn.Visible = false;
                        mnu_Login.Enabled = true;
                        mnu_Login.Visible = true;
                        mnu_RsetCountDiff.Enabled = true;
                        mnu_RebalanceNumbers.Enabled = true;
                        mnu_PhysicalConfigOverview.Enabled = true;
                        mnu_EBMConfigOverview.Enabled = true;
                        mnu_SettingMenu.Enabled = true;
                        mnu_Firmware.Enabled = true;
                        mnu_PhysicalFirmware.Enabled = true;
                        mnu_EBMFirmware.Enabled = true;
                        mnu_BacnetMiPFirmware.Enabled = true;

                        mnu_RsetCountDiff.Visible = true;
                        mnu_RebalanceNumbers.Visible = true;
                        mnu_PhysicalConfigOverview.Visible = true;
                        mnu_EBMConfigOverview.Visible = true;
                        mnu_SettingMenu.Visible = true;
                        mnu_Firmware.Visible = true;
                        mnu_PhysicalFirmware.Visible = true;
                        mnu_EBMFirmware.Visible = true;
                        mnu_BacnetMiPFirmware.Visible = true;
                        mnu_configOverview.Enabled = true;
                        mnu_configOverview.Visible = true;
                        mnu_History.Enabled = true;
                        mnu_History.Visible = true;
                        mnu_Logout.Enabled = false;
                        mnu_Logout.Visible = false;
                        mnu_PauseConnection.Enabled = true;
                        mnu_PauseConnection.Visible = true;
                        mnu_NodeNumbers.Enabled = true;
                        mnu_NodeNumbers.Visible = true;
						if (m_oEnv.IsPanel_2_8_And_Above)
                        {
                            mnu_EBMValidation.Enabled = true;
                            mnu_EBMValidation.Visible = true;
                        }
                        if (m_oEnv.IsPanel_2_9_And_Above)
                        {
                            mnu_AuthenticateCM.Enabled = true;
                            mnu_AuthenticateCM.Visible = true;
                            mnu_Serial_No.Visible = true;
                            mnu_StopSerialNoReading.Visible = true;
                            mnu_ReadSerialNo.Visible = true;
                            mnu_RemoteSerialNo.Visible = true;
                            mnu_Serial_No.Enabled = true;
                            mnu_StopSerialNoReading.Enabled = true;
                            mnu_ReadSerialNo.Enabled = true;
                            mnu_RemoteSerialNo.Enabled = true;
                        }
                    }

					// Outside template mode, non-server nodes get the physical-connect entry added
					// directly, with login, a separator and reset-count queued.
					if (!m_oEnv.IsInTemplateMode)
					{
                        if (!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) &&
							!m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) && 
							!m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode) &&
							!m_oNetworkCheck.IsBacnetServerNode(m_oEnv.m_oCurrentTreeNode))
						{
							CurrentContextMenu.MenuItems.Add(mnu_PhysicalConn);
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 1, mnu_Login));
							UTIL.CExtendedMenuItem mnu_OverView = new UTIL.CExtendedMenuItem("-");
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 8, mnu_OverView));
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 9, mnu_RsetCountDiff));
						}

                        // Node numbers, rebalance and pause connection are queued only for nodes
                        // that are neither keypads nor servers.
                        if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) &&
							!m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode) &&
							!m_oNetworkCheck.IsBacnetServerNode(m_oEnv.m_oCurrentTreeNode))
						{
							UTIL.CExtendedMenuItem mnu_OverView2 = new UTIL.CExtendedMenuItem("-");
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 18, mnu_OverView2));
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 19, mnu_NodeNumbers));
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 20, mnu_RebalanceNumbers));
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 21, mnu_PauseConnection));
						}
					}

                    // For non-server nodes outside template mode, panel settings, the
                    // configuration and firmware submenus, history, validation and config overview
                    // are queued with separators. The firmware submenu is filled with its three
                    // children before it is queued.
                    if (!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) &&
						!m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsBacnetServerNode(m_oEnv.m_oCurrentTreeNode))
					{
						if (!m_oEnv.IsInTemplateMode)
						{
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 3, mnu_SettingMenu));

                            UTIL.CExtendedMenuItem mnu_OverView = new UTIL.CExtendedMenuItem("-");
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 4, mnu_OverView));

                            mnu_Configuration.MenuItems.Add(mnu_PhysicalConfigOverview);
							mnu_Configuration.MenuItems.Add(mnu_EBMConfigOverview);

							UTIL.CExtendedMenuItem mnu_OverView2 = new UTIL.CExtendedMenuItem("-");
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 2, mnu_OverView2));

                            mnu_Firmware.MenuItems.Add(mnu_PhysicalFirmware);
							mnu_Firmware.MenuItems.Add(mnu_EBMFirmware);
							mnu_Firmware.MenuItems.Add(mnu_BacnetMiPFirmware);

                            customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 7, mnu_Firmware));
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 24, mnu_History));
                            // Authenticate CM is queued only for panels at 2.9 or above but below
                            // 2.16.
                            if (m_oEnv.IsPanel_2_9_And_Above && !m_oEnv.IsPanel_2_16_And_Above)
                            {
                                UTIL.CExtendedMenuItem mnu_OverViewFBF = new UTIL.CExtendedMenuItem("-");
                                customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 29, mnu_OverViewFBF));
                                customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 30, mnu_AuthenticateCM));
                            }
							UTIL.CExtendedMenuItem mnu_OverView3 = new UTIL.CExtendedMenuItem("-");
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 22, mnu_OverView3));
							
							if (m_oEnv.IsPanel_2_8_And_Above)
							{
								customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 23, mnu_EBMValidation));
							}

							UTIL.CExtendedMenuItem mnu_OverView4 = new UTIL.CExtendedMenuItem("-");
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 10, mnu_OverView4));
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 11, mnu_configOverview));

                            // Logout goes straight into the menu, so it appears ahead of every
                            // sorted entry, after any direct additions made earlier.
                            CurrentContextMenu.MenuItems.Add(mnu_Logout);

							UTIL.CExtendedMenuItem mnu_OverView5 = new UTIL.CExtendedMenuItem("-");
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 12, mnu_OverView5));
                            
                            // Non-keypad 2.9-and-above panels get the serial-number submenu with
                            // read, stop and remote entries, preceded by a separator.
                            if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode) && m_oEnv.IsPanel_2_9_And_Above)
                            {
                                mnu_Serial_No.MenuItems.Add(mnu_ReadSerialNo);
                                mnu_Serial_No.MenuItems.Add(mnu_StopSerialNoReading);
                                mnu_Serial_No.MenuItems.Add(mnu_RemoteSerialNo);
                                UTIL.CExtendedMenuItem mnu_OverView_FW_Update = new UTIL.CExtendedMenuItem("-");
                                customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 25, mnu_OverView_FW_Update));
                                customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 26, mnu_Serial_No));
                            }
                        }

						// Dependency check is queued for non-server, non-keypad nodes, in template
						// mode as well.
						if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
						{
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 14, mnu_DependencyCheck));
						}
                    }

					// For non-keypad, non-server nodes, load-from-default is added directly but
					// hidden, and load-from is queued in the sorted list. Both carry the current
					// node as Tag.
					if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) &&
						!m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode)
						&& !m_oNetworkCheck.IsBacnetServerNode(m_oEnv.m_oCurrentTreeNode))
                    {
						UTIL.CExtendedMenuItem mnu_LoadFrom = null;
						UTIL.CExtendedMenuItem mnu_LoadFromDefault = null;

						mnu_LoadFrom = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NET_CHOOSE));
						mnu_LoadFrom.Tag = m_oEnv.m_oCurrentTreeNode;
						mnu_LoadFrom.Modifier = EMenuModifier.LoadFrom;

						mnu_LoadFromDefault = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NET_DEFAULT));
						mnu_LoadFromDefault.Tag = m_oEnv.m_oCurrentTreeNode;
						mnu_LoadFromDefault.Modifier = EMenuModifier.LoadFromDefault;

						mnu_LoadFromDefault.Visible = false;

						CurrentContextMenu.MenuItems.Add(mnu_LoadFromDefault);

						customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 13, mnu_LoadFrom));
					}
					if (!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) &&
						!m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsBacnetServerNode(m_oEnv.m_oCurrentTreeNode))
					{
						// Load and unload go into the configuration submenu, choosing by whether
						// the panel's UI is already loaded.
						if (m_oEnv.DeferredLoading && !m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode) && oPNNode != null)
						{
							// A network node without a panel gets neither entry: there is no
							// panel to load or unload.
							if (oPNNode.IsUILoaded)
							{
								UTIL.CExtendedMenuItem unLoadUI = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_CONTEXT_LOAD_DEFER));
								unLoadUI.Tag = m_oEnv.m_oCurrentTreeNode;
								mnu_Configuration.MenuItems.Add(unLoadUI);
							}
							else
							{
								UTIL.CExtendedMenuItem LoadUI = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_CONTEXTUI_LOAD_DEFER));
								LoadUI.Tag = m_oEnv.m_oCurrentTreeNode;
								mnu_Configuration.MenuItems.Add(LoadUI);
							}
						}
						// The configuration submenu is queued outside template mode; in template
						// mode it is queued only for non-keypad nodes with deferred loading.
						// Entries put into mnu_Configuration reach the menu only when this queuing
						// happens.
						if ((m_oEnv.IsInTemplateMode && !m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode) && m_oEnv.DeferredLoading) || !m_oEnv.IsInTemplateMode)
						{
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 5, mnu_Configuration));

                            UTIL.CExtendedMenuItem mnu_OverView = new UTIL.CExtendedMenuItem("-");
							customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 6, mnu_OverView));
						}

						// The sensim entry needs a 2.7-and-above non-keypad node, the sensim
						// feature flag, and at least one LSNMODULES node found under the panel by
						// GetAllOfSpecificType.
						if (m_oEnv.IsPanel_2_7_And_Above && !m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
						{
							List<IConfigurationNode> lstAllLsnModules = new List<IConfigurationNode>();
							PanelNode oPanelNode = (PanelNode)((MagicPanelDataObjects.CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode).PanelNode;

							CBasicHelperClass.GetAllOfSpecificType(lstAllLsnModules, oPanelNode, "LSNMODULES", false);

							if (lstAllLsnModules.Count > 0 && _sensimSupportFeatureFlag.IsFeatureEnabled)
							{
								UTIL.CExtendedMenuItem mnu_SensimFile = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_SENSIM_CONTEXT_MENU));
								mnu_SensimFile.Modifier = EMenuModifier.SensimFile;
								mnu_SensimFile.Tag = m_oEnv.m_oCurrentTreeNode;
								mnu_SensimFile.Index = 6;

								UTIL.CExtendedMenuItem mnu_OverViewSensim2 = new UTIL.CExtendedMenuItem("-");
								customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 31, mnu_OverViewSensim2));
								customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 32, mnu_SensimFile));
								bMenuAdded = true;
							}

						}

						// Diagnosis and radio fault finding go into the validation submenu. The
						// submenu is queued with a separator at the end of this block.
						System.Windows.Forms.MenuItem mnu_Diagnosis = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_NETWORK_TREE_CONTEXTMENU_DIAGNOSIS));
						mnu_Validation.MenuItems.Add(mnu_Diagnosis);

						UTIL.CExtendedMenuItem mnu_RadioFaultFinding = null;
						mnu_RadioFaultFinding = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesEBM.ID_OD_RFIDIAG_FAULT_FINDING));
						mnu_Validation.MenuItems.Add(mnu_RadioFaultFinding);

						if (m_oEnv.IsPanel_2_8_And_Above)
						{
							UTIL.CExtendedMenuItem mnu_RadioRepeater = null;
							mnu_RadioRepeater = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesEBM.ID_OD_RFIDIAG_REPEATER));
							// On 2.8-and-above panels, repeater and reconfigure entries are
							// created and added to the top-level menu and to the validation
							// submenu.
							CurrentContextMenu.MenuItems.Add(mnu_RadioRepeater);
							UTIL.CExtendedMenuItem mnu_RadioReconfig = null;
							mnu_RadioReconfig = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesEBM.ID_OD_RFIDIAG_RECONFIG));
							CurrentContextMenu.MenuItems.Add(mnu_RadioReconfig);
							mnu_Validation.MenuItems.Add(mnu_Diagnosis);
							mnu_Validation.MenuItems.Add(mnu_RadioFaultFinding);
							mnu_Validation.MenuItems.Add(mnu_RadioRepeater);
							mnu_Validation.MenuItems.Add(mnu_RadioReconfig);

							// This static call reads as Version4Iteration6 <= current account
							// version, so the assigned-BACnet-server validation entry appears for
							// accounts at or above Version4Iteration6.
							if (Ixdalin.BT.RPS.Domain.Extension.AccountVersionExtension.IsLessThanOrEqualTo(AccountVersion.Version4Iteration6,m_oEnv.GetCurrentAccountVersion))
							{
								UTIL.CExtendedMenuItem mnu_assignServerValidation = new UTIL.CExtendedMenuItem(Localization.Message.ValidateAssignedBacnetServers);
								CurrentContextMenu.MenuItems.Add(mnu_assignServerValidation);
								mnu_Validation.MenuItems.Add(mnu_assignServerValidation);
							}
						}
						// On 2.5-and-above panels the validation submenu also gets the
						// trace-upload entry.
						if (m_oEnv.IsPanel_2_5_And_Above)
						{
							UTIL.CExtendedMenuItem mnu_OverView3 = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_NETWORK_TREE_CONTEXTMENU_DIAGNOSIS_UPLOAD_TRACES));
							mnu_Validation.MenuItems.Add(mnu_OverView3);
						}
						UTIL.CExtendedMenuItem mnu_OverView6 = new UTIL.CExtendedMenuItem("-");
						customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 27, mnu_OverView6));
						customContextMenuItems.Add(new Custom_contextmenu(MagicPanelConstants.EnumsContextMenuIndex.MP_CONTEXT_PARENT_LAST + 28, mnu_Validation));
						// Keypad nodes also get the OTA import entry in the validation submenu.
						if (m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
						{
							UTIL.CExtendedMenuItem mnu_OverView4 = null;
							mnu_OverView4 = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_IMPORT_OTA));
							mnu_Validation.MenuItems.Add(mnu_OverView4);
						}
					}

                    if (!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) &&
						!m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode) && !m_oNetworkCheck.IsBacnetServerNode(m_oEnv.m_oCurrentTreeNode))
					{
						// Transform-to-binary goes into the configuration submenu when its feature
						// flag is on. It reaches the menu only if that submenu was queued above.
						if (_enableTransformToBinaryContextMenuFeatureFlag.IsFeatureEnabled)
						{
							UTIL.CExtendedMenuItem mnu_ExPro = new UTIL.CExtendedMenuItem(Localization.Message.TransformToBinary);
							mnu_ExPro.Modifier = EMenuModifier.TransformToBinary;
							mnu_Configuration.MenuItems.Add(mnu_ExPro);
						}
					}

                    // Any networked NETWORK node reports entries, whatever was queued.
                    bMenuAdded = true;
					// Sorting uses the Custom_contextmenu comparison, so the final order follows
					// that comparison rather than the order of the Add calls above.
					customContextMenuItems.Sort();
					// Each queued wrapper supplies an extended item or a plain item. A wrapper
					// with neither is skipped.
					foreach (Custom_contextmenu item in customContextMenuItems)
					{
						if (item.ExtendedMenuItem != null)
						{
							CurrentContextMenu.MenuItems.Add(item.ExtendedMenuItem);
						}
						else if (item.MenuItem != null)
						{
							CurrentContextMenu.MenuItems.Add(item.MenuItem);
						}
					}
				} // networking
			}
			else if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FK100") )
			{
				// FK100 gets connect and disconnect, both driven by one isConnected value.
				// Template mode always disables them. In networked mode with
				// IsPhysicalConnectionValid, the panel must be physically or logically connected
				// or must have sent node state info; without that validity check both stay
				// enabled. Outside networked mode a logged-in handler is required.
				bool isConnected = true;
				System.Windows.Forms.MenuItem oConnect = null;
				System.Windows.Forms.MenuItem oDisconnect = null;
				oConnect = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_SERVER_CONNECT));

				oDisconnect = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_SERVER_DISCONNECT));

				CurrentContextMenu.MenuItems.Add(oConnect);
				CurrentContextMenu.MenuItems.Add(oDisconnect);

				CommunicationCommon.CCommunicationHandler oHandler = (CommunicationCommon.CCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);

				if (m_oEnv.IsInTemplateMode)
				{
					isConnected = false;
				}
				else if (m_oEnv.NetworkedMode)
				{
					// The node returned for "PANEL" is cast to CTreeNodePanel and must be of that
					// type.
					PanelNode oPanelNode = (PanelNode)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

					if (IsPhysicalConnectionValid)
					{
						if (oPanelNode.IsPhysicallyConnected || oPanelNode.IsLogicallyConnected)
						{
							isConnected = true;
						}
						else if (oPanelNode.NodeStateInfoReceived)
						{
							isConnected = true;
						}
						else
						{
							isConnected = false;
						}
					}
					else
					{
						isConnected = true;
					}
				}
				else if (oHandler != null && oHandler.LoggedIn)
				{
					isConnected = true;
				}
				else
				{
					isConnected = false;
				}

				oDisconnect.Enabled = isConnected;
				oConnect.Enabled = isConnected;

				bMenuAdded = true;
			}
			else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DOW1171")
			{
				// DOW1171 gets a single reset entry that follows the same connection rule as
				// FK100.
				bool isConnected = true;

				System.Windows.Forms.MenuItem oReset = null;

				oReset = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_SERVER_RESET));

				CurrentContextMenu.MenuItems.Add(oReset);

				CommunicationCommon.CCommunicationHandler oHandler = (CommunicationCommon.CCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);

				if (m_oEnv.IsInTemplateMode)
				{
					isConnected = false;
				}
				else if (m_oEnv.NetworkedMode)
				{
					PanelNode oPanelNode = (PanelNode)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

					if (IsPhysicalConnectionValid)
					{
						if (oPanelNode.IsPhysicallyConnected || oPanelNode.IsLogicallyConnected)
						{
							isConnected = true;
						}
						else if (oPanelNode.NodeStateInfoReceived)
						{
							isConnected = true;
						}
						else
						{
							isConnected = false;
						}
					}
					else
					{
						isConnected = true;
					}
				}
				else if (oHandler != null && oHandler.LoggedIn)
				{
					isConnected = true;
				}
				else
				{
					isConnected = false;
				}

				oReset.Enabled = isConnected;

				bMenuAdded = true;
			}
			else if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("PANELMODULES"))
			{
				// For panel modules the summary entry is added first. It is removed again at the
				// end of this branch when the module is redundant.
				System.Windows.Forms.MenuItem oMenuLSNBus = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MAINMENU_COSS_SUMMARY));
				CurrentContextMenu.MenuItems.Add(oMenuLSNBus);

				System.Windows.Forms.MenuItem oMenuPhysical;
				CommunicationCommon.CCommunicationHandler oHandler;

				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN300_MODULE" ||
					m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN1500_MODULE")
				{
					// Only non-redundant LSN300 and LSN1500 modules get the summary submenu,
					// serial overview and plug-in entries below.
					if (!((CLSNDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode.GetNodeName()))
						.IsRedundantModule(m_oEnv.m_oCurrentTreeNode))
					{
						// Counts LSN_BUS children that themselves have children. With none, no
						// summary submenu or multiple delete/configure entries are added.
						int iNoOfLSNSubNodes = 0;

						foreach (IConfigurationNode subNode in m_oEnv.m_oCurrentTreeNode.m_oSubNodes)
						{
							if (subNode.GetNodeName() == "LSN_BUS" && subNode.m_iNoOfSubNodes > 0)
							{
								iNoOfLSNSubNodes++;
							}
						}

						if (iNoOfLSNSubNodes > 0)
						{
							System.Windows.Forms.MenuItem oMenuItemSummary = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MENU_ID_COSS_MASTER));
							CurrentContextMenu.MenuItems.Add(oMenuItemSummary);

							UTIL.CExtendedMenuItem oSummaryByType = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MENU_ID_COSS_BY_TYPE));
							oSummaryByType.Modifier = EMenuModifier.SummaryByType;
							oMenuItemSummary.MenuItems.Add(oSummaryByType);

							UTIL.CExtendedMenuItem oSummaryByName = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MENU_ID_COSS_BY_NAME));
							oSummaryByName.Modifier = EMenuModifier.SummaryByName;
							oMenuItemSummary.MenuItems.Add(oSummaryByName);
							
							// On 2.8-and-above panels, multiple delete and multiple configuration
							// are added with the module as Tag, next to the summary submenu.
							if (m_oEnv.IsPanel_2_8_And_Above)
                            {
                                UTIL.CExtendedMenuItem mnu_MultipleOperations_Deletion = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_COMMON_MENU_DELETE));
                                mnu_MultipleOperations_Deletion.Tag = m_oEnv.m_oCurrentTreeNode;
                                mnu_MultipleOperations_Deletion.Modifier = EMenuModifier.MultipleOperations_Deletion;
                                CurrentContextMenu.MenuItems.Add(mnu_MultipleOperations_Deletion);
                                UTIL.CExtendedMenuItem mnu_MultipleConfiguration = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_ZONE_ADMIN_MULTIPLE_CONFIGURATION));
                                mnu_MultipleConfiguration.Tag = m_oEnv.m_oCurrentTreeNode;
                                mnu_MultipleConfiguration.Modifier = EMenuModifier.MultipleConfiguration;
                                CurrentContextMenu.MenuItems.Add(mnu_MultipleConfiguration);
                            }
                        }

						// In networked mode a non-redundant module also gets the stubs
						// serial-number overview entry.
						if (m_oEnv.NetworkedMode)
						{
							System.Windows.Forms.MenuItem mnu_SerialNo = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_NETWORK_TREE_CONTEXTMENU_STUBS_SERIAL_NO_OVERVIEW));
							CurrentContextMenu.MenuItems.Add(mnu_SerialNo);
						}

						// A stub-topology module gets the plug-in entry only when it has more than
						// one LSN_BUS child. For example, two buses give lsnBusThere = 2, and the
						// entry appears.
						if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(MagicPanelConstants.EnumsResources.PP_Type), m_oEnv.m_oCurrentTreeNode) == "TOPOT_STUB")
						{
							int iSubNodes = m_oEnv.m_oCurrentTreeNode.m_iNoOfSubNodes;
							int lsnBusThere = 0;

							for (int i = 0; i < iSubNodes; i++)
							{
								if (m_oEnv.m_oCurrentTreeNode.GetNode(i).GetNodeName() == "LSN_BUS")
								{
									lsnBusThere++;
								}
							}

							if (lsnBusThere > 1)
							{
								UTIL.CExtendedMenuItem mnu_LSN_Plugin = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_PLUGIN_CONTEXT_MENU));
								CurrentContextMenu.MenuItems.Add(mnu_LSN_Plugin);
							}
						}
					}

					// The sensim entry for LSN300 and LSN1500 needs 2.7-and-above and the feature
					// flag. It sits outside the redundancy check, so redundant modules get it too.
					// The separator before it is disabled.
					if (m_oEnv.IsPanel_2_7_And_Above && _sensimSupportFeatureFlag.IsFeatureEnabled)
					{
						System.Windows.Forms.MenuItem mnu_Dash = new System.Windows.Forms.MenuItem("-");
						mnu_Dash.Enabled = false;
						CurrentContextMenu.MenuItems.Add(mnu_Dash);
						UTIL.CExtendedMenuItem mnu_SensimFile = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_SENSIM_CONTEXT_MENU));
						mnu_SensimFile.Modifier = EMenuModifier.SensimFile;
						mnu_SensimFile.Tag = m_oEnv.m_oCurrentTreeNode;
						CurrentContextMenu.MenuItems.Add(mnu_SensimFile);
						bMenuAdded = true;

                    }
				}

				// The serial-number view starts disabled. In networked mode, template mode keeps
				// it off; with IsPhysicalConnectionValid the panel must be physically or logically
				// connected or have state info; without that check it is enabled. Outside
				// networked mode it needs a logged-in handler and no template mode.
				oMenuPhysical = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_MODUL_LSN_SERIAL_NO_VIEW_TITLE));
				oMenuPhysical.Enabled = false;
				CurrentContextMenu.MenuItems.Add(oMenuPhysical);

				oHandler = null;
				oHandler = (CommunicationCommon.CCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);

				// Every panel-module node gets this entry, not just LSN modules.
				if (m_oEnv.NetworkedMode)
				{
					PanelNode oPanelNode = (PanelNode)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

					if (m_oEnv.IsInTemplateMode)
					{
						oMenuPhysical.Enabled = false;
					}
					else if (IsPhysicalConnectionValid)
					{
						if (oPanelNode.IsPhysicallyConnected || oPanelNode.IsLogicallyConnected)
						{
							oMenuPhysical.Enabled = true;
						}
						else if (oPanelNode.NodeStateInfoReceived)
						{
							oMenuPhysical.Enabled = true;
						}
						else
						{
							oMenuPhysical.Enabled = false;
						}
					}
					else
					{
						oMenuPhysical.Enabled = true;
					}
				}
				else if (m_oEnv.IsInTemplateMode)
				{
					oMenuPhysical.Enabled = false;
				}
				else if (oHandler != null && oHandler.LoggedIn)
				{
					oMenuPhysical.Enabled = true;
				}
				else
				{
					oMenuPhysical.Enabled = false;
				}

				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN300_MODULE" ||
					m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN1500_MODULE")
				{
					// Version components use the FK100-style rule. Outside networked mode it
					// additionally requires that GetMasterModule returns null for this module.
					bool isConnected = true;
					CLSNDependency oLSN = (CLSNDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode.GetNodeName());
					IConfigurationNode oMaster = oLSN.GetMasterModule(m_oEnv.m_oCurrentTreeNode);

					System.Windows.Forms.MenuItem oMenuPhysical1 = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_VERSION_COMPONENTS_TITLE));
					CurrentContextMenu.MenuItems.Add(oMenuPhysical1);

					if (m_oEnv.IsInTemplateMode)
					{
						isConnected = false;
					}
					else if (m_oEnv.NetworkedMode)
					{
						PanelNode oPanelNode = (PanelNode)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

						if (IsPhysicalConnectionValid)
						{
							if (oPanelNode.IsPhysicallyConnected || oPanelNode.IsLogicallyConnected)
							{
								isConnected = true;
							}
							else if (oPanelNode.NodeStateInfoReceived)
							{
								isConnected = true;
							}
							else
							{
								isConnected = false;
							}
						}
						else
						{
							isConnected = true;
						}
					}
					else if (oHandler != null && oHandler.LoggedIn && oMaster == null)
					{
						isConnected = true;
					}
					else
					{
						isConnected = false;
					}

					oMenuPhysical1.Enabled = isConnected;

					// On 2.9-and-above panels the computed connection state is handed to
					// AddSerialNoContextmenu.
					if(m_oEnv.IsPanel_2_9_And_Above)
                    {
						AddSerialNoContextmenu(CurrentContextMenu, isConnected);
					}

					// For a redundant module the summary entry added at the start of this branch
					// is taken out again.
					if(oLSN.IsRedundantModule(m_oEnv.m_oCurrentTreeNode)==true)
                    {
						CurrentContextMenu.MenuItems.Remove(oMenuLSNBus);
					}

					bMenuAdded = true;
				}
			}

            // Observers get the node, menu, environment, helper and physical-connection flag with
            // the menu as built so far. Entries appended below follow that state, and AfterNotify
            // on the same observable runs just before returning.
            Common.UI.IContextMenuCreateObservable contextMenuCreateObservable = Ixdalin.ST.RPS.CrossCutting.DI.ServiceLocator.GetService<Common.UI.IContextMenuCreateObservable>();
            contextMenuCreateObservable.Notify(new Common.UI.ContextMenuCreateObserverContext
            (m_oEnv.m_oCurrentTreeNode, CurrentContextMenu, m_oEnv, m_oHelperClass, IsPhysicalConnectionValid));

            // FAT in networked mode gets a separator and the fire alarm zone renumbering entry.
            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FAT" && m_oEnv.NetworkedMode)
			{
				System.Windows.Forms.MenuItem oMenuDBPortRenumbering = new System.Windows.Forms.MenuItem("-");
				CurrentContextMenu.MenuItems.Add(oMenuDBPortRenumbering);

				System.Windows.Forms.MenuItem oMenuItemFireAlarmZones = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_NETWORK_TREE_CONTEXTMENU_FIRE_ALARM_ZONE_RENUMBERING));
				CurrentContextMenu.MenuItems.Add(oMenuItemFireAlarmZones);
			}

			// Nodes whose default definition is LOGICAL_WITH_RULES or LOGICAL_WITH_OPTIONAL_RULES
			// get new-template and from-template entries, and on 2.13-and-above panels possibly an
			// LED toggle first.
			if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("LOGICAL_WITH_RULES") || m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("LOGICAL_WITH_OPTIONAL_RULES"))
			{
				// For a POINT, only the first connected physical node is considered. It needs LED
				// control, and its panel ancestor's ActivateLedNodes decides whether the caption
				// offers activate or deactivate.
				if (m_oEnv.IsPanel_2_13_And_Above && m_oEnv.m_oCurrentTreeNode.GetNodeName() == "POINT")
				{
					List<IConfigurationNode> connectedConfigurationNodes = new List<IConfigurationNode>();
					CMagicPanelSpecificHelperClass.GetConnectedNodes(m_oEnv.m_oCurrentTreeNode, connectedConfigurationNodes, m_oEnv);
					if (connectedConfigurationNodes.Count > 0 && m_oHelperClass.HasLedControl(connectedConfigurationNodes[0].m_oDefaultNode))
					{
						PanelNode oPanelNode = (PanelNode)connectedConfigurationNodes[0].FirstParentOf(DeviceNodeName.Panel);

						CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
						bool isLedActivated = oPanelNode.ActivateLedNodes.Any(pair =>
							pair.Key.Equals(connectedConfigurationNodes[0]) && pair.Value.ResponseState == true);

						CurrentContextMenu.MenuItems.Add(
							new System.Windows.Forms.MenuItem(m_oEnv.GetResource(isLedActivated
								? MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_DEVICE_COMM_LED_DEACTIVATE
								: MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_DEVICE_COMM_LED_ACTIVATE))
							);
					}
				}

				UTIL.CExtendedMenuItem mnuAddNewTemplate = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_LOGIC_MENU_NEW_TEMPLATE));
				UTIL.CExtendedMenuItem mnuAddFromTemplate = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_LOGIC_MENU_FROM_TEMPLATE));

				// For a Zone on 2.13-and-above panels, the connected nodes of every POINT below it
				// are gathered into one physicalNodes list. containsLED becomes true once any of
				// them has LED control.
				if (m_oEnv.IsPanel_2_13_And_Above && m_oEnv.m_oCurrentTreeNode.GetNodeName() == "Zone")
				{
					List<IConfigurationNode> points = new List<IConfigurationNode>();
					PanelNode oPanelNode = (PanelNode)m_oEnv.m_oCurrentTreeNode.FirstParentOf(DeviceNodeName.Panel);
                    m_oHelperClass.GetAllOfSpecificName(points, m_oEnv.m_oCurrentTreeNode, "POINT", false);
					bool containsLED = false;
					List<IConfigurationNode> physicalNodes = new List<IConfigurationNode>();
					foreach (IConfigurationNode point in points)
					{
						CMagicPanelSpecificHelperClass.GetConnectedNodes(point, physicalNodes, m_oEnv);
						if (physicalNodes.Any(physicalNode => m_oHelperClass.HasLedControl(physicalNode.m_oDefaultNode)))
						{
							containsLED = true;
						}
					}
					if (containsLED)
					{
						CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
						// The caption offers deactivation when any activation entry with
						// ResponseState true is keyed by one of the gathered nodes. The entry is
						// enabled only while IsPanelConnected() holds.
						bool isLedActivated = oPanelNode.ActivateLedNodes.Any(pair =>
							pair.Value.ResponseState == true && physicalNodes.Contains(pair.Key));
						System.Windows.Forms.MenuItem item = new System.Windows.Forms.MenuItem(
							m_oEnv.GetResource(isLedActivated
									? MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_ZONE_COMM_LED_DEACTIVATE
									: MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_ZONE_COMM_LED_ACTIVATE)) { Enabled = IsPanelConnected() };
						CurrentContextMenu.MenuItems.Add(item);
					}
				}

				mnuAddNewTemplate.Modifier = EMenuModifier.AddNewTemplate;
				mnuAddNewTemplate.Tag = m_oEnv.m_oCurrentTreeNode;
				mnuAddFromTemplate.Modifier = EMenuModifier.AddFromTemplate;
				mnuAddFromTemplate.Tag = m_oEnv.m_oCurrentTreeNode;

				CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
				CurrentContextMenu.MenuItems.Add(mnuAddNewTemplate);
				CurrentContextMenu.MenuItems.Add(mnuAddFromTemplate);

				// FAT and NAC nodes show both template entries disabled.
				if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FAT") ||
				(m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NAC"))
				{
					mnuAddNewTemplate.Enabled = false;
					mnuAddFromTemplate.Enabled = false;
				}

				{
					List<IConfigurationNode> oList = new List<IConfigurationNode>();
					{
						IConfigurationNode realNode = null;
						// A POINT connected to a RAS_SENSOR_TMS whose parent is RAS_TMS_RB or
						// another RAS_SENSOR_TMS also disables both template entries.
						if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "POINT")
						{
							CMagicPanelSpecificHelperClass.GetConnectedNodes(m_oEnv.m_oCurrentTreeNode, oList, m_oEnv);
							foreach (IConfigurationNode subNode in oList)
							{
								realNode = subNode;
								if (realNode.m_oDefaultNode.m_sNodeName == "RAS_SENSOR_TMS")
								{
									if ((realNode.m_oParent.GetNodeName() == "RAS_TMS_RB") ||
									(realNode.m_oParent.GetNodeName() == "RAS_SENSOR_TMS"))
									{
										mnuAddNewTemplate.Enabled = false;
										mnuAddFromTemplate.Enabled = false;
									}
								}
							}
						}
						{
							IConfigurationNode realNode2 = null;
							// A node whose default name is NAC and is connected to an MSS400 or
							// MSS401 disables both template entries. oList is the same list filled
							// by the POINT check above.
							if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.m_sNodeName == "NAC")
							{
								CMagicPanelSpecificHelperClass.GetConnectedNodes(m_oEnv.m_oCurrentTreeNode, oList, m_oEnv);
								foreach (IConfigurationNode subNode in oList)
								{
									realNode2 = subNode;
									if ((realNode2.m_oDefaultNode.m_sNodeName == "MSS400") ||
									(realNode2.m_oDefaultNode.m_sNodeName == "MSS401"))
									{
										mnuAddNewTemplate.Enabled = false;
										mnuAddFromTemplate.Enabled = false;
									}
								}
							}
						}
					}
				}
			} // end of if for logicalwithrules

			// LED ports and switch points get the add-activating-condition entry, and the menu
			// counts as populated.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LED_PORT_LED_MODULE" ||
			m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LED_PORT" ||
			m_oEnv.m_oCurrentTreeNode.GetNodeName() == "ATG420_LED_PORT" ||
			m_oEnv.m_oCurrentTreeNode.GetNodeName() == "ATB420_LED_PORT" ||
			m_oEnv.m_oCurrentTreeNode.GetNodeName() == "SWITCHPOINT")
			{
				List<IConfigurationNode> oAssignedList = new List<IConfigurationNode>();
				List<IConfigurationNode> oFreeList = new List<IConfigurationNode>();
				// The dependency object is looked up by node name, falling back to the NTM type of
				// the default node when the name gives none.
				CSingleLogicalClassBaseDependency oAPRDeps = (CSingleLogicalClassBaseDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode.GetNodeName());
				if (oAPRDeps == null)
				{
					oAPRDeps = (CSingleLogicalClassBaseDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.GetType(DefaultProperties.NTM));
				}

				UTIL.CExtendedMenuItem mnuAddActivatingCondition = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_DEFAULTNODES_NODENAME_ACTIVATING));
				mnuAddActivatingCondition.Modifier = EMenuModifier.AddActivatingCondition;

				// With no assigned nodes the entry is disabled; otherwise its Tag is the first
				// assigned node. If no dependency object is found at all, the entry stays enabled
				// with no Tag.
				if (oAPRDeps != null)
				{
					oAPRDeps.GetAssignedAndFreeNodes(oAssignedList, oFreeList, m_oEnv.m_oCurrentTreeNode);

					if (oAssignedList.Count <= 0)
					{
						mnuAddActivatingCondition.Enabled = false;
					}
					else
					{
						mnuAddActivatingCondition.Tag = oAssignedList[0];
					}
				}

				CurrentContextMenu.MenuItems.Add(mnuAddActivatingCondition);
				bMenuAdded = true;
			}

			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS")
			{
				string sAddress = m_oEnv.GetResource(MagicPanelConstants.EnumsResources.PP_Address);
				string type = m_oEnv.GetResource(MagicPanelConstants.EnumsResources.PP_Type);

				System.Windows.Forms.MenuItem oMenuClockSync = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_LSN_DEV_DIRECT_SYNC_CLOCK_TEXT));
				System.Windows.Forms.MenuItem oMenuIDReadout = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_LSN_DEV_IDREADOUT_TEXT));

				IConfigurationNode oTreeNode = m_oEnv.m_oCurrentTreeNode;
				IConfigurationNode oModNode = oTreeNode.m_oParent;

				// This block uses the parent module's saved address and type. A module whose
				// address is not LSN_TTAP gets clock sync and ID readout. Loop topology keeps
				// clock sync and disables ID readout, and any other topology keeps ID readout and
				// disables clock sync.
				if (oPP.GetSaveValue(sAddress, oModNode) != "LSN_TTAP")
				{
					CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
					CurrentContextMenu.MenuItems.Add(oMenuClockSync);
					CurrentContextMenu.MenuItems.Add(oMenuIDReadout);

					if (oPP.GetSaveValue(type, oModNode) == "TOPOT_LOOP")
					{
						oMenuIDReadout.Enabled = false;
					}
					else
					{
						oMenuClockSync.Enabled = false;
					}
				}
				else
				{
					// For a TTAP module on 2.6-and-above panels, the LSN popup appears only when
					// this bus has children.
					if (m_oEnv.IsPanel_2_6_And_Above)
					{
						//Redundant Loop, Showing menu only for Redundant Loop
						if (oTreeNode.m_iNoOfSubNodes > 0)
						{
							System.Windows.Forms.MenuItem oMenuDash = new System.Windows.Forms.MenuItem("-");
							UTIL.CExtendedMenuItem oMenuItemLSNPopup = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_LSN));
							CurrentContextMenu.MenuItems.Add(oMenuDash);
							CurrentContextMenu.MenuItems.Add(oMenuItemLSNPopup);
							// The Modifier carries the same resource text as the caption.
							oMenuItemLSNPopup.Modifier = m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_LSN);
						}
					}
				}

				// A stub-topology parent with exactly one LSN_BUS child gets a switch-port entry
				// whose Modifier is ShiftPort.
				if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(MagicPanelConstants.EnumsResources.PP_Type), oModNode) == "TOPOT_STUB")
				{
					int iSubNodes = oModNode.m_iNoOfSubNodes;
					int lsnBusThere = 0;
					for (int i = 0; i < iSubNodes; i++)
					{
						if (oModNode.GetNode(i).GetNodeName() == "LSN_BUS")
						{
							lsnBusThere++;
						}
					}

					if (lsnBusThere == 1)
					{
						int iPort = 1;
						UTIL.CExtendedMenuItem oMenuSwitchPort = null;
						string mode = "";

						iPort = CBasicHelperClass.ConvertToInt(m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oCommonlyUsedResources.Port));

						// The caption names the other port. Port 1 gives the bus-port text
						// followed by " 2", and port 2 gives it followed by " 1". Any other port
						// value leaves mode at its initial value.
						if (iPort == 1)
						{
							mode = m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_BUS_PORT) + " " + 2;
						}
						else if (iPort == 2)
						{
							mode = m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_BUS_PORT) + " " + 1;
						}

						oMenuSwitchPort = new UTIL.CExtendedMenuItem(mode);
						oMenuSwitchPort.Modifier = EMenuModifier.ShiftPort;

						CurrentContextMenu.MenuItems.Add(oMenuSwitchPort);
					}
				}
			}
			else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NODES")
			{
				// NODES starts with the language header, shown disabled.
				CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesEnv.ID_LANGUAGE)) { Enabled = false });

				System.Windows.Forms.MenuItem oPN;
				System.Windows.Forms.MenuItem oMenuPP;
				System.Windows.Forms.MenuItem oTN;
				System.Windows.Forms.MenuItem oModule;
				if (m_oEnv.IsPanel_3_1_And_Above)
				{
					// new nodes will be added to the end of the list
					int numberOfNodes = m_oEnv.m_oCurrentTreeNode.Children(node => node.IsPanel()).Length;
					// On 3.1-and-above panels each add entry is enabled while the count of
					// matching children is below the configured limit. Example: with a limit of 4
					// and four panel children, 4 < 4 is false and add-panel is disabled.
					// Add-keypad also carries Ctrl+R.
					CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_ADD_PANEL)) { Enabled = numberOfNodes < _configurationLimitsApi.MaxNodesOfPanel() });
					var remoteKeyPadNodes = m_oEnv.m_oCurrentTreeNode.Children(node => node.IsRemoteKeypad()).Length;
					CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_ADD_REMOTEKEYPAD)) { Enabled = remoteKeyPadNodes < _configurationLimitsApi.MaxNodesOfRemoteKeypad(), Shortcut = System.Windows.Forms.Shortcut.CtrlR });

					System.Windows.Forms.MenuItem oMenu = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_NETWORK_TREE_CONTEXTMENU_ADD_SERVER));

					// As in the NETWORK branch, this reads Version4Iteration6 <= current account
					// version, so the BACnet server entry appears only from that account version
					// on.
					if (Ixdalin.BT.RPS.Domain.Extension.AccountVersionExtension.IsLessThanOrEqualTo(AccountVersion.Version4Iteration6,m_oEnv.GetCurrentAccountVersion))
					{
						var nodesCount = m_oEnv.m_oCurrentTreeNode.Children(node => node.IsNode(Ixdalin.BT.RPS.Domain.Panel.PanelNodeType.ServerBacnet)).Length;
						oMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(Localization.Message.BacnetServer) { Enabled = nodesCount < _configurationLimitsApi.MaxNodesOf(Ixdalin.BT.RPS.Domain.Panel.PanelNodeType.ServerBacnet) });
					}
					var fsiNodesCount = m_oEnv.m_oCurrentTreeNode.Children(node => node.IsNode(Ixdalin.BT.RPS.Domain.Panel.PanelNodeType.ServerFsi)).Length;
					oMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsSingleConnector.ID_MAINMENU_POPUP_NODE_ADD_FIRE_SYSTEM_INTERFACE)) { Enabled = fsiNodesCount < _configurationLimitsApi.MaxNodesOf(Ixdalin.BT.RPS.Domain.Panel.PanelNodeType.ServerFsi) });

					var opcNodesCount = m_oEnv.m_oCurrentTreeNode.Children(node => node.IsNode(Ixdalin.BT.RPS.Domain.Panel.PanelNodeType.ServerOpc)).Length;
					oMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsOPC.ID_MAINMENU_POPUP_NODE_ADD_OPC)) { Enabled = opcNodesCount < _configurationLimitsApi.MaxNodesOf(Ixdalin.BT.RPS.Domain.Panel.PanelNodeType.ServerOpc) }); 

					var mcpServerCount = m_oEnv.m_oCurrentTreeNode.Children(node => node.IsNode(Ixdalin.BT.RPS.Domain.Panel.PanelNodeType.ServerMcp)).Length;
					oMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_NETWORK_TREE_CONTEXTMENU_ADD_MCP_SERVER)) { Enabled = mcpServerCount < _configurationLimitsApi.MaxNodesOf(Ixdalin.BT.RPS.Domain.Panel.PanelNodeType.ServerMcp) });

					CurrentContextMenu.MenuItems.Add(oMenu);
					CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
				}
				else
				{
					// Before 3.1, add entries carry no limit checks. MCP and FSI appear under
					// add-server only on 2.8-and-above panels.
					CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_ADD_ERIBUS)));
					CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_NETWORK_TREE_CONTEXTMENU_ADD_FSI)));

					System.Windows.Forms.MenuItem oMenu = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_NETWORK_TREE_CONTEXTMENU_ADD_SERVER));
					oMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsOPC.ID_MAINMENU_POPUP_NODE_ADD_OPC)));

					if (m_oEnv.IsPanel_2_8_And_Above)
					{
						oMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_NETWORK_TREE_CONTEXTMENU_ADD_MCP_SERVER)));
						oMenu.MenuItems.Add(new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsSingleConnector.ID_MAINMENU_POPUP_NODE_ADD_FIRE_SYSTEM_INTERFACE)));
					}
					CurrentContextMenu.MenuItems.Add(oMenu);
					CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
				}

				oPN = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsConfigOvw.MAINMENU_COSS_SUMMARY));
				CurrentContextMenu.MenuItems.Add(oPN);

				// Zone area and zone list ZAD are added on 2.8-and-above panels; older panels get
				// the plain zone list instead. Device list is 2.8-and-above only.
				if (m_oEnv.IsPanel_2_8_And_Above)
				{
					System.Windows.Forms.MenuItem oZA = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_ADD_ZONE_AREA_ZA));
					CurrentContextMenu.MenuItems.Add(oZA);

					//Zone List menu
					System.Windows.Forms.MenuItem oZAD = new System.Windows.Forms.MenuItem( m_oEnv.GetResource(
						MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_ADD_ZONE_LIST_ZAD ) );
					CurrentContextMenu.MenuItems.Add( oZAD );
				}

				if (!m_oEnv.IsPanel_2_8_And_Above)
				{
					System.Windows.Forms.MenuItem oZAD = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_ADD_ZONE_LIST));
					CurrentContextMenu.MenuItems.Add(oZAD);
				}

				if (m_oEnv.IsPanel_2_8_And_Above)
				{
					System.Windows.Forms.MenuItem oDAD = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_ADD_DEVICE_LIST));
					CurrentContextMenu.MenuItems.Add(oDAD);
				}
				oMenuPP = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_NODE_ADD_LSN_BUS));
				CurrentContextMenu.MenuItems.Add(oMenuPP);

				oTN = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesEnv.ID_RES_TOTAL));
				CurrentContextMenu.MenuItems.Add(oTN);

				oModule = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_PPSM_NETWORK_TREE_CONTEXTMENU_DIAGNOSIS));
				CurrentContextMenu.MenuItems.Add(oModule);

				// On 2.9-and-above panels, serial-number read, stop, upload and authenticate are
				// prepared with the NODES node as Tag.
				if (m_oEnv.IsPanel_2_9_And_Above)
				{
					UTIL.CExtendedMenuItem mnuReadModuleSerialNo = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_MAINMENU_POPUP_NODE_READ_SERIAL_NO_ADDRESS));
					UTIL.CExtendedMenuItem mnuStopModuleAddressReading = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_ADR_READOUT_MODULE_SERIAL_NO_STOP));
					UTIL.CExtendedMenuItem mnuUploadModuleSerialNo = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsCommonUpper.ID_MAINMENU_POPUP_NODE_UPLOAD_SERIAL_NO_ADDRESS));
					UTIL.CExtendedMenuItem mnuAuthenticateNode = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsPPSM.ID_PPSM_PANEL_LOGIN_AUTH_CODE));

					CommunicationCommon.CCommunicationHandler oHandler = (CommunicationCommon.CCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);

					mnuReadModuleSerialNo.Tag = m_oEnv.m_oCurrentTreeNode;
					mnuReadModuleSerialNo.Modifier = MagicPanelConstants.EMenuModifier.ReadSerialNumber;

					mnuStopModuleAddressReading.Tag = m_oEnv.m_oCurrentTreeNode;
					mnuStopModuleAddressReading.Modifier = MagicPanelConstants.EMenuModifier.StopSerialNumberReading;

					mnuUploadModuleSerialNo.Tag = m_oEnv.m_oCurrentTreeNode;
					mnuUploadModuleSerialNo.Modifier = MagicPanelConstants.EMenuModifier.UploadSerialNumber;

					mnuAuthenticateNode.Tag = m_oEnv.m_oCurrentTreeNode;
					mnuAuthenticateNode.Modifier = MagicPanelConstants.EMenuModifier.AuthenticateCM;

					if (oHandler == null && m_oEnv.IsInTemplateMode)
					{
						mnuReadModuleSerialNo.Enabled = false;
						mnuStopModuleAddressReading.Enabled = false;
						mnuUploadModuleSerialNo.Enabled = false;
						mnuAuthenticateNode.Enabled = false;
					}

					// The four entries reach the menu only with a connected, non-disposing
					// handler. They are enabled from the first qualifying panel using the same
					// rule as the overview loop for NODES above. Exceptions are swallowed, as in
					// that block.
					if (oHandler != null && oHandler.PanelConnectedTo != null && !oHandler.BeingDisposed)
					{
						try
						{
							IConfigurationNode oNetwork = oHandler.PanelConnectedTo.m_oParent.m_oParent;
							mnuReadModuleSerialNo.Enabled = false;
							mnuStopModuleAddressReading.Enabled = false;
							mnuUploadModuleSerialNo.Enabled = false;
							mnuAuthenticateNode.Enabled = false;

							foreach (MagicPanelDataObjects.CTreeNodeNetwork oNw in oNetwork.m_oSubNodes)
							{
								if (oNw.PanelNode != null)
								{
									if (m_oEnv.IPConnectionMode)
									{
										if (!oNw.PanelNode.IsLoggedIn)
											continue;
										if (m_oEnv.IsInTemplateMode)
											break;
										mnuReadModuleSerialNo.Enabled = true;
										mnuStopModuleAddressReading.Enabled = true;
										mnuUploadModuleSerialNo.Enabled = true;
										mnuAuthenticateNode.Enabled = true;
										break;
									}

									if (oNw.PanelNode.IsLoggedIn || oNw.PanelNode.IsLogicallyConnected)
									{
										if (m_oEnv.IsInTemplateMode)
											break;
										mnuReadModuleSerialNo.Enabled = true;
										mnuStopModuleAddressReading.Enabled = true;
										mnuUploadModuleSerialNo.Enabled = true;
										mnuAuthenticateNode.Enabled = true;
										break;
									}
								}
							} // end of for

							System.Windows.Forms.MenuItem oMenu1 = new System.Windows.Forms.MenuItem("-");
							CurrentContextMenu.MenuItems.Add(oMenu1);
							CurrentContextMenu.MenuItems.Add(mnuReadModuleSerialNo);
							CurrentContextMenu.MenuItems.Add(mnuStopModuleAddressReading);
							CurrentContextMenu.MenuItems.Add(mnuUploadModuleSerialNo);
							// Authenticate is added only for a P2P connection on 2.16-and-above
							// panels.
							if (m_oEnv.IsP2PConnection && m_oEnv.IsPanel_2_16_And_Above)
							{
								CurrentContextMenu.MenuItems.Add(mnuAuthenticateNode);
							}
						}
						catch (Exception)
						{ }
					}
				}

				bMenuAdded = true;
			} // if node

			else if (m_oEnv.m_oCurrentTreeNode.IsDevice(DeviceNodeName.RightManagement) && m_oEnv.NetworkedMode)
			{
				// RightManagement in networked mode is reached only when the node is neither
				// LSN_BUS nor NODES, because it is part of the same else chain.
				System.Windows.Forms.MenuItem oMenu1 = new System.Windows.Forms.MenuItem("-");
				CurrentContextMenu.MenuItems.Add(oMenu1);

				System.Windows.Forms.MenuItem oMenu2 = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_DEPENDENCY_CHECK_MENU));
				CurrentContextMenu.MenuItems.Add(oMenu2);

				// Reset to default is enabled only when the right-management service reports that
				// the node differs from its default.
				System.Windows.Forms.MenuItem oMenu3 = new System.Windows.Forms.MenuItem(Localization.Message.ResetToDefault)
				{
					Enabled = _rightManagementService.IsDefault(m_oEnv.m_oCurrentTreeNode) == false
				};
				CurrentContextMenu.MenuItems.Add(oMenu3);

				bMenuAdded = true;
			}
			else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "SCHEDULER" && m_oEnv.NetworkedMode)
			{
				// In networked mode the scheduler gets a submenu with add-rule and remove-rule
				// entries.
				System.Windows.Forms.MenuItem oScheduler = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_SCHEDULER));
				System.Windows.Forms.MenuItem oSAdd = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_SCHEDULER_RULES_ADD));
				System.Windows.Forms.MenuItem oSDel = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_SCHEDULER_RULES_REMOVE));

				oScheduler.MenuItems.Add(oSAdd);
				oScheduler.MenuItems.Add(oSDel);
				CurrentContextMenu.MenuItems.Add(oScheduler);
				bMenuAdded = true;
			}

			// In networked mode COUNTER and DEVCOUNTER are cast to CTreeNodeCounter, so the node
			// must be of that type.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER")
			{
				if (m_oEnv.NetworkedMode)
				{
					// Without a linked node, add and delete are offered and the menu counts as
					// populated. With a linked node, send and send-back are offered but bMenuAdded
					// is left unchanged.
					if (((CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode).LinkedNode == null)
					{
						System.Windows.Forms.MenuItem oMenuAdd = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_ADD));
						CurrentContextMenu.MenuItems.Add(oMenuAdd);

						System.Windows.Forms.MenuItem oMenuDel = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_DEL));
						CurrentContextMenu.MenuItems.Add(oMenuDel);

						bMenuAdded = true;
					}
					else
					{
						System.Windows.Forms.MenuItem oMenuSend = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_SEND));
						CurrentContextMenu.MenuItems.Add(oMenuSend);

						System.Windows.Forms.MenuItem oMenuBack = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_SEND_BACK));
						CurrentContextMenu.MenuItems.Add(oMenuBack);
					}
				}
			}

			// A networked PRINTER is cast to CTreeNodePrinter. Only local printers get entries
			// here, following the same linked/unlinked pattern as counters.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER" && m_oEnv.NetworkedMode)
			{
				CTreeNodePrinter oTemp = (CTreeNodePrinter)m_oEnv.m_oCurrentTreeNode;
				string sAdr = m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(MagicPanelConstants.EnumsResources.PrinterAddress));

				if (oTemp.IsLocalPrinter)
				{
					if (oTemp.LinkedNode == null)
					{
						System.Windows.Forms.MenuItem oMenuAdd = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_ADD));
						CurrentContextMenu.MenuItems.Add(oMenuAdd);

						System.Windows.Forms.MenuItem oMenuDel = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_DEL));
						CurrentContextMenu.MenuItems.Add(oMenuDel);
						// An address equal to EmptyPortAddress keeps add and delete visible but
						// disabled.
						if (sAdr == FixedPhysicalAddresses.EmptyPortAddress)
						{
							oMenuAdd.Enabled = false;
							oMenuDel.Enabled = false;
						}

						bMenuAdded = true;
					}
					else
					{
						System.Windows.Forms.MenuItem oMenuSend = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_SEND));
						CurrentContextMenu.MenuItems.Add(oMenuSend);

						System.Windows.Forms.MenuItem oMenuBack = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_SEND_BACK));
						CurrentContextMenu.MenuItems.Add(oMenuBack);
					}
				}
			}

			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER_ADMIN" && m_oEnv.NetworkedMode)
			{
				CReplicationOfMiscSis oMiscRep = new CReplicationOfMiscSis(m_oEnv);

				System.Windows.Forms.MenuItem oMenuAdd = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_IMPORT_PRINTER));
				CurrentContextMenu.MenuItems.Add(oMenuAdd);

				// Import printer is disabled when the replication helper reports that no printer
				// can be added to this node.
				if (oMiscRep.CanPrinterBeAdded(m_oEnv.m_oCurrentTreeNode) == false)
				{
					oMenuAdd.Enabled = false;
				}
			}

			// Neither this send entry nor the two below it set bMenuAdded, so on their own they do
			// not stop the pruning at the end.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_SI")
			{
				System.Windows.Forms.MenuItem oMenuAdd = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_SEND));
				CurrentContextMenu.MenuItems.Add(oMenuAdd);
			}

			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER_ADMIN" && m_oEnv.NetworkedMode)
			{
				UTIL.CExtendedMenuItem oImportCounter = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_IMPORT_COUNTER));
				oImportCounter.Tag = m_oEnv.m_oCurrentTreeNode;
				oImportCounter.Modifier = MagicPanelConstants.EMenuModifier.ImportReplicatedCounter;

				CurrentContextMenu.MenuItems.Add(oImportCounter);
			}

			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_COUNTER")
			{
				System.Windows.Forms.MenuItem oMenuAdd = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_SEND));
				CurrentContextMenu.MenuItems.Add(oMenuAdd);
			}

			// The node is cast to CTreeNodeImportedCounter. Go-to-master is enabled only when both
			// ImportedFrom and LinkedNode are set.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_COUNTER")
			{
				System.Windows.Forms.MenuItem oOrigin = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_MASTER));

				CTreeNodeImportedCounter myCounter = (CTreeNodeImportedCounter)m_oEnv.m_oCurrentTreeNode;

				if (myCounter.ImportedFrom == null || myCounter.LinkedNode == null)
				{
					oOrigin.Enabled = false;
				}
				else
				{
					oOrigin.Enabled = true;
				}

				CurrentContextMenu.MenuItems.Add(oOrigin);
			}

			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REMOTE_COUNTER")
			{
				System.Windows.Forms.MenuItem oOrigin = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_COUNTER_MASTER));

				CTreeNodeCounter myCounter = (CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode;

				// The linked node of a remote counter is cast to CTreeNodeImportedCounter.
				// Go-to-master is enabled only when that linked node has an ImportedFrom.
				if (myCounter.LinkedNode == null)
				{
					oOrigin.Enabled = false;
				}
				else if (((CTreeNodeImportedCounter)myCounter.LinkedNode).ImportedFrom == null)
				{
					oOrigin.Enabled = false;
				}
				else
				{
					oOrigin.Enabled = true;
				}

				CurrentContextMenu.MenuItems.Add(oOrigin);
			}

			// USED_SI nodes whose SI type is MP_SI_FBF get no go-to-source entry. The others are
			// cast to CImportedSi, and the entry is enabled only when ImportedFrom is set.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_SI" &&
				m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oCommonlyUsedResources.SiType) != "MP_SI_FBF")
			{
				System.Windows.Forms.MenuItem oOrigin = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_SI_GOTO_SOURCE));

				if (((CImportedSi)m_oEnv.m_oCurrentTreeNode).ImportedFrom == null)
				{
					oOrigin.Enabled = false;
				}
				else
				{
					oOrigin.Enabled = true;
				}

				CurrentContextMenu.MenuItems.Add(oOrigin);
			}

			// Each of these collection nodes gets one bulk action, and the menu counts as
			// populated.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_SIS")
			{
				System.Windows.Forms.MenuItem oMenuAdd = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_ALL_SI));
				CurrentContextMenu.MenuItems.Add(oMenuAdd);
				bMenuAdded = true;
			}

			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_SIS")
			{
				System.Windows.Forms.MenuItem oMenuAdd = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_RESET_USED_SIS));
				CurrentContextMenu.MenuItems.Add(oMenuAdd);
				System.Windows.Forms.MenuItem oMenuDel = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_DEL_RESETS));
				CurrentContextMenu.MenuItems.Add(oMenuDel);
				bMenuAdded = true;
			}

			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_COUNTERS")
			{
				System.Windows.Forms.MenuItem oMenuAdd = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_RESET_USED_COUNTERS));
				CurrentContextMenu.MenuItems.Add(oMenuAdd);
				bMenuAdded = true;
			}

			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "CONFIGURED_MAPPINGS" ||
			m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FTYPE_LZ_MAPPINGS" ||
			m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LZ_ADIS")
			{
				System.Windows.Forms.MenuItem oMenuAdd = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_DELETE_GROUP_OUTPUTS));
				CurrentContextMenu.MenuItems.Add(oMenuAdd);
				bMenuAdded = true;
			}

			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_COUNTERS")
			{
				System.Windows.Forms.MenuItem oMenuAdd = new System.Windows.Forms.MenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_RESET_REPLICATED_COUNTERS));
				CurrentContextMenu.MenuItems.Add(oMenuAdd);
				bMenuAdded = true;
			}

			// On 2.6-and-above panels, a TTAP LSN module with at least one LSN_BUS child that
			// itself has children gets the LSN popup entry, with the caption text as its Modifier.
			if (m_oEnv.IsPanel_2_6_And_Above)
			{
				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN1500_MODULE" ||
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN300_MODULE")
				{
					if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(MagicPanelConstants.EnumsResources.PP_Address), m_oEnv.m_oCurrentTreeNode) == "LSN_TTAP")
					{
						//Redundant Loop, Showing menu only for Redundant Loop
						int iNoLsnBus = 0;
						foreach (IConfigurationNode oSubnode in m_oEnv.m_oCurrentTreeNode.m_oSubNodes)
						{
							if (oSubnode.GetNodeName() == "LSN_BUS" && oSubnode.m_iNoOfSubNodes > 0)
							{
								iNoLsnBus++;
							}
						}
						if (iNoLsnBus > 0)
						{
							System.Windows.Forms.MenuItem oMenuDash = new System.Windows.Forms.MenuItem("-");
							UTIL.CExtendedMenuItem oMenuItemLSNPopup = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_LSN));
							CurrentContextMenu.MenuItems.Add(oMenuDash);
							CurrentContextMenu.MenuItems.Add(oMenuItemLSNPopup);
							oMenuItemLSNPopup.Modifier = m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_LSN);
							bMenuAdded = true;
						}
					}
				}
			}


			if (m_oEnv.IsPanel_2_7_And_Above)
			{
				// The panel found here is used only by the EOL lookup below.
				IConfigurationNode panelNode = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode
					, "PANEL", true);

				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "AUXPOWER" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "AUXPOWER_BCMB")
				{
					// Aux power under an LSNMODULES parent, BCMB_MODULE or LSNI_TI13 reads the EOL
					// monitoring address from its hidden LINE_SUPERVISION node. The RVP calculator
					// resolves that address within the panel, and the resolved node becomes the
					// go-to-EOL Tag.
					if (m_oEnv.m_oCurrentTreeNode.m_oParent.IsType("LSNMODULES") || m_oEnv.m_oCurrentTreeNode.m_oParent.GetNodeName() == "BCMB_MODULE" || m_oEnv.m_oCurrentTreeNode.m_oParent.GetNodeName() == "LSNI_TI13")
					{
						IConfigurationNode lineSupervision = m_oEnv.m_oCurrentTreeNode.GetNonVisibleNode("LINE_SUPERVISION");

						if (lineSupervision != null)
						{
							CRVPCalculator rvp = new CRVPCalculator(m_oEnv);
							string physicalAddress = lineSupervision.GetPropertyValue(m_oEnv.GetResource(MagicPanelConstants.EnumsResources.LSN_LINE_SUPERVISION_EOL_monitoring_address));
							IConfigurationNode node = rvp.GetNodeFromPhysicalAddress(physicalAddress, panelNode);
							if (node != null)
							{
								// A separator is added only when the menu already has items, so
								// the go-to entry never follows a leading separator.
								if (CurrentContextMenu.MenuItems.Count > 0)
								{
									CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
								}
								UTIL.CExtendedMenuItem oMenuGoToConnectedEOL = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_GO_TO_EOL));
								oMenuGoToConnectedEOL.Tag = node;
								oMenuGoToConnectedEOL.Modifier = MagicPanelConstants.EMenuModifier.GotoConnectedEOL;
								CurrentContextMenu.MenuItems.Add(oMenuGoToConnectedEOL);
								bMenuAdded = true;
							}
						}
					}
				}

				if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "GLTZONE_LSNI_CONV4" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "GLTPORT"
					|| m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSNI_EOL_4W")
				{
					// For GLT zone, GLT port and LSNI_EOL_4W nodes, the value stored under
					// LINE_SUPERVISION is used when it is a configuration node. The
					// go-to-aux-power entry is tagged with that node's parent.
					IConfigurationNode oAuxRule = m_oEnv.m_oCurrentTreeNode.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;

					if (oAuxRule != null)
					{
						if (CurrentContextMenu.MenuItems.Count > 0)
						{
							CurrentContextMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
						}

						UTIL.CExtendedMenuItem oMenuGoToConnectedAuxPower = new UTIL.CExtendedMenuItem(m_oEnv.GetResource(MagicPanelConstants.EnumsMessagesCommon.ID_MAINMENU_POPUP_GO_TO_AUXPS));
						oMenuGoToConnectedAuxPower.Tag = oAuxRule.m_oParent;
						oMenuGoToConnectedAuxPower.Modifier = MagicPanelConstants.EMenuModifier.GotoConnectedAuxPower;
						CurrentContextMenu.MenuItems.Add(oMenuGoToConnectedAuxPower);

						bMenuAdded = true;
					}
				}
			}

			// Documentation entries are ORed in, so an earlier true result is kept.
			bMenuAdded |= AddDocumentationContextMenu(CurrentContextMenu);

			if (customAdded && !bMenuAdded)
			{
				// When a go-to entry was inserted but nothing else was reported, items are removed
				// from index 1 until one remains. Example: go-to at 0, separator at 1 and three
				// base entries give a count of 5, so four removals leave only the go-to entry. The
				// result is then reported as true.
				while (CurrentContextMenu.MenuItems.Count > 1)
				{
					CurrentContextMenu.MenuItems.RemoveAt(1);
				}
				bMenuAdded = true;
			}

            // Ends the notification started by Notify above, after all of this method's entries
            // and the pruning.
            contextMenuCreateObservable.AfterNotify();
            return bMenuAdded;
        }

		#endregion
	}
}
