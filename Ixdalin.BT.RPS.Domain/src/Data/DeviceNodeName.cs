using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Data
{
    /// <summary>
    /// Names of the configuration nodes. Each value is the XML tag that stands for the node in a
    /// configuration file (the same tags as CMagicPanelNodeNames), so a name converts to and from
    /// its tag text.
    /// </summary>
    public sealed class DeviceNodeName : EnumerationString
    {
        /// <summary>
        /// Built on first use, not at type load. Static initializers run in textual order, so an
        /// eager build here would run before the named fields below are assigned. Grouping comes
        /// before ToDictionary because ENOT is held by two fields; ToDictionary alone would throw
        /// on the repeated key, and the grouping keeps only one of the pair. Keys compare
        /// ordinally, so tags are case-sensitive: "atx100" does not find Atx100.
        /// </summary>
        private static readonly Lazy<Dictionary<string, DeviceNodeName>> ByTag =
            new Lazy<Dictionary<string, DeviceNodeName>>(() => GetAll<DeviceNodeName>()
                .GroupBy(a => a.Name, StringComparer.Ordinal)
                .ToDictionary(a => a.Key, a => a.First(), StringComparer.Ordinal));

        /// <summary>
        /// Private, so new names come only from the fields below and from FromString for tags that
        /// no field holds.
        /// </summary>
        private DeviceNodeName(string name)
            : base(name)
        {
        }

        /// <summary>
        /// The tag is LED_MODULE, not the field name, and FromString matches only the tag. Renaming
        /// the field leaves files unaffected, but changing the text makes LED_MODULE come back as
        /// an unlisted name.
        /// </summary>
        public static readonly DeviceNodeName Ani0016AModule = new DeviceNodeName("LED_MODULE");

        public static readonly DeviceNodeName Atb420 = new DeviceNodeName("ATB420");

        public static readonly DeviceNodeName Atb420LedPort = new DeviceNodeName("ATB420_LED_PORT");

        public static readonly DeviceNodeName Atg420 = new DeviceNodeName("ATG420");

        public static readonly DeviceNodeName Atg420LedPort = new DeviceNodeName("ATG420_LED_PORT");

        /// <summary>
        /// Mixed case is part of the tag; lookup is ordinal, so ATX100 would not match.
        /// </summary>
        public static readonly DeviceNodeName Atx100 = new DeviceNodeName("ATx100");

        public static readonly DeviceNodeName Auxpower = new DeviceNodeName("AUXPOWER");

        public static readonly DeviceNodeName AuxpowerBcmb = new DeviceNodeName("AUXPOWER_BCMB");

        public static readonly DeviceNodeName AuxpowerWithoutBattery = new DeviceNodeName("AUXPOWER_WITHOUT_BATTERY");

        public static readonly DeviceNodeName AuxpowerWithoutPort = new DeviceNodeName("AUXPOWER_WITHOUT_PORT");

        public static readonly DeviceNodeName Battery = new DeviceNodeName("BATTERY");

        public static readonly DeviceNodeName BatteryAuxpower = new DeviceNodeName("BATTERY_AUXPOWER");

        /// <summary>
        /// The tag differs from the field name; only the tag is matched.
        /// </summary>
        public static readonly DeviceNodeName Bcm0000BModule = new DeviceNodeName("BCMB_MODULE");

        /// <summary>
        /// CHANNEL and CHANNELS below are separate keys; neither matches the other.
        /// </summary>
        public static readonly DeviceNodeName Channel = new DeviceNodeName("CHANNEL");

        public static readonly DeviceNodeName Channels = new DeviceNodeName("CHANNELS");

        public static readonly DeviceNodeName CitytieModule = new DeviceNodeName("CITYTIE_MODULE");

        public static readonly DeviceNodeName ConditionCounter = new DeviceNodeName("CONDITION_COUNTER");

        public static readonly DeviceNodeName ConditionState = new DeviceNodeName("CONDITION_STATE");

        public static readonly DeviceNodeName ConnectedLine = new DeviceNodeName("CONNECTED_LINE");

        public static readonly DeviceNodeName ControlZone = new DeviceNodeName("CONTROL_ZONE");

        public static readonly DeviceNodeName Counter = new DeviceNodeName("COUNTER");

        public static readonly DeviceNodeName CounterAdmin = new DeviceNodeName("COUNTER_ADMIN");

        /// <summary>
        /// CTie must match exactly; CTIE would become an unlisted name.
        /// </summary>
        public static readonly DeviceNodeName Ctie = new DeviceNodeName("CTie");

        public static readonly DeviceNodeName CustomerInfo = new DeviceNodeName("CUSTOMER_INFO");

        /// <summary>
        /// The tag differs from the field name; only the tag is matched.
        /// </summary>
        public static readonly DeviceNodeName Czm0004AModule = new DeviceNodeName("CONVENTIONAL_MODULE");

        public static readonly DeviceNodeName Delay = new DeviceNodeName("DELAY");

        public static readonly DeviceNodeName Devcounter = new DeviceNodeName("DEVCOUNTER");

        public static readonly DeviceNodeName Do410I = new DeviceNodeName("DO410I");

        public static readonly DeviceNodeName Dot410I = new DeviceNodeName("DOT410I");

        public static readonly DeviceNodeName Dotc410I = new DeviceNodeName("DOTC410I");

        public static readonly DeviceNodeName DotcoR = new DeviceNodeName("DOTCOR");

        /// <summary>
        /// Shares the tag ENOT with Eno0000BModuleSaveName. FromString("ENOT") yields only one of
        /// the two, so code that needs a particular one must use the field.
        /// </summary>
        public static readonly DeviceNodeName Eno0000BModule = new DeviceNodeName("ENOT");

        /// <summary>
        /// Same tag as Eno0000BModule; see ByTag for how the repeated key is handled.
        /// </summary>
        public static readonly DeviceNodeName Eno0000BModuleSaveName = new DeviceNodeName("ENOT");

        public static readonly DeviceNodeName Ethernet = new DeviceNodeName("ETHERNET");

        public static readonly DeviceNodeName EthernetParam = new DeviceNodeName("ETHERNET_PARAM");

        public static readonly DeviceNodeName Fab430Rfl = new DeviceNodeName("FAB430RFL");

        public static readonly DeviceNodeName Fdm273O = new DeviceNodeName("FDM273_O");

        public static readonly DeviceNodeName Fdm275O = new DeviceNodeName("FDM275_O");

        public static readonly DeviceNodeName Fdoot271O = new DeviceNodeName("FDOOT271_O");

        public static readonly DeviceNodeName FeedbackInput = new DeviceNodeName("FEEDBACK_INPUT");

        public static readonly DeviceNodeName Flm430I2 = new DeviceNodeName("FLM430I2");

        public static readonly DeviceNodeName Flm430I2M1 = new DeviceNodeName("FLM430I2M1");

        public static readonly DeviceNodeName Flm430I4R2 = new DeviceNodeName("FLM430I4R2");

        /// <summary>
        /// Mixed-case tag, as is FLM430_Output below; FLM430_INPUT would not match.
        /// </summary>
        public static readonly DeviceNodeName Flm430Input = new DeviceNodeName("FLM430_Input");

        public static readonly DeviceNodeName Flm430Output = new DeviceNodeName("FLM430_Output");

        public static readonly DeviceNodeName Fnx425U = new DeviceNodeName("FNX425U");

        public static readonly DeviceNodeName Fnx425USounder = new DeviceNodeName("FNX425U_SOUNDER");

        public static readonly DeviceNodeName Fnx425UStrobe = new DeviceNodeName("FNX425U_STROBE");

        /// <summary>
        /// The tag UGM differs from the field name; only the tag is matched.
        /// </summary>
        public static readonly DeviceNodeName Fpe5000UgmModule = new DeviceNodeName("UGM");

        public static readonly DeviceNodeName Fpe8000BcmModule = new DeviceNodeName("FPE8000_BCM_MODULE");

        public static readonly DeviceNodeName FulleonBase = new DeviceNodeName("FULLEON_BASE");

        public static readonly DeviceNodeName FulleonBaseU = new DeviceNodeName("FULLEON_BASE_U");

        public static readonly DeviceNodeName FulleonStandalone = new DeviceNodeName("FULLEON_STANDALONE");

        public static readonly DeviceNodeName FulleonStandaloneU = new DeviceNodeName("FULLEON_STANDALONE_U");

        public static readonly DeviceNodeName FulleonStandaloneV = new DeviceNodeName("FULLEON_STANDALONE_V");

        public static readonly DeviceNodeName FunctionKey = new DeviceNodeName("FUNCTION_KEY");

        public static readonly DeviceNodeName FunctionKeyLed = new DeviceNodeName("FUNCTION_KEY_LED");

        public static readonly DeviceNodeName Fwi270 = new DeviceNodeName("FWI270");

        public static readonly DeviceNodeName Fwi270Bus = new DeviceNodeName("FWI270_BUS");

        public static readonly DeviceNodeName GeneralAdministration = new DeviceNodeName("GENERAL_ADMINISTRATION");

        public static readonly DeviceNodeName Gltport = new DeviceNodeName("GLTPORT");

        public static readonly DeviceNodeName GltzoneLsniConv4 = new DeviceNodeName("GLTZONE_LSNI_CONV4");

        public static readonly DeviceNodeName Ground = new DeviceNodeName("GROUND");

        public static readonly DeviceNodeName Groundfault = new DeviceNodeName("GROUNDFAULT");

        public static readonly DeviceNodeName Header = new DeviceNodeName("HEADER");

        public static readonly DeviceNodeName InputOnboard = new DeviceNodeName("INPUT_ONBOARD");

        public static readonly DeviceNodeName InputRelay = new DeviceNodeName("INPUT_RELAY");

        public static readonly DeviceNodeName IoModuleInput = new DeviceNodeName("IO_MODULE_INPUT");

        public static readonly DeviceNodeName IoModuleOutput = new DeviceNodeName("IO_MODULE_OUTPUT");

        /// <summary>
        /// This and the next two tags differ from their field names; only the tags are matched.
        /// </summary>
        public static readonly DeviceNodeName Iop0008AModule = new DeviceNodeName("IO_MODULE_IOPORTS");

        public static readonly DeviceNodeName Ios0020AModule = new DeviceNodeName("IO2_S20_MODULE");

        public static readonly DeviceNodeName Ios0232AModule = new DeviceNodeName("IO_MODULE_RS232");

        public static readonly DeviceNodeName Keydepot = new DeviceNodeName("KEYDEPOT");

        public static readonly DeviceNodeName Led = new DeviceNodeName("LED");

        public static readonly DeviceNodeName LedPort = new DeviceNodeName("LED_PORT");

        public static readonly DeviceNodeName LedPortLedModule = new DeviceNodeName("LED_PORT_LED_MODULE");

        public static readonly DeviceNodeName Level = new DeviceNodeName("LEVEL");

        public static readonly DeviceNodeName LineSupervision = new DeviceNodeName("LINE_SUPERVISION");

        public static readonly DeviceNodeName LocalConfiguration = new DeviceNodeName("LOCAL_CONFIGURATION");

        /// <summary>
        /// Logical_Grouping is mixed case and needs an exact match.
        /// </summary>
        public static readonly DeviceNodeName LogicalGrouping = new DeviceNodeName("Logical_Grouping");

        /// <summary>
        /// This and LSN1500_MODULE differ from their field names; only the tags are matched.
        /// </summary>
        public static readonly DeviceNodeName Lsn0300AModule = new DeviceNodeName("LSN300_MODULE");

        public static readonly DeviceNodeName Lsn1500AModule = new DeviceNodeName("LSN1500_MODULE");

        public static readonly DeviceNodeName LsnBattery = new DeviceNodeName("LSN_BATTERY");

        public static readonly DeviceNodeName LsnBus = new DeviceNodeName("LSN_BUS");

        public static readonly DeviceNodeName LsnNac = new DeviceNodeName("LSN_NAC");

        /// <summary>
        /// Mixed case, like LSN_NAC_Zone_Monitored and NAC_Zone; each needs an exact match.
        /// </summary>
        public static readonly DeviceNodeName LsnNacZone = new DeviceNodeName("LSN_NAC_Zone");

        public static readonly DeviceNodeName LsnNacZoneMonitored = new DeviceNodeName("LSN_NAC_Zone_Monitored");

        public static readonly DeviceNodeName LsniBeacon = new DeviceNodeName("LSNI_BEACON");

        public static readonly DeviceNodeName LsniConv4 = new DeviceNodeName("LSNI_CONV4");

        public static readonly DeviceNodeName LsniEol4W = new DeviceNodeName("LSNI_EOL_4W");

        public static readonly DeviceNodeName LsniFpp5000Ifm = new DeviceNodeName("LSNI_FPP5000_IFM");

        public static readonly DeviceNodeName LsniFpp5000IfmFpe8000Bcm = new DeviceNodeName("LSNI_FPP5000_IFM_FPE8000_BCM");

        public static readonly DeviceNodeName LsniIn2Port = new DeviceNodeName("LSNI_IN2_PORT");

        public static readonly DeviceNodeName LsniIn8R1 = new DeviceNodeName("LSNI_IN8R1");

        public static readonly DeviceNodeName LsniOut1In1 = new DeviceNodeName("LSNI_OUT1_IN1");

        public static readonly DeviceNodeName LsniOut2 = new DeviceNodeName("LSNI_OUT2");

        public static readonly DeviceNodeName LsniOut2D = new DeviceNodeName("LSNI_OUT2_D");

        public static readonly DeviceNodeName LsniOut8In2 = new DeviceNodeName("LSNI_OUT8IN2");

        public static readonly DeviceNodeName LsniRelay1 = new DeviceNodeName("LSNI_RELAY1");

        public static readonly DeviceNodeName LsniRelay1D = new DeviceNodeName("LSNI_RELAY1_D");

        public static readonly DeviceNodeName LsniRelay8 = new DeviceNodeName("LSNI_RELAY8");

        public static readonly DeviceNodeName LsniRle = new DeviceNodeName("LSNI_RLE");

        public static readonly DeviceNodeName LsniTi13 = new DeviceNodeName("LSNI_TI13");

        public static readonly DeviceNodeName Lsnmodules = new DeviceNodeName("LSNMODULES");

        public static readonly DeviceNodeName MainPower = new DeviceNodeName("MAIN_POWER");

        public static readonly DeviceNodeName MonitoredOutput = new DeviceNodeName("MONITORED_OUTPUT");

        public static readonly DeviceNodeName Mss400 = new DeviceNodeName("MSS400");

        public static readonly DeviceNodeName Mss401 = new DeviceNodeName("MSS401");

        public static readonly DeviceNodeName Nac = new DeviceNodeName("NAC");

        public static readonly DeviceNodeName NacAction = new DeviceNodeName("NAC_ACTION");

        public static readonly DeviceNodeName NacAdmin = new DeviceNodeName("NAC_ADMIN");

        public static readonly DeviceNodeName NacAuxpower = new DeviceNodeName("NAC_AUXPOWER");

        public static readonly DeviceNodeName NacBattery = new DeviceNodeName("NAC_BATTERY");

        public static readonly DeviceNodeName NacGroupModule = new DeviceNodeName("NAC_GROUP_MODULE");

        public static readonly DeviceNodeName NacZone = new DeviceNodeName("NAC_Zone");

        public static readonly DeviceNodeName NetInterface = new DeviceNodeName("NET_INTERFACE");

        public static readonly DeviceNodeName NetInterfaces = new DeviceNodeName("NET_INTERFACES");

        public static readonly DeviceNodeName Network = new DeviceNodeName("NETWORK");

        public static readonly DeviceNodeName NetworkInfo = new DeviceNodeName("NETWORK_INFO");

        public static readonly DeviceNodeName Nodes = new DeviceNodeName("NODES");

        /// <summary>
        /// A space is not allowed in an XML element name, so this tag cannot come from a
        /// well-formed file. It is reached only through the field or FromString("Not Found").
        /// </summary>
        public static readonly DeviceNodeName NotFound = new DeviceNodeName("Not Found");

        public static readonly DeviceNodeName NsbRelay = new DeviceNodeName("NSB_RELAY");

        /// <summary>
        /// NAC_Module is mixed case and unlike the field name; only the exact tag matches.
        /// </summary>
        public static readonly DeviceNodeName Nzm0002AModule = new DeviceNodeName("NAC_Module");

        public static readonly DeviceNodeName O110I = new DeviceNodeName("O110I");

        public static readonly DeviceNodeName O220Ius = new DeviceNodeName("O220IUS");

        public static readonly DeviceNodeName O410I = new DeviceNodeName("O410I");

        public static readonly DeviceNodeName O500I = new DeviceNodeName("O500I");

        public static readonly DeviceNodeName O500Ius = new DeviceNodeName("O500IUS");

        public static readonly DeviceNodeName ObInput = new DeviceNodeName("OB_INPUT");

        public static readonly DeviceNodeName Oc410I = new DeviceNodeName("OC410I");

        public static readonly DeviceNodeName Oc500I = new DeviceNodeName("OC500I");

        public static readonly DeviceNodeName Oc500Ius = new DeviceNodeName("OC500IUS");

        public static readonly DeviceNodeName OffAction = new DeviceNodeName("OFF_ACTION");

        public static readonly DeviceNodeName OnAction = new DeviceNodeName("ON_ACTION");

        public static readonly DeviceNodeName Onboard = new DeviceNodeName("ONBOARD");

        public static readonly DeviceNodeName OnboardRs232 = new DeviceNodeName("ONBOARD_RS232");

        public static readonly DeviceNodeName Ot110I = new DeviceNodeName("OT110I");

        public static readonly DeviceNodeName Ot220Ius = new DeviceNodeName("OT220IUS");

        public static readonly DeviceNodeName Ot410I = new DeviceNodeName("OT410I");

        public static readonly DeviceNodeName Otc220Ius = new DeviceNodeName("OTC220IUS");

        public static readonly DeviceNodeName Otc410I = new DeviceNodeName("OTC410I");

        public static readonly DeviceNodeName Panel = new DeviceNodeName("PANEL");

        public static readonly DeviceNodeName Port = new DeviceNodeName("PORT");

        public static readonly DeviceNodeName PraesideoSettings = new DeviceNodeName("PRAESIDEO_SETTINGS");

        public static readonly DeviceNodeName Pullstation = new DeviceNodeName("PULLSTATION");

        public static readonly DeviceNodeName RasSensor1 = new DeviceNodeName("RAS_SENSOR1");

        public static readonly DeviceNodeName RasSensorTms = new DeviceNodeName("RAS_SENSOR_TMS");

        public static readonly DeviceNodeName RasTms = new DeviceNodeName("RAS_TMS");

        public static readonly DeviceNodeName RasTmsNofan = new DeviceNodeName("RAS_TMS_NOFAN");

        public static readonly DeviceNodeName RasTmsRb = new DeviceNodeName("RAS_TMS_RB");

        public static readonly DeviceNodeName RasTps1 = new DeviceNodeName("RAS_TPS1");

        public static readonly DeviceNodeName RasTps2 = new DeviceNodeName("RAS_TPS2");

        public static readonly DeviceNodeName RasTts1 = new DeviceNodeName("RAS_TTS1");

        public static readonly DeviceNodeName RasTts2 = new DeviceNodeName("RAS_TTS2");

        public static readonly DeviceNodeName Relay = new DeviceNodeName("RELAY");

        public static readonly DeviceNodeName RelayMagicSensors = new DeviceNodeName("RELAY_MAGIC_SENSORS");

        /// <summary>
        /// RelayOutput is mixed case, unlike RELAY and the RELAY_PORT_* tags.
        /// </summary>
        public static readonly DeviceNodeName RelayOutput = new DeviceNodeName("RelayOutput");

        public static readonly DeviceNodeName RelayPortHv = new DeviceNodeName("RELAY_PORT_HV");

        public static readonly DeviceNodeName RelayPortLv = new DeviceNodeName("RELAY_PORT_LV");

        public static readonly DeviceNodeName RelayPortRle = new DeviceNodeName("RELAY_PORT_RLE");

        public static readonly DeviceNodeName RelayPortRlhvi = new DeviceNodeName("RELAY_PORT_RLHVI");

        public static readonly DeviceNodeName RemoteAccessLevel1 = new DeviceNodeName("REMOTE_ACCESS_LEVEL1");

        public static readonly DeviceNodeName RemoteAccessLevel2 = new DeviceNodeName("REMOTE_ACCESS_LEVEL2");

        public static readonly DeviceNodeName RemoteAccessLevel3 = new DeviceNodeName("REMOTE_ACCESS_LEVEL3");

        public static readonly DeviceNodeName RemoteAccessLevel4 = new DeviceNodeName("REMOTE_ACCESS_LEVEL4");

        public static readonly DeviceNodeName RemoteServicesNetworkData = new DeviceNodeName("REMOTE_SERVICES_NETWORK_DATA");

        public static readonly DeviceNodeName ReplicatedSi = new DeviceNodeName("REPLICATED_SI");

        public static readonly DeviceNodeName Right = new DeviceNodeName("RIGHT");

        public static readonly DeviceNodeName RightManagement = new DeviceNodeName("RIGHT_MANAGEMENT");

        public static readonly DeviceNodeName Rlhvi = new DeviceNodeName("RLHVI");

        /// <summary>
        /// HV_RELAY_MODULE and LV_RELAY_MODULE differ from their field names; only the tags are
        /// matched.
        /// </summary>
        public static readonly DeviceNodeName Rmh0002AModule = new DeviceNodeName("HV_RELAY_MODULE");

        public static readonly DeviceNodeName Rml0008AModule = new DeviceNodeName("LV_RELAY_MODULE");

        public static readonly DeviceNodeName Rs232 = new DeviceNodeName("RS232");

        public static readonly DeviceNodeName Rs232Port = new DeviceNodeName("RS232_PORT");

        public static readonly DeviceNodeName RuleStateBlock = new DeviceNodeName("RULE_STATE_BLOCK");

        public static readonly DeviceNodeName S20 = new DeviceNodeName("S20");

        public static readonly DeviceNodeName Scheduler = new DeviceNodeName("SCHEDULER");

        public static readonly DeviceNodeName Sensors = new DeviceNodeName("SENSORS");

        public static readonly DeviceNodeName Status = new DeviceNodeName("STATUS");

        public static readonly DeviceNodeName StatusAction = new DeviceNodeName("STATUS_ACTION");

        public static readonly DeviceNodeName StatusAdmin = new DeviceNodeName("STATUS_ADMIN");

        public static readonly DeviceNodeName StatusGroup = new DeviceNodeName("STATUS_GROUP");

        public static readonly DeviceNodeName SuppliedDevices = new DeviceNodeName("SUPPLIED_DEVICES");

        public static readonly DeviceNodeName SupportInfo = new DeviceNodeName("SUPPORT_INFO");

        public static readonly DeviceNodeName Switches = new DeviceNodeName("SWITCHES");

        public static readonly DeviceNodeName Switchpoint = new DeviceNodeName("SWITCHPOINT");

        public static readonly DeviceNodeName T220Ius = new DeviceNodeName("T220IUS");

        public static readonly DeviceNodeName T410I = new DeviceNodeName("T410I");

        public static readonly DeviceNodeName Ti13Bcmb = new DeviceNodeName("TI13_BCMB");

        public static readonly DeviceNodeName TriggerRemote = new DeviceNodeName("TRIGGER_REMOTE");

        public static readonly DeviceNodeName TriggerState = new DeviceNodeName("TRIGGER_STATE");

        /// <summary>
        /// An ordinary listed tag. FromString does not return it for unlisted tags, which get a
        /// fresh name instead.
        /// </summary>
        public static readonly DeviceNodeName UnknownElement = new DeviceNodeName("UNKNOWN_ELEMENT");

        /// <summary>
        /// Starts in lower case; only unlockAppliance exactly will match.
        /// </summary>
        public static readonly DeviceNodeName Unlockappliance = new DeviceNodeName("unlockAppliance");

        public static readonly DeviceNodeName UsedSi = new DeviceNodeName("USED_SI");

        public static readonly DeviceNodeName User = new DeviceNodeName("USER");

        public static readonly DeviceNodeName UserManagement = new DeviceNodeName("USER_MANAGEMENT");

        public static readonly DeviceNodeName VasInterface = new DeviceNodeName("VAS_INTERFACE");

        public static readonly DeviceNodeName VasTrigger = new DeviceNodeName("VAS_TRIGGER");

        /// <summary>
        /// The known name whose tag is <paramref name="tag"/>; a tag that no name holds gets a name
        /// of its own, so that nodes of any tag can be looked up.
        /// </summary>
        public static DeviceNodeName FromString(string tag)
        {
            // A null tag gives a null name rather than a name with a null tag, so callers must
            // check the result.
            if (tag == null)
            {
                return null;
            }

            // An unlisted tag gets a new instance on every call and is never added to ByTag. Two
            // lookups of the same unknown tag therefore return different objects, and whether they
            // are equal is up to the base type's equality.
            return ByTag.Value.TryGetValue(tag, out var nodeName) ? nodeName : new DeviceNodeName(tag);
        }

        /// <summary>
        /// The XML tag (the same as Name).
        /// </summary>
        public string Value => Name;

        /// <summary>
        /// Equality is decided by the base type; the cast only selects its overload.
        /// </summary>
        public bool Equals(DeviceNodeName other) => base.Equals((EnumerationString)other);

        /// <summary>
        /// A null name converts to a null string instead of throwing, so a name can stand wherever
        /// tag text is expected.
        /// </summary>
        public static implicit operator string(DeviceNodeName nodeName) => nodeName?.Name;
    }
}
