/*
 * Chooses and builds the dialog for a configuration node from that node's name, and stores it in
 * the inherited m_NodeDialog field rather than returning it. The environment given to the
 * constructor goes to the base class and to every dialog built here. Several names pick between an
 * older and a newer dialog using panel version flags on that environment. VAS_INTERFACE instead
 * checks the account version from a domain context provider, which is fetched once at
 * construction. GENERAL_ADMINISTRATION can call the method again with a node derived from the
 * current tree node, and names with no case fall through to device checks that end in
 * CDefaultDialog.
 */
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common.Domain;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// implementation of class CGUIManager for MagicPanel
    /// </summary>
    public class CMagicPanelGUIManager : CGUIManager
    {
        /// <summary>
        /// Read only by the VAS_INTERFACE case, which asks it for the current domain context each
        /// time that case runs.
        /// </summary>
        private readonly IDomainContextProvider _domainContextProvider;
        /// <summary>
        /// to call the constructor of class CGUIManager
        /// </summary>
        public CMagicPanelGUIManager(IEnvironment Env)
            : base(Env)
        {
            // Resolved through the service locator instead of being passed in, so
            // IDomainContextProvider must be registered before this manager is built. The result
            // is stored without a null check, so a missing provider would only show up when a
            // VAS_INTERFACE node is opened.
            _domainContextProvider = ServiceLocator.GetService<IDomainContextProvider>();
        }
        /// <summary>
        /// implementation for pure virtual function CreateDialogObject of class CGUIManager
        /// </summary>
        protected override void CreateDialogObject(IConfigurationNode oNodeForDlgDependency)
        {
            // The switch compares exact, case-sensitive strings, so mixed-case names such as
            // "Zone", "Area", "CTie" and "NAC_Module" only match when spelled exactly that way.
            // Stacked labels let several node names share one dialog class. Names that match no
            // case go to the default branch.
            switch (oNodeForDlgDependency.GetNodeName())
            {
                case "NETWORK_INFO":
                    // Panels at version 2.21 and above get the dedicated network info dialog.
                    // Older panels fall back to the generic CDefaultDialog, the same dialog the
                    // default branch uses.
                    if (m_oEnv.IsPanel_2_21_And_Above)
                        m_NodeDialog = new NetworkInfoDialog(m_oEnv);
                    else
                        m_NodeDialog = new CDefaultDialog(m_oEnv);
                    break;
                case "LED_PORT_LED_MODULE":
                case "LED_PORT":
                case "SWITCHPOINT":
                case "IO_MODULE_OUTPUT":
                case "NEV300_OUTPUT":
                case "ATG420_LED_PORT":
                case "ATB420_LED_PORT":
                    // All seven LED-port style names, including the ATG420 and ATB420 ports, are
                    // edited with the same LED port dialog.
                    m_NodeDialog = new CLEDPortDialog(m_oEnv);
                    break;
                case "PANEL":
                    // This case uses the compact fire panel flag, not the IsPanel_ flags used by
                    // other cases. NETWORK below makes its choice on the same flag.
                    if (m_oEnv.IsCompactFirePanel_2_5_And_Above)
                        m_NodeDialog = new CCFP_NetworkPanelDialog(m_oEnv);
                    else
                        m_NodeDialog = new CNetworkPanelDialog(m_oEnv);
                    break;
                case "LSN_BUS":
                    // Each single-label case from here on maps one node name directly to one
                    // dialog, with no version check.
                    m_NodeDialog = new CLSNBusDialog(m_oEnv);
                    break;
                case "NSB_RELAY":
                    m_NodeDialog = new CNSB100RelayDialog(m_oEnv);
                    break;
                case "PANEL_CLUSTER":
                    m_NodeDialog = new CPanelClusterDialog(m_oEnv);
                    break;
                case "Zone":
                    m_NodeDialog = new CZoneDialog(m_oEnv);
                    break;
                case "Area":
                    m_NodeDialog = new CAreaDialog(m_oEnv);
                    break;
                case "CUSTOMER_INFO":
                case "SUPPORT_INFO":
                    m_NodeDialog = new CCustomerInformationDialog(m_oEnv);
                    break;
                case "CTie":
                    m_NodeDialog = new CECTieDialog(m_oEnv);
                    break;
                case "NETWORK":
                    // Uses the same compact fire panel flag as PANEL, so a compact panel at 2.5 or
                    // above gets the CCF dialogs for both nodes.
                    if (m_oEnv.IsCompactFirePanel_2_5_And_Above)
                        m_NodeDialog = new CCFM_NodeInfodialog(m_oEnv);
                    else
                        m_NodeDialog = new CNodeInfoDialog(m_oEnv);
                    break;
                case "RELAY_MAGIC_SENSORS":
                case "RELAY_PORT_LV":
                case "RELAY":
                    // Three relay port names share one relay dialog. RLE, HV and RLHVI relay ports
                    // have their own cases below.
                    m_NodeDialog = new CERelay(m_oEnv);
                    break;
                case "NAC_RELAY":
                    m_NodeDialog = new CNacRelayDlg(m_oEnv);
                    break;
                case "unlockAppliance":
                    m_NodeDialog = new UnlockAppliance(m_oEnv);
                    break;
                case "MAIN_POWER":
                    m_NodeDialog = new CMainPowerDlg(m_oEnv);
                    break;
                case "RELAY_PORT_RLE":
                    m_NodeDialog = new CRelay_RLEDlg(m_oEnv);
                    break;
                case "RELAY_PORT_HV":
                case "RELAY_PORT_RLHVI":
                    // Both high-voltage relay port names follow the 2.1 flag. Panels at 2.1 and
                    // above get the _Panel_2_1 variant of the dialog.
                    if (m_oEnv.IsPanel_2_1_And_Above)
                        m_NodeDialog = new CRealyHVDialog_Panel_2_1(m_oEnv);
                    else
                        m_NodeDialog = new CRealyHVDialog(m_oEnv);
                    break;
                case "GLTPORT":
                    // At 2.7 and above, GLTPORT and GLTZONE_LSNI_CONV4 both use
                    // GltZoneCombinedDlg. Below 2.7 each keeps its own zone dialog.
                    if (m_oEnv.IsPanel_2_7_And_Above)
                        m_NodeDialog = new GltZoneCombinedDlg(m_oEnv);
                    else
                        m_NodeDialog = new CGLTZone(m_oEnv);
                    break;
                case "GLTZONE_LSNI_CONV4":
                    // Same 2.7 split as GLTPORT. Only the pre-2.7 dialog differs between the two
                    // names.
                    if (m_oEnv.IsPanel_2_7_And_Above)
                        m_NodeDialog = new GltZoneCombinedDlg(m_oEnv);
                    else
                        m_NodeDialog = new CLSNI_Conv4_Zone(m_oEnv);
                    break;
                case "LSN300_MODULE":
                case "LSN1500_MODULE":
                    m_NodeDialog = new CLSNModule(m_oEnv);
                    break;
                case "FULLEON_BASE":
                case "FULLEON_STANDALONE":
                case "FULLEON_BASE_U":
                case "FULLEON_STANDALONE_U":
                case "MSS401":
                case "MSS400":
                    // Six sounder base and standalone names share CMSS40xDlg with no version
                    // check. The _V variant below gets it only on newer panels.
                    m_NodeDialog = new CMSS40xDlg(m_oEnv);
                    break;
                case "FULLEON_STANDALONE_V":
                    // When the 2.8 flag is false, this case makes no assignment, so m_NodeDialog
                    // keeps whatever value it held when the method was entered.
                    if (m_oEnv.IsPanel_2_8_And_Above)
                        m_NodeDialog = new CMSS40xDlg(m_oEnv);
                    break;
                case "DOW1171":
                case "DS240":
                case "NIM100":
                case "NOM100":
                case "NTM100":
                case "OM200":
                case "TM200":
                case "OT200":
                case "O410":
                case "O500":
                case "OC410":
                case "OC500":
                case "OT410":
                case "OTC410":
                case "T410":
                case "O410I":
                case "OT410I":
                case "OC410I":
                case "OTC410I":
                case "T410I":
                case "O500I":
                case "O500IUS":
                case "OC500I":
                case "OC500IUS":
                case "O220IUS":
                case "OT220IUS":
                case "OTC220IUS":
                case "T220IUS":
                case "O110I":
                case "OT110I":
                case "DO410I":
                case "DOT410I":
                case "DOTC410I":
                case "DOW1171-NAK100":
                case "DS240-NAK100":
                case "NIM100-NAK100":
                case "NOM100-NAK100":
                case "NTM100-NAK100":
                case "TM200-NAK100":
                case "OT200-NAK100":
                case "O410-NAK100":
                case "O500-NAK100":
                case "OC410-NAK100":
                case "OC500-NAK100":
                case "OT410-NAK100":
                case "OTC410-NAK100":
                case "T410-NAK100":
                // This label spells the name with digits like its siblings, so only a node name
                // spelled exactly that way reaches this case.
                case "O410I-NAK100":
                case "OT410I-NAK100":
                case "OC410I-NAK100":
                case "OTC410I-NAK100":
                case "T410I-NAK100":
                case "O500I-NAK100":
                case "O500IUS-NAK100":
                case "OC500I-NAK100":
                case "OC500IUS-NAK100":
                case "KD_PRIMARY_LINE":
                case "NBK_PRIMARY_LINE":
                case "RAS":
                case "DOTCOR":
                case "FAB430RFL":
                    // Every listed sensor name, the "-NAK100" forms of the base names, and the
                    // line and RAS names all open CSpecialSensorType1Dialog.
                    m_NodeDialog = new CSpecialSensorType1Dialog(m_oEnv);
                    break;
                case "RAS_SENSOR1":
                case "RAS_SENSOR_TMS":
                    // Both RAS sensor names split on the 2.1 flag, the same way the high-voltage
                    // relay ports do.
                    if (m_oEnv.IsPanel_2_1_And_Above)
                        m_NodeDialog = new CRASSensorDlg_Panel_2_1(m_oEnv);
                    else
                        m_NodeDialog = new CRASSensorDlg(m_oEnv);
                    break;
                case "OUTPUT":
                    m_NodeDialog = new COutputDialog(m_oEnv);
                    break;
                case "OB_UART":
                    m_NodeDialog = new CObUartDialog(m_oEnv);
                    break;
                case "DM210":
                case "PULLSTATION":
                case "NBM110DM200":
                    // On 2.7 and above these three names open the intermediate alarm storage
                    // dialog. Older panels use the usage type base dialog.
                    if (m_oEnv.IsPanel_2_7_And_Above)
                        m_NodeDialog = new CIntermediateAlarmStorage(m_oEnv);
                    else
                        m_NodeDialog = new CUsageTypeBaseClass(m_oEnv);
                    break;
                case "RS232_PORT":
                case "RS232":
                case "S20":
                case "ONBOARD_RS232":
                    // Four serial port names share one RS232 dialog. PRINTER and DIALER use the
                    // RS232-connected base dialog instead.
                    m_NodeDialog = new CRs232Dialog(m_oEnv);
                    break;
                case "NKK100_PORT":
                case "OB_INPUT":
                case "INPUT":
                case "INPUT_RELAY":
                case "IO_MODULE_INPUT":
                    // Five input names, including the onboard and IO module inputs, are edited
                    // with the IO module input dialog.
                    m_NodeDialog = new CIOModuleInput(m_oEnv);
                    break;
                case "LSNI_IN8R1_PORT":
                case "LSNI_IN2_PORT":
                    m_NodeDialog = new CLSNiIn2RelayDialog(m_oEnv);
                    break;
                case "COUNTER":
                    m_NodeDialog = new CCounter(m_oEnv);
                    break;
                case "COUNTER_LIFE_TIME":
                    m_NodeDialog = new CCountersBaseDialog(m_oEnv);
                    break;
                case "DEVCOUNTER":
                    m_NodeDialog = new CDerivedCounters(m_oEnv);
                    break;
                case "NAC_GROUP_MODULE":
                    m_NodeDialog = new CNACGroupDlg(m_oEnv);
                    break;
                case "STATUS_GROUP":
                    m_NodeDialog = new CStatusGroupDialog(m_oEnv);
                    break;
                case "TRIGGER_STATE":
                case "TRIGGER_COUNTER":
                case "TRIGGER_ADMIN":
                case "TRIGGER_USER":
                case "TRIGGER_DOWNLOAD":
                    // All five trigger kinds share one base trigger dialog.
                    m_NodeDialog = new CTriggerBaseDialog(m_oEnv);
                    break;
                case "CONDITION_COUNTER":
                case "CONDITION_STATE":
                    // In networked mode, only the first child (index 0) of a RULE_STATE parent
                    // gets the elapse dialog used by CONDITION_ELAPSE. For example, networked with
                    // parent RULE_STATE and index 0 gives CConditionElapseBaseDlg, index 1 gives
                    // CConditionBaseDialog, and a RULE_EVENT parent gives CConditionBaseDialog.
                    // The && short-circuits, so m_oParent is read only when NetworkedMode is true.
                    if (m_oEnv.NetworkedMode && oNodeForDlgDependency.m_oParent.GetNodeName() == "RULE_STATE" && oNodeForDlgDependency.m_iIndex == 0)
                        m_NodeDialog = new CConditionElapseBaseDlg(m_oEnv);
                    else
                        m_NodeDialog = new CConditionBaseDialog(m_oEnv);
                    break;
                case "CONDITION_ELAPSE":
                    m_NodeDialog = new CConditionElapseBaseDlg(m_oEnv);
                    break;
                case "PRINTER":
                    // PRINTER and DIALER share this dialog, just as FAT and TRANSMISSION_TABLE
                    // share CFATMgmtDialog.
                    m_NodeDialog = new CRS232ConnectedBaseDialog(m_oEnv);
                    break;
                case "FAT":
                    m_NodeDialog = new CFATMgmtDialog(m_oEnv);
                    break;
                case "CITYTIE_ACTION":
                    m_NodeDialog = new CCityTieAct(m_oEnv);
                    break;
                case "STATUS_ACTION":
                case "PRINTER_ACTION":
                case "DOORHOLDER_ACTION":
                case "CONTROL_ACTION":
                case "HVAC_ACTION":
                case "KEYDEPOT_ACTION":
                case "SET_ACTION":
                case "DIALER_ACTION":
                case "FAT_ACTION":
                case "FBF_ACTION":
                case "FIRE_ACTION":
                    // These eleven action kinds share one common activation and administration
                    // dialog.
                    m_NodeDialog = new CActivationAdministrationCommonDailog(m_oEnv);
                    break;
                case "GENERAL_ADMINISTRATION":
                    // This test reads the environment's current tree node, not the node passed in.
                    // A GENERAL_ADMINISTRATION node that is not the current tree node goes
                    // straight to the fallback below.
                    if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "GENERAL_ADMINISTRATION")
                    {
                        // The helper maps the current tree node to an activation node. That node
                        // can be null or can be GENERAL_ADMINISTRATION itself, and the next test
                        // covers both.
                        IDefaultConfigurationNode m_oTempNode = CMagicPanelSpecificHelperClass.GetActivationNode(m_oEnv.m_oCurrentTreeNode);
                        // Skipping a node that is still named GENERAL_ADMINISTRATION keeps the
                        // recursive call from landing back in this same case.
                        if (m_oTempNode != null && m_oTempNode.m_sNodeName != "GENERAL_ADMINISTRATION")
                        {
                            // The node creator turns the default node into an IConfigurationNode
                            // so it can go back through this method. The dialog is then chosen by
                            // that node's name, for example a FIRE_ACTION node yields
                            // CActivationAdministrationCommonDailog.
                            IConfigurationNode oNodeForDlgDependencyNew = m_oEnv.NodeCreator.CreateNode(m_oTempNode);
                            CreateDialogObject(oNodeForDlgDependencyNew);
                        }
                    }

                    // A dialog set by the recursive call is kept. Only when m_NodeDialog is still
                    // null after it does the common activation dialog apply.
                    if (m_NodeDialog == null)
                        m_NodeDialog = new CActivationAdministrationCommonDailog(m_oEnv);
                    break;
                case "NAC_ACTION":
                    m_NodeDialog = new CNACActivation(m_oEnv);
                    break;
                case "CHANNEL_ADMINISTRATION":
                    m_NodeDialog = new CAdministrationChannelDlg(m_oEnv);
                    break;
                case "POINT_ACTION":
                case "PANEL_ACTION":
                    // Point and panel actions use the general administration dialog, not the
                    // common activation dialog used by the other action kinds.
                    m_NodeDialog = new CAdministrationDlg(m_oEnv);
                    break;
                case "REMOTE_SERVICES":
                    m_NodeDialog = new CCommunicationElement_IPTI(m_oEnv);
                    break;
                case "TRANSFER":
                    // TRANSFER uses the base communication element dialog, while REMOTE_SERVICES
                    // above uses its IPTI variant.
                    m_NodeDialog = new CCommunicationElement(m_oEnv); 
                    break;
                case "REMOTE_ACCESS_LEVEL1":
                case "REMOTE_ACCESS_LEVEL2":
                case "REMOTE_ACCESS_LEVEL3":
                case "REMOTE_ACCESS_LEVEL4":
                case "USER":
                    // The four remote access levels and USER share one user dialog.
                    m_NodeDialog = new CUserDialog(m_oEnv);
                    break;
                case "USER_MANAGEMENT":
                    m_NodeDialog = new CUser_ManagementDialog(m_oEnv);
                    break;
                case "CITYTIE":
                    m_NodeDialog = new CCityTie(m_oEnv);
                    break;
                case "NAC_AUXPOWER":
                case "BATTERY_AUXPOWER":
                case "AUXPOWER":
                case "AUXPOWER_WITHOUT_PORT":
                case "AUXPOWER_WITHOUT_BATTERY":
                case "AUXPOWER_BCMB":
                    // All six auxiliary power variants, with or without port or battery, share
                    // CAuxPower.
                    m_NodeDialog = new CAuxPower(m_oEnv);
                    break;
                case "NAC_BATTERY":
                case "LSN_BATTERY":
                    // NAC and LSN batteries are edited with the NAC sub-node base dialog.
                    m_NodeDialog = new CNacSubNodesBaseDialog(m_oEnv);
                    break;
                case "RIGHT":
                    m_NodeDialog = new CRightsLevelDialog(m_oEnv);
                    break;
                case "NAC_Module":
                    m_NodeDialog = new CNacModuleDlg(m_oEnv);
                    break;
                case "LSN_NAC":
                case "RLHVI":
                    m_NodeDialog = new CLsnNacDlg(m_oEnv);
                    break;
                case "CHANNEL":
                    m_NodeDialog = new CChannelDlg(m_oEnv);
                    break;
                case "ACTIVITY":
                    m_NodeDialog = new CProgramActivityDlg(m_oEnv);
                    break;
                case "PROGRAM":
                    m_NodeDialog = new CProgramDlg(m_oEnv);
                    break;
                case "PROGRAM_TIME":
                    m_NodeDialog = new CProgramOnOffDialog(m_oEnv);
                    break;
                case "ACTIVITYTEXT_FIRE":
                case "HEAT":
                case "SMOKE":
                case "WATER":
                case "TAMPER":
                case "TROUBLE":
                case "FIREPRE":
                case "POLLUTION":
                case "SUPERVISORY":
                case "PAPEROUT":
                case "COVEROPEN":
                case "ACTIVATIONFAILED":
                case "ACTIVATED":
                case "ON":
                case "OFF":
                case "NORMAL":
                case "INVALID":
                case "POWERFAIL":
                case "ACTIVITYTEXT_INFO_ALARM":
                    // Activity text names for each event kind share one text dialog. Their
                    // P_-prefixed counterparts below open the priority dialog.
                    m_NodeDialog = new CActivityTextsDialog(m_oEnv);
                    break;
                case "P_ACTIVITYTEXT_FIRE":
                case "P_HEAT":
                case "P_SMOKE":
                case "P_WATER":
                case "P_TAMPER":
                case "P_TROUBLE":
                case "P_FIREPRE":
                case "P_POLLUTION":
                case "P_SUPERVISORY":
                case "P_PAPEROUT":
                case "P_COVEROPEN":
                case "P_POWERFAIL":
                case "P_ACTIVATIONFAILED":
                case "P_ACTIVATED":
                case "P_ON":
                case "P_OFF":
                case "P_NORMAL":
                case "P_INVALID":
                    // Each P_ name pairs with an activity text name from the previous case.
                    // PRIORITIES, the table that holds them, has its own dialog.
                    m_NodeDialog = new CPriorityDialog(m_oEnv);
                    break;
                case "PRIORITIES":
                    m_NodeDialog = new CPriorityTableDialog(m_oEnv);
                    break;
                case "DIALER":
                    m_NodeDialog = new CRS232ConnectedBaseDialog(m_oEnv);
                    break;
                case "NAC_Zone":
                    m_NodeDialog = new CNACZoneDlg(m_oEnv);
                    break;
                case "LSN_NAC_Zone":
                case "LSN_NAC_Zone_Monitored":
                    m_NodeDialog = new CLsnNacZoneDlg(m_oEnv);
                    break;
                case "FBF100":
                    m_NodeDialog = new CFBF100Dlg(m_oEnv);
                    break;
                case "SPECIALDAY":
                    m_NodeDialog = new CSpecialDayDlg(m_oEnv);
                    break;
                case "MODEM":
                    m_NodeDialog = new CATModemDlg(m_oEnv);
                    break;                
                case "BATTERY_CONTROLLER_MODULE":
                    m_NodeDialog = new CBatteryControllerModuleDlg_Panel_2_1(m_oEnv);
                    break;
                case "BCMB_MODULE":
                case "FPE8000_BCM_MODULE":
                    // The BCMB module and the FPE8000 BCM module share the BCMB battery controller
                    // dialog, separate from BATTERY_CONTROLLER_MODULE.
                    m_NodeDialog = new CBatteryControllerModDlg_BCMB(m_oEnv);
                    break;
                case "PRINTER_UART":
                case "CONNECTEDTO_OB_UART":
                case "FAT_UART":
                case "VAS_UART":
                    // Four UART names share one UART dialog. OB_UART has its own dialog above.
                    m_NodeDialog = new CUartDialog(m_oEnv);
                    break;
                case "LSNI_CONV4":
                    m_NodeDialog = new CLSNiConv4Dlg(m_oEnv);
                    break;
                case "RULE_EVENT":
                case "RULE_STATE":
                    // Both rule kinds share one rules dialog. Their condition children are split
                    // by the CONDITION_ cases above.
                    m_NodeDialog = new CRulesDialog(m_oEnv);
                    break;
                case "TRANSMISSION_TABLE":
                    m_NodeDialog = new CFATMgmtDialog(m_oEnv);
                    break;
                case "GLOBAL_OFFSET_TABLE":
                    m_NodeDialog = new CGlobalOffsetDlg(m_oEnv);
                    break;
                case "MTS_CONNECTION":
                    m_NodeDialog = new CMtsConnDlg(m_oEnv);
                    break;
                case "REPLICATED_COUNTER":
                    m_NodeDialog = new CExportedCounterDlg(m_oEnv);
                    break;
                case "USED_COUNTER":
                    m_NodeDialog = new CImportedCounterDlg(m_oEnv);
                    break;
                case "REMOTE_COUNTER":
                    m_NodeDialog = new CRemoteCountertDlg(m_oEnv);
                    break;
                case "REPLICATED_SI":
                    m_NodeDialog = new CExportedSiItemDlg(m_oEnv);
                    break;
                case "USED_SI":
                    m_NodeDialog = new CImportedSiItemDlg(m_oEnv);
                    break;
                case "CONNECTABLE":
                    m_NodeDialog = new CConnectablePanelsDlg(m_oEnv);
                    break;
                case "ASSIGNED_OPCSVRS":
                case "ASSIGNED_MTS_NODES":
                    // These two assignment lists open the same connectable panels dialog as
                    // CONNECTABLE.
                    m_NodeDialog = new CConnectablePanelsDlg(m_oEnv);
                    break;
                case "NET_INTERFACE":
                    // Panels at 2.8 and above get the Ethernet port settings dialog. Older panels
                    // keep the net interface dialog.
                    if (m_oEnv.IsPanel_2_8_And_Above)
                        m_NodeDialog = new CEthernetPortSettings(m_oEnv);
                    else
                        m_NodeDialog = new CNet_InterfaceDlg(m_oEnv);
                    break;
                case "LED_MODULE":
                case "ATG420":
                case "ATB420":
                    m_NodeDialog = new CLEDModule_DataGrid(m_oEnv);
                    break;
                case "CONVENTIONAL_MODULE":
                    m_NodeDialog = new CConventionalModule(m_oEnv);
                    break;
                case "VAS_INTERFACE":
                    // This case is chosen by the account version from the domain context, not by a
                    // panel flag on the environment. Version4 or later gives VoiceAlarmSystem40,
                    // and anything lower gives CVoiceAlarmSystem.
                    m_NodeDialog = _domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4)
                        ? new VoiceAlarmSystem40(m_oEnv)
                        : new CVoiceAlarmSystem(m_oEnv);
                    break;
                case "VAS_TRIGGER":
                    m_NodeDialog = new CVasTrigger(m_oEnv);
                    break;
                case "CONFIGURED_MAPPINGS":
                    m_NodeDialog = new CConfigured_Mappings(m_oEnv);
                    break;
                case "LZ_ADIS":
                    m_NodeDialog = new CLZ_ADIS_Dialog(m_oEnv);
                    break;
                case "FTYPE_LZ_MAPPINGS":
                    m_NodeDialog = new CFTypeMappingDlg(m_oEnv);
                    break;
                case "LSNI_TI13":
                case "LSNI_FPP5000_IFM":
                    // The TI13 and FPP5000 interface modules share one combined dialog.
                    m_NodeDialog = new CFPPCombinedDialog(m_oEnv);
                    break;
                case "LINE_SUPERVISION":
                    m_NodeDialog = new CLineSupervisionDialog(m_oEnv);
                    break;
                case "LSNI_EOL_4W":
                    m_NodeDialog = new CLSNI_EOL4WDialog(m_oEnv);
                    break;
                case "VOICE_SOUNDER_SPEECHTEXT_MAPPINGS":
                    m_NodeDialog = new CVoiceSounderSignal(m_oEnv);
                    break;
                case "CM_SERVER":
                    m_NodeDialog = new CCmServer(m_oEnv);
                    break;
                case "REMOTE_SERVICES_NETWORK_DATA":
                    m_NodeDialog = new CRemoteServiceData(m_oEnv);
                    break;
                case "FUNCTION_KEY":
                    m_NodeDialog = new FunctionKeyDialog(m_oEnv);
                    break;
                case "FWI270":
                    m_NodeDialog = new FWI270Dialog(m_oEnv);
                    break;
                case "FDOOT271_O":
                    m_NodeDialog = new FDOOT271Dialog(m_oEnv);
                    break;
                case "FLM430_Input":
                    m_NodeDialog = new FLM430InputDialog(m_oEnv);
                    break;
                case "FLM430_Output":
                    m_NodeDialog = new MonitoredOutput(m_oEnv);
                    break;
                case "FLM430I2M1":
                case "FLM430I4R2":
                case "FLM430I2":
                    // All three FLM430 module variants share FLM430Dialog. Their input and output
                    // sub-nodes have their own cases above.
                    m_NodeDialog = new FLM430Dialog(m_oEnv);
                    break;
                case "RelayOutput":
                    m_NodeDialog = new RelayOutputDialog(m_oEnv);
                    break;
                default:
                    // Device checks run in order and the first match wins. The sounder and strobe
                    // checks come before the plain Fnx425U check, so a node matching more than one
                    // of them gets the more specific dialog.
                    if (oNodeForDlgDependency.IsDevice(DeviceNodeName.Fnx425USounder))
                        m_NodeDialog = new FNX425USounderDialog(m_oEnv);
                    else if (oNodeForDlgDependency.IsDevice(DeviceNodeName.Fnx425UStrobe))
                        m_NodeDialog = new FNX425UStrobeDialog(m_oEnv);
                    else if (oNodeForDlgDependency.IsDevice(DeviceNodeName.Fnx425U))
                        m_NodeDialog = new FNX425UDialog(m_oEnv);
                    else
                    {
                        // A Ground node gets I2M1Ground only when its parent is an FLM430I2M1
                        // device. The && short-circuits, so m_oParent is read only for Ground
                        // nodes.
                        if (oNodeForDlgDependency.IsDevice(DeviceNodeName.Ground) && oNodeForDlgDependency.m_oParent.IsDevice(DeviceNodeName.Flm430I2M1)) {
                            m_NodeDialog = new I2M1Ground(m_oEnv);
                        }
                        else {
                            // Any node name or device the code does not recognize ends with the
                            // generic CDefaultDialog.
                            m_NodeDialog = new CDefaultDialog(m_oEnv);
                        }
                    }
                    break;
            }
        }
    }
}
