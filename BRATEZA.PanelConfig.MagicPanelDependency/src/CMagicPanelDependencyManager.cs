/*
 * Builds the table that maps node type keys to dependency handler objects for one panel
 * configuration environment. The constructor fills the base class's m_oDependencyObject collection
 * through Add. It picks between handler variants using the environment's panel version flags and
 * the account version of the current domain context. Several handler instances are created once
 * and registered under more than one key, so those keys share one object and any state it holds.
 * The constructor also starts a sensor counter, which Dispose releases after the base class has
 * been disposed.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Holds only a constructor that registers handlers, one sensor counter field and a Dispose
    /// override. It adds no lookup logic of its own on top of the base class.
    /// </summary>
    public class CMagicPanelDependencyManager : CDependencyManager
    {
        #region private fields

        /// <summary>
        /// Holds the object returned by CSensorCounter.Init. It is kept so Dispose can release it,
        /// and it is set to null once that has happened.
        /// </summary>
        private CSensorCounter m_oSensorCounter;

        #endregion

        #region public constructor

        /// <summary>
        /// base(Env) runs before this body, so m_oEnv can already be read by the version checks
        /// below. The set of registered keys grows with the panel version. For example, an
        /// environment with IsPanel_2_8_And_Above set gains FULLEON_STANDALONE_V, SWITCH and PORT,
        /// which lower versions never receive.
        /// </summary>
        public CMagicPanelDependencyManager(IEnvironment Env):base(Env)
        {
            // Both services are resolved once here and handed to the few handlers that take them
            // in their constructors. The variable named level holds the translation service and is
            // passed to the GLTPORT and CONDITIONS handlers.
            ITranslation level = ServiceLocator.GetService<ITranslation>();
            IDomainContextProvider service = ServiceLocator.GetService<IDomainContextProvider>();

            // The account version is read once. It is compared further down against
            // Version3Iteration2 and Version4Iteration3 to decide whether the newer device keys
            // are registered at all.
            var accountVersion = service.GetDomainContext().AccountVersion;

            // Created here but registered under GROUND near the end, only after its
            // IncludeNonVisibleNodesInChecks flag has been switched on. It is built from m_oEnv,
            // while its neighbours are built from Env.
            CGroundDependency oGroundDep = new CGroundDependency(m_oEnv);
            // One instance serves both the LSNI_OUT2 and LSNI_OUT2_D keys, so anything it keeps is
            // common to both.
            CLsniOut2Dependency group = new CLsniOut2Dependency(Env);
            // Shared in the same way by the NSB_RELAY and NSB_RELAY.NSB100-NAK100 keys.
            CNSBRelaySpecificDependencies SpecificDependencies = new CNSBRelaySpecificDependencies(Env);

            // Network & Panel Dependencies
            CNetworkPanelDependency_Panel_2_0 NetworkDependencyPanel_2_0 = new CNetworkPanelDependency_Panel_2_0(Env);
            // All three network variants are constructed, but only the one chosen by the version
            // test below is registered. Whichever it is gets registered under both NETWORK and
            // PANEL.
            CNetworkPanelDependency_Panel_2_1 NetworkDependencyPanel_2_1 = new CNetworkPanelDependency_Panel_2_1(Env);
            CNetworkPanelDependency_Panel_2_5 NetworkDependencyPanel_2_5 = new CNetworkPanelDependency_Panel_2_5(Env);
                   
            // Started before any handler is registered. The returned object belongs to this
            // manager and is released in Dispose.
            m_oSensorCounter = CSensorCounter.Init(Env);
            // One of these two RAS variants is bound to the seven RAS_TMS family keys further
            // down, depending on IsPanel_2_1_And_Above.
            CLSNiRASDependency_Panel_2_0     CLSNIRASDependency_Panel_2_0 = new CLSNiRASDependency_Panel_2_0(Env);
            CLSNiRASDependency_Panel_2_1     CLSNIRASDependency_Panel_2_1 = new CLSNiRASDependency_Panel_2_1(Env);
            #region Add all dependencies


            //======================== General ========================//
            m_oDependencyObject.Add(BRATEZA.PanelConfig.Common.CKeys.General, (CBaseDependency)new CMagicPanelGeneralDependencies(Env));

            m_oDependencyObject.Add("PANEL_CLUSTER",        (CBaseDependency)new CPanelClusterDependency(Env));
            // The exact 2.1 flag is tested before the 2.5-and-above flag. Any environment where
            // neither flag is set falls through to the 2_0 handler. In every branch, NETWORK and
            // PANEL point at the same single instance.
            if (m_oEnv.IsPanel_2_1)
            {
                m_oDependencyObject.Add("NETWORK", (CBaseDependency)NetworkDependencyPanel_2_1);
                m_oDependencyObject.Add("PANEL", (CBaseDependency)NetworkDependencyPanel_2_1);   
            }
            else if (m_oEnv.IsPanel_2_5_And_Above)
            {
                m_oDependencyObject.Add("NETWORK", (CBaseDependency)NetworkDependencyPanel_2_5);
                m_oDependencyObject.Add("PANEL", (CBaseDependency)NetworkDependencyPanel_2_5);
            }
            else
            {
                m_oDependencyObject.Add("NETWORK", (CBaseDependency)NetworkDependencyPanel_2_0);
                m_oDependencyObject.Add("PANEL", (CBaseDependency)NetworkDependencyPanel_2_0);   
            }
            

            // LSN300_MODULE and LSN1500_MODULE each get their own CLSNDependency instance rather
            // than a shared one.
            m_oDependencyObject.Add("LSN300_MODULE", (CBaseDependency)new CLSNDependency(Env));
            m_oDependencyObject.Add("LSN1500_MODULE", (CBaseDependency)new CLSNDependency(Env));
            m_oDependencyObject.Add("LSN_BUS", (CBaseDependency)new CLSNBusDependency(Env));
            m_oDependencyObject.Add("GLOBAL_OFFSET_TABLE", (CBaseDependency)new Global_Offset_Table_Dependency(Env));
            // The Zone key is served by CGroupDependency and the Area key by CZoneAreaDependency,
            // so key text and handler class names do not line up one to one here.
            m_oDependencyObject.Add("Zone", (CBaseDependency)new CGroupDependency(Env));
            m_oDependencyObject.Add("Area", (CBaseDependency)new CZoneAreaDependency(Env));
            
            m_oDependencyObject.Add("NSB_RELAY", (CBaseDependency)SpecificDependencies);
            m_oDependencyObject.Add("NSB_RELAY.NSB100-NAK100", (CBaseDependency)SpecificDependencies);

            m_oDependencyObject.Add("LSN_BUS_NAK100", (CBaseDependency)new CLSNBusNAK100Dependency(Env));
            m_oDependencyObject.Add("LSN_BUS_FK100", (CBaseDependency)new CLSNBusFK100Dependency(Env));
            m_oDependencyObject.Add("FK100", (CBaseDependency)new CFK100Dependency(Env));



            //======================== Detectors =========================//

            m_oDependencyObject.Add("KD_PRIMARY_LINE", (CBaseDependency)new CSensorDependency(Env));
            // The dotted key gets its own CSensorDependency instance, separate from the one under
            // the plain KD_PRIMARY_LINE key. The two NBK keys below follow the same pattern.
            m_oDependencyObject.Add("KD_PRIMARY_LINE.KD55_KD200-NAK100", (CBaseDependency)new CSensorDependency(Env));
            m_oDependencyObject.Add("OUTPUT", (CBaseDependency)new COutputDependency(Env));
            m_oDependencyObject.Add("NBK_PRIMARY_LINE", (CBaseDependency)new CSensorDependency(Env));
            m_oDependencyObject.Add("NBK_PRIMARY_LINE.NBK100-NAK100", (CBaseDependency)new CSensorDependency(Env));
            m_oDependencyObject.Add("CITYTIE", (CBaseDependency)new CCitytieDependency(Env));
            m_oDependencyObject.Add("NAC_Module", (CBaseDependency)new CNacModuleDependency(Env));
            m_oDependencyObject.Add("CUSTOMER_INFO", (CBaseDependency)new CCustomerInfoDependency(Env));
            m_oDependencyObject.Add("TRANSFER", (CBaseDependency)new CCommunicationElementDependency(Env));
            m_oDependencyObject.Add("REMOTE_SERVICES", (CBaseDependency)new CRemoteServiceDependency(Env));
            // REMOTE_SERVICES, IP_Teleservice and RemoteMonitoring all use
            // CRemoteServiceDependency, with one fresh instance per key.
            m_oDependencyObject.Add("IP_Teleservice", (CBaseDependency)new CRemoteServiceDependency(Env));
            m_oDependencyObject.Add("RemoteMonitoring", (CBaseDependency)new CRemoteServiceDependency(Env));
            m_oDependencyObject.Add("MODEM", (CBaseDependency)new CModemDependency(Env));
            // ATG420_LED_PORT and LED_PORT_LED_MODULE further down are both served by
            // CLedPortLedModuleDependency, each with its own instance.
            m_oDependencyObject.Add("ATG420_LED_PORT", (CBaseDependency)new CLedPortLedModuleDependency(Env));
            // The key text here is whatever ToString returns for DeviceNodeName.Fwi270 and
            // Fwi270Bus. Both of these keys get a Fwi270Dependency, while the three FWI sensor
            // keys that follow get Fwi270SensorDependency.
            m_oDependencyObject.Add(DeviceNodeName.Fwi270.ToString(), (CBaseDependency)new Fwi270Dependency(Env));
            m_oDependencyObject.Add(DeviceNodeName.Fwi270Bus.ToString(), (CBaseDependency)new Fwi270Dependency(Env));
            m_oDependencyObject.Add("FDOOT271_O", (CBaseDependency)new Fwi270SensorDependency(Env));
            m_oDependencyObject.Add("FDM273_O", (CBaseDependency)new Fwi270SensorDependency(Env));
            m_oDependencyObject.Add("FDM275_O", (CBaseDependency)new Fwi270SensorDependency(Env));

            m_oDependencyObject.Add("LED_PORT_LED_MODULE", (CBaseDependency)new CLedPortLedModuleDependency(Env));


            //======================== Common Monitored I/O =========================//
            // for Ionode
            m_oDependencyObject.Add("IO_MODULE_IOPORTS", (CBaseDependency)new CIOModuleWithIOPorts(Env));
            // COUNTER and ADMINSTATE_COUNTER share a handler class but not an instance. DEVCOUNTER
            // uses the derived counter handler instead.
            m_oDependencyObject.Add("COUNTER", (CBaseDependency)new CCounterDependency(Env));
            m_oDependencyObject.Add("ADMINSTATE_COUNTER", (CBaseDependency)new CCounterDependency(Env));
            m_oDependencyObject.Add("DEVCOUNTER", (CBaseDependency)new CDerivedCounters(Env));
            

            //======================== Centralisation =========================//

            m_oDependencyObject.Add("PRINTER", (CBaseDependency)new CRS232ConnectedBaseDependency(Env));
            m_oDependencyObject.Add("DIALER", (CBaseDependency)new CRS232ConnectedBaseDependency(Env));
            m_oDependencyObject.Add("CITYTIE_ACTION", (CBaseDependency)new CSingleLogicalClassDependency(Env));

            //======================== Generic Panel I/Os =========================//
            m_oDependencyObject.Add("PANELMODULES", (CBaseDependency)new CGenericPanelModulesDependency(Env));
            

            //======================== ENOT ====================//
            m_oDependencyObject.Add("ENOT", (CBaseDependency)new CENOTModuleDependency(Env));


            //======================== Sensors =========================//
            m_oDependencyObject.Add("SENSORS", (CBaseDependency)new CSensorDependency(Env));


            //======================== NSB100 =========================//
            m_oDependencyObject.Add("NSB100", (CBaseDependency)new CNSB100Dependency(m_oEnv));

            //======================== GLT ========================//
            
            m_oDependencyObject.Add("GLTPORT", (CBaseDependency)new CGLTZoneDependency(Env,service,level));
            m_oDependencyObject.Add("STATUS_GROUP", (CBaseDependency)new CStatusGroupDependency(Env));

            // Purely logical node keys such as STATUS, DOORHOLDER, CONTROL, FIRE, POINT and NAC
            // all use CSingleLogicalClassDependency, each with a fresh instance.
            m_oDependencyObject.Add("STATUS", (CBaseDependency)new CSingleLogicalClassDependency(Env));
            m_oDependencyObject.Add("NAC_GROUP_MODULE", (CBaseDependency)new CNACGroupDependency(Env));
            m_oDependencyObject.Add("LEDPORTS", (CBaseDependency)new CStatusNodeDependency(Env));
            m_oDependencyObject.Add("HVAC", (CBaseDependency)new CHVACNodeDependency(Env));
            m_oDependencyObject.Add("DOORHOLDER", (CBaseDependency)new CSingleLogicalClassDependency(Env));
            m_oDependencyObject.Add("CONTROL", (CBaseDependency)new CSingleLogicalClassDependency(Env));

            // Only environments with IsPanel_2_1_And_Above get the service-aware HV relay handler
            // and the RELAY_PORT_RLE key. On lower versions RELAY_PORT_RLE is not registered at
            // all, and both HV keys get the 2_0 handler.
            if (m_oEnv.IsPanel_2_1_And_Above)
            {
                m_oDependencyObject.Add("RELAY_PORT_HV", (CBaseDependency)new CRelayHVDependency_Panel_2_1(Env, service));
                m_oDependencyObject.Add("RELAY_PORT_RLHVI", (CBaseDependency)new CRelayHVDependency_Panel_2_1(Env, service));
                m_oDependencyObject.Add("RELAY_PORT_RLE", (CBaseDependency)new CRelayRLEDependency(Env));  
            }
            else
            {
                m_oDependencyObject.Add("RELAY_PORT_HV", (CBaseDependency)new CRelayHVDependency_Panel_2_0(Env));
                m_oDependencyObject.Add("RELAY_PORT_RLHVI", (CBaseDependency)new CRelayHVDependency_Panel_2_0(Env)); 
            }

            m_oDependencyObject.Add("FIRE", (CBaseDependency)new CSingleLogicalClassDependency(Env));
            m_oDependencyObject.Add("FAT", (CBaseDependency)new CFATDependency(Env));
            m_oDependencyObject.Add("FAT_ADMIN", (CBaseDependency)new CFATAdminDependency(Env));
            m_oDependencyObject.Add("RS232_PORT_TYPE", (CBaseDependency)new CRS232PortsDependency(Env));

            //======================== User Management ========================//

            m_oDependencyObject.Add("USER", (CBaseDependency)new CUserDependency(Env));
            // The four remote access level keys reuse the user handler class, with one instance
            // per key.
            m_oDependencyObject.Add("REMOTE_ACCESS_LEVEL1", (CBaseDependency)new CUserDependency(Env));
            m_oDependencyObject.Add("REMOTE_ACCESS_LEVEL2", (CBaseDependency)new CUserDependency(Env));
            m_oDependencyObject.Add("REMOTE_ACCESS_LEVEL3", (CBaseDependency)new CUserDependency(Env));
            m_oDependencyObject.Add("REMOTE_ACCESS_LEVEL4", (CBaseDependency)new CUserDependency(Env));

            m_oDependencyObject.Add("ADMINNODE_WITH_RULES", (CBaseDependency)new CAdminNodesDependency(Env));
            // LEVEL and RIGHT are both served by CRightsLevelDependency, in separate instances.
            m_oDependencyObject.Add("LEVEL", (CBaseDependency)new CRightsLevelDependency(Env));
            m_oDependencyObject.Add("RIGHT", (CBaseDependency)new CRightsLevelDependency(Env));


            //======================== Default ========================//

            m_oDependencyObject.Add(CKeys.DefaultDependency, (CBaseDependency)new CNodeDependency(Env));
            // The default and consistency check entries are registered under shared CKeys
            // constants instead of string literals. The consistency check uses this panel's own
            // CMagicPanelConsistencyCheck.
            m_oDependencyObject.Add(CKeys.ConsistencyCheck, (CBaseDependency)new CMagicPanelConsistencyCheck(Env));

            //======================== Keydepot ========================//

            m_oDependencyObject.Add("LOGICAL_KEYDEPOT", (CBaseDependency)new CSingleLogicalClassDependency(Env));

            //======================== Logical Citytie ========================//

            m_oDependencyObject.Add("LOGICAL_CITYTIE", (CBaseDependency)new CLogicalCityTieDependency(Env));

            //======================== Logical Citytie ========================//

            m_oDependencyObject.Add("CTie", (CBaseDependency)new CECityTieDependency(Env));


            //======================== Input ========================//
            if (m_oEnv.IsPanel_2_1_And_Above)
            {
                // From 2.1 upward every input-like key, including the LSNi IN2 and IN8R1 ports,
                // gets the 2_1 input handler. The else branch registers the same five keys with
                // the 2_0 handler, so the key set is identical on both sides.
                m_oDependencyObject.Add("IO_MODULE_INPUT", (CBaseDependency)new CIOModuleInputDependency_Panel_2_1(Env));
                m_oDependencyObject.Add("NKK100_PORT", (CBaseDependency)new CIOModuleInputDependency_Panel_2_1(Env));
                m_oDependencyObject.Add("INPUT", (CBaseDependency)new CIOModuleInputDependency_Panel_2_1(Env));

                m_oDependencyObject.Add("LSNI_IN2_PORT", (CBaseDependency)new CIOModuleInputDependency_Panel_2_1(Env));
                m_oDependencyObject.Add("LSNI_IN8R1_PORT", (CBaseDependency)new CIOModuleInputDependency_Panel_2_1(Env));
            }
            else
            {
                m_oDependencyObject.Add("IO_MODULE_INPUT", (CBaseDependency)new CIOModuleInputDependency_Panel_2_0(Env));
                m_oDependencyObject.Add("NKK100_PORT", (CBaseDependency)new CIOModuleInputDependency_Panel_2_0(Env));
                m_oDependencyObject.Add("INPUT", (CBaseDependency)new CIOModuleInputDependency_Panel_2_0(Env));
                
				m_oDependencyObject.Add("LSNI_IN2_PORT", (CBaseDependency)new CIOModuleInputDependency_Panel_2_0(Env));
				m_oDependencyObject.Add("LSNI_IN8R1_PORT", (CBaseDependency)new CIOModuleInputDependency_Panel_2_0(Env));
            }


            //======================== SpecialDay ========================//


            m_oDependencyObject.Add("SPECIALDAY", (CBaseDependency)new CSpecialDayDependency(Env));
            // Scheduling keys each have their own handler class: SPECIALDAY, ACTIVITY, CHANNEL and
            // PROGRAM, followed by PROGRAM_TIME.
            m_oDependencyObject.Add("ACTIVITY", (CBaseDependency)new CDaysActivityDependency(Env));
            m_oDependencyObject.Add("CHANNEL", (CBaseDependency)new CChannelDependency(Env));
            m_oDependencyObject.Add("PROGRAM", (CBaseDependency)new CProgramDependency(Env));

            //======================== Program Time ========================//
            m_oDependencyObject.Add("PROGRAM_TIME", (CBaseDependency)new CTimeNodeDependency(Env));

            //======================== Channel OnOff ========================//
            m_oDependencyObject.Add("ON_ACTION", (CBaseDependency)new CChannelOnOffActionDependency(Env));
            // ON_ACTION and OFF_ACTION use the same channel action handler class, with separate
            // instances.
            m_oDependencyObject.Add("OFF_ACTION", (CBaseDependency)new CChannelOnOffActionDependency(Env));


            //======================== Logical Pixel ========================//

            m_oDependencyObject.Add("POINT", (CBaseDependency)new CSingleLogicalClassDependency(Env));

            //======================== RAS TMST - Anzeigefeld ========================//
            m_oDependencyObject.Add("RAS", (CBaseDependency)new CSensorDependency(Env));
            // RAS and unlockAppliance reuse the generic sensor handler, as do ONBOARD_PAS and the
            // NAC zone keys below.
            m_oDependencyObject.Add("unlockAppliance", (CBaseDependency)new CSensorDependency(Env));


            //======================== Wake Up ========================//
            m_oDependencyObject.Add("ONBOARD_PAS", (CBaseDependency)new CSensorDependency(Env));

            //======================== Zone I/O ========================//
            m_oDependencyObject.Add("NAC_Zone", (CBaseDependency)new CSensorDependency(Env));
            m_oDependencyObject.Add("LSN_NAC_Zone", (CBaseDependency)new CSensorDependency(Env));
            // This key is a DeviceNodeName member passed to Add directly, without ToString.
            // MONITORED_OUTPUT is registered with a NullDependency.
            m_oDependencyObject.Add(DeviceNodeName.Flm430Output, (CBaseDependency)new MonitoredOutputDependency(Env));
            m_oDependencyObject.Add("MONITORED_OUTPUT", (CBaseDependency)new NullDependency(Env));
            m_oDependencyObject.Add("LSN_NAC", (CBaseDependency)new CLsnNacDependency(Env));

            //======================== Logical Pixel ========================//

            m_oDependencyObject.Add("NAC", (CBaseDependency)new CSingleLogicalClassDependency(Env));

            //======================== Panel Administration ========================//

            m_oDependencyObject.Add("PANEL_ADMINISTRATION", (CBaseDependency)new CSingleLogicalClassDependency(Env));


            //======================== Sounder ========================//
            m_oDependencyObject.Add("MSS400", (CBaseDependency)new SounderDependency(Env));
            m_oDependencyObject.Add("MSS401", (CBaseDependency)new SounderDependency(Env));
            m_oDependencyObject.Add("FULLEON_BASE_U", (CBaseDependency)new CFullonDependency(Env));
            m_oDependencyObject.Add("FULLEON_STANDALONE_U", (CBaseDependency)new CFullonDependency(Env));

            // FULLEON_STANDALONE_V is registered only for 2.8 and above. The two DeviceNodeName
            // Fulleon keys after it are registered on every panel.
            if (m_oEnv.IsPanel_2_8_And_Above)
            {
                m_oDependencyObject.Add("FULLEON_STANDALONE_V", (CBaseDependency)new CFullonDependency(Env));
            }
            m_oDependencyObject.Add(DeviceNodeName.FulleonStandalone.ToString(), (CBaseDependency)new CFullonDependency(Env));
            m_oDependencyObject.Add(DeviceNodeName.FulleonBase.ToString(), (CBaseDependency)new CFullonDependency(Env));
          


            //======================== Output ========================//


            m_oDependencyObject.Add("RELAY_PORT_LV", (CBaseDependency)new CStatusNodeDependency(Env));
            // RELAY_PORT_LV and NAC_RELAY share the status node handler class, while RELAY gets
            // the ENOT relay handler.
            m_oDependencyObject.Add("RELAY", (CBaseDependency)new CENotRelayDependency(Env));

            m_oDependencyObject.Add("RELAY_MAGIC_SENSORS", (CBaseDependency)new CRelayMagicSensorsDependency(Env));
            m_oDependencyObject.Add("KEYDEPOT", (CBaseDependency)new CKeyDepotDependency(Env));
            m_oDependencyObject.Add("NAC_RELAY", (CBaseDependency)new CStatusNodeDependency(Env));


            //======================== Rules ================//
            m_oDependencyObject.Add("CONDITIONS", (CBaseDependency)new CAllConditionsDependency(Env, level));
            // The four rule keys each get a dedicated handler. Only the conditions handler
            // receives the translation service.
            m_oDependencyObject.Add("TRIGGERS", (CBaseDependency)new CAllTriggersDependency(Env));
            m_oDependencyObject.Add("RULE_STATE", (CBaseDependency)new CStateDependentRules(Env));
            m_oDependencyObject.Add("RULE_EVENT", (CBaseDependency)new CEventTriggeredRules(Env));

            //======================== Generel Administration ================//
            m_oDependencyObject.Add("GENERAL_ADMINISTRATION", (CBaseDependency)new CGeneralAdministrationDependency(Env));

            //======================== Power ================//

            CAuxPowerDependency     CAuxPowerDependency = new CAuxPowerDependency(Env,service);
            // The three power handlers are kept in named locals so their flag can be set in the
            // version check below before they are registered.
            CMainPowerNodeDependency CMainPowerNodeDependency = new CMainPowerNodeDependency(Env);
            BatteryDependency       BatteryDependency = new BatteryDependency(Env, service);


            // From 2.7 upward the aux power, main power and battery handlers also check nodes that
            // are not visible. On lower versions the flag keeps whatever value the handlers start
            // with.
            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                CAuxPowerDependency.IncludeNonVisibleNodesInChecks  = true;
                CMainPowerNodeDependency.IncludeNonVisibleNodesInChecks= true;
                BatteryDependency.IncludeNonVisibleNodesInChecks = true;
            }
            m_oDependencyObject.Add("AUX_POWER_TYPE", (CBaseDependency)CAuxPowerDependency);
            m_oDependencyObject.Add("BATTERY", (CBaseDependency)BatteryDependency);
            m_oDependencyObject.Add("MAIN_POWER", (CBaseDependency)CMainPowerNodeDependency);
            // RAIL_POWER and INPUT_ONBOARD further down are both served by CGenericSIDependency.
            m_oDependencyObject.Add("RAIL_POWER", (CBaseDependency)new CGenericSIDependency(Env));

            //----------------------------------------------------------------------//

            //m_oDependencyObject.Add Input Out//

            m_oDependencyObject.Add("INPUT_ONBOARD", (CBaseDependency)new CGenericSIDependency(Env));

            //=================================== New Input Module========================//

            //m_oDependencyObject.Add Out 2 2w,LSNi-IN2

            m_oDependencyObject.Add("LSNI_OUT2", (CBaseDependency)group);

            //m_oDependencyObject.Add Out 2 2w,LSNi-IN2 - D

            m_oDependencyObject.Add("LSNI_OUT2_D", (CBaseDependency)group);

            // NTK100, the LSNi relay keys and LSNI_CONV4 are registered on every panel version.
            // LSNI_RELAY1 and LSNI_RELAY1_D get separate instances.
            m_oDependencyObject.Add("NTK100", (CBaseDependency)new CNTK100Dependency(Env));
            m_oDependencyObject.Add("LSNI_RELAY1", (CBaseDependency)new CLsnIRelay1Dependency(Env));
            m_oDependencyObject.Add("LSNI_RELAY1_D", (CBaseDependency)new CLsnIRelay1Dependency(Env));
            m_oDependencyObject.Add("LSNI_CONV4", (CBaseDependency)new CLSNiConvDependency(Env));
            

            //m_oDependencyObject.Add RAS

            if (m_oEnv.IsPanel_2_1_And_Above)
            {
                // On 2.1 and above the seven RAS keys share one CLSNiRASDependency_Panel_2_1
                // instance, and RAS_SENSOR_TMS is added with a micro sensor handler. The 2.0
                // branch binds the same seven keys to the 2_0 instance and leaves RAS_SENSOR_TMS
                // out.
                m_oDependencyObject.Add("RAS_TMS", (CBaseDependency)CLSNIRASDependency_Panel_2_1);
                m_oDependencyObject.Add("RAS_TMS_RB", (CBaseDependency)CLSNIRASDependency_Panel_2_1);
                m_oDependencyObject.Add("RAS_TMS_NOFAN", (CBaseDependency)CLSNIRASDependency_Panel_2_1);
                m_oDependencyObject.Add("RAS_TPS1", (CBaseDependency)CLSNIRASDependency_Panel_2_1);
                m_oDependencyObject.Add("RAS_TPS2", (CBaseDependency)CLSNIRASDependency_Panel_2_1);
                m_oDependencyObject.Add("RAS_TTS1", (CBaseDependency)CLSNIRASDependency_Panel_2_1);
                m_oDependencyObject.Add("RAS_TTS2", (CBaseDependency)CLSNIRASDependency_Panel_2_1);
                m_oDependencyObject.Add("RAS_SENSOR_TMS", (CBaseDependency)new CMicroSensDependency(Env));
            }
            else
            {
                m_oDependencyObject.Add("RAS_TMS",      (CBaseDependency)CLSNIRASDependency_Panel_2_0);
                m_oDependencyObject.Add("RAS_TMS_RB",     (CBaseDependency)CLSNIRASDependency_Panel_2_0);
                m_oDependencyObject.Add("RAS_TMS_NOFAN",  (CBaseDependency)CLSNIRASDependency_Panel_2_0);
                m_oDependencyObject.Add("RAS_TPS1", (CBaseDependency)CLSNIRASDependency_Panel_2_0);
                m_oDependencyObject.Add("RAS_TPS2", (CBaseDependency)CLSNIRASDependency_Panel_2_0);
                m_oDependencyObject.Add("RAS_TTS1", (CBaseDependency)CLSNIRASDependency_Panel_2_0);
                m_oDependencyObject.Add("RAS_TTS2", (CBaseDependency)CLSNIRASDependency_Panel_2_0);
            }
            

            // RAS_SENSOR1 is registered regardless of panel version.
            m_oDependencyObject.Add("RAS_SENSOR1", (CBaseDependency)new CTopProSensDependency(Env));


            //m_oDependencyObject.Add NKK-100

            m_oDependencyObject.Add("NKK100", (CBaseDependency)new CNkk100Dependency(Env));

            //m_oDependencyObject.Add Input 2 2w,LSNi-IN2

            m_oDependencyObject.Add("LSNI_IN2", (CBaseDependency)new CLsniIn2Dependency(Env));
            // LSNI_IN1 is served by the IN2 handler class too, with each of the three keys getting
            // its own instance.
            m_oDependencyObject.Add("LSNI_IN2_D", (CBaseDependency)new CLsniIn2Dependency(Env));
            m_oDependencyObject.Add("LSNI_IN1", (CBaseDependency)new CLsniIn2Dependency(Env));


            //m_oDependencyObject.Add ACTIVATION TYPE

            m_oDependencyObject.Add("ACTIVATION_TYPE", (CBaseDependency)new CAllActivationAdminDependency(Env));


            //CONV4  - DIRECTPOSITION

            m_oDependencyObject.Add("GLTZONE_LSNI_CONV4", (CBaseDependency)new CConv4_ZoneDependency(Env, service));

            //m_oDependencyObject.Add Out 8 In 2

            m_oDependencyObject.Add("LSNI_OUT8IN2", (CBaseDependency)new CLsni_Out8In2Dependency(Env));

            // LSNi-Relay8

            m_oDependencyObject.Add("LSNI_RELAY8", (CBaseDependency)new CLsniRelay8Dependency(Env));

            // LSNi-IN8R1

            m_oDependencyObject.Add("LSNI_IN8R1", (CBaseDependency)new CLsniIN8R1Dependency(Env));

            // LSNi Out1 In1 

            m_oDependencyObject.Add("LSNI_OUT1_IN1", (CBaseDependency)new CLsni_Out1In1Dependency(Env));


            //m_oDependencyObject.Add Ground Fault

            m_oDependencyObject.Add("GROUNDFAULT", (CBaseDependency)new CGroundFaultDependency(Env));
            // The ground handler always checks non-visible nodes, whatever the panel version. For
            // the power handlers above, the same flag is gated on 2.7.
            oGroundDep.IncludeNonVisibleNodesInChecks = true;
            m_oDependencyObject.Add("GROUND", (CBaseDependency)oGroundDep);

            

            // Counter
            m_oDependencyObject.Add("REPLICATED_COUNTER", (CBaseDependency)new CReplicationDependency(Env));
            // The replicated, used and remote counter keys each have a distinct handler class, and
            // the replicated and used SI keys below mirror that split.
            m_oDependencyObject.Add("USED_COUNTER", (CBaseDependency)new CUsedCounterDependency(Env));
            m_oDependencyObject.Add("REMOTE_COUNTER", (CBaseDependency)new RemoteCounterDependency(Env));

            // IO
            m_oDependencyObject.Add("REPLICATED_SI", (CBaseDependency)new CReplicatedSIDependency(Env));
            m_oDependencyObject.Add("USED_SI", (CBaseDependency)new CUsedSIDependency(Env));

            // EXPORTS
            m_oDependencyObject.Add("EXPORTS", (CBaseDependency)new CExportAdminDependency(Env));

            // IMPORTS
            m_oDependencyObject.Add("IMPORTS", (CBaseDependency)new CImportAdminDependency(Env));

            //----------------------------------------------------------------------//

            // Administration
            m_oDependencyObject.Add("NODES", (CBaseDependency)new CToolTipDependency(Env));
            // Most administration keys map to CToolTipDependency, each with its own instance.
            // Counter, user, right management and the OPC and MTS keys get specialised handlers.
            m_oDependencyObject.Add("Areas_Admin", (CBaseDependency)new CToolTipDependency(Env));
            m_oDependencyObject.Add("COUNTER_ADMIN", (CBaseDependency)new CCounterAdminDependency(Env));
            m_oDependencyObject.Add("COUNTER_ADMIN_LIFE_TIME", (CBaseDependency)new CToolTipDependency(Env));
            m_oDependencyObject.Add("CHANNELS", (CBaseDependency)new CToolTipDependency(Env));
            m_oDependencyObject.Add("PROGRAMS", (CBaseDependency)new CToolTipDependency(Env));
            m_oDependencyObject.Add("DAYS", (CBaseDependency)new CToolTipDependency(Env));
            m_oDependencyObject.Add("SCHEDULER", (CBaseDependency)new CToolTipDependency(Env));
            m_oDependencyObject.Add("USER_MANAGEMENT", (CBaseDependency)new CUsersMgtDependency(Env));
            // The explicit cast used on the other lines is left out here, and Add accepts the
            // object as it is.
            m_oDependencyObject.Add("CONNECTABLE_PANEL", new Connectable_ToNodeDependency(Env));
            m_oDependencyObject.Add("RIGHT_MANAGEMENT", (CBaseDependency)new CRightAdminDependency(Env));
            m_oDependencyObject.Add("OPCSERVER", (CBaseDependency)new CAssignedOPCServer(Env));
            m_oDependencyObject.Add("MTS_NODE", (CBaseDependency)new CAssignedMTSNode(Env));

            m_oDependencyObject.Add("FBF100", (CBaseDependency)new CFBF100Dependency(Env));
            m_oDependencyObject.Add("LOGICAL_FBF", (CBaseDependency)new CLogicalFBFDependency(Env));
            // FBF_LEDORBUTTON is registered on every panel. FAT_LEDORBUTTON further down reuses
            // the same handler class, but only on 2.17 and above.
            m_oDependencyObject.Add("FBF_LEDORBUTTON", (CBaseDependency)new CFBFButtonLedDependency(Env));

            //Rule Blocks
            m_oDependencyObject.Add("RULE_STATE_BLOCK", (CBaseDependency)new CStateBlockDependency(Env));

            if (m_oEnv.IsPanel_2_17_And_Above)
            {
                m_oDependencyObject.Add("FAT_LEDORBUTTON", (CBaseDependency)new CFBFButtonLedDependency(Env));
            }
            //FBF 700 Network Interface
            m_oDependencyObject.Add("NET_INTERFACE", (CBaseDependency)new CNetInterfaceDependency(Env));


            // Status Administration
            m_oDependencyObject.Add("STATUS_ADMIN", (CBaseDependency)new CStatusAdminDependency(Env));

            // LSN1600-EOL
            if (m_oEnv.IsPanel_2_5_And_Above)
            {
                // The 2-wire EOL key and the voice alarm keys appear only from 2.5 upward.
                // VAS_TRIGGER uses the status node handler.
                m_oDependencyObject.Add("LSNI_EOL_2W", (CBaseDependency)new CLSNi_EOL_Dependency(Env));
                m_oDependencyObject.Add("VAS_INTERFACE", (CBaseDependency)new CVoiceAlarmSystemDependency(Env));
                m_oDependencyObject.Add("VAS_TRIGGER", (CBaseDependency)new CStatusNodeDependency(Env));
            }
            // NMNA-EOL 4W 
            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                // LSNI_TI13 gets an FPP5000CommunicationInterfaceDependency built with the domain
                // context service. The DeviceNodeName.LsniFpp5000Ifm key near the end gets a
                // separate instance of the same class, under an account version gate instead of a
                // panel gate.
                m_oDependencyObject.Add("LSNI_TI13" , (CBaseDependency)new FPP5000CommunicationInterfaceDependency(Env, service));
                m_oDependencyObject.Add("LSNI_EOL_4W", (CBaseDependency)new CLSNi_EOL4WDependency(Env));   
                m_oDependencyObject.Add("LINE_SUPERVISION", (CBaseDependency)new CLineSupervisionDependency(Env));

                m_oDependencyObject.Add("CONNECTED_LINE", (CBaseDependency)new CConnectedLineDependency(Env));    
            }

            if (m_oEnv.IsPanel_2_8_And_Above)
            {
                // SWITCH and PORT are only registered from 2.8 upward.
                m_oDependencyObject.Add("SWITCH", (CBaseDependency)new CSwitchDependency(Env));
                m_oDependencyObject.Add("PORT", (CBaseDependency)new CSwitchPortDependency(Env));
            }

            if (m_oEnv.IsPanel_2_15_And_Above)
            {
                // Panel communication and remote service network data keys are only registered
                // from 2.15 upward.
                m_oDependencyObject.Add("Panel_Communication", (CBaseDependency)new CPanelCommunicationDependency(Env));
                m_oDependencyObject.Add("REMOTE_SERVICES_NETWORK_DATA", (CBaseDependency)new CRemoteServiceDataDependency(Env));
            }

            //FUNCTION_KEY
            m_oDependencyObject.Add("FUNCTION_KEY", (CBaseDependency)new FunctionKeyDependency(Env));
            // FUNCTION_KEY_LED uses the status node handler, while FUNCTION_KEY has its own
            // handler.
            m_oDependencyObject.Add("FUNCTION_KEY_LED", (CBaseDependency)new CStatusNodeDependency(Env));

                                  
            //FNX Sounder(Deprecated)
            if (accountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version3Iteration2))
            {
                // These two keys depend on the account version of the domain context, not on the
                // panel flags. An account older than Version3Iteration2 has neither key
                // registered.
                m_oDependencyObject.Add(DeviceNodeName.Fnx425USounder.ToString(), (CBaseDependency)new SounderDependency(Env));
                m_oDependencyObject.Add(DeviceNodeName.Fnx425UStrobe.ToString(), (CBaseDependency)new StrobeDependency(Env));
            }
            if (accountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration3))
            {
                // Accounts at Version4Iteration3 or later also get the FLM430 input and FPP5000
                // interface keys. Both of these handlers take the domain context service.
                m_oDependencyObject.Add(DeviceNodeName.Flm430Input, (CBaseDependency)new InputInterfaceDependency(Env,service));
                m_oDependencyObject.Add(DeviceNodeName.LsniFpp5000Ifm, (CBaseDependency)new FPP5000CommunicationInterfaceDependency(Env, service));
            }
            // RelayOutput is registered unconditionally, as the last entry.
            m_oDependencyObject.Add(DeviceNodeName.RelayOutput, (CBaseDependency)new RelayOutputDependency(Env));

            #endregion
        }
        #endregion

        #region Methods

        public override void Dispose()
        {
            // base.Dispose runs before the sensor counter is released.
            base.Dispose();

            // The null check, together with clearing the field, means a second Dispose call skips
            // the counter instead of disposing it again.
            if (m_oSensorCounter != null)
            {
                m_oSensorCounter.Dispose();
                m_oSensorCounter = null;
            }
        }

        #endregion

    }
}
