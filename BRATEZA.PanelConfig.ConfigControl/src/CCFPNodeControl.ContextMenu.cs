/*
 * Builds the right-click menu for the tree node that m_oEnv holds as current. It adds WinForms
 * MenuItem and CExtendedMenuItem entries whose captions come from numbered resources. Which
 * entries appear, and whether they are enabled or visible, depends on the node's name or type, the
 * panel version flags, and the connection and login state of the communication handler and panel
 * nodes. Template, networked and single-panel mode also play a part. AddDetailsToContextMenu calls
 * TreeViewSingleClick first, then runs a long series of mostly independent checks, and calls the
 * base class part way through for most nodes. Extended items carry a node in Tag and a handler or
 * message-type name in Modifier. An observer notification and a documentation step add more
 * entries, and a final step trims the menu to its first entry when only a go-to item was placed.
 */
using BRATEZA.PanelConfig.TransferToolMessages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.UI;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class CCFPNodeControl : CNodeControl
    {
        /// <summary>
        /// Adds the node specific menu items to the context menu of the selected tree node
        /// </summary>
        public override bool AddDetailsToContextMenu(ContextMenu CurrentContextMenu)
        {
            // Starts false, and each block that adds node-specific entries sets it to true. It is
            // the method's return value. It also decides, together with removeLastSeperator,
            // whether the menu is cut back to one entry at the end.
            var nodeAddedToTheMenu = false;
            // Set to true only where a go-to entry is inserted at index 0. If no later block sets
            // nodeAddedToTheMenu, the final step removes every entry after that first one.
            var removeLastSeperator = false;
            // A single shared helper instance. It is cast to CExtendedHelperClass for
            // SetSelectedPPTypeNode in the sensor block and to CBasicHelperClass for GetSaveValue
            // in the LSN_BUS block.
            var objSpecificType = CMagicPanelSpecificHelperClass.Instance;
            var panelPropertyValue = "";
            // Read once at the start and reused later. It decides whether the sensor as-properties
            // entry can be enabled and whether the LSN bus renumber entry is enabled.
            var hasRWPermission = m_oEnv.GetReadWritePermission(1, false);
            // Called before any property of m_oEnv.m_oCurrentTreeNode is read below. Any change it
            // makes to the environment's current node is therefore seen by every later check in
            // this method.
            TreeViewSingleClick();
            // The value is compared with the literal "NOT_FOUND" and with "0". Only a value of
            // exactly "0" lets the block below run; a missing property gives "NOT_FOUND" and fails
            // both tests.
            panelPropertyValue = m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(20005));
            // All conditions must hold: property value "0", networked mode, node not read-only for
            // the SI number, and none of the excluded node names, including a parent named
            // RAS_SENSOR_TMS. Because && short-circuits, the parent's name is read only after the
            // earlier tests pass, and at that point the node must have a parent.
            if ((panelPropertyValue != "NOT_FOUND") && (m_oEnv.NetworkedMode) && (panelPropertyValue == "0")
                && (!m_oEnv.m_oCurrentTreeNode.IsReadOnly(m_oCommonlyUsedResources.SiNumber)) &&
                m_oEnv.m_oCurrentTreeNode.GetNodeName() != "AUXPOWER_WITHOUT_BATTERY" &&
                m_oEnv.m_oCurrentTreeNode.m_oParent.GetNodeName() != "RAS_SENSOR_TMS" &&
                m_oEnv.m_oCurrentTreeNode.GetNodeName() != "RELAY_PORT_HV" && m_oEnv.m_oCurrentTreeNode.GetNodeName() != "RELAY_PORT_RLHVI")
            {
                // The entry is added first and the checks below can then remove it or disable it.
                // A removed entry is gone whatever the later checks set on it, so for the
                // LSNI_CONV4 case the enabled state no longer matters.
                var siSeqmenu = new MenuItem(m_oEnv.GetResource(93870));
                CurrentContextMenu.MenuItems.Add(siSeqmenu);
                // Read from the parent node, not the current one, because the removal test below
                // concerns the parent's relay configuration.
                var relayConfiguration =
                    ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(30172),
                        m_oEnv.m_oCurrentTreeNode.m_oParent);
                // Example: the current node sits under a parent named LSNI_CONV4 whose saved value
                // for the relay resource is "ST_YES", so the entry just added is removed again.
                // Any other saved value, or any other parent name, leaves it in the menu.
                if (m_oEnv.m_oCurrentTreeNode.m_oParent.GetNodeName() == "LSNI_CONV4" &&
                    relayConfiguration == "ST_YES")
                {
                    CurrentContextMenu.MenuItems.Remove(siSeqmenu);
                }

                // First of two independent disabling rules. This one applies only to NSB_RELAY
                // nodes and reads the raw property value.
                if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NSB_RELAY") &&
                    (m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(20010)) ==
                     "MP_SI_INVALID"))
                {
                    siSeqmenu.Enabled = false;
                }

                // Second rule, on 2.12 and later: any node passing the outer test is disabled when
                // its saved value for the same resource is "MP_SI_INVALID". It reads through
                // m_oHelper, a different field from the m_oHelperClass used above.
                if ((m_oEnv.m_oCurrentTreeNode != null) && (m_oEnv.IsPanel_2_12_And_Above))
                {
                    if (((CBasicHelperClass)m_oHelper).GetSaveValue(m_oEnv.GetResource(20010), m_oEnv.m_oCurrentTreeNode) ==
                        "MP_SI_INVALID")
                    {
                        siSeqmenu.Enabled = false;
                    }
                }
            }

            // NODES node in networked mode: adds connect, disconnect and auto-login entries, then,
            // when a panel is connected, configuration and firmware overview entries and a history
            // entry.
            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NODES" && m_oEnv.NetworkedMode)
            {
                var sep_initial = new MenuItem("-");
                var connectmenu = new CExtendedMenuItem(m_oEnv.GetResource(92005));
                var disconnectmenu = new CExtendedMenuItem(m_oEnv.GetResource(92006));
                var autologinmenu = new CExtendedMenuItem(m_oEnv.GetResource(94148));
                var historymenu = new CExtendedMenuItem(m_oEnv.GetResource(94247));
                // The code reads a non-null communication object as an open connection. Only the
                // disconnect entry is enabled then, and connect is enabled only when the object is
                // absent outside template mode.
                var lComCommHandler =
                    (CCommunicationHandler) m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                // Each extended item carries the current NODES node in Tag and the handler to run
                // in Modifier. Both travel with the item once it is added to the menu.
                connectmenu.Tag = m_oEnv.m_oCurrentTreeNode;
                disconnectmenu.Tag = m_oEnv.m_oCurrentTreeNode;
                connectmenu.Modifier = Nodes_Connect;
                disconnectmenu.Modifier = Nodes_Disconnect;
                autologinmenu.Tag = m_oEnv.m_oCurrentTreeNode;
                autologinmenu.Modifier = AutoLogin;
                historymenu.Tag = m_oEnv.m_oCurrentTreeNode;
                historymenu.Modifier = History;

                // Starts disabled in every case. It is switched on only inside the connected-panel
                // block below, and only outside template mode.
                autologinmenu.Enabled = false;


                // Three states. With a handler: connect off, disconnect on. Without a handler in
                // template mode: all four off. Without a handler otherwise: connect on, disconnect
                // off. Example: no handler and not in template mode enables connect and leaves
                // disconnect disabled.
                if (lComCommHandler != null)
                {
                    connectmenu.Enabled = false;
                    disconnectmenu.Enabled = true;
                }
                else if (m_oEnv.IsInTemplateMode)
                {
                    connectmenu.Enabled = false;
                    disconnectmenu.Enabled = false;
                    autologinmenu.Enabled = false;
                    historymenu.Enabled = false;
                }
                else
                {
                    connectmenu.Enabled = true;
                    disconnectmenu.Enabled = false;
                }

                // historymenu is not added here. It goes into the menu only inside the connected
                // block and only on 2.8 and later, so it never appears when no panel is connected.
                CurrentContextMenu.MenuItems.Add(connectmenu);
                CurrentContextMenu.MenuItems.Add(disconnectmenu);
                CurrentContextMenu.MenuItems.Add(autologinmenu);
                CurrentContextMenu.MenuItems.Add(sep_initial);

                // Needs a handler, a panel it is connected to, and a handler that is not being
                // disposed. Otherwise the overview entries are not added at all.
                if (
                    (lComCommHandler != null) && (lComCommHandler.PanelConnectedTo != null) &&
                    (!lComCommHandler.BeingDisposed))
                {
                    // Every Add call in this block comes after the loop. If anything in the block
                    // throws, the empty catch swallows it and none of these four entries is added,
                    // while the connect, disconnect and auto-login entries added above stay.
                    try
                    {
                        // The grandparent of the connected panel. Its sub-nodes are iterated as
                        // CTreeNodeNetwork, and the typed foreach casts each one, so a sub-node of
                        // another type throws and lands in the catch.
                        var lNW_Network = lComCommHandler.PanelConnectedTo.m_oParent.m_oParent;
                        var sep_history = new MenuItem("-");
                        var configOverview = new CExtendedMenuItem(m_oEnv.GetResource(10512));
                        var firmwareOverview = new CExtendedMenuItem(m_oEnv.GetResource(10513));
                        configOverview.Tag = m_oEnv.m_oCurrentTreeNode;
                        configOverview.Modifier = ConfigOverview;
                        firmwareOverview.Tag = m_oEnv.m_oCurrentTreeNode;
                        firmwareOverview.Modifier = FirmwareOverview;
                        if (!m_oEnv.IsInTemplateMode)
                        {
                            autologinmenu.Enabled = true;
                        }

                        // Reset to disabled before the loop, so only a qualifying panel found in
                        // the loop can switch them on.
                        firmwareOverview.Enabled = false;
                        configOverview.Enabled = false;
                        historymenu.Enabled = false;
                        // Stops at the first panel node that qualifies. In template mode it stops
                        // there too but leaves the three items disabled. If no node qualifies,
                        // they stay disabled but are still added.
                        foreach (CTreeNodeNetwork lNW_NW_CurrentNode in lNW_Network.m_oSubNodes)
                        {
                            if (lNW_NW_CurrentNode.PanelNode != null)
                            {
                                // IP connection mode needs IsLoggedIn; the other mode also accepts
                                // IsLogicallyConnected. Example: a panel that is logically
                                // connected but not logged in enables the items outside IP mode,
                                // while in IP mode the loop keeps looking.
                                if (m_oEnv.IPConnectionMode)
                                {
                                    if (lNW_NW_CurrentNode.PanelNode.IsLoggedIn)
                                    {
                                        if (m_oEnv.IsInTemplateMode)
                                        {
                                            break;
                                        }

                                        firmwareOverview.Enabled = true;
                                        configOverview.Enabled = true;
                                        historymenu.Enabled = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (lNW_NW_CurrentNode.PanelNode.IsLoggedIn ||
                                        lNW_NW_CurrentNode.PanelNode.IsLogicallyConnected)
                                    {
                                        if (m_oEnv.IsInTemplateMode)
                                        {
                                            break;
                                        }

                                        firmwareOverview.Enabled = true;
                                        configOverview.Enabled = true;
                                        historymenu.Enabled = true;
                                        break;
                                    }
                                }
                            }
                        }

                        CurrentContextMenu.MenuItems.Add(configOverview);
                        CurrentContextMenu.MenuItems.Add(firmwareOverview);
                        // The history entry is added only on 2.8 and later, even though its
                        // enabled state was set above for all versions.
                        if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                        {
                            CurrentContextMenu.MenuItems.Add(historymenu);
                        }

                        CurrentContextMenu.MenuItems.Add(sep_history);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // DAYS node: adds two entries. The first has a resource caption rather than "-", so it
            // is not a separator.
            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DAYS")
            {
                var sepmenu = new MenuItem(m_oEnv.GetResource(93569));
                var assigntodays = new MenuItem(m_oEnv.GetResource(93568));

                CurrentContextMenu.MenuItems.Add(sepmenu);
                CurrentContextMenu.MenuItems.Add(assigntodays);
            }

            //Peform the add operations only if the current panel is not an RKP panel or
            //if it is an RKP panel but with the firmware ver 8000.
            if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode) ||
                m_oNetworkCheck.IsRemoteKeyPad8000(m_oEnv.m_oCurrentTreeNode) ||
                m_oNetworkCheck.IsAllowedForRemoteKeypad(m_oEnv.m_oCurrentTreeNode) ||
                m_oEnv.m_oCurrentTreeNode.GetNodeName() == "CONNECTABLE_PANEL")
            {
                // Plain assignment, not |=. No earlier block sets the flag, so the base class
                // result becomes the starting value for the rest of the method.
                nodeAddedToTheMenu = base.AddDetailsToContextMenu(CurrentContextMenu);
            }

            // Zone and area administration entries exist only on 2.8 and later.
            if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
            {
                // The multiple-configuration entry is offered only when the Zones_Admin node has a
                // child found by GetNode("Zone").
                if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "Zones_Admin") &&
                    (m_oEnv.m_oCurrentTreeNode.GetNode("Zone") != null))
                {
                    var menuitem = new CExtendedMenuItem(m_oEnv.GetResource(94229));
                    menuitem.Tag = m_oEnv.m_oCurrentTreeNode;
                    menuitem.Modifier = MultipleConfiguration;
                    CurrentContextMenu.MenuItems.Add(menuitem);
                }

                if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "Areas_Admin")
                {
                    var menuitem = new CExtendedMenuItem(m_oEnv.GetResource(10534));
                    menuitem.Tag = m_oEnv.m_oCurrentTreeNode;
                    menuitem.Modifier = MultipleOperations_Deletion;
                    CurrentContextMenu.MenuItems.Add(menuitem);
                }
            }

            // VAS_INTERFACE entries for adding all triggers and exporting triggers, on 2.10 and
            // later.
            if (m_oEnv.IsCompactFirePanel_2_10_And_Above)
            {
                if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "VAS_INTERFACE")
                {
                    var addAllTriggerMenu = new CExtendedMenuItem(m_oEnv.GetResource(94656));
                    addAllTriggerMenu.Tag = m_oEnv.m_oCurrentTreeNode;
                    addAllTriggerMenu.Modifier = MultipleTriggerConfiguration;
                    // Inserted at positions 1 and 2 rather than appended, so they sit just after
                    // whatever entry is first. Inserting at index 1 needs at least one entry
                    // already in the menu.
                    CurrentContextMenu.MenuItems.Add(1, addAllTriggerMenu);

                    var ExportVASTrigggerMenu = new CExtendedMenuItem(m_oEnv.GetResource(94657));
                    ExportVASTrigggerMenu.Tag = m_oEnv.m_oCurrentTreeNode;
                    ExportVASTrigggerMenu.Modifier = ExportVASTriggers;
                    CurrentContextMenu.MenuItems.Add(2, ExportVASTrigggerMenu);
                    // Both entries are enabled only if at least one direct child is named
                    // VAS_TRIGGER. With none, both are shown disabled.
                    if (m_oEnv.m_oCurrentTreeNode.m_oSubNodes.Exists(a => a.GetNodeName() == "VAS_TRIGGER"))
                    {
                        addAllTriggerMenu.Enabled = true;
                        ExportVASTrigggerMenu.Enabled = true;
                    }
                    else
                    {
                        addAllTriggerMenu.Enabled = false;
                        ExportVASTrigggerMenu.Enabled = false;
                    }
                }
            }

            // Logical nodes get a go-to entry at the very top of the menu. The caption and enabled
            // state depend on the node name and, for printers, on the link they hold.
            if (CMagicPanelSpecificHelperClass.IsLogicalNode(m_oEnv.m_oCurrentTreeNode))
            {
                var rNode = m_oEnv.m_oCurrentTreeNode;
                // Only nodes whose default properties declare ppConnectedWith or
                // ppConnectedWithControl get the go-to entry; others skip this branch entirely.
                if ((rNode.m_oDefaultNode.m_oDefaultProperties.ContainsKey(DefaultProperties.ppConnectedWith))
                    ||
                    (rNode.m_oDefaultNode.m_oDefaultProperties.ContainsKey(DefaultProperties.ppConnectedWithControl))
                )
                {
                    MenuItem goToMenu;
                    // PRINTER nodes of type PT_NET_PRINTER get a different caption. They are
                    // enabled only when LinkedNode is set and that node has an ImportedFrom value.
                    // Other printers get the common caption and keep the default enabled state.
                    if (rNode.GetNodeName() == "PRINTER")
                    {
                        if (rNode.GetPropertyValue(m_oEnv.GetResource(68100)) ==
                            "PT_NET_PRINTER")
                        {
                            // The cast requires a PRINTER node of this kind to be a
                            // CTreeNodePrinter.
                            var printerNode = (CTreeNodePrinter) rNode;
                            goToMenu = new MenuItem(m_oEnv.GetResource(93888));
                            if (printerNode.LinkedNode == null)
                            {
                                goToMenu.Enabled = false;
                            }
                            else
                            {
                                if (printerNode.LinkedNode.ImportedFrom == null)
                                {
                                    goToMenu.Enabled = false;
                                }
                                else
                                {
                                    goToMenu.Enabled = true;
                                }
                            }
                        }
                        else
                        {
                            goToMenu = new MenuItem(m_oEnv.GetResource(90336));
                        }
                    }
                    else if (rNode.GetNodeName() == "VAS_INTERFACE")
                    {
                        goToMenu = new MenuItem(m_oEnv.GetResource(90336));
                        if (m_oEnv.IsCompactFirePanel_2_10_And_Above)
                        {
                            if (rNode.GetPropertyValue(m_oEnv.GetResource(20008)) == "201")
                            {
                                goToMenu.Enabled = true;
                            }
                            else
                            {
                                goToMenu.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        goToMenu = new MenuItem(m_oEnv.GetResource(90336));
                    }

                    var sep = new MenuItem("-");
                    // Index 0 and 1 put the go-to entry and its separator ahead of every entry
                    // added so far, including the base class entries and the VAS entries inserted
                    // above.
                    CurrentContextMenu.MenuItems.Add(0, goToMenu);
                    CurrentContextMenu.MenuItems.Add(1, sep);
                    // Marks the menu for the final trim. If nothing later sets nodeAddedToTheMenu,
                    // only this go-to entry survives.
                    removeLastSeperator = true;
                }
            }
            else
            {
                // Non-logical nodes with a connection property also get a go-to entry at index 0,
                // except FBF100. No separator is inserted in this branch.
                var Node = m_oEnv.m_oCurrentTreeNode;
                if ((Node.m_oDefaultNode.m_oDefaultProperties.ContainsKey(DefaultProperties.ppConnectedWith))
                    ||
                    (Node.m_oDefaultNode.m_oDefaultProperties.ContainsKey(DefaultProperties.ppConnectedWithControl))
                )
                {
                    if (Node.GetNodeName() != "FBF100")
                    {
                        var goToMenu = new MenuItem(m_oEnv.GetResource(90337));
                        // The usage type decides the enabled state below. Comparison is ordinal,
                        // so only exact, case-matching values disable the entry.
                        var usageType = CElementRelatedHelper.GetSaveValue(Node, m_oCommonlyUsedResources.UsageType);
                        CurrentContextMenu.MenuItems.Add(0, goToMenu);
                        // Example: a usage type of "MP_SI_INPUT" or "MP_UT_INPUT_ON_OFF" disables
                        // the entry; "MP_SI_OUTPUT" or a lower-case "mp_si_input" leaves it
                        // enabled.
                        goToMenu.Enabled = !(string.Equals(usageType, "MP_SI_INPUT", StringComparison.Ordinal) ||
                                             string.Equals(usageType, "MP_UT_INPUT_ON_OFF", StringComparison.Ordinal));
                        removeLastSeperator = true;
                    }
                }
            }

            // Sensor and LSNi RAS type nodes: sensor items, go-to sub-node and sibling entries,
            // screen ID and LED entries on newer panels, and an as-properties entry.
            if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("SENSORS") ||
                m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("LSNi_RAS_TYPE"))
            {
                var sensingElementValue = m_oEnv.GetResource(20080);
                var programPortValue = m_oEnv.GetResource(20045);
                // Takes the part after the first ';' and, within it, the part before the first
                // ','. For a resource shaped "x;y,z" the result is "y". A resource with no ';'
                // throws IndexOutOfRangeException.
                var ttapValue = m_oEnv.GetResource(91006).Split(';')[1].Split(',')[0];
                // Takes the third comma-separated part of the segment after the first ';'. For
                // "p;q,r,s" the result is "s", so the segment must have at least three parts.
                var sinGltzValue = m_oEnv.GetResource(91085).Split(';')[1].Split(',')[2];
                IConfigurationNode lNW_NTNW_SetSelectedPPNode = null;
                var currentNetwork = m_oEnv.m_oCurrentTreeNode;
                // RAS sensors skip the sensor items, go-to entries and as-properties entry. They
                // still reach the SetSelectedPPTypeNode call below.
                var isRAsSensor = LsniRasLogic.IsRasSensor(m_oEnv.m_oCurrentTreeNode);

                if (!isRAsSensor)
                {
                    // A static flag shared across all CGenericNodeControl users. It is rewritten
                    // on every visit to this block, so it reflects the last sensor node whose menu
                    // was built.
                    CGenericNodeControl.isSelectedLSN = true;
                    AddSensorRelatedItems(CurrentContextMenu);
                }
                else
                {
                    CGenericNodeControl.isSelectedLSN = false;
                }

                // The result is used without a null check in the IsEqualTo tests below, for RAS
                // and non-RAS sensors alike.
                lNW_NTNW_SetSelectedPPNode = ((CExtendedHelperClass)objSpecificType).SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode,
                    "LSNMODULES", true);

                if (!isRAsSensor)
                {
                    var goToSubnode = new MenuItem(m_oEnv.GetResource(90338));
                    var goToSibling = new MenuItem(m_oEnv.GetResource(90339));
                    // A separator, then the two go-to entries. Their enabled state is settled
                    // further down after the screen ID and LED entries are added.
                    CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
                    CurrentContextMenu.MenuItems.Add(goToSubnode);
                    CurrentContextMenu.MenuItems.Add(goToSibling);
                    //2.9
                    if (m_oEnv.IsCompactFirePanel_2_9_And_Above)
                    {
                        CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
                        var fourScreenIdMenuItem = new MenuItem(m_oEnv.GetResource(94595));
                        var fiveScreenIdMenuItem = new MenuItem(m_oEnv.GetResource(94596));
                        var sixScreenIdMenuItem = new MenuItem(m_oEnv.GetResource(94597));
                        CurrentContextMenu.MenuItems.Add(fourScreenIdMenuItem);
                        CurrentContextMenu.MenuItems.Add(fiveScreenIdMenuItem);
                        CurrentContextMenu.MenuItems.Add(sixScreenIdMenuItem);
                        // All three screen ID entries follow IsPanelConnected first. They are then
                        // forced off when the device metadata says ID collection is unsupported.
                        var panelConnected = IsPanelConnected();
                        fourScreenIdMenuItem.Enabled = panelConnected;
                        fiveScreenIdMenuItem.Enabled = panelConnected;
                        sixScreenIdMenuItem.Enabled = panelConnected;
                        // A missing metadata object, or a null SupportIdCollection, counts as
                        // supported through ?? true. Example: metadata null with the panel
                        // connected leaves the entries enabled.
                        if (!(currentNetwork.GetDeviceMeta()?.SupportIdCollection ?? true))
                        {
                            fourScreenIdMenuItem.Enabled = false;
                            fiveScreenIdMenuItem.Enabled = false;
                            sixScreenIdMenuItem.Enabled = false;
                        }

                        // Despite its name, currentNetwork is the current sensor node, so this
                        // reads that node's own state property.
                        var nodeStateValue = currentNetwork.GetPropertyValue(m_oEnv.GetResource(20005));
                        if (m_oEnv.IsPanel_2_13_And_Above)
                        {
                            // The LED entry needs a state other than "0" and a device type with
                            // LED control. Example: a state of "0" adds no LED entry at all.
                            if ((nodeStateValue != "0") && (m_oHelperClass.HasLedControl(currentNetwork.m_oDefaultNode)))
                            {
                                // Finds the PANEL ancestor and casts it to CTreeNodePanel, whose
                                // ActivateLedNodes map records the LED state per node.
                                var parentNetwonrk =
                                    (CTreeNodePanel) CExtendedHelperClass.SetSelectedTreeNode(currentNetwork, "PANEL",
                                        true);
                                CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
                                // The deactivate entry is shown only when the map has an entry
                                // keyed by this node in the Active state. A missing entry or any
                                // other state shows the activate entry.
                                if (!parentNetwonrk.ActivateLedNodes.Any(item =>
                                        item.Key.Equals(currentNetwork) &&
                                        item.Value.CurrentState == CTreeNodePanel.ActivateLedState.Active))
                                {
                                    var activateLED = new MenuItem(m_oEnv.GetResource(94761));
                                    CurrentContextMenu.MenuItems.Add(activateLED);
                                }
                                else
                                {
                                    var deactivateLED = new MenuItem(m_oEnv.GetResource(94765));
                                    CurrentContextMenu.MenuItems.Add(deactivateLED);
                                }
                            }
                        }
                    }

                    // If the sensing element matches the second value, both go-to entries are
                    // disabled. Otherwise exactly one is disabled: sibling when the program port
                    // matches the first value, sub-node otherwise.
                    if (lNW_NTNW_SetSelectedPPNode.IsEqualTo(sensingElementValue, sinGltzValue, true))
                    {
                        goToSubnode.Enabled = false;
                        goToSibling.Enabled = false;
                    }
                    else
                    {
                        if (lNW_NTNW_SetSelectedPPNode.IsEqualTo(programPortValue, ttapValue, true))
                        {
                            goToSibling.Enabled = false;
                        }
                        else
                        {
                            goToSubnode.Enabled = false;
                        }

                        // Walks up from the sensor until a node named LSN_BUS is reached. If any
                        // node on the way has a parent of type COUPLER, both go-to entries are
                        // disabled. The walk depends on an LSN_BUS ancestor being present.
                        IConfigurationNode systemValue = currentNetwork;

                        while (systemValue.GetNodeName() != "LSN_BUS")
                        {
                            if (systemValue.m_oParent.m_oDefaultNode.IsType("COUPLER"))
                            {
                                goToSubnode.Enabled = false;
                                goToSibling.Enabled = false;
                                break;
                            }

                            systemValue = systemValue.m_oParent;
                        }
                    }
                }

                // The as-properties entry appears only when both resource matches hold for a
                // non-RAS sensor, that is, the case where both go-to entries were disabled.
                if (lNW_NTNW_SetSelectedPPNode.IsEqualTo(programPortValue, ttapValue, true)
                    && lNW_NTNW_SetSelectedPPNode.IsEqualTo(sensingElementValue, sinGltzValue, true) && !isRAsSensor)
                {
                    var asPropertiesSeparator = false;
                    MenuItem asProperties = null;
                    var asPropertiesMenuSeparator = new MenuItem("-");
                    asProperties = new MenuItem(m_oEnv.GetResource(90266));
                    if (!isRAsSensor)
                    {
                        CurrentContextMenu.MenuItems.Add(asPropertiesMenuSeparator);
                    }

                    CurrentContextMenu.MenuItems.Add(asProperties);

                    // Despite its name, asPropertiesSeparator is the enabled state. It becomes
                    // true only with read-write permission and an address (resource 20011) that is
                    // neither "0" nor empty.
                    if (hasRWPermission)
                    {
                        var lAdd = m_oEnv.GetResource(20011);
                        if (!m_oEnv.m_oCurrentTreeNode.IsEqualTo(lAdd, "0", true) &&
                            !m_oEnv.m_oCurrentTreeNode.IsEqualTo(lAdd, "", true))
                        {
                            asPropertiesSeparator = true;
                        }
                    }

                    // LsniEol4W devices always get a disabled entry. Every other device uses the
                    // permission and address result above.
                    asProperties.Enabled = NodeDomainExtension.IsDevice(currentNetwork, DeviceNodeName.LsniEol4W) == true ? false : asPropertiesSeparator;
                    nodeAddedToTheMenu = true;
                }
            }

            // LSN bus nodes: a renumber entry enabled only with read-write permission, plus test
            // entries for LSN_BUS.
            if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS") ||
                (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS_NAK100"))
            {
                MenuItem renumberNode = null;
                MenuItem test = null;
                renumberNode = new MenuItem(m_oEnv.GetResource(90137));
                CurrentContextMenu.MenuItems.Add(renumberNode);

                if (hasRWPermission)
                {
                    renumberNode.Enabled = true;
                }
                else
                {
                    renumberNode.Enabled = false;
                }


                // Only LSN_BUS gets the test entry. The summary submenu with by-type and by-name
                // children is added only when the bus has at least one child.
                if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS")
                {
                    test = new MenuItem(m_oEnv.GetResource(92810));
                    CurrentContextMenu.MenuItems.Add(test);
                    if (m_oEnv.m_oCurrentTreeNode.m_oSubNodes.Count != 0)
                    {
                        var modified_test = new MenuItem(m_oEnv.GetResource(92824));
                        CurrentContextMenu.MenuItems.Add(modified_test);
                        var summarybytype = new CExtendedMenuItem(m_oEnv.GetResource(92822));
                        summarybytype.Modifier = SummaryByType;
                        modified_test.MenuItems.Add(summarybytype);
                        var summarybyname = new CExtendedMenuItem(m_oEnv.GetResource(92823));
                        summarybyname.Modifier = SummaryByName;
                        modified_test.MenuItems.Add(summarybyname);
                    }
                }

                // Counts as node-specific for both bus names, even when the renumber entry is
                // disabled.
                nodeAddedToTheMenu = true;
            }
            else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PANEL")
            {
                // With deferred loading and a non-remote-keypad panel, offers unload when the
                // panel UI is loaded and load otherwise, followed by a separator.
                if (m_oEnv.DeferredLoading && !m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
                {
                    if (m_oEnv.m_oCurrentTreeNode.IsUILoaded)
                    {
                        var uiUnloadFromContext = new CExtendedMenuItem(m_oEnv.GetResource(94331));
                        uiUnloadFromContext.Tag = m_oEnv.m_oCurrentTreeNode;
                        CurrentContextMenu.MenuItems.Add(uiUnloadFromContext);
                    }
                    else
                    {
                        var uiLoadFromContext = new CExtendedMenuItem(m_oEnv.GetResource(94330));
                        uiLoadFromContext.Tag = m_oEnv.m_oCurrentTreeNode;
                        CurrentContextMenu.MenuItems.Add(uiLoadFromContext);
                    }

                    CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
                }

                MenuItem test = null;
                test = new MenuItem(m_oEnv.GetResource(92810));
                CurrentContextMenu.MenuItems.Add(test);
                // The summary submenu needs more than two children. Example: a panel with 2
                // sub-nodes gets only the test entry; one with 3 also gets summary by name and by
                // LSN elements.
                if (m_oEnv.m_oCurrentTreeNode.m_oSubNodes.Count > 2)
                {
                    var modified_test = new MenuItem(m_oEnv.GetResource(92824));
                    CurrentContextMenu.MenuItems.Add(modified_test);
                    var summarybyname = new CExtendedMenuItem(m_oEnv.GetResource(92823));
                    summarybyname.Modifier = SummaryByName;
                    modified_test.MenuItems.Add(summarybyname);
                    var summarybylsnelement = new CExtendedMenuItem(m_oEnv.GetResource(92827));
                    summarybylsnelement.Modifier = SummaryLSNElements;
                    modified_test.MenuItems.Add(summarybylsnelement);
                }

                // Single-panel mode: upload, update and download are enabled only when a
                // communication handler exists and reports LoggedIn; otherwise all three are shown
                // disabled.
                if (m_oEnv.SinglePanelMode)
                {
                    MenuItem upload = null;
                    MenuItem update = null;
                    MenuItem download = null;
                    MenuItem sep = null;
                    upload = new MenuItem(m_oEnv.GetResource(92058));
                    update = new MenuItem(m_oEnv.GetResource(92060));
                    download = new MenuItem(m_oEnv.GetResource(92062));
                    sep = new MenuItem("-");
                    var lComCommHandler =
                        (CCommunicationHandler) m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                    if (lComCommHandler != null && lComCommHandler.LoggedIn)
                    {
                        upload.Enabled = true;
                        update.Enabled = true;
                        download.Enabled = true;
                    }
                    else
                    {
                        upload.Enabled = false;
                        update.Enabled = false;
                        download.Enabled = false;
                    }

                    CurrentContextMenu.MenuItems.Add(sep);
                    CurrentContextMenu.MenuItems.Add(upload);
                    CurrentContextMenu.MenuItems.Add(update);
                    CurrentContextMenu.MenuItems.Add(download);
                    nodeAddedToTheMenu = true;
                }

                // In networked mode the panel gets one extra entry with resource 89459, the same
                // caption used for RIGHT_MANAGEMENT and for the network connect entry.
                if (m_oEnv.NetworkedMode == true)
                {
                    var sep = new MenuItem("-");
                    var update = new MenuItem(m_oEnv.GetResource(89459));
                    CurrentContextMenu.MenuItems.Add(sep);
                    CurrentContextMenu.MenuItems.Add(update);
                    nodeAddedToTheMenu = true;
                }
            }
            else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NETWORK")
            {
                // Most NETWORK entries are collected here with an EnumsContextMenuIndex and
                // appended only after the list is sorted. The order of these Add calls therefore
                // does not set the final order. A few entries are added to the menu directly
                // instead.
                var lNW_contextmenu_list = new List<Custom_contextmenu>();
                // Four parent entries with captions from resx fields. Reset, firmware, validation
                // and serial number receive their child entries further down.
                var reset = new CExtendedMenuItem(m_resxConfigurationOverview);
                var serialNumber = new CExtendedMenuItem(m_resxSerialNumberOverview);
                var firmware = new CExtendedMenuItem(m_resxFirmwareOverview);
                var validation = new CExtendedMenuItem(m_resxValidationOverview);
                if (m_oEnv.NetworkedMode == true)
                {
                    // The isolator list entry exists only on 2.8 and later, and only for an MCP
                    // server node.
                    if (m_oEnv.IsCompactFirePanel_2_8_And_Above &&
                        m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode))
                    {
                        var viewIsolatorList = new MenuItem(m_oEnv.GetResource(94415));
                        lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.viewisolatorlist,
                            viewIsolatorList));
                    }

                    // The delete caption joins a resource text and the node's default display name
                    // with a space.
                    var delete = new MenuItem(m_oEnv.GetResource(89657) + " " +
                                              m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.m_sDefaultDisplayName);
                    var sep_2 = new CExtendedMenuItem("-");
                    lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.sep_2, sep_2));
                    lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.delete, delete));
                    // The dependency object must be a CNetworkPanelDependency. Its
                    // DeletionPossible result, for the node and its linked tree node, sets the
                    // delete entry's enabled state.
                    if (((CNodeDependency)(CNetworkPanelDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode)).DeletionPossible(
                        m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentTreeNode.LinkedTreeNode))
                    {
                        delete.Enabled = true;
                    }
                    else
                    {
                        delete.Enabled = false;
                    }

                    var show_nodes = new CExtendedMenuItem(m_oEnv.GetResource(93857));
                    show_nodes.Modifier = ShowNodes;
                    lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.shownodes, show_nodes));
                }

                // Second networked block: connection, transfer, firmware, validation and
                // serial-number entries for the network node's panel.
                if (m_oEnv.NetworkedMode == true)
                {
                    // The panel node behind this network node. It may be null, and the
                    // connection-state branches below check for that before reading it.
                    var node = ((CTreeNodeNetwork) m_oEnv.m_oCurrentTreeNode).PanelNode;
                    // The test entry is left out for OPC, MCP and FSI server nodes.
                    if (!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) &&
                        !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) &&
                        !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode))
                    {
                        MenuItem test = null;
                        test = new MenuItem(m_oEnv.GetResource(92810));
                        lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.test, test));
                    }

                    var resetSystem = new CExtendedMenuItem(m_oEnv.GetResource(92028));
                    // The login caption is the literal "Login", not a resource.
                    var login = new CExtendedMenuItem("Login");
                    var updateSafety = new CExtendedMenuItem(m_oEnv.GetResource(92046));
                    var logout = new CExtendedMenuItem(m_oEnv.GetResource(92067));
                    var upload = new CExtendedMenuItem(m_oEnv.GetResource(92059));
                    var update = new CExtendedMenuItem(m_oEnv.GetResource(92061));
                    var download = new CExtendedMenuItem(m_oEnv.GetResource(92063));
                    var restart = new CExtendedMenuItem(m_oEnv.GetResource(92050));
                    var networkStatus = new CExtendedMenuItem(m_oEnv.GetResource(92048));
                    var synchronizeNode = new CExtendedMenuItem(m_oEnv.GetResource(92030));
                    var configurationConsole = new CExtendedMenuItem(m_oEnv.GetResource(92044));
                    var firmwareVersions = new CExtendedMenuItem(m_oEnv.GetResource(92056));
                    var hardwareVersions = new CExtendedMenuItem(m_oEnv.GetResource(92054));
                    var softwareVersions = new CExtendedMenuItem(m_oEnv.GetResource(92052));
                    var history = new CExtendedMenuItem(m_oEnv.GetResource(94247));
                    var dataTransferFromClient = new CExtendedMenuItem(m_oEnv.GetResource(94587));
                    var downloadHistoryLog = new CExtendedMenuItem(m_oEnv.GetResource(94598));
                    var transferHistoryLog = new CExtendedMenuItem(m_oEnv.GetResource(94599));
                    var uploadHistoryLog = new CExtendedMenuItem(m_oEnv.GetResource(94602));
                    var compactIODevice = new CExtendedMenuItem(m_oEnv.GetResource(94496));
                    var lNW_MenuItem_Connect = new MenuItem(m_oEnv.GetResource(89459));
                    var lComCommHandler =
                        (CCommunicationHandler) m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);

                    //Storing the PanelNode in the respective menu item's tag value.
                    resetSystem.Tag = node;
                    // Every entry here gets the panel node as Tag, which may be null when the
                    // network node has no panel.
                    login.Tag = node;
                    updateSafety.Tag = node;
                    logout.Tag = node;
                    configurationConsole.Tag = node;
                    upload.Tag = node;
                    update.Tag = node;
                    download.Tag = node;
                    restart.Tag = node;
                    networkStatus.Tag = node;
                    synchronizeNode.Tag = node;
                    firmwareVersions.Tag = node;
                    hardwareVersions.Tag = node;
                    softwareVersions.Tag = node;
                    history.Tag = node;
                    compactIODevice.Tag = node;
                    dataTransferFromClient.Tag = node;
                    downloadHistoryLog.Tag = node;
                    transferHistoryLog.Tag = node;
                    uploadHistoryLog.Tag = node;

                    // Storing the instruction id respective menu item's modifier property.

                    resetSystem.Modifier = MessageTypes.NETWORK_KNOTEN_RESET.ToString();
                    // Panels on 2.15 and later get the extended login message type; older panels
                    // get the plain login type.
                    if (m_oEnv.IsPanel_2_15_And_Above)
                    {
                        login.Modifier = MessageTypes.NETWORK_KNOTEN_LOGIN_EX.ToString();
                    }
                    else
                    {
                        login.Modifier = MessageTypes.NETWORK_KNOTEN_LOGIN.ToString();
                    }

                    updateSafety.Modifier = MessageTypes.NETWORK_KNOTEN_COMPARE_CONFIGURATION.ToString();
                    logout.Modifier = MessageTypes.NETWORK_KNOTEN_LOGOUT.ToString();
                    configurationConsole.Modifier = MessageTypes.NETWORK_KNOTEN_BEG_TASK.ToString();
                    upload.Modifier = MessageTypes.NETWORK_KNOTEN_UPLOAD.ToString();
                    // Update and download carry the same message type, VALIDATE_CONFIG, so the
                    // message type alone does not tell them apart.
                    update.Modifier = MessageTypes.VALIDATE_CONFIG.ToString();
                    download.Modifier = MessageTypes.VALIDATE_CONFIG.ToString();
                    restart.Modifier = MessageTypes.SERVERNODE_RESTART_ALL_PANELS.ToString();
                    networkStatus.Modifier = MessageTypes.NETWORK_KNOTEN_STATUS.ToString();
                    synchronizeNode.Modifier = MessageTypes.NETWORK_KNOTEN_SYNCHRONIZE.ToString();
                    firmwareVersions.Modifier = MessageTypes.NETWORK_KNOTEN_FIRMWARE_VERSIONS.ToString();
                    hardwareVersions.Modifier = MessageTypes.NETWORK_KNOTEN_HARDWARE_VERSIONS.ToString();
                    softwareVersions.Modifier = MessageTypes.NETWORK_KNOTEN_SOFTWARE_VERSIONS.ToString();
                    history.Modifier = MessageTypes.NETWORK_KNOTEN_HISTORY.ToString();
                    compactIODevice.Modifier = MessageTypes.NETWORK_KNOTEN_COMPACT_IO_DEVICE.ToString();
                    dataTransferFromClient.Modifier = MessageTypes.NETWORK_KNOTEN_BOOTLOADER.ToString();
                    downloadHistoryLog.Modifier = MessageTypes.TRANSFER_TOOL_DOWNLOAD_HISTORYLOG.ToString();
                    transferHistoryLog.Modifier = MessageTypes.TRANSFER_TOOL_TRANSFER_HISTORYLOG.ToString();
                    uploadHistoryLog.Modifier = MessageTypes.TRANSFER_TOOL_UPLOAD_HISTORYLOG.ToString();

                    // Four connection states set enabled and visible flags: physically connected;
                    // handler present and logically connected; handler present with node state
                    // received; handler present otherwise. A last branch covers a missing handler
                    // or a null node. resetSystem ends up disabled and hidden in every one of
                    // them.
                    if ((node != null) && (node.IsPhysicallyConnected))
                    {
                        // Login and logout are mutually exclusive here. A physically connected
                        // panel that is not logged in shows only login, and a logged-in one shows
                        // only logout.
                        if (!node.IsLoggedIn)
                        {
                            login.Enabled = true;
                            login.Visible = true;
                            logout.Enabled = false;
                            logout.Visible = false;
                        }
                        else
                        {
                            login.Enabled = false;
                            login.Visible = false;
                            logout.Enabled = true;
                            logout.Visible = true;
                        }

                        resetSystem.Enabled = false;
                        resetSystem.Visible = false;
                        configurationConsole.Enabled = true;
                        restart.Enabled = true;
                        networkStatus.Enabled = true;
                        synchronizeNode.Enabled = true;
                        firmware.Enabled = true;
                        firmwareVersions.Enabled = true;
                        hardwareVersions.Enabled = true;
                        softwareVersions.Enabled = true;
                        configurationConsole.Visible = true;
                        restart.Visible = true;
                        networkStatus.Visible = true;
                        synchronizeNode.Visible = true;
                        firmware.Visible = true;
                        firmwareVersions.Visible = true;
                        hardwareVersions.Visible = true;
                        softwareVersions.Visible = true;
                        updateSafety.Enabled = true;
                        updateSafety.Visible = true;
                        history.Enabled = true;
                        history.Visible = true;
                        download.Enabled = true;
                        download.Visible = true;
                        upload.Enabled = true;
                        upload.Visible = true;
                        update.Enabled = true;
                        update.Visible = true;
                        // Compact IO is set only on 2.8 and later and data transfer only on 2.9
                        // and later. The serial number and history log entries are not set in this
                        // branch and keep their MenuItem defaults.
                        if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                        {
                            compactIODevice.Enabled = true;
                            compactIODevice.Visible = true;
                        }

                        if (m_oEnv.IsCompactFirePanel_2_9_And_Above)
                        {
                            dataTransferFromClient.Enabled = true;
                            dataTransferFromClient.Visible = true;
                        }
                    }
                    else if ((lComCommHandler != null) && (node != null))
                    {
                        // Logically connected: in IP connection mode without a login, login is
                        // shown; in every other case logout is shown. Example: outside IP mode a
                        // logically connected panel shows logout even if IsLoggedIn is false.
                        if (node.IsLogicallyConnected)
                        {
                            resetSystem.Enabled = false;
                            resetSystem.Visible = false;

                            if (m_oEnv.IPConnectionMode && !node.IsLoggedIn)
                            {
                                login.Enabled = true;
                                login.Visible = true;
                                logout.Enabled = false;
                                logout.Visible = false;
                            }
                            else
                            {
                                login.Enabled = false;
                                login.Visible = false;
                                logout.Enabled = true;
                                logout.Visible = true;
                            }

                            configurationConsole.Enabled = true;
                            update.Enabled = true;
                            restart.Enabled = true;
                            networkStatus.Enabled = true;
                            synchronizeNode.Enabled = true;
                            firmware.Enabled = true;
                            firmwareVersions.Enabled = true;
                            hardwareVersions.Enabled = true;
                            softwareVersions.Enabled = true;
                            configurationConsole.Visible = true;
                            update.Visible = true;
                            restart.Visible = true;
                            networkStatus.Visible = true;
                            synchronizeNode.Visible = true;
                            firmware.Visible = true;
                            firmwareVersions.Visible = true;
                            hardwareVersions.Visible = true;
                            softwareVersions.Visible = true;
                            updateSafety.Enabled = true;
                            updateSafety.Visible = true;
                            history.Enabled = true;
                            history.Visible = true;
                            download.Enabled = true;
                            download.Visible = true;
                            upload.Enabled = true;
                            upload.Visible = true;
                            if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                            {
                                compactIODevice.Enabled = true;
                                compactIODevice.Visible = true;
                            }

                            if (m_oEnv.IsCompactFirePanel_2_9_And_Above)
                            {
                                dataTransferFromClient.Enabled = true;
                                dataTransferFromClient.Visible = true;
                                serialNumber.Enabled = true;
                                serialNumber.Visible = true;
                                downloadHistoryLog.Enabled = true;
                                downloadHistoryLog.Visible = true;
                                transferHistoryLog.Enabled = true;
                                transferHistoryLog.Visible = true;
                                uploadHistoryLog.Enabled = true;
                                uploadHistoryLog.Visible = true;
                            }
                        }
                        else if (node.NodeStateInfoReceived)
                        {
                            resetSystem.Enabled = false;
                            resetSystem.Visible = false;
                            login.Enabled = true;
                            login.Visible = true;
                            configurationConsole.Enabled = true;
                            update.Enabled = true;
                            restart.Enabled = true;
                            networkStatus.Enabled = true;
                            synchronizeNode.Enabled = true;
                            firmware.Enabled = true;
                            firmwareVersions.Enabled = true;
                            hardwareVersions.Enabled = true;
                            softwareVersions.Enabled = true;
                            configurationConsole.Visible = true;
                            update.Visible = true;
                            restart.Visible = true;
                            networkStatus.Visible = true;
                            synchronizeNode.Visible = true;
                            firmware.Visible = true;
                            firmwareVersions.Visible = true;
                            hardwareVersions.Visible = true;
                            softwareVersions.Visible = true;
                            updateSafety.Enabled = true;
                            updateSafety.Visible = true;
                            history.Enabled = true;
                            history.Visible = true;
                            logout.Enabled = false;
                            logout.Visible = false;
                            download.Enabled = true;
                            download.Visible = true;
                            upload.Enabled = true;
                            upload.Visible = true;
                            if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                            {
                                compactIODevice.Enabled = true;
                                compactIODevice.Visible = true;
                            }

                            if (m_oEnv.IsCompactFirePanel_2_9_And_Above)
                            {
                                dataTransferFromClient.Enabled = true;
                                dataTransferFromClient.Visible = true;
                                serialNumber.Enabled = true;
                                transferHistoryLog.Enabled = true;
                                downloadHistoryLog.Enabled = true;
                                uploadHistoryLog.Enabled = true;
                            }
                        }
                        else
                        {
                            resetSystem.Enabled = false;
                            resetSystem.Visible = false;
                            login.Enabled = false;
                            login.Visible = true;
                            configurationConsole.Enabled = false;
                            update.Enabled = false;
                            restart.Enabled = false;
                            networkStatus.Enabled = false;
                            synchronizeNode.Enabled = false;
                            firmware.Enabled = false;
                            firmwareVersions.Enabled = false;
                            hardwareVersions.Enabled = false;
                            softwareVersions.Enabled = false;
                            if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                            {
                                compactIODevice.Enabled = false;
                            }

                            if (m_oEnv.IsCompactFirePanel_2_9_And_Above)
                            {
                                dataTransferFromClient.Enabled = false;
                                serialNumber.Enabled = false;
                                transferHistoryLog.Enabled = false;
                                downloadHistoryLog.Enabled = false;
                                uploadHistoryLog.Enabled = false;
                            }

                            configurationConsole.Visible = true;
                            update.Visible = true;
                            restart.Visible = true;
                            networkStatus.Visible = true;
                            synchronizeNode.Visible = true;
                            firmware.Visible = true;
                            firmwareVersions.Visible = true;
                            hardwareVersions.Visible = true;
                            softwareVersions.Visible = true;
                            if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                            {
                                compactIODevice.Visible = true;
                            }

                            if (m_oEnv.IsCompactFirePanel_2_9_And_Above)
                            {
                                dataTransferFromClient.Visible = true;
                                serialNumber.Visible = true;
                                transferHistoryLog.Visible = true;
                                downloadHistoryLog.Visible = true;
                                uploadHistoryLog.Visible = true;
                            }

                            updateSafety.Enabled = false;
                            updateSafety.Visible = true;
                            history.Enabled = false;
                            history.Visible = true;
                            logout.Enabled = false;
                            logout.Visible = false;
                            download.Enabled = false;
                            download.Visible = true;
                            upload.Enabled = false;
                            upload.Visible = true;
                        }
                    }
                    else
                    {
                        resetSystem.Enabled = false;
                        resetSystem.Visible = false;
                        login.Enabled = true;
                        login.Visible = true;
                        configurationConsole.Enabled = true;
                        update.Enabled = true;
                        restart.Enabled = true;
                        networkStatus.Enabled = true;
                        synchronizeNode.Enabled = true;
                        firmware.Enabled = true;
                        firmwareVersions.Enabled = true;
                        hardwareVersions.Enabled = true;
                        softwareVersions.Enabled = true;
                        configurationConsole.Visible = true;
                        update.Visible = true;
                        restart.Visible = true;
                        networkStatus.Visible = true;
                        synchronizeNode.Visible = true;
                        firmware.Visible = true;
                        firmwareVersions.Visible = true;
                        hardwareVersions.Visible = true;
                        softwareVersions.Visible = true;
                        updateSafety.Enabled = true;
                        updateSafety.Visible = true;
                        history.Enabled = true;
                        history.Visible = true;
                        logout.Enabled = false;
                        logout.Visible = false;
                        download.Enabled = true;
                        download.Visible = true;
                        upload.Enabled = true;
                        upload.Visible = true;
                        if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                        {
                            compactIODevice.Enabled = true;
                            compactIODevice.Visible = true;
                        }

                        if (m_oEnv.IsCompactFirePanel_2_9_And_Above)
                        {
                            dataTransferFromClient.Enabled = true;
                            dataTransferFromClient.Visible = true;
                            serialNumber.Enabled = true;
                            serialNumber.Visible = true;
                            transferHistoryLog.Visible = true;
                            downloadHistoryLog.Visible = true;
                            uploadHistoryLog.Visible = true;
                            transferHistoryLog.Enabled = true;
                            downloadHistoryLog.Enabled = true;
                            uploadHistoryLog.Enabled = true;
                        }
                    }


                    // Template mode skips reset, login, console, upload, update and download
                    // entries entirely.
                    if (!m_oEnv.IsInTemplateMode)
                    {
                        if (!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) &&
                            !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) &&
                            !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode))
                        {
                            // resetSystem goes straight into the menu, ahead of the sorted
                            // entries, and it is hidden in every connection state above.
                            CurrentContextMenu.MenuItems.Add(resetSystem);
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.login, login));
                            var sep_14 = new CExtendedMenuItem("-");
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.sep_14, sep_14));
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.configurationConsole, configurationConsole));
                        }

                        // Upload, update and download are listed only for panels that are neither
                        // remote keypads nor OPC, MCP or FSI server nodes.
                        if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode) &&
                            !m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) &&
                            !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) &&
                            !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode))
                        {
                            var sep_24 = new CExtendedMenuItem("-");
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.sep_24, sep_24));
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.upload, upload));
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.update, update));
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.download, download));
                        }
                    }

                    // The remaining groups are for non-server nodes. The inner template check adds
                    // synchronize, reset and firmware submenus, history, compact IO, safety update
                    // and logout.
                    if (!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) &&
                        !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) &&
                        !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode))
                    {
                        if (!m_oEnv.IsInTemplateMode)
                        {
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.synchronize,
                                synchronizeNode));
                            var separator216 = new CExtendedMenuItem("-");
                            lNW_contextmenu_list.Add(new Custom_contextmenu(
                                EnumsContextMenuIndex.sep_16, separator216));
                            // restart and networkStatus become children of the reset entry, and
                            // the three version entries become children of the firmware entry.
                            reset.MenuItems.Add(restart);
                            reset.MenuItems.Add(networkStatus);
                            var separator217 = new CExtendedMenuItem("-");
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.sep_17,
                                separator217));
                            firmware.MenuItems.Add(firmwareVersions);
                            firmware.MenuItems.Add(hardwareVersions);
                            firmware.MenuItems.Add(softwareVersions);
                            lNW_contextmenu_list.Add(new Custom_contextmenu(
                                EnumsContextMenuIndex.firmware, firmware));
                            lNW_contextmenu_list.Add(new Custom_contextmenu(
                                EnumsContextMenuIndex.history, history));
                            // Data transfer from the client is listed only for versions from 2.9
                            // up to, but not including, 2.16.
                            if (m_oEnv.IsCompactFirePanel_2_9_And_Above &&
                                !m_oEnv.IsCompactFirePanel_2_16_And_Above)
                            {
                                var separator219 = new CExtendedMenuItem("-");
                                lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.sep_19,
                                    separator219));
                                lNW_contextmenu_list.Add(new Custom_contextmenu(
                                    EnumsContextMenuIndex.dataTransferFromClient, dataTransferFromClient));
                            }

                            var separator22 = new CExtendedMenuItem("-");
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.sep_22,
                                separator22));
                            if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                            {
                                lNW_contextmenu_list.Add(new Custom_contextmenu(
                                    EnumsContextMenuIndex.compactIODevice, compactIODevice));
                            }

                            var separator110 = new CExtendedMenuItem("-");
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.sep_10,
                                separator110));
                            lNW_contextmenu_list.Add(new Custom_contextmenu(
                                EnumsContextMenuIndex.updatesafety, updateSafety));

                            // logout goes straight into the menu, ahead of the sorted entries.
                            CurrentContextMenu.MenuItems.Add(logout);
                            var separator112 = new CExtendedMenuItem("-");
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.sep_12,
                                separator112));
                            if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
                            {
                                lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.lNW_MenuItem_Connect, lNW_MenuItem_Connect));
                                if (m_oEnv.IsCompactFirePanel_2_9_And_Above)
                                {
                                    // On 2.9 and later the three history log entries become
                                    // children of the serial number entry, which is then listed
                                    // after a separator.
                                    serialNumber.MenuItems.Add(downloadHistoryLog);
                                    serialNumber.MenuItems.Add(transferHistoryLog);
                                    serialNumber.MenuItems.Add(uploadHistoryLog);
                                    var separator226 = new CExtendedMenuItem("-");
                                    lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.sep_26,
                                        separator226));
                                    lNW_contextmenu_list.Add(new Custom_contextmenu(
                                        EnumsContextMenuIndex.serialnumber, serialNumber));
                                }
                            }
                        }

                        if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
                        {
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.lNW_MenuItem_Connect, lNW_MenuItem_Connect));
                        }
                    }

                    if (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode) &&
                        !m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) &&
                        !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) &&
                        !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode))
                    {
                        CExtendedMenuItem firmwareUpdate = null;
                        CExtendedMenuItem allFirmwareUpdate = null;

                        // The firmware update entry carries the network node in Tag and LoadFrom
                        // as Modifier, and is listed for sorting.
                        firmwareUpdate = new CExtendedMenuItem(m_oEnv.GetResource(93832)) {Tag = m_oEnv.m_oCurrentTreeNode, Modifier = LoadFrom};

                        // The all-firmware entry is added directly but created with Visible set to
                        // false.
                        allFirmwareUpdate = new CExtendedMenuItem(m_oEnv.GetResource(93833)) {Tag = m_oEnv.m_oCurrentTreeNode, Modifier = LoadFromDefault, Visible = false};

                        CurrentContextMenu.MenuItems.Add(allFirmwareUpdate);
                        lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.firmwareupdate, firmwareUpdate));
                    }

                    if (!m_oNetworkCheck.IsOPCServerNode(m_oEnv.m_oCurrentTreeNode) &&
                        !m_oNetworkCheck.IsMCPServerNode(m_oEnv.m_oCurrentTreeNode) &&
                        !m_oNetworkCheck.IsFSIServerNode(m_oEnv.m_oCurrentTreeNode))
                    {
                        // With deferred loading on a non-remote-keypad node, the reset submenu
                        // gets unload when the panel's UI is loaded and load otherwise.
                        if (m_oEnv.DeferredLoading && !m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
                        {
                            if (((CTreeNode)(m_oEnv.m_oCurrentTreeNode as CTreeNodeNetwork).PanelNode).IsUILoaded)
                            {
                                var uiUnloadFromContext = new CExtendedMenuItem(m_oEnv.GetResource(94331));
                                uiUnloadFromContext.Tag = m_oEnv.m_oCurrentTreeNode;
                                reset.MenuItems.Add(uiUnloadFromContext);
                            }
                            else
                            {
                                var uiLoadFromContext = new CExtendedMenuItem(m_oEnv.GetResource(94330));
                                uiLoadFromContext.Tag = m_oEnv.m_oCurrentTreeNode;
                                reset.MenuItems.Add(uiLoadFromContext);
                            }
                        }

                        // The reset entry is listed outside template mode. In template mode it is
                        // listed only for a non-remote-keypad node with deferred loading, the only
                        // case where it has load or unload children.
                        if ((m_oEnv.IsInTemplateMode && (!m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode) &&
                             m_oEnv.DeferredLoading)) || !m_oEnv.IsInTemplateMode)
                        {
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.reset, reset));
                            var sep_6 = new CExtendedMenuItem("-");
                            lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.sep_6, sep_6));
                        }

                        // The sensim entry on 2.7 and later needs a non-remote-keypad node, at
                        // least one LSNMODULES node under the panel, and the sensim feature flag.
                        if (m_oEnv.IsCompactFirePanel_2_7_And_Above &&
                            !m_oNetworkCheck.IsRemoteKeyPad(m_oEnv.m_oCurrentTreeNode))
                        {
                            // GetAllOfSpecificType fills this list from the panel node, and only
                            // its count is used.
                            var numberOfSensorModulesFound = new List<IConfigurationNode>();
                            var nodeNetwork = m_oEnv.m_oCurrentTreeNode as CTreeNodeNetwork;
                            CBasicHelperClass.GetAllOfSpecificType(numberOfSensorModulesFound, nodeNetwork.PanelNode,
                                "LSNMODULES", false);
                            if ((numberOfSensorModulesFound.Count > 0) && (_sensimSupportFeatureFlag.IsFeatureEnabled))
                            {
                                var sensimMenu = new CExtendedMenuItem(m_oEnv.GetResource(94339));
                                sensimMenu.Modifier = SensimFile;
                                sensimMenu.Tag = m_oEnv.m_oCurrentTreeNode;
                                sensimMenu.Index = 6;

                                var separator231 = new CExtendedMenuItem("-");
                                lNW_contextmenu_list.Add(new Custom_contextmenu(
                                    EnumsContextMenuIndex.sep_31, separator231));
                                lNW_contextmenu_list.Add(
                                    new Custom_contextmenu(EnumsContextMenuIndex.sensim, sensimMenu));


                                nodeAddedToTheMenu = true;
                            }
                        }

                        // validation_2 is added to the menu and then to the validation submenu. On
                        // 2.8 and later, export and import entries are also created and attached
                        // to both.
                        var validation_2 = new MenuItem(m_oEnv.GetResource(94194));
                        CurrentContextMenu.MenuItems.Add(validation_2);
                        validation.MenuItems.Add(validation_2);
                        var validation_updatestatus = new CExtendedMenuItem(m_oEnv.GetResource(94153));
                        validation.MenuItems.Add(validation_updatestatus);
                        if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                        {
                            var validation_export = new CExtendedMenuItem(m_oEnv.GetResource(94404));
                            CurrentContextMenu.MenuItems.Add(validation_export);
                            var validation_import = new CExtendedMenuItem(m_oEnv.GetResource(94405));
                            CurrentContextMenu.MenuItems.Add(validation_import);
                            validation.MenuItems.Add(validation_2);
                            validation.MenuItems.Add(validation_updatestatus);
                            validation.MenuItems.Add(validation_export);
                            validation.MenuItems.Add(validation_import);
                        }

                        var separator25 = new CExtendedMenuItem("-");
                        lNW_contextmenu_list.Add(new Custom_contextmenu(
                            EnumsContextMenuIndex.sep_25, separator25));
                        lNW_contextmenu_list.Add(new Custom_contextmenu(EnumsContextMenuIndex.validation,
                            validation));
                    }

                    // A NETWORK node in networked mode always reports node-specific entries,
                    // whatever the checks above decided.
                    nodeAddedToTheMenu = true;
                    // List.Sort uses Custom_contextmenu's own comparison. The resulting order
                    // decides where each entry appears below the entries added directly.
                    lNW_contextmenu_list.Sort();


                    // Each entry holds either an extended item or a plain one. The extended item
                    // is used when present, and entries with neither are skipped.
                    foreach (var cust_temp in lNW_contextmenu_list)
                    {
                        if (cust_temp.ExtendedMenuItem != null)
                        {
                            CurrentContextMenu.MenuItems.Add((MenuItem) cust_temp.ExtendedMenuItem);
                        }
                        else if (cust_temp.MenuItem != null)
                        {
                            CurrentContextMenu.MenuItems.Add(cust_temp.MenuItem);
                        }
                    }
                }
            }
            else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FK100")
            {
                // FK100: login and upload entries share one enabled flag. It is false in template
                // mode; in networked mode it follows the panel state; otherwise it follows the
                // handler's LoggedIn.
                var ReadVersions_context_menu = true;
                MenuItem login_context_menu = null;
                MenuItem upload_context_menu = null;
                login_context_menu = new MenuItem(m_oEnv.GetResource(90240));
                upload_context_menu = new MenuItem(m_oEnv.GetResource(90241));
                CurrentContextMenu.MenuItems.Add(login_context_menu);
                CurrentContextMenu.MenuItems.Add(upload_context_menu);
                var lComCommHandler =
                    (CCommunicationHandler) m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                if (m_oEnv.IsInTemplateMode)
                {
                    ReadVersions_context_menu = false;
                }
                else if (m_oEnv.NetworkedMode)
                {
                    var node =
                        (CTreeNodePanel) CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL",
                            true);
                    // When IsPhysicalConnectionValid is false, the entries are enabled regardless
                    // of the panel's connection state. When true, they need a physical or logical
                    // connection or received node state info.
                    if (IsPhysicalConnectionValid)
                    {
                        if ((node.IsPhysicallyConnected) || (node.IsLogicallyConnected))
                        {
                            ReadVersions_context_menu = true;
                        }
                        else if (node.NodeStateInfoReceived)
                        {
                            ReadVersions_context_menu = true;
                        }
                        else
                        {
                            ReadVersions_context_menu = false;
                        }
                    }
                    else
                    {
                        ReadVersions_context_menu = true;
                    }
                }
                else if (lComCommHandler != null && lComCommHandler.LoggedIn)
                {
                    ReadVersions_context_menu = true;
                }
                else
                {
                    ReadVersions_context_menu = false;
                }

                upload_context_menu.Enabled = ReadVersions_context_menu;
                login_context_menu.Enabled = ReadVersions_context_menu;
                nodeAddedToTheMenu = true;
            }
            else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DOW1171")
            {
                // DOW1171 uses the same enabled rules as FK100 but has only a single login entry.
                var ReadVersions_context_menu = true;
                MenuItem login_context_menu = null;
                login_context_menu = new MenuItem(m_oEnv.GetResource(90242));
                CurrentContextMenu.MenuItems.Add(login_context_menu);
                var lComCommHandler =
                    (CCommunicationHandler) m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                if (m_oEnv.IsInTemplateMode)
                {
                    ReadVersions_context_menu = false;
                }
                else if (m_oEnv.NetworkedMode)
                {
                    var node =
                        (CTreeNodePanel) CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL",
                            true);
                    if (IsPhysicalConnectionValid)
                    {
                        if ((node.IsPhysicallyConnected) || (node.IsLogicallyConnected))
                        {
                            ReadVersions_context_menu = true;
                        }
                        else if (node.NodeStateInfoReceived)
                        {
                            ReadVersions_context_menu = true;
                        }
                        else
                        {
                            ReadVersions_context_menu = false;
                        }
                    }
                    else
                    {
                        ReadVersions_context_menu = true;
                    }
                }
                else if (lComCommHandler != null && lComCommHandler.LoggedIn)
                {
                    ReadVersions_context_menu = true;
                }
                else
                {
                    ReadVersions_context_menu = false;
                }

                login_context_menu.Enabled = ReadVersions_context_menu;
                nodeAddedToTheMenu = true;
            }
            else if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("PANELMODULES"))
            {
                // Panel modules: a test entry first, then LSN300 and LSN1500 summary and bulk
                // entries, and for every panel module a separator and a hardware version entry.
                var test = new MenuItem(m_oEnv.GetResource(92810));
                CurrentContextMenu.MenuItems.Add(test);
                MenuItem sep;
                MenuItem hwVersion;
                CCommunicationHandler lComCommHandler;
                if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN300_MODULE") ||
                    (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN1500_MODULE"))
                {
                    // Redundant LSN modules skip the summary, bulk, hardware version and port
                    // split entries; they can still get the sensim entry below.
                    if (!((CLSNDependency) m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode.GetNodeName()))
                            .IsRedundantModule(m_oEnv.m_oCurrentTreeNode))
                    {
                        // Counts LSN_BUS children that have sub-nodes. Example: two buses, one
                        // empty and one with devices, give 1, which is enough for the summary
                        // submenu.
                        var lsnBusCount = 0;
                        foreach (IConfigurationNode subNode in m_oEnv.m_oCurrentTreeNode.m_oSubNodes)
                        {
                            if ((subNode.GetNodeName() == "LSN_BUS") && (subNode.m_iNoOfSubNodes > 0))
                            {
                                lsnBusCount++;
                            }
                        }

                        if (lsnBusCount > 0)
                        {
                            var modified_test = new MenuItem(m_oEnv.GetResource(92824));
                            CurrentContextMenu.MenuItems.Add(modified_test);
                            var summarybytype = new CExtendedMenuItem(m_oEnv.GetResource(92822));
                            summarybytype.Modifier = SummaryByType;
                            modified_test.MenuItems.Add(summarybytype);
                            var summarybyname = new CExtendedMenuItem(m_oEnv.GetResource(92823));
                            summarybyname.Modifier = SummaryByName;
                            modified_test.MenuItems.Add(summarybyname);


                            // Multiple deletion and multiple configuration are offered on 2.8 and
                            // later, and only alongside the summary submenu.
                            if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                            {
                                var multipleDeletion = new CExtendedMenuItem(m_oEnv.GetResource(10534));
                                multipleDeletion.Tag = m_oEnv.m_oCurrentTreeNode;
                                multipleDeletion.Modifier = MultipleOperations_Deletion;
                                CurrentContextMenu.MenuItems.Add(multipleDeletion);

                                var multipleConfiguration = new CExtendedMenuItem(m_oEnv.GetResource(94229));
                                multipleConfiguration.Tag = m_oEnv.m_oCurrentTreeNode;
                                multipleConfiguration.Modifier = MultipleConfiguration;
                                CurrentContextMenu.MenuItems.Add(multipleConfiguration);
                            }
                        }

                        if (m_oEnv.NetworkedMode == true)
                        {
                            var hwVersion_2 = new MenuItem(m_oEnv.GetResource(92826));
                            CurrentContextMenu.MenuItems.Add(hwVersion_2);
                        }

                        // A stub topology module with more than one LSN_BUS child gets one more
                        // entry. Example: two buses give a count of 2, so the entry is added.
                        if (((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20045), m_oEnv.m_oCurrentTreeNode) == "TOPOT_STUB")
                        {
                            var count = m_oEnv.m_oCurrentTreeNode.m_iNoOfSubNodes;
                            var sub_count = 0;
                            for (var i = 0; i < count; i++)
                            {
                                if (m_oEnv.m_oCurrentTreeNode.GetNode(i).GetNodeName() == "LSN_BUS")
                                {
                                    sub_count++;
                                }
                            }

                            if (sub_count > 1)
                            {
                                var ps = new CExtendedMenuItem(m_oEnv.GetResource(40294));
                                CurrentContextMenu.MenuItems.Add(ps);
                            }
                        }
                    }

                    // The sensim entry needs 2.7 or later and the feature flag, and applies to
                    // redundant modules too. It is preceded by a disabled separator.
                    if ((m_oEnv.IsCompactFirePanel_2_7_And_Above) && (_sensimSupportFeatureFlag.IsFeatureEnabled))
                    {
                        var sep85 = new MenuItem("-") {Enabled = false};
                        CurrentContextMenu.MenuItems.Add(sep85);

                        var sensimMenu = new CExtendedMenuItem(m_oEnv.GetResource(94339));
                        sensimMenu.Modifier = SensimFile;
                        sensimMenu.Tag = m_oEnv.m_oCurrentTreeNode;
                        CurrentContextMenu.MenuItems.Add(sensimMenu);
                        nodeAddedToTheMenu = true;
                    }
                }
                {
                    // This block has no condition, so every panel module reaches it.
                    sep = new MenuItem("-") {Enabled = false};
                    CurrentContextMenu.MenuItems.Add(sep);
                    {
                        // The hardware version entry starts disabled. Outside template mode it is
                        // enabled by a connected panel or received state info in networked mode,
                        // or by a logged-in handler otherwise.
                        hwVersion = new MenuItem(m_oEnv.GetResource(90314)) {Enabled = false};
                        CurrentContextMenu.MenuItems.Add(hwVersion);
                        {
                            lComCommHandler = null;
                            lComCommHandler =
                                (CCommunicationHandler) m_oEnv.GetObject(
                                    CEnvironmentClassKeys.CommunicationObject);
                            if (m_oEnv.NetworkedMode)
                            {
                                var pnlnode =
                                    (CTreeNodePanel) CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode,
                                        "PANEL", true);
                                if (m_oEnv.IsInTemplateMode)
                                {
                                    hwVersion.Enabled = false;
                                }
                                else if (IsPhysicalConnectionValid)
                                {
                                    if ((pnlnode.IsPhysicallyConnected) || (pnlnode.IsLogicallyConnected))
                                    {
                                        hwVersion.Enabled = true;
                                    }
                                    else if (pnlnode.NodeStateInfoReceived)
                                    {
                                        hwVersion.Enabled = true;
                                    }
                                    else
                                    {
                                        hwVersion.Enabled = false;
                                    }
                                }
                                else
                                {
                                    // In networked mode with IsPhysicalConnectionValid false, the
                                    // entry is enabled without looking at the panel's state.
                                    hwVersion.Enabled = true;
                                }
                            }
                            else if (m_oEnv.IsInTemplateMode)
                            {
                                hwVersion.Enabled = false;
                            }
                            else if (lComCommHandler != null && lComCommHandler.LoggedIn)
                            {
                                hwVersion.Enabled = true;
                            }
                            else
                            {
                                hwVersion.Enabled = false;
                            }


                            // LSN300 modules also get an address entry and, on 2.9 and later,
                            // serial number entries. Both follow one computed enabled flag.
                            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN300_MODULE")
                            {
                                var ReadVersions_context_menu = true;
                                var objLSN = (CLSNDependency) m_oDependencyManager.GetDependencyObject(
                                    m_oEnv.m_oCurrentTreeNode.GetNodeName());
                                // The master module matters only outside networked mode: there the
                                // address entry needs a logged-in handler and no master module.
                                var lsnNodeMaster = objLSN.GetMasterModule(m_oEnv.m_oCurrentTreeNode);
                                var adrMenu = new MenuItem(m_oEnv.GetResource(90255));

                                CurrentContextMenu.MenuItems.Add(adrMenu);

                                var autoAssignmentMenu = new MenuItem(m_oEnv.GetResource(40093));
                                var autoAssignmentWrapAroundMenu = new MenuItem(m_oEnv.GetResource(40095));
                                var autoAssignmentRestartMenu = new MenuItem(m_oEnv.GetResource(40096));
                                autoAssignmentMenu.MenuItems.Add(0, autoAssignmentRestartMenu);
                                autoAssignmentMenu.MenuItems.Add(1, autoAssignmentWrapAroundMenu);

                                if (m_oEnv.IsInTemplateMode)
                                {
                                    ReadVersions_context_menu = false;
                                }
                                else if (m_oEnv.NetworkedMode)
                                {
                                    var node =
                                        (CTreeNodePanel) CExtendedHelperClass.SetSelectedTreeNode(
                                            m_oEnv.m_oCurrentTreeNode, "PANEL", true);
                                    if (IsPhysicalConnectionValid)
                                    {
                                        if ((node.IsPhysicallyConnected) || (node.IsLogicallyConnected))
                                        {
                                            ReadVersions_context_menu = true;
                                        }
                                        else if (node.NodeStateInfoReceived)
                                        {
                                            ReadVersions_context_menu = true;
                                        }
                                        else
                                        {
                                            ReadVersions_context_menu = false;
                                        }
                                    }
                                    else
                                    {
                                        ReadVersions_context_menu = true;
                                    }
                                }
                                else if (lComCommHandler != null && lComCommHandler.LoggedIn && lsnNodeMaster == null)
                                {
                                    ReadVersions_context_menu = true;
                                }
                                else
                                {
                                    ReadVersions_context_menu = false;
                                }

                                adrMenu.Enabled = ReadVersions_context_menu;
                                if (m_oEnv.IsCompactFirePanel_2_9_And_Above)
                                {
                                    // AddSerialNoContextmenu receives the same flag, so its
                                    // entries follow the address entry's enabled state.
                                    AddSerialNoContextmenu(CurrentContextMenu, ReadVersions_context_menu);
                                }

                                // A redundant LSN300 module loses the test entry that was added at
                                // the start of this branch.
                                if (objLSN.IsRedundantModule(m_oEnv.m_oCurrentTreeNode))
                                {
                                    CurrentContextMenu.MenuItems.Remove(test);
                                }

                                nodeAddedToTheMenu = true;
                            }
                        }
                    }
                }
            }

            // Every node reaches this notification, which comes after the node-specific entries
            // above and before the FAT, template, LED port and later entries. Observers receive
            // the menu itself along with the environment, helper and connection flag.
            ServiceLocator.GetService<IContextMenuCreateObservable>().Notify(new ContextMenuCreateObserverContext(m_oEnv.m_oCurrentTreeNode,
                CurrentContextMenu, m_oEnv, m_oHelperClass, IsPhysicalConnectionValid));

            // FAT in networked mode gets a separator and a name tag entry.
            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FAT" && m_oEnv.NetworkedMode)
            {
                var sepNametag = new MenuItem("-");
                CurrentContextMenu.MenuItems.Add(sepNametag);
                var NametagContextMenu = new MenuItem(m_oEnv.GetResource(94136));
                CurrentContextMenu.MenuItems.Add(NametagContextMenu);
            }

            // Logical nodes with rules get LED entries on 2.13 and later for POINT and Zone, and
            // template entries for every such node.
            if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("LOGICAL_WITH_RULES") ||
                m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("LOGICAL_WITH_OPTIONAL_RULES"))
            {
                if (m_oEnv.IsPanel_2_13_And_Above && m_oEnv.m_oCurrentTreeNode.GetNodeName() == "POINT")
                {
                    var physicalNodesList = new List<IConfigurationNode>();
                    CMagicPanelSpecificHelperClass.GetConnectedNodes(m_oEnv.m_oCurrentTreeNode, physicalNodesList,
                        m_oEnv);
                    // Without a connected node no LED entry is added; otherwise only the first
                    // connected node is checked for LED control.
                    if (physicalNodesList.Count > 0 && m_oHelperClass.HasLedControl(physicalNodesList[0].m_oDefaultNode))
                    {
                        // The LED state is looked up on the PANEL ancestor of the first connected
                        // node, keyed by that node.
                        var parentNetwonrk =
                            (CTreeNodePanel) CExtendedHelperClass.SetSelectedTreeNode(physicalNodesList[0], "PANEL",
                                true);
                        CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
                        if (!parentNetwonrk.ActivateLedNodes.Any(item =>
                                item.Key.Equals(physicalNodesList[0]) &&
                                item.Value.CurrentState == CTreeNodePanel.ActivateLedState.Active))
                        {
                            var activateLED = new MenuItem(m_oEnv.GetResource(94761));
                            CurrentContextMenu.MenuItems.Add(activateLED);
                        }
                        else
                        {
                            var deactivateLED = new MenuItem(m_oEnv.GetResource(94765));
                            CurrentContextMenu.MenuItems.Add(deactivateLED);
                        }
                    }
                }

                var AddNewTemplate_menuitem = new CExtendedMenuItem(m_oEnv.GetResource(93570));
                var AddFromTemplate_menuitem = new CExtendedMenuItem(m_oEnv.GetResource(93571));
                // For a Zone on 2.13 and later, the connected devices of every POINT below it are
                // checked for LED control.
                if (m_oEnv.IsPanel_2_13_And_Above && m_oEnv.m_oCurrentTreeNode.GetNodeName() == "Zone")
                {
                    var zoneChildNodesList = new List<IConfigurationNode>();
                    var parentNetwonrkTask =
                        (CTreeNodePanel) CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL",
                            true);
                    ((CBasicHelperClass)m_oHelperClass).GetAllOfSpecificName(zoneChildNodesList, m_oEnv.m_oCurrentTreeNode, "POINT", false);
                    var print = false;
                    List<IConfigurationNode> physicalNodeList = new List<IConfigurationNode>();
                    // physicalNodeList is never cleared, so it accumulates the connected nodes of
                    // all points. The break leaves only the inner loop, and the outer loop keeps
                    // collecting.
                    foreach (var zonePointNode in zoneChildNodesList)
                    {
                        CMagicPanelSpecificHelperClass.GetConnectedNodes(zonePointNode, physicalNodeList, m_oEnv);
                        foreach (var node in physicalNodeList)
                        {
                            if (m_oHelperClass.HasLedControl(node.m_oDefaultNode))
                            {
                                print = true;
                                break;
                            }
                        }
                    }

                    // If any collected device has LED control, a separator and one zone LED entry
                    // are added. Deactivate appears when any collected node is Active in the
                    // panel's LED map, activate otherwise; either entry is enabled only while the
                    // panel is connected.
                    if (print)
                    {
                        var separatorZone = new MenuItem("-");
                        CurrentContextMenu.MenuItems.Add(separatorZone);

                        var isPanelConnected = IsPanelConnected();
                        if (!parentNetwonrkTask.ActivateLedNodes.Any(item =>
                                physicalNodeList.Contains(item.Key) &&
                                item.Value.CurrentState == CTreeNodePanel.ActivateLedState.Active))
                        {
                            var activateZoneLed = new MenuItem(m_oEnv.GetResource(94753));
                            CurrentContextMenu.MenuItems.Add(activateZoneLed);
                            activateZoneLed.Enabled = isPanelConnected;
                        }
                        else
                        {
                            var deActivateZoneLed = new MenuItem(m_oEnv.GetResource(94760));
                            CurrentContextMenu.MenuItems.Add(deActivateZoneLed);

                            deActivateZoneLed.Enabled = isPanelConnected;
                        }
                    }
                }

                // Both template entries carry the current node in Tag. They are enabled by default
                // and turned off for FAT and NAC nodes and for the connected-device cases below.
                AddNewTemplate_menuitem.Modifier = AddNewTemplate;
                AddNewTemplate_menuitem.Tag = m_oEnv.m_oCurrentTreeNode;
                AddFromTemplate_menuitem.Modifier = AddFromTemplate;
                AddFromTemplate_menuitem.Tag = m_oEnv.m_oCurrentTreeNode;
                CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
                CurrentContextMenu.MenuItems.Add(AddNewTemplate_menuitem);
                CurrentContextMenu.MenuItems.Add(AddFromTemplate_menuitem);
                if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FAT") ||
                    (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NAC"))
                {
                    AddNewTemplate_menuitem.Enabled = false;
                    AddFromTemplate_menuitem.Enabled = false;
                }

                var connnodes = new List<IConfigurationNode>();
                IConfigurationNode lNW_NTNW_CurrentNode = null;
                // A POINT connected to a RAS_SENSOR_TMS device whose parent is RAS_TMS_RB or
                // RAS_SENSOR_TMS has both template entries disabled.
                if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "POINT")
                {
                    CMagicPanelSpecificHelperClass.GetConnectedNodes(m_oEnv.m_oCurrentTreeNode, connnodes, m_oEnv);

                    foreach (var myNode in connnodes)
                    {
                        lNW_NTNW_CurrentNode = myNode;
                        if (lNW_NTNW_CurrentNode.m_oDefaultNode.m_sNodeName == "RAS_SENSOR_TMS" &&
                            (lNW_NTNW_CurrentNode.m_oParent.GetNodeName() == "RAS_TMS_RB" ||
                             lNW_NTNW_CurrentNode.m_oParent.GetNodeName() == "RAS_SENSOR_TMS"))
                        {
                            AddNewTemplate_menuitem.Enabled = false;
                            AddFromTemplate_menuitem.Enabled = false;
                        }
                    }
                }

                // A node whose default node name is NAC and that is connected to an MSS400 or
                // MSS401 device has both template entries disabled. The test uses m_sNodeName
                // rather than GetNodeName.
                if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.m_sNodeName == "NAC")
                {
                    CMagicPanelSpecificHelperClass.GetConnectedNodes(m_oEnv.m_oCurrentTreeNode, connnodes, m_oEnv);
                    foreach (var myNode in connnodes)
                    {
                        if (myNode.m_oDefaultNode.m_sNodeName == "MSS400" ||
                            myNode.m_oDefaultNode.m_sNodeName == "MSS401")
                        {
                            AddNewTemplate_menuitem.Enabled = false;
                            AddFromTemplate_menuitem.Enabled = false;
                        }
                    }
                }
            }

            // LED ports and switch points get one activating-condition entry.
            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LED_PORT_LED_MODULE" ||
                m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LED_PORT" ||
                m_oEnv.m_oCurrentTreeNode.GetNodeName() == "ATG420_LED_PORT" ||
                m_oEnv.m_oCurrentTreeNode.GetNodeName() == "ATB420_LED_PORT" ||
                m_oEnv.m_oCurrentTreeNode.GetNodeName() == "SWITCHPOINT")
            {
                var Assignedelements = new List<IConfigurationNode>();
                var FreeElements = new List<IConfigurationNode>();
                // The dependency is looked up by node name first. If that returns null, it is
                // looked up by the node's NTM type.
                var pLog = (CSingleLogicalClassBaseDependency) m_oDependencyManager.GetDependencyObject(
                    m_oEnv.m_oCurrentTreeNode.GetNodeName());
                if (pLog == null)
                {
                    pLog = (CSingleLogicalClassBaseDependency) m_oDependencyManager.GetDependencyObject(
                        m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.GetType(DefaultProperties.NTM));
                }

                var AddActivatingcondition = new CExtendedMenuItem(m_oEnv.GetResource(83404));
                AddActivatingcondition.Modifier = AddActivatingCondition;
                if (pLog != null)
                {
                    pLog.GetAssignedAndFreeNodes(Assignedelements, FreeElements, m_oEnv.m_oCurrentTreeNode);
                    // No assigned elements disables the entry. Otherwise the first assigned
                    // element becomes its Tag. If no dependency is found, the entry stays enabled
                    // with no Tag.
                    if (Assignedelements.Count <= 0)
                    {
                        AddActivatingcondition.Enabled = false;
                    }
                    else
                    {
                        AddActivatingcondition.Tag = Assignedelements[0];
                    }
                }

                CurrentContextMenu.MenuItems.Add(AddActivatingcondition);
                nodeAddedToTheMenu = true;
            }

            // LSN_BUS: what is offered depends on the parent's saved sensing and program values.
            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS")
            {
                var sensingValue = m_oEnv.GetResource(20080);
                var programValue = m_oEnv.GetResource(20045);
                var goToSubnode = new MenuItem(m_oEnv.GetResource(90338));
                var goToSibling = new MenuItem(m_oEnv.GetResource(90339));
                var systemValue = m_oEnv.m_oCurrentTreeNode;
                var parentVal = systemValue.m_oParent;
                // Parent not LSN_TTAP: the go-to entries appear, and a TOPOT_LOOP program value
                // disables sibling while any other value disables sub-node.
                if (((CBasicHelperClass)objSpecificType).GetSaveValue(sensingValue, parentVal) != "LSN_TTAP")
                {
                    CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
                    CurrentContextMenu.MenuItems.Add(goToSubnode);
                    CurrentContextMenu.MenuItems.Add(goToSibling);
                    if (((CBasicHelperClass)objSpecificType).GetSaveValue(programValue, parentVal) == "TOPOT_LOOP")
                    {
                        goToSibling.Enabled = false;
                    }
                    else
                    {
                        goToSubnode.Enabled = false;
                    }
                }
                else if (m_oEnv.IsCompactFirePanel_2_6_And_Above && systemValue.m_iNoOfSubNodes > 0)
                {
                    var separator231 = new MenuItem("-");
                    var test = new CExtendedMenuItem(m_oEnv.GetResource(94333));
                    CurrentContextMenu.MenuItems.Add(separator231);
                    CurrentContextMenu.MenuItems.Add(test);
                    test.Modifier = m_oEnv.GetResource(94333);
                }

                // A stub parent with exactly one LSN_BUS child gets a port shift entry.
                if (((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20045), parentVal) == "TOPOT_STUB")
                {
                    var count = parentVal.m_iNoOfSubNodes;
                    var sub_count = 0;
                    for (var i = 0; i < count; i++)
                    {
                        if (parentVal.GetNode(i).GetNodeName() == "LSN_BUS")
                        {
                            sub_count++;
                        }
                    }

                    if (sub_count == 1)
                    {
                        var port = 1;
                        CExtendedMenuItem test = null;
                        var port_nm = "";
                        // The caption names the other port. Example: port 1 gives the resource
                        // text followed by " 2", and port 2 gives it followed by " 1". Any other
                        // value leaves the caption empty.
                        port = CBasicHelperClass.ConvertToInt(m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oCommonlyUsedResources.Port));
                        if (port == 1)
                        {
                            port_nm = m_oEnv.GetResource(40293) + " 2";
                        }
                        else if (port == 2)
                        {
                            port_nm = m_oEnv.GetResource(40293) + " 1";
                        }

                        test = new CExtendedMenuItem(port_nm);
                        test.Modifier = ShiftPort;
                        CurrentContextMenu.MenuItems.Add(test);
                    }
                }
            }
            else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NODES")
            {
                MenuItem nodesCount = null;
                CurrentContextMenu.MenuItems.Add(new MenuItem(m_oEnv.GetResource(40201)) {Enabled = false});
                // Panels on 3.1 and later get a different caption for the count entry.
                if (m_oEnv.IsCompactFirePanel_3_1_And_Above)
                {
                    nodesCount = new MenuItem(m_oEnv.GetResource(94906));
                }
                else
                {
                    nodesCount = new MenuItem(m_oEnv.GetResource(93886));
                }

                if (nodesCount != null)
                {
                    CurrentContextMenu.MenuItems.Add(nodesCount);
                }

                // The validation submenu always has one child. On 2.8 and later it gets one more,
                // and a third unless it is an electrician panel on 2.14 or later.
                var validation = new MenuItem(m_oEnv.GetResource(94927));
                validation.MenuItems.Add(
                    new MenuItem(m_oEnv.GetResource(94026)));
                if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                {
                    if (!m_oEnv.IsElectricianPanel_2_14_And_Above)
                    {
                        validation.MenuItems.Add(
                            new MenuItem(m_oEnv.GetResource(94411)));
                    }

                    validation.MenuItems.Add(
                        new MenuItem(m_oEnv.GetResource(94399)));
                }

                CurrentContextMenu.MenuItems.Add(validation);

                CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
                var test = new MenuItem(m_oEnv.GetResource(92810));
                CurrentContextMenu.MenuItems.Add(test);
                MenuItem hwversion;
                MenuItem swVersion;
                MenuItem SerialNumber;   
                if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                {
                    var logicalElementInfo = new MenuItem(m_oEnv.GetResource(94449));
                    CurrentContextMenu.MenuItems.Add(logicalElementInfo);

                    var logicalIOAssignments = new MenuItem(m_oEnv.GetResource(94465));
                    CurrentContextMenu.MenuItems.Add(logicalIOAssignments);
                }

                // Time information appears only below 2.8; logical element, IO assignment and
                // status folder entries appear only on 2.8 and later.
                if(!m_oEnv.IsCompactFirePanel_2_8_And_Above)
                {
                    var timeInformation = new MenuItem(m_oEnv.GetResource(93875));
                    CurrentContextMenu.MenuItems.Add(timeInformation);
                }
                
                if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
                {
                    var statusFolders = new MenuItem(m_oEnv.GetResource(94510));
                    CurrentContextMenu.MenuItems.Add(statusFolders);
                }

                hwversion = new MenuItem(m_oEnv.GetResource(93999));
                CurrentContextMenu.MenuItems.Add(hwversion);

                swVersion = new MenuItem(m_oEnv.GetResource(94163));
                CurrentContextMenu.MenuItems.Add(swVersion);

                SerialNumber = new MenuItem(m_oEnv.GetResource(94194));
                CurrentContextMenu.MenuItems.Add(SerialNumber);

                // On 2.9 and later, serial number transfer entries are built. They are added to
                // the menu only inside the connected block below.
                if (m_oEnv.IsCompactFirePanel_2_9_And_Above)
                {
                    var transferDownloadedSerialNumberToClient =
                        new CExtendedMenuItem(m_oEnv.GetResource(94598));
                    var stopReadingInterruptMenu = new CExtendedMenuItem(m_oEnv.GetResource(94599));
                    var transferUploadedSerialNumberToClient =
                        new CExtendedMenuItem(m_oEnv.GetResource(94603));
                    var authenticateProtectedElements =
                        new CExtendedMenuItem(m_oEnv.GetResource(94858));
                    var lComCommHandler =
                        (CCommunicationHandler) m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                    transferDownloadedSerialNumberToClient.Tag = m_oEnv.m_oCurrentTreeNode;
                    var separator = new MenuItem("-");
                    transferDownloadedSerialNumberToClient.Modifier = ReadSerialNumber;
                    stopReadingInterruptMenu.Tag = m_oEnv.m_oCurrentTreeNode;
                    stopReadingInterruptMenu.Modifier = StopSerialNumberReading;
                    transferUploadedSerialNumberToClient.Tag = m_oEnv.m_oCurrentTreeNode;
                    transferUploadedSerialNumberToClient.Modifier = UploadSerialNumber;
                    authenticateProtectedElements.Tag = m_oEnv.m_oCurrentTreeNode;
                    authenticateProtectedElements.Modifier = AuthenticateCM;
                    // Without a handler in template mode, all four entries are disabled. They are
                    // then not added, because the block below needs a handler.
                    if ((lComCommHandler == null) && (m_oEnv.IsInTemplateMode))
                    {
                        transferDownloadedSerialNumberToClient.Enabled = false;
                        stopReadingInterruptMenu.Enabled = false;
                        transferUploadedSerialNumberToClient.Enabled = false;
                        authenticateProtectedElements.Enabled = false;
                    }

                    // The same search as in the earlier NODES block: the first logged-in panel, or
                    // logically connected panel outside IP mode, enables the entries unless in
                    // template mode.
                    if ((lComCommHandler != null) &&
                        lComCommHandler.PanelConnectedTo != null
                        && (!lComCommHandler.BeingDisposed))
                    {
                        try
                        {
                            var lNW_NW_NTNW_SetSelectedFireNetwork =
                                lComCommHandler.PanelConnectedTo.m_oParent.m_oParent;
                            transferDownloadedSerialNumberToClient.Enabled = false;
                            stopReadingInterruptMenu.Enabled = false;
                            transferUploadedSerialNumberToClient.Enabled = false;
                            authenticateProtectedElements.Enabled = false;
                            foreach (CTreeNodeNetwork lNW_NW_CurrentNode in lNW_NW_NTNW_SetSelectedFireNetwork
                                .m_oSubNodes)
                            {
                                if (lNW_NW_CurrentNode.PanelNode != null)
                                {
                                    if (m_oEnv.IPConnectionMode)
                                    {
                                        if (lNW_NW_CurrentNode.PanelNode.IsLoggedIn)
                                        {
                                            if (m_oEnv.IsInTemplateMode)
                                            {
                                                break;
                                            }

                                            transferDownloadedSerialNumberToClient.Enabled = true;
                                            stopReadingInterruptMenu.Enabled = true;
                                            transferUploadedSerialNumberToClient.Enabled = true;
                                            authenticateProtectedElements.Enabled = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (lNW_NW_CurrentNode.PanelNode.IsLoggedIn ||
                                            lNW_NW_CurrentNode.PanelNode.IsLogicallyConnected)

                                        {
                                            if (m_oEnv.IsInTemplateMode)
                                            {
                                                break;
                                            }

                                            transferDownloadedSerialNumberToClient.Enabled = true;
                                            stopReadingInterruptMenu.Enabled = true;
                                            transferUploadedSerialNumberToClient.Enabled = true;
                                            authenticateProtectedElements.Enabled = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            {
                                // These Add calls run after the loop. An exception thrown in the
                                // block is swallowed by the catch and none of these entries is
                                // added.
                                CurrentContextMenu.MenuItems.Add(separator);
                                CurrentContextMenu.MenuItems.Add(transferDownloadedSerialNumberToClient);
                                CurrentContextMenu.MenuItems.Add(stopReadingInterruptMenu);
                                CurrentContextMenu.MenuItems.Add(transferUploadedSerialNumberToClient);
                                // The authenticate entry needs a P2P connection and 2.16 or later.
                                if (m_oEnv.IsP2PConnection && m_oEnv.IsPanel_2_16_And_Above)
                                {
                                    CurrentContextMenu.MenuItems.Add(authenticateProtectedElements);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                nodeAddedToTheMenu = true;
            }
            else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "RIGHT_MANAGEMENT" && m_oEnv.NetworkedMode == true)
            {
                var sep = new MenuItem("-");
                CurrentContextMenu.MenuItems.Add(sep);
                var update = new MenuItem(m_oEnv.GetResource(89459));
                CurrentContextMenu.MenuItems.Add(update);
                nodeAddedToTheMenu = true;
            }
            else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "SCHEDULER" && m_oEnv.NetworkedMode == true)
            {
                var SyncLog = new MenuItem(m_oEnv.GetResource(94142));
                var OnConnect = new MenuItem(m_oEnv.GetResource(94143));
                var AllTheTime = new MenuItem(m_oEnv.GetResource(94144));
                SyncLog.MenuItems.Add(OnConnect);
                SyncLog.MenuItems.Add(AllTheTime);
                CurrentContextMenu.MenuItems.Add(SyncLog);
                nodeAddedToTheMenu = true;
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER" ||
                m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER")
            {
                // Counters without a link offer replicate and add-link entries and count as
                // node-specific. Linked counters offer view and go-to entries but leave the flag
                // unchanged.
                if (m_oEnv.NetworkedMode == true)
                {
                    if (((CTreeNodeCounter) m_oEnv.m_oCurrentTreeNode).LinkedNode == null)
                    {
                        var ReplicateCounter_MenuItem_1 = new MenuItem(m_oEnv.GetResource(87602));
                        CurrentContextMenu.MenuItems.Add(ReplicateCounter_MenuItem_1);
                        var AddLinkReplicate_MenuItem_1 = new MenuItem(m_oEnv.GetResource(87603));
                        CurrentContextMenu.MenuItems.Add(AddLinkReplicate_MenuItem_1);
                        nodeAddedToTheMenu = true;
                    }
                    else
                    {
                        var ViewCounter_MenuItem_24 = new MenuItem(m_oEnv.GetResource(93845));
                        CurrentContextMenu.MenuItems.Add(ViewCounter_MenuItem_24);
                        var GotoUsedCounter_MenuItem_12 = new MenuItem(m_oEnv.GetResource(93852));
                        CurrentContextMenu.MenuItems.Add(GotoUsedCounter_MenuItem_12);
                    }
                }
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER" && m_oEnv.NetworkedMode == true)
            {
                var local_Printer = (CTreeNodePrinter) m_oEnv.m_oCurrentTreeNode;
                var PrinterPortConfig = m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(20065));
                // Only local printers in networked mode get these entries. Unlinked printers get
                // replicate and add-link, which are disabled while the port address equals
                // EmptyPortAddress.
                if (local_Printer.IsLocalPrinter == true)
                {
                    if (((CExportableSi) local_Printer).LinkedNode == null)
                    {
                        var ReplicateCounter_MenuItem_1 = new MenuItem(m_oEnv.GetResource(87602));
                        CurrentContextMenu.MenuItems.Add(ReplicateCounter_MenuItem_1);
                        var AddLinkReplicate_MenuItem_1 = new MenuItem(m_oEnv.GetResource(87603));
                        CurrentContextMenu.MenuItems.Add(AddLinkReplicate_MenuItem_1);

                        if (PrinterPortConfig == FixedPhysicalAddresses.EmptyPortAddress)
                        {
                            ReplicateCounter_MenuItem_1.Enabled = false;
                            AddLinkReplicate_MenuItem_1.Enabled = false;
                        }

                        nodeAddedToTheMenu = true;
                    }
                    else
                    {
                        var ViewPrinter_MenuItem_24 = new MenuItem(m_oEnv.GetResource(93845));
                        CurrentContextMenu.MenuItems.Add(ViewPrinter_MenuItem_24);
                        var GotoUsedPrinter_MenuItem_8 = new MenuItem(m_oEnv.GetResource(93852));
                        CurrentContextMenu.MenuItems.Add(GotoUsedPrinter_MenuItem_8);
                    }
                }
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER_ADMIN" && m_oEnv.NetworkedMode == true)
            {
                var replicationOfMiscSis = new CReplicationOfMiscSis(m_oEnv);
                var ImportPrinter_MenuItem_1 = new MenuItem(m_oEnv.GetResource(94037));
                CurrentContextMenu.MenuItems.Add(ImportPrinter_MenuItem_1);
                // The import entry is disabled when CReplicationOfMiscSis reports that no printer
                // can be added.
                if (!replicationOfMiscSis.CanPrinterBeAdded(m_oEnv.m_oCurrentTreeNode))
                {
                    ImportPrinter_MenuItem_1.Enabled = false;
                }
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "CONFIGURED_MAPPINGS" ||
                m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FTYPE_LZ_MAPPINGS" ||
                m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LZ_ADIS")
            {
                var MappingOverview_MenuItem = new MenuItem(m_oEnv.GetResource(94286));
                CurrentContextMenu.MenuItems.Add(MappingOverview_MenuItem);
                nodeAddedToTheMenu = true;
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_SI")
            {
                var ViewSI_MenuItem_1 = new MenuItem(m_oEnv.GetResource(93845));
                CurrentContextMenu.MenuItems.Add(ViewSI_MenuItem_1);
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER_ADMIN" && m_oEnv.NetworkedMode == true)
            {
                var ImportCounter_MenuItem_2 = new CExtendedMenuItem(m_oEnv.GetResource(93842));
                ImportCounter_MenuItem_2.Tag = m_oEnv.m_oCurrentTreeNode;
                ImportCounter_MenuItem_2.Modifier = ImportReplicatedCounter;
                CurrentContextMenu.MenuItems.Add(ImportCounter_MenuItem_2);
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_COUNTER")
            {
                var ViewCounter_MenuItem_1 = new MenuItem(m_oEnv.GetResource(93845));
                CurrentContextMenu.MenuItems.Add(ViewCounter_MenuItem_1);
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_COUNTER")
            {
                var GotoReplicateCounter_MenuItem_8 = new MenuItem(m_oEnv.GetResource(93851));
                var UsedCounter = m_oEnv.m_oCurrentTreeNode as CTreeNodeImportedCounter;
                // The go-to entry needs both ImportedFrom and LinkedNode; if either is null it is
                // disabled.
                if (UsedCounter.ImportedFrom == null || UsedCounter.LinkedNode == null)
                {
                    GotoReplicateCounter_MenuItem_8.Enabled = false;
                }
                else
                {
                    GotoReplicateCounter_MenuItem_8.Enabled = true;
                }

                CurrentContextMenu.MenuItems.Add(GotoReplicateCounter_MenuItem_8);
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REMOTE_COUNTER")
            {
                var GotoReplicateCounter_MenuItem_1 = new MenuItem(m_oEnv.GetResource(93851));
                var UsedCounter = m_oEnv.m_oCurrentTreeNode as CTreeNodeCounter;
                if (UsedCounter.LinkedNode == null)
                {
                    GotoReplicateCounter_MenuItem_1.Enabled = false;
                }
                else
                {
                    // The linked node must be a CTreeNodeImportedCounter. Its ImportedFrom decides
                    // the enabled state.
                    if (((CTreeNodeImportedCounter) UsedCounter.LinkedNode).ImportedFrom == null)
                    {
                        GotoReplicateCounter_MenuItem_1.Enabled = false;
                    }
                    else
                    {
                        GotoReplicateCounter_MenuItem_1.Enabled = true;
                    }
                }

                CurrentContextMenu.MenuItems.Add(GotoReplicateCounter_MenuItem_1);
            }

            // Used SIs of type MP_SI_FBF get no go-to entry. The others are enabled only when
            // ImportedFrom is set.
            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_SI" &&
                m_oEnv.m_oCurrentTreeNode.GetPropertyValue(m_oCommonlyUsedResources.SiType) != "MP_SI_FBF")
            {
                var GotoReplicateSI_MenuItem_1 = new MenuItem(m_oEnv.GetResource(93888));
                var UsedSI = m_oEnv.m_oCurrentTreeNode as CImportedSi;

                if (UsedSI.ImportedFrom == null)
                {
                    GotoReplicateSI_MenuItem_1.Enabled = false;
                }
                else
                {
                    GotoReplicateSI_MenuItem_1.Enabled = true;
                }

                CurrentContextMenu.MenuItems.Add(GotoReplicateSI_MenuItem_1);
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_SIS")
            {
                var ZeroMappingNumber_MenuItem_2 = new MenuItem(m_oEnv.GetResource(40277));
                CurrentContextMenu.MenuItems.Add(ZeroMappingNumber_MenuItem_2);
                nodeAddedToTheMenu = true;
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_SIS")
            {
                var AddReplicateSIAdmin_MenuItem_1 = new MenuItem(m_oEnv.GetResource(40278));
                CurrentContextMenu.MenuItems.Add(AddReplicateSIAdmin_MenuItem_1);
                var OnDemandDataTransfer_MenuItem_2 = new MenuItem(m_oEnv.GetResource(94102));
                CurrentContextMenu.MenuItems.Add(OnDemandDataTransfer_MenuItem_2);
                nodeAddedToTheMenu = true;
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "USED_COUNTERS")
            {
                var AddReplicateCounterAdmin_MenuItem_3 = new MenuItem(m_oEnv.GetResource(40285));
                CurrentContextMenu.MenuItems.Add(AddReplicateCounterAdmin_MenuItem_3);
                nodeAddedToTheMenu = true;
            }

            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_COUNTERS")
            {
                var ZeroMappingNumber_MenuItem_4 = new MenuItem(m_oEnv.GetResource(40286));
                CurrentContextMenu.MenuItems.Add(ZeroMappingNumber_MenuItem_4);
                nodeAddedToTheMenu = true;
            }

            // On 2.6 and later, LSN1500 and LSN300 modules whose saved sensing value is LSN_TTAP
            // get an extra entry when at least one LSN_BUS child has sub-nodes.
            if (m_oEnv.IsCompactFirePanel_2_6_And_Above)
            {
                if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN1500_MODULE") ||
                    (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN300_MODULE"))
                {
                    if (((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20080), m_oEnv.m_oCurrentTreeNode) ==
                        "LSN_TTAP")
                    {
                        var lsnBusCount = 0;
                        foreach (IConfigurationNode subNode in m_oEnv.m_oCurrentTreeNode.m_oSubNodes)
                        {
                            if ((subNode.GetNodeName() == "LSN_BUS") && (subNode.m_iNoOfSubNodes > 0))
                            {
                                lsnBusCount++;
                            }
                        }

                        if (lsnBusCount > 0)
                        {
                            var separator231 = new MenuItem("-");
                            var test = new CExtendedMenuItem(m_oEnv.GetResource(94333));
                            CurrentContextMenu.MenuItems.Add(separator231);
                            CurrentContextMenu.MenuItems.Add(test);
                            test.Modifier = m_oEnv.GetResource(94333);
                            nodeAddedToTheMenu = true;
                        }
                    }
                }
            }

            if (m_oEnv.IsCompactFirePanel_2_7_And_Above)
            {
                // Looked up for every node on 2.7 and later, but used only in the AUXPOWER search
                // below.
                var panelnode = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
                if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "AUXPOWER") ||
                    (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "AUXPOWER_BCMB"))
                {
                    // Only auxiliary power nodes under an LSNMODULES parent, a BCMB_MODULE or an
                    // LSNI_TI13 are checked for a line supervision node.
                    if ((m_oEnv.m_oCurrentTreeNode.m_oParent.IsType("LSNMODULES")) ||
                        (m_oEnv.m_oCurrentTreeNode.m_oParent.GetNodeName() == "BCMB_MODULE") ||
                        (m_oEnv.m_oCurrentTreeNode.m_oParent.GetNodeName() == "LSNI_TI13"))
                    {
                        var line_supervision_node =
                            m_oEnv.m_oCurrentTreeNode.GetNonVisibleNode("LINE_SUPERVISION");
                        if (line_supervision_node != null)
                        {
                            var calculator = new CRVPCalculator(m_oEnv);
                            var physical_value = line_supervision_node.GetPropertyValue(m_oEnv.GetResource(91251));
                            // The line supervision node's physical address is resolved to a node
                            // within the panel. The go-to entry appears only when a node is found,
                            // and it carries that node in Tag.
                            var node = calculator.GetNodeFromPhysicalAddress(physical_value, panelnode);
                            if (node != null)
                            {
                                // A separator is added only if the menu already has entries, so
                                // the menu never starts with a separator.
                                if (CurrentContextMenu.MenuItems.Count > 0)
                                {
                                    var sep = new MenuItem("-");
                                    CurrentContextMenu.MenuItems.Add(sep);
                                }

                                var gotoEOLAuxupdate = new CExtendedMenuItem(m_oEnv.GetResource(94367));
                                gotoEOLAuxupdate.Tag = node;
                                gotoEOLAuxupdate.Modifier = GotoConnectedEOL;
                                CurrentContextMenu.MenuItems.Add(gotoEOLAuxupdate);
                                nodeAddedToTheMenu = true;
                            }
                        }
                    }
                }

                if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "GLTZONE_LSNI_CONV4") ||
                    (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "GLTPORT") ||
                    (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSNI_EOL_4W"))
                {
                    // The as-cast turns a stored value that is not a node into null, which skips
                    // the entry. The entry's Tag is the parent of the line supervision node.
                    var line_supervision_node =
                        m_oEnv.m_oCurrentTreeNode.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
                    if (line_supervision_node != null)
                    {
                        if (CurrentContextMenu.MenuItems.Count > 0)
                        {
                            var sep = new MenuItem("-");
                            CurrentContextMenu.MenuItems.Add(sep);
                        }

                        var gotoAuxAssigned = new CExtendedMenuItem(m_oEnv.GetResource(94366));
                        gotoAuxAssigned.Tag = line_supervision_node.m_oParent;
                        gotoAuxAssigned.Modifier = GotoConnectedAuxPower;
                        CurrentContextMenu.MenuItems.Add(gotoAuxAssigned);
                        nodeAddedToTheMenu = true;
                    }
                }
            }

            // |= keeps an earlier true. The documentation step can only add to the result.
            nodeAddedToTheMenu |= AddDocumentationContextMenu(CurrentContextMenu);


            // Runs only when a go-to entry was inserted and nothing else counted as node-specific.
            // It removes every entry from index 1 on. Example: [goTo, "-", a, b] becomes [goTo].
            if (removeLastSeperator && (!nodeAddedToTheMenu))
            {
                while (CurrentContextMenu.MenuItems.Count > 1)
                {
                    CurrentContextMenu.MenuItems.RemoveAt(1);
                }

                // After trimming, the method reports true, because the remaining first entry still
                // belongs to this node.
                nodeAddedToTheMenu = true;
            }

            return nodeAddedToTheMenu;
        }
    }
}
