using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Its contain all Tags name which need for parsing magic panel configuration xml.
    /// </summary>
    [Obsolete("Use DeviceNodeName instead")]
    public class CMagicPanelNodeNames
    {
        #region NETWORK
        /// <summary>
        /// XML tag which define logical net address.
        /// </summary>
        public const string NETWORK_INFO = "NETWORK_INFO";
        /// <summary>
        /// All values here are const, so the compiler copies each string into every assembly that
        /// reads it. A changed value takes effect there only after that assembly is rebuilt. This
        /// value is camel case, and XML element names are case sensitive, so it matches only
        /// "logicalNetAddress" spelled exactly so.
        /// </summary>
        public const string logicalNetAddress = "logicalNetAddress";

        /// <summary>
        /// "USED_OFFSET_TABLE" is a prefix of "USED_OFFSET_TABLES". Tell the two apart with an
        /// exact ordinal comparison, not StartsWith or Contains.
        /// </summary>
        public const string OFFSET_TABLE = "OFFSET_TABLE";
        public const string USED_OFFSET_TABLES = "USED_OFFSET_TABLES";
        public const string USED_OFFSET_TABLE = "USED_OFFSET_TABLE";

        /// <summary>
        /// Member names drop the underscores the values carry: NetInterfaces is "NET_INTERFACES".
        /// Build lookups from the constant, never from the member name.
        /// </summary>
        public const string NetInterfaces = "NET_INTERFACES";
        /// <summary>
        /// "NET_INTERFACE" is a prefix of the plural tag above, so only an exact match picks out
        /// this one.
        /// </summary>
        public const string NetInterface = "NET_INTERFACE";

        public const string SpanningTree = "SPANNING_TREE";

        public const string VasInterface = "VAS_INTERFACE";

        /// <summary>
        /// Here the singular is declared before the plural. Declaration order has no effect on
        /// const values, and "VAS_TRIGGER" is again a prefix of "VAS_TRIGGERS".
        /// </summary>
        public const string VasTrigger = "VAS_TRIGGER";
        public const string VasTriggers = "VAS_TRIGGERS";

        /// <summary>
        /// Contains("UART") matches this value and also OB_UART, FAT_UART, SPECIFIC_UART,
        /// CONNECTED_TO_UART and CONNECTEDTO_OB_UART, not only the bare "UART" held by Uart.
        /// </summary>
        public const string VasUart = "VAS_UART";
        /// <summary>
        /// The value carries a "_SETTINGS" suffix that the member name lacks.
        /// </summary>
        public const string Praesideo = "PRAESIDEO_SETTINGS";

        /// <summary>
        /// EndsWith("_MAPPING") selects this, FTYPE_LZ_MAPPING, CSTATE_MAPPING and
        /// SPEECH_TEXT_MAPPING. The plural tags ending in "_MAPPINGS" fall outside that test.
        /// </summary>
        public const string LZ_STATE_MAPPING = "LZ_STATE_MAPPING";
        public const string CONFIGURED_MAPPINGS = "CONFIGURED_MAPPINGS";
        /// <summary>
        /// "FTYPE_LZ_MAPPINGS" and its singular differ only by the final S.
        /// </summary>
        public const string FTYPE_LZ_MAPPINGS = "FTYPE_LZ_MAPPINGS";
        public const string FTYPE_LZ_MAPPING = "FTYPE_LZ_MAPPING";

        /// <summary>
        /// "CSTATES" is not a prefix of "CSTATE_MAPPING", because S and underscore differ. Both do
        /// start with "CSTATE".
        /// </summary>
        public const string CSTATES = "CSTATES";
        public const string CSTATE_MAPPING = "CSTATE_MAPPING";

        /// <summary>
        /// "ADI" ends "LZ_ADI" and sits inside "LZ_ADIS", so a suffix or substring test on it
        /// matches all three.
        /// </summary>
        public const string ADI = "ADI";
        public const string LZ_ADI = "LZ_ADI";
        public const string LZ_ADIS = "LZ_ADIS";

        /// <summary>
        /// Underscore use is not uniform: Can_Param gives "CAN_PARAM" but CanBus gives "CANBUS".
        /// Values cannot be derived from member names.
        /// </summary>
        public const string Can_Param = "CAN_PARAM";
        public const string Ethernet_Param = "ETHERNET_PARAM";
        public const string CanBus = "CANBUS";
        public const string Ethernet = "ETHERNET";

        /// <summary>
        /// StartsWith("USED_") selects these, the offset-table tags and the counter tags
        /// "USED_COUNTERS" and "USED_COUNTER". "USED_SI" is also a prefix of "USED_SIS".
        /// </summary>
        public const string USED_SIS = "USED_SIS";
        public const string USED_PRINTERS = "USED_PRINTERS";
        /// <summary>
        /// "REPLICATED_SI" is a prefix of "REPLICATED_SIS". "REPLICATED_COUNTERS" and
        /// "REPLICATED_COUNTER" share the "REPLICATED_" start.
        /// </summary>
        public const string REPLICATED_SI = "REPLICATED_SI";
        public const string USED_SI = "USED_SI";
        public const string REPLICATED_SIS = "REPLICATED_SIS";

        /// <summary>
        /// "CONNECTABLE" is a prefix of "CONNECTABLE_PANEL", so only an exact comparison separates
        /// them.
        /// </summary>
        public const string CONNECTABLE = "CONNECTABLE";
        public const string CONNECTABLE_PANEL = "CONNECTABLE_PANEL";
        public const string ASSIGNED_OPCSVRS = "ASSIGNED_OPCSVRS";
        public const string ASSIGNED_MTS_NODES = "ASSIGNED_MTS_NODES";
        /// <summary>
        /// EndsWith("SERVER") matches OPCSERVER, MCPSERVER, FSISERVER and also CM_SERVER further
        /// down.
        /// </summary>
        public const string OPCSERVER = "OPCSERVER";
        public const string MCPSERVER = "MCPSERVER";
        public const string FSISERVER = "FSISERVER";
        public const string MTS_NODE = "MTS_NODE";

        /// <summary>
        /// StartsWith("NET_") matches these three and also NET_INTERFACES and NET_INTERFACE.
        /// </summary>
        public const string NET_FBFS = "NET_FBFS";
        public const string NET_FATS = "NET_FATS";
        public const string NET_PRINTERS = "NET_PRINTERS";
        #endregion

        #region GroundFault
        /// <summary>
        /// XML tag that defines the configuration count for Ground Fault.
        /// </summary>
        public const string AllDefaultElementsForSensors = "DEFAULT_SENSOR_CHILD_NODE";

        /// <summary>
        /// XML tag which defines GroundFault.
        /// </summary>
        public const string GroundFault = "GROUNDFAULT";

        /// <summary>
        /// XML tag that defines the configuration count for Ground.
        /// </summary>
        public const string Ground = "GROUND";

        /// <summary>
        /// XML tag which defines S20 Main Menu
        /// </summary>
        public const string S20 = "S20";
        #endregion GroundFault

        #region Cluster
        /// <summary>
        /// XML tag which define PanelCluster.
        /// </summary>
        public const string Panel_Cluster = "PANEL_CLUSTER";
        #endregion Cluster

        #region Task 1.1
        /// <summary>
        /// XML tag which define Customer Information.
        /// </summary>
        public const string CustomerInformation = "CUSTOMER_INFO";

        /// <summary>
        /// XML tag which define Support Information.
        /// </summary>
        public const string SupportInformation = "SUPPORT_INFO";

        /// <summary>
        /// XML tag which define Network.
        /// </summary>
        public const string Network = "NETWORK";

        /// <summary>
        /// This is declared among the general panel tags, but it shares the "CONDITION_" prefix
        /// with ConditionCounter, ConditionState, ConditionRemote and ConditionUser.
        /// StartsWith("CONDITION_") returns all five; "CONDITIONS" is not among them.
        /// </summary>
        public const string Condition_Elapse = "CONDITION_ELAPSE";

        /// <summary>
        /// XML tag which define Panel.
        /// </summary>
        public const string Panel = "PANEL";

        /// <summary>
        /// XML tag which define Config Info.
        /// </summary>
        public const string ConfigInfo = "ConfigInfo";
        #endregion Task 1.1

        #region Modules

        #region Common
        /// <summary>
        /// XML tag which defines all panel modules.
        /// </summary>
        public const string AllPanelModules = "PANELMODULES";

        /// <summary>
        /// XML tag which defines all LSN modules.
        /// </summary>
        public const string AllLSNModules = "LSNMODULES";

        /// <summary>
        /// Shares the "IO_MODULE_" prefix with IOModuleInput, IOModuleOutput, IO_MODULE_RS232 and
        /// IO_MODULE_S20, but not with IO2_S20_MODULE.
        /// </summary>
        public const string IOModuleWithIOPorts = "IO_MODULE_IOPORTS";
        /// <summary>
        /// LED_MODULE further down holds the same string, so a tag read from XML equals both
        /// constants. Changing only one of them makes the two names disagree.
        /// </summary>
        public const string LedModule = "LED_MODULE";

        /// <summary>
        /// Starts with "LED_PORT", the value of ATX100LEDPort, so a prefix test for that port tag
        /// also matches this one.
        /// </summary>
        public const string LedPortLedModule = "LED_PORT_LED_MODULE";
        #endregion

        #region IO-Module ATX100
        /// <summary>
        /// XML tag which defines ATX100.
        /// </summary>
        public const string ATX100 = "ATx100";
        #endregion

        #region IO-Module ATG420
        /// <summary>
        /// XML tag which defines ATG420
        /// </summary>
        public const string ATG420 = "ATG420";
        #endregion

        #region IO-Module ATB420
        /// <summary>
        /// XML tag which defines ATB420
        /// </summary>
        public const string ATB420 = "ATB420";
        #endregion

        public const string ISOLATOR = "ISOLATOR";

        /// <summary>
        /// XML tag which defines the LED_ATD20 configuration.
        /// </summary>
        public const string ATX100LEDPort = "LED_PORT";

        /// <summary>
        /// XML tag which defines the LED_ATD20 configuration.
        /// </summary>
        public const string ATG420LEDPort = "ATG420_LED_PORT";

        /// <summary>
        /// XML tag which defines the LED_ATD20 configuration.
        /// </summary>
        public const string ATB420LEDPort = "ATB420_LED_PORT";

        #region LSN300
        /// <summary>
        /// XML tag which defines Lsn300Module.
        /// </summary>
        public const string Lsn300Module = "LSN300_MODULE";
        #endregion LSN300

        #region LSN1500
        /// <summary>
        /// XML tag which defines LSN1500Module.
        /// </summary>
        public const string Lsn1500Module = "LSN1500_MODULE";
        #endregion LSN1500

        #region RelayComponent
        /// <summary>
        /// XML tag which define Binary Eput.
        /// </summary>
        public const string Output = "OUTPUT";
        /// <summary>
        /// XML tag which find object in schema
        /// </summary>
        public const string Citytie = "CITYTIE";
        #endregion RelayComponent

        #region RS232
        /// <summary>
        /// XML tag which defines RS232.
        /// </summary>
        public const string AllRS232Ports = "RS232_PORT_TYPE";

        /// <summary>
        /// XML tag which defines rs232 configuration order.
        /// </summary>
        public const string ConnectedToRS232 = "Connected_To_RS232";
        #endregion RS232

        #region NEV300
        /// <summary>
        /// XML tag which defines IO Module input configuration within NEV300 module.
        /// </summary>
        public const string IOModuleInput = "IO_MODULE_INPUT";

        /// <summary>
        /// XML tag which defines IO Module output configuration within NEV300 module.
        /// </summary>
        public const string IOModuleOutput = "IO_MODULE_OUTPUT";

        /// <summary>
        /// XML tag which defines Logical_Grouping
        /// </summary>
        public const string LogicalGrouping = "Logical_Grouping";
        #endregion NEV300

        #endregion Modules

        #region Rule Adin Logical

        #region Addins
        /// <summary>
        /// XML tag which defines PAS.
        /// </summary>
        public const string PAS = "PAS";
        /// <summary>
        /// Begins with "COUNTER_ADMIN", the value of COUNTER_ADMIN, so a prefix test for the admin
        /// tag also matches this one. It is declared under Addins, away from the counter tags;
        /// region placement has no effect on matching.
        /// </summary>
        public const string Counter_Admin_Life_Time = "COUNTER_ADMIN_LIFE_TIME";
        #endregion Addins

        #region Adminstration
        /// <summary>
        /// XML tag which defines ZonesAdmin.
        /// </summary>
        public const string ZonesAdmin = "Zones_Admin";

        /// <summary>
        /// XML tag which defines CitytieAdmin.
        /// </summary>
        public const string CitytieAdmin = "CITYTIE_ADMIN";

        /// <summary>
        /// XML tag which defines Operator Admin.
        /// </summary>
        public const string OperatorAdmin = "OPERATOR_ADMIN";

        /// <summary>
        /// XML tag which defines Priorities.
        /// </summary>
        public const string Priorities = "PRIORITIES";

        /// <summary>
        /// XML tag which defines Time Control.
        /// </summary>
        public const string TimeControl = "TIME_CONTROL";

        /// <summary>
        /// XML tag which defines Zone.
        /// </summary>
        public const string Zone = "Zone";

        /// <summary>
        /// XML tag which defines Areas Administration
        /// </summary>
        public const string AreasAdmin = "Areas_Admin";

        /// <summary>
        /// XML tag which defines Area XML node
        /// </summary>
        public const string Area = "Area";

        #endregion Adminstration

        #region Counters
        /// <summary>
        /// XML tag which defines CounterType.
        /// </summary>
        public const string CounterType = "COUNTERS";

        /// <summary>
        /// XML tag which defines Counter.
        /// </summary>
        public const string Counter = "COUNTER";

        /// <summary>
        /// XML tag which defines Admisn State Counter.
        /// </summary>
        public const string AdminStateCounter = "ADMINSTATE_COUNTER";

        /// <summary>
        /// XML tag which defines Counter Admin.
        /// </summary>
        public const string COUNTER_ADMIN = "COUNTER_ADMIN";

        /// <summary>
        /// XML tag which defines Life Time Event Counter.
        /// </summary>
        public const string LifeTimeEventCounter = "COUNTER_LIFE_TIME";

        /// <summary>
        /// XML tag which defines Derived Counter.
        /// </summary>
        public const string DerivedCounter = "DEVCOUNTER";

        /// <summary>
        /// XML tag which defines Exports.
        /// </summary>
        public const string EXPORTS = "EXPORTS";

        /// <summary>
        /// XML tag which defines Imports.
        /// </summary>
        public const string IMPORTS = "IMPORTS";
        #endregion Counter

        #region Printer
        /// <summary>
        /// XML tag which defines Printer.
        /// </summary>
        public const string Printer = "PRINTER";
        /// <summary>
        /// XML node for managing printer states from admin
        /// </summary>
        public const string PrinterAdmin = "PRINTER_ADMIN";
        #endregion

        #region Fat
        /// <summary>
        /// XML tag which defines Fat.
        /// </summary>
        public const string Fat = "FAT";
        #endregion

        #region DoorHolder
        /// <summary>
        /// XML tag which defines DoorHolder.
        /// </summary>
        public const string DoorHolder = "DOORHOLDER";
        #endregion

        #region LogicalBuzzer
        /// <summary>
        /// XML tag which defines Logical_Buzzer.
        /// </summary>
        public const string LogicalBuzzer = "LOGICAL_BUZZER";
        #endregion

        #region LogicalFBF
        /// <summary>
        /// Shares the "LOGICAL_" prefix with LOGICAL_BUZZER, LOGICAL_CITYTIE, LOGICAL_KEYDEPOT and
        /// the two "LOGICAL_WITH_" rule tags. StartsWith("LOGICAL_") returns all six.
        /// </summary>
        public const string LogicalFBF = "LOGICAL_FBF";
        /// <summary>
        /// XML node defining FBF administration
        /// </summary>
        public const string FBFAdmin = "FBF_ADMIN";
        #endregion

        #region LedOrButton
        /// <summary>
        /// XML tag which defines Led or Button configuration with in FAS box among LSN Sensor(Q3, Q5).
        /// </summary>
        public const string FBFButton = "FBF_LEDORBUTTON";

        /// <summary>
        /// XML tag which defines Led or Button configuration with in FAS box(FSI100) among LSN Sensor(Q6).
        /// </summary>
        public const string FATButton = "FAT_LEDORBUTTON";
        #endregion
        #region Fire_Node_And_Its_Action
        /// <summary>
        /// XML node for Set Action
        /// </summary>
        public const string SetAction = "SET_ACTION";

        /// <summary>
        /// XML tag which defines Point node with in  Set_Action for fire magic panel node.
        /// </summary>
        public const string PointAction = "POINT_ACTION";
        #endregion

        #region HVAC
        /// <summary>
        /// XML tag which defines HVAC.
        /// </summary>
        public const string HVAC = "HVAC";
        #endregion

        #region RuleAndTrigger
        /// <summary>
        /// XML tag which define All Logical Admin.
        /// </summary>
        public const string AllAdminNodesWithRules = "ADMINNODE_WITH_RULES";
        /// <summary>
        /// "LOGICAL_WITH_RULES" and "LOGICAL_WITH_OPTIONAL_RULES" share both the "LOGICAL_WITH_"
        /// start and the "_RULES" end. Only an exact comparison separates them.
        /// </summary>
        public const string AllLogicalNodesWithRules = "LOGICAL_WITH_RULES";
        public const string AllLogicalNodesWithOptionalRules = "LOGICAL_WITH_OPTIONAL_RULES";
        /// <summary>
        /// An "All" prefix on a member name says nothing about the value. This one is
        /// "ACTIVATION_TYPE", like AllRS232Ports ("RS232_PORT_TYPE"), AllAuxPowers and
        /// AllAdministration_Activation, while AllCouplers is just "COUPLER".
        /// </summary>
        public const string AllActivationNodes = "ACTIVATION_TYPE";
        public const string MultiCriterionType = "MULTICRITERION";
        /// <summary>
        /// The value writes "SPEECHTEXT" without an underscore, whereas SpeechTextMapping writes
        /// "SPEECH_TEXT". A search for one spelling misses the other.
        /// </summary>
        public const string VoiceSounderMapping = "VOICE_SOUNDER_SPEECHTEXT_MAPPINGS";
        public const string SpeechTextMapping = "SPEECH_TEXT_MAPPING";
        /// <summary>
        /// Member name and value share no word here: SignalToneTexts is "SIGNAL_PART".
        /// </summary>
        public const string SignalToneTexts = "SIGNAL_PART";
        #endregion RuleAndTrigger

        #region LSN_BUS and NAK100
        /// <summary>
        /// XML tag which defines LsnBus.
        /// </summary>
        public const string LsnBus = "LSN_BUS";

        /// <summary>
        /// XML tag which defines NAK100.
        /// </summary>
        public const string NAK100 = "NAK100";

        /// <summary>
        /// XML tag which defines LsnBus_NAK100.
        /// </summary>
        public const string LsnBus_NAK100 = "LSN_BUS_NAK100";

        /// <summary>
        /// XML tag which defines LSNBus_FK100.
        /// </summary>
        public const string LsnBus_FK100 = "LSN_BUS_FK100";
        #endregion LSN_BUS and NAK100

        #region Task 1.3.3
        /// <summary>
        /// XML tag which find object in schema.
        /// </summary>
        public const string AllCouplers = "COUPLER";

        /// <summary>
        /// XML tag which find object in schema.
        /// </summary>
        public const string AllManualDetectors = "MANUALDETECTOR";

        /// <summary>
        /// XML tag which define Optical Sensor.
        /// </summary>
        public const string AllOptical = "OPTICAL";

        /// <summary>
        /// XML tag which define Heat Sensor.
        /// </summary>
        public const string AllHeat = "HEAT";

        /// <summary>
        /// XML tag which define Heat Sensor.
        /// </summary>
        public const string AllThermal = "THERMAL";

        /// <summary>
        /// XML tag which define Combination Sensor.
        /// </summary>
        public const string AllOpticalChemical = "OPTICALCHEMICAL";

        /// <summary>
        /// XML tag which define Combination Sensor.
        /// </summary>
        public const string AllOpticalThermal = "OPTICALTHERMAL";

        /// <summary>
        /// XML tag which define Combination Sensor.
        /// </summary>
        public const string AllOpticalThermalChemical = "OPTICALTHERMALCHEMICAL";

        /// <summary>
        /// XML tag which define Sounder.
        /// </summary>
        public const string AllSounders = "SOUNDER";

        /// <summary>
        /// XML tag which define Sensor.
        /// </summary>
        public const string AllSensors = "SENSORS";

        /// <summary>
        /// "SENSORS" (AllSensors) is a suffix of "LSN_SENSORS" and of "RELAY_MAGIC_SENSORS", so
        /// EndsWith("SENSORS") matches all three.
        /// </summary>
        public const string AllLSNSensors = "LSN_SENSORS";

        /// <summary>
        /// XML tag which define End of Line modules.
        /// </summary>
        public const string EOL_Elements = "EOL_ELEMENTS";

        /// <summary>
        /// XML tag which find object in schema.
        /// </summary>
        public const string ManualDetectors = "MANUALDETECTOR";

        /// <summary>
        /// XML tag which find object in schema.
        /// </summary>
        public const string FK100 = "FK100";

        /// <summary>
        /// XML tag which define DOW1171.
        /// </summary>
        public const string DOW1171 = "DOW1171";


        /// <summary>
        /// XML tag which define NBK_PrimartLine.
        /// </summary>
        public const string FBF100 = "FBF100";

        #region NBK_PRIMARY_LINE
        /// <summary>
        /// XML tag which define NBK_PrimartLine.
        /// </summary>
        public const string NBK_PRIMARY_LINE = "NBK_PRIMARY_LINE";

        /// <summary>
        /// XML tag which define NBK100.
        /// </summary>
        public const string NBK100 = "NBK100";

        /// <summary>
        /// XML tag that defines the NEV300 module
        /// </summary>
        public const string NEV300 = "NEV300";

        /// <summary>
        /// XML tag which define NBK_PRIMARY_LINE_NBK100_NAK100.
        /// </summary>
        public const string NBK_PRIMARY_LINE_NBK100_NAK100 = "NBK_PRIMARY_LINE.NBK100-NAK100";
        #endregion

        #region KD_PRIMARY_LINE_KD55_KD200-NAK100
        /// <summary>
        /// XML tag which define KD_PrimartLine.
        /// </summary>
        public const string KD_PRIMARY_LINE = "KD_PRIMARY_LINE";

        /// <summary>
        /// XML tag which define KD55_KD200.
        /// </summary>
        public const string KD55_KD200 = "KD55_KD200";

        /// <summary>
        /// XML tag which define KD_PRIMARY_LINE_KD55_KD200_NAK100.
        /// </summary>
        public const string KD_PRIMARY_LINE_KD55_KD200_NAK100 = "KD_PRIMARY_LINE.KD55_KD200-NAK100";
        #endregion

        #region NKK100_PORT_NKK100_NAK100
        /// <summary>
        /// XML tag which define NKK100_PORT.
        /// </summary>
        public const string NKK100_PORT = "NKK100_PORT";

        /// <summary>
        /// XML tag which define NKK100_PORT_NKK100_NAK100.
        /// </summary>
        public const string NKK100_PORT_NKK100_NAK100 = "NKK100_PORT.NKK100-NAK100";
        #endregion

        #region NSB_RELAY
        /// <summary>
        /// XML tag which defines NSB_RELAY.
        /// </summary>
        public const string NSB_RELAY = "NSB_RELAY";

        /// <summary>
        /// XML tag which defines NKK100.
        /// </summary>
        public const string NKK100 = "NKK100";

        /// <summary>
        /// XML tag which defines RAS.
        /// </summary>
        public const string RAS = "RAS";

        /// <summary>
        /// XML tag which defines NSB_RELAY_NSB100_NAK100.
        /// </summary>
        public const string NSB_RELAY_NSB100_NAK100 = "NSB_RELAY.NSB100-NAK100";
        #endregion

        #region Special Sensor
        /// <summary>
        /// XML tag which define DM210.
        /// </summary>
        public const string DM210 = "DM210";
        /// <summary>
        /// XML tag which define T220IUS.
        /// </summary>
        public const string T220IUS = "T220IUS";
        /// <summary>
        /// XML tag which define T410I.
        /// </summary>
        public const string T410I = "T410I";
        /// <summary>
        /// XML tag which define T410I.
        /// </summary>
        public const string T410 = "T410";

        /// <summary>
        /// XML tag which define OT220IUS.
        /// </summary>
        public const string OT220IUS = "OT220IUS";

        /// <summary>
        /// XML tag which define OTC220IUS.
        /// </summary>
        public const string OTC220IUS = "OTC220IUS";

        /// <summary>
        /// XML tag which define O220IUS.
        /// </summary>
        public const string O220IUS = "O220IUS";

        /// <summary>
        /// XML tag which define O500IUS.
        /// </summary>
        public const string O500IUS = "O500IUS";

        /// <summary>
        /// XML tag which define OC500IUS.
        /// </summary>
        public const string OC500IUS = "OC500IUS";

        /// <summary>
        /// XML tag which define O410I.
        /// </summary>
        public const string O410I = "O410I";

        /// <summary>
        /// XML tag which define O410.
        /// </summary>
        public const string O410 = "O410";

        /// <summary>
        /// XML tag which define OC410.
        /// </summary>
        public const string OC410 = "OC410";

        /// <summary>
        /// XML tag which define O500I.
        /// </summary>
        public const string O500I = "O500I";

        /// <summary>
        /// XML tag which define O500.
        /// </summary>
        public const string O500 = "O500";


        /// <summary>
        /// XML tag which define OC500I.
        /// </summary>
        public const string OC500I = "OC500I";

        /// <summary>
        /// XML tag which define O500.
        /// </summary>
        public const string OC500 = "OC500";

        /// <summary>
        /// XML tag which define OM200.
        /// </summary>
        public const string OM200 = "OM200";

        /// <summary>
        /// XML tag which define OT200.
        /// </summary>
        public const string OT200 = "OT200";

        /// <summary>
        /// XML tag which define TM200.
        /// </summary>
        public const string TM200 = "TM200";

        /// <summary>
        /// XML tag which define OT410I.
        /// </summary>
        public const string OT410I = "OT410I";

        /// <summary>
        /// XML tag which define DO410I.
        /// </summary>
        public const string DO410I = "DO410I";

        /// <summary>
        /// XML tag which define DOT410I.
        /// </summary>
        public const string DOT410I = "DOT410I";

        /// <summary>
        /// XML tag which define DOTC410I.
        /// </summary>
        public const string DOTC410I = "DOTC410I";

        /// <summary>
        /// XML tag which define OT410.
        /// </summary>
        public const string OT410 = "OT410";

        /// <summary>
        /// XML tag which define OT110.
        /// </summary>
        public const string OT110 = "OT110I";

        /// <summary>
        /// XML tag which define O110.
        /// </summary>
        public const string O110 = "O110I";

        /// <summary>
        /// XML tag which define OTC410I.
        /// </summary>
        public const string OTC410I = "OTC410I";

        /// <summary>
        /// XML tag which define OTC410.
        /// </summary>
        public const string OTC410 = "OTC410";

        /// <summary>
        /// XML tag which find object in schema.
        /// </summary>
        public const string NBM110DM200 = "NBM110DM200";

        /// <summary>
        /// XML tag which find object in schema.
        /// </summary>
        public const string NIM100 = "NIM100";

        /// <summary>
        /// XML tag which find object in schema.
        /// </summary>
        public const string NOM100 = "NOM100";

        /// <summary>
        /// XML tag which find object in schema.
        /// </summary>
        public const string NTM100 = "NTM100";

        /// <summary>
        /// XML tag which defines pull station.
        /// </summary>
        public const string PULLSTATION = "PULLSTATION";

        /// <summary>
        /// XML tag which defines free programmable input and output module equiped with 2 outputs.(LSNi_OUT2)
        /// </summary>
        public const string LSNI_OUT2 = "LSNI_OUT2";

        /// <summary>
        /// XML tag which defines free programmable input and output module equiped with 2 outputs.and relay EOL's enabled(LSNI_EOL_2W).
        /// </summary>
        public const string LSNI_EOL_2W = "LSNI_EOL_2W";

        /// <summary>
        /// XML tag which defines free programmable input and output module equiped with 2 outputs.and relay EOL's enabled(LSNI_EOL_4W).
        /// </summary>
        public const string LSNI_EOL_4W = "LSNI_EOL_4W";

        /// <summary>
        /// XML tag which defines the module version supporting two endless-monitored outputs(LSNI_OUT2_D).
        /// </summary>
        public const string LSNI_OUT2_D = "LSNI_OUT2_D";

        /// <summary>
        /// XML tag which defines the module version supporting two endless-monitored outputs(LSNI_Out1In1).
        /// </summary>
        public const string Lsni_Out1In1 = "LSNI_OUT1_IN1";

        /// <summary>
        /// XML tag which defines free programmable input and output module equiped with 2 relay outputs.(LSNI_RELAY1)
        /// </summary>
        public const string LSNI_RELAY1 = "LSNI_RELAY1";

        /// <summary>
        /// XML tag which defines free programmable input and output module equiped with 2 endless-monitored relay outputs(LSNI_RELAY1_D).
        /// </summary>
        public const string LSNI_RELAY1_D = "LSNI_RELAY1_D";

        /// <summary>
        /// XML tag which defines free programmable input and output module equiped with 8 relay outputs.(LSNI_RELAY8)
        /// </summary>
        public const string LSNI_RELAY8 = "LSNI_RELAY8";

        /// <summary>
        /// XML tag which defines free programmable input module equiped with 2 inputs.(LSNI_IN2)
        /// </summary>
        public const string LSNI_IN2 = "LSNI_IN2";

        /// <summary>
        /// XML tag which defines free programmable input module equiped with 2 inputs.(LSNI_IN1)
        /// </summary>
        public const string LSNI_IN1 = "LSNI_IN1";

        /// <summary>
        /// XML tag which defines the module version supporting two endless-monitored inputs(LSNI_IN2_D).
        /// </summary>
        public const string LSNI_IN2_D = "LSNI_IN2_D";

        /// <summary>
        /// XML tag which defines RASs with TT sensor version 1.
        /// </summary>
        public const string RAS_TTS1 = "RAS_TTS1";

        /// <summary>
        /// XML tag which defines RASs with TT sensor version 2.
        /// </summary>
        public const string RAS_TTS2 = "RAS_TTS2";

        /// <summary>
        /// XML tag which defines RASs with TP sensor version 2.
        /// </summary>
        public const string RAS_TPS2 = "RAS_TPS2";

        /// <summary>
        /// XML tag which defines RASs with TP sensor version 1.
        /// </summary>
        public const string RAS_TPS1 = "RAS_TPS1";

        /// <summary>
        /// XML tag which defines RASs with TP sensor version 1.
        /// </summary>
        public const string RAS_TMS = "RAS_TMS";

        /// <summary>
        /// XML tag which defines RASs with TP sensor version 1.
        /// </summary>
        public const string RAS_TMS_RB = "RAS_TMS_RB";

        /// <summary>
        /// XML tag which defines RASs with TP sensor version 1.
        /// </summary>
        public const string RAS_TMS_NOFAN = "RAS_TMS_NOFAN";

        /// <summary>
        /// XML tag which defines type of RAS.
        /// </summary>
        public const string LSNi_RAS_TYPE = "LSNi_RAS_TYPE";

        /// <summary>
        /// XML tag which defines RASs sensor1.
        /// </summary>
        public const string RAS_SENSOR1 = "RAS_SENSOR1";

        /// <summary>
        /// XML tag which defines RASs sensor2.
        /// </summary>
        public const string RAS_SENSOR2 = "RAS_SENSOR_TMS";

        /// <summary>
        /// XML tag which defines TMS.
        /// </summary>
        public const string RAS_ROOM_TMS = "RAS_ROOM_TMS";

        /// <summary>
        /// XML tag which define LSNi_Conv4.
        /// </summary>
        public const string Lsni_Conv4 = "LSNI_CONV4";

        /// <summary>
        /// XML tag which define BCMB_Module.
        /// </summary>
        public const string BCMB_Module = "BCMB_MODULE";       

        /// <summary>
        /// XML tag which define LSNi_Conv4.
        /// </summary>
        public const string AuxPower_BCMB = "AUXPOWER_BCMB";

        /// <summary>
        /// Ends with "LSNI_CONV4", the value of Lsni_Conv4, so a suffix or substring test for that
        /// tag also matches this one.
        /// </summary>
        public const string GltZone_Lsni_Conv4 = "GLTZONE_LSNI_CONV4";
        #endregion
        #endregion LSN_BUS and NAK050
        #endregion

        #region Communication
        #region Communication_Setting
        /// <summary>
        /// XML tag which defines Communication_Setting.
        /// </summary>
        public const string Panel_Communication = "Panel_Communication";

        /// <summary>
        /// XML tag which defines Transfer.
        /// </summary>
        public const string Transfer = "TRANSFER";

        /// <summary>
        /// XML tag which defines RemoteService.
        /// </summary>
        public const string RemoteService = "REMOTE_SERVICES";

        /// <summary>
        /// XML tag which defines IP_Teleservice.
        /// </summary>
        public const string IPTeleservice = "IP_Teleservice";

        /// <summary>
        /// XML tag which defines RemoteMonitoring.
        /// </summary>
        public const string RemoteMonitoring = "RemoteMonitoring";

        /// <summary>
        /// XML tag which defines Delay.
        /// </summary>
        public const string Delay = "DELAY";

        /// <summary>
        /// XML tag which defines onboard UART.
        /// </summary>
        public const string OB_UART = "OB_UART";

        /// <summary>
        /// XML tag which defines Modem.
        /// </summary>
        public const string Modem = "MODEM";

        /// <summary>
        /// XML node for COMMUNICATION_ELEMENT_TYPE
        /// </summary>
        public const string AllCommunicationObjects = "COMMUNICATION_ELEMENT";
        #endregion Communication_Setting

        #region Hyper_Variant
        /// <summary>
        /// XML tag which defines Communication_Setting.
        /// </summary>
        public const string Communication_Setting = "VARIANT";

        /// <summary>
        /// XML tag which defines Transfer.
        /// </summary>
        public const string TRANSFER = "TRANSFER";

        /// <summary>
        /// XML tag which defines Transfer.
        /// </summary>
        public const string PHYSICAL_CONNECTION = "PHYSICAL_CONNECTION";

        /// <summary>
        /// XML node to define  which Uart is used as Control Uart. 
        /// </summary>
        public const string CONTROL = "CONTROL";
        #endregion Hyper_Variant
        #endregion Communication
        #region RelayElement
        /// <summary>
        /// All three share "RELAY_PORT_" with LowVoltageRelay ("RELAY_PORT_LV"), and all start with
        /// "RELAY", the whole value of Relay_ENOT. Only an exact comparison tells the relay tags
        /// apart.
        /// </summary>
        public const string Realy_port_HV = "RELAY_PORT_HV";
        /// <summary>
        /// Ends with "RLHVI", the value of RLHVi.
        /// </summary>
        public const string Relay_Port_RLHVI = "RELAY_PORT_RLHVI";
        public const string Relay_Port_RLE = "RELAY_PORT_RLE";
        #endregion RelayElement

        #region Connection
        /// <summary>
        /// XML tag which define element which is connected to onboard UART.
        /// </summary>
        public const string CONNECTEDTO_OB_UART = "CONNECTEDTO_OB_UART";

        /// <summary>
        /// XML tag which define CTie in general.
        /// </summary>
        public const string CTIE = "CTie";

        /// <summary>
        /// XML tag which define Rule_Event.
        /// </summary>
        public const string RuleEvent = "RULE_EVENT";

        /// <summary>
        /// XML tag which defines Rule_State.
        /// </summary>
        public const string RuleState = "RULE_STATE";

        /// <summary>
        /// XML tag which defines Rule_State_Block.
        /// </summary>
        public const string RuleStateBlock = "RULE_STATE_BLOCK";

        /// <summary>
        /// XML tag which defailt Rule.
        /// </summary>
        public const string AllRules = "RULES";

        /// <summary>
        /// StartsWith("TRIGGER") matches these six and also AllTriggers ("TRIGGERS").
        /// StartsWith("TRIGGER_") keeps only the six. "VAS_TRIGGER" contains "TRIGGER" but does not
        /// start with it.
        /// </summary>
        public const string TriggerCounter = "TRIGGER_COUNTER";
        public const string TriggerState = "TRIGGER_STATE";
        public const string TriggerAdmin = "TRIGGER_ADMIN";
        public const string TriggerRemote = "TRIGGER_REMOTE";
        public const string TriggerUser = "TRIGGER_USER";
        public const string TriggerDownload = "TRIGGER_DOWNLOAD";
        public const string HEADER = "HEADER";
        public const string AllTriggers = "TRIGGERS";
        public const string AllConditions = "CONDITIONS";
        /// <summary>
        /// The counter, state, remote and user kinds exist as both trigger and condition tags.
        /// Swapping the first word turns one into its twin, e.g. "TRIGGER_STATE" into
        /// "CONDITION_STATE". TriggerAdmin and TriggerDownload have no condition twin in this
        /// class, and Condition_Elapse has no trigger twin.
        /// </summary>
        public const string ConditionCounter = "CONDITION_COUNTER";
        public const string ConditionState = "CONDITION_STATE";
        public const string ConditionRemote = "CONDITION_REMOTE";
        public const string ConditionUser = "CONDITION_USER";
        /// <summary>
        /// XML tag which defines Status_Group.
        /// </summary>
        public const string StatusGroup = "STATUS_GROUP";

        /// <summary>
        /// XML tag which defines Status.
        /// </summary>
        public const string Status = "STATUS";

        #endregion Connection

        #region Relay
        /// <summary>
        /// XML tag which defines Relay_Port_LV.
        /// </summary>
        public const string LowVoltageRelay = "RELAY_PORT_LV";

        /// <summary>
        /// XML tag which defines Relay_ENOT.
        /// </summary>
        public const string Relay_ENOT = "RELAY";

        /// <summary>
        /// XML tag which defines RelayOutput.
        /// </summary>
        public const string RelayOutput = "RelayOutput";

        /// <summary>
        /// XML tag which defines NTK100.
        /// </summary>
        public const string NTK100 = "NTK100";

        /// <summary>
        /// XML tag which defines LowVoltageRelay_Module.
        /// </summary>
        public const string LV_RELAY_MODULE = "LV_RELAY_MODULE";

        /// <summary>
        /// XML tag which defines IO Module RS232.
        /// </summary>
        public const string IO_MODULE_RS232 = "IO_MODULE_RS232";

        /// <summary>
        /// XML tag which defines LED Module.
        /// </summary>
        public const string LED_MODULE = "LED_MODULE";

        /// <summary>
        /// Begins with "NEV300", the value of NEV300, so a prefix test for that module also matches
        /// this tag.
        /// </summary>
        public const string NEV300_Output = "NEV300_OUTPUT";
        /// <summary>
        /// Starts with "CITYTIE" (Citytie), as do CITYTIE_ADMIN and CITYTIE_ACTION, and
        /// LOGICAL_CITYTIE ends with it.
        /// </summary>
        public const string CITYTIE_MODULE = "CITYTIE_MODULE";

        /// <summary>
        /// XML tag which defines IO Module S20 Main Menu.
        /// </summary>
        public const string IO_MODULE_S20 = "IO_MODULE_S20";

        /// <summary>
        /// The word order differs from IO_MODULE_S20. This value lacks the "IO_MODULE_" prefix and
        /// cannot be built from that pattern.
        /// </summary>
        public const string IO2_S20_MODULE = "IO2_S20_MODULE";

        /// <summary>
        /// XML tag which defines NTK100 Switchpoint.
        /// </summary>
        public const string NTK100_SWitchpoint = "SWITCHPOINT";

        /// <summary>
        /// "NSB100" also appears inside the NSB_RELAY_NSB100_NAK100 value
        /// "NSB_RELAY.NSB100-NAK100". Dot and hyphen are both legal characters inside an XML name.
        /// </summary>
        public const string NSB100 = "NSB100";
        #endregion Relay

        #region User
        /// <summary>
        /// "FIRE" is a prefix of "FIRE_ACTION".
        /// </summary>
        public const string FIRE = "FIRE";
        /// <summary>
        /// "USER" is a prefix of "USER_MANAGEMENT", and TRIGGER_USER and CONDITION_USER end with
        /// it.
        /// </summary>
        public const string User = "USER";
        /// <summary>
        /// The four levels are "REMOTE_ACCESS_LEVEL" followed by a digit from 1 to 4; level 3 gives
        /// "REMOTE_ACCESS_LEVEL3". This class has no constant for 0 or 5.
        /// </summary>
        public const string RemoteUser1 = "REMOTE_ACCESS_LEVEL1";
        public const string RemoteUser2 = "REMOTE_ACCESS_LEVEL2";
        public const string RemoteUser3 = "REMOTE_ACCESS_LEVEL3";
        public const string RemoteUser4 = "REMOTE_ACCESS_LEVEL4";
        /// <summary>
        /// XML tag which define User management
        /// </summary>
        public const string User_Management = "USER_MANAGEMENT";
        /// <summary>
        /// A substring test on "LEVEL" matches all four remote access tags as well as this one.
        /// </summary>
        public const string Level = "LEVEL";
        /// <summary>
        /// "RIGHT" is a prefix of "RIGHT_MANAGEMENT".
        /// </summary>
        public const string Right = "RIGHT";

        #endregion

        #region Onboard
        /// <summary>
        /// XML tag which defines Onboard_RS232.
        /// </summary>
        public const string ONBOARD_RS232 = "ONBOARD_RS232";

        /// <summary>
        /// XML tag which defines Onboard.
        /// </summary>
        public const string ONBOARD = "ONBOARD";

        /// <summary>
        /// XML tag which defines Onboard_PAS.
        /// </summary>
        public const string Onboard_PAS = "ONBOARD_PAS";

        /// <summary>
        /// XML tag which defines OB_Inputs.
        /// </summary>
        public const string OB_INPUTS = "OB_INPUTS";

        /// <summary>
        /// XML tag which defines OB_Input.
        /// </summary>
        public const string OB_INPUT = "OB_INPUT";

        /// <summary>
        /// XML tag which defines OB_Power_Ins.
        /// </summary>
        public const string OB_POWER_INS = "OB_POWER_INS";

        /// <summary>
        /// XML tag which defines Unlock Appliance.
        /// </summary>
        public const string UnlockAppliance = "unlockAppliance";
        #endregion Onboard

        #region BatteryController
        /// <summary>
        /// XML tag which defines Battery_Controller.
        /// </summary>
        public const string Battery_Controller = "BATTERY_CONTROLLER_MODULE";

        /// <summary>
        /// XML tag to find all battery nodes in the schema
        /// </summary>
        public const string AllBatteryNodes = "BATTERY";

        /// <summary>
        /// XML tag which defines Main_Power.
        /// </summary>
        public const string MainPower = "MAIN_POWER";

        /// <summary>
        /// XML tag which defines Rail_Power.
        /// </summary>
        public const string RailPower = "RAIL_POWER";

        /// <summary>
        /// XML tag which defines Battery_AuxPower.
        /// </summary>
        public const string Battery_AuxPower = "BATTERY_AUXPOWER";
        #endregion BatteryController

        #region NAC_Admin

        #region NAC
        /// <summary>
        /// XML tag which defines NAC M200.
        /// </summary>
        public const string NAC_Module = "NAC_Module";
        #endregion NAC

        #region NAC_Administration
        /// <summary>
        /// XML tag which defines NAC_Admin.
        /// </summary>
        public const string NAC_Admin = "NAC_ADMIN";

        /// <summary>  
        /// XML tag which defines NAC_GROUP_LSN.  
        /// </summary>  
        public const string NACGroupLsn = "NAC_GROUP_LSN";
        #endregion NAC_Administration
        #endregion NAC_Admin

        #region Logical
        #region Old Sensors
        /// <summary>
        /// XML tag which defines OLDSENSORS.
        /// </summary>
        public const string OLDSENSORS = "OLDSENSORS";
        #endregion Old Sensors

        #region Logical Citytie
        /// <summary>
        /// XML tag which defines LOGICAL_CITYTIE.
        /// </summary>
        public const string LogicalCitytie = "LOGICAL_CITYTIE";
        #endregion Logical Citytie

        #region Logical KeyDepot
        /// <summary>
        /// Ends with "KEYDEPOT", the value of Keydepot, which also starts "KEYDEPOT_ACTION".
        /// </summary>
        public const string LogicalKeydepot = "LOGICAL_KEYDEPOT";
        #endregion Logical KeyDepot
        #endregion Logical

        #region Activation
        #region Status Action
        /// <summary>
        /// XML tag which defines Status_Action.
        /// </summary>
        public const string Status_Action = "STATUS_ACTION";
        #endregion

        #region Hyper_Variant
        /// <summary>
        /// XML tag which defines Printer_Action.
        /// </summary>
        public const string Printer_Action = "PRINTER_ACTION";

        /// <summary>
        /// XML tag which defines HVAC_Action.
        /// </summary>
        public const string HVAC_Action = "HVAC_ACTION";

        /// <summary>
        /// XML tag which defines NAC_Action.
        /// </summary>
        public const string Nac_Action = "NAC_ACTION";

        /// <summary>
        /// XML tag which defines Fire_Action.
        /// </summary>
        public const string Fire_Action = "FIRE_ACTION";

        /// <summary>
        /// XML tag which defines Fbf_Action.
        /// </summary>
        public const string Fbf_Action = "FBF_ACTION";

        /// <summary>
        /// XML tag which defines Door_Action.
        /// </summary>
        public const string Door_Action = "DOORHOLDER_ACTION";

        /// <summary>
        /// XML tag which defines Control_Action.
        /// </summary>
        public const string Control_Action = "CONTROL_ACTION";

        /// <summary>
        /// XML tag which defines Buzzer_Action.
        /// </summary>
        public const string Buzzer_Action = "BUZZER_ACTION";

        /// <summary>
        /// XML tag which defines Citytie_Action.
        /// </summary>
        public const string Citytie_Action = "CITYTIE_ACTION";

        /// <summary>
        /// XML tag which defines Keydepot_Action.
        /// </summary>
        public const string Keydepot_Action = "KEYDEPOT_ACTION";

        /// <summary>
        /// XML tag which defines Fat_Action.
        /// </summary>
        public const string FAT_Action = "FAT_ACTION";
        #endregion
        #region Activity
        #region Scheduler
        /// <summary>
        /// XML tag which defines Scheduler.
        /// </summary>
        public const string Scheduler = "SCHEDULER";

        /// <summary>
        /// XML tag which defines Channel.
        /// </summary>
        public const string Channel = "CHANNEL";

        /// <summary>
        /// XML tag which defines Channels.
        /// </summary>
        public const string Channels = "CHANNELS";

        /// <summary>
        /// XML tag which difines Channel action
        /// </summary>
        public const string Channel_action = "CHANNEL_ACTION";

        /// <summary>
        /// XML tag which defines Channel_Admin.
        /// </summary>
        public const string Channel_Admin = "CHANNEL_ADMINISTRATION";

        /// <summary>
        /// XML tag which defines Program.
        /// </summary>
        public const string Program = "PROGRAM";

        /// <summary>
        /// XML tag which defines Weekday.
        /// </summary>
        public const string Weekday = "WEEKDAY";

        /// <summary>
        /// XML tag which defines Holiday.
        /// </summary>
        public const string Holiday = "HOLIDAY";

        /// <summary>
        /// XML tag which defines Specialday.
        /// </summary>
        public const string Specialday = "SPECIALDAY";

        /// <summary>
        /// XML tag which defines Activity.
        /// </summary>
        public const string Activity = "ACTIVITY";

        /// <summary>
        /// XML tag which defines On_Action.
        /// </summary>
        public const string OnAction = "ON_ACTION";

        /// <summary>
        /// XML tag which defines Off_Action.
        /// </summary>
        public const string OffAction = "OFF_ACTION";

        /// <summary>
        /// XML tag which defines Not_Found.
        /// </summary>
        public const string NOT_FOUND = "Not Found";

        /// <summary>
        /// XML tag which defines Not_Used.
        /// </summary>
        public const string NOT_USED = "Not Used";

        /// <summary>
        /// XML tag which defines Total number of ACTIVITYTEXTS
        /// </summary>
        public const string ACTIVITYTEXTS = "ACTIVITYTEXTS";
        #endregion Scheduler
        #endregion
        #endregion Activation

        #region Task 1.3 Nac

        #region Nac
        /// <summary>
        /// XML tag which defines Point.
        /// </summary>
        public const string Point = "POINT";

        /// <summary>
        /// XML tag which defines Dialer.
        /// </summary>
        public const string Dialer = "DIALER";

        /// <summary>
        /// XML tag which defines Nacs.
        /// </summary>
        public const string Nacs = "NACS";

        /// <summary>
        /// XML tag which defines NAC_Zone.
        /// </summary>
        public const string NACZone = "NAC_Zone";

        /// <summary>
        /// XML tag which defines Switchpoint_NACS.
        /// </summary>
        public const string MSS400 = "MSS400";

        /// <summary>
        /// XML tag which defines Halo.
        /// </summary>
        public const string MSS401 = "MSS401";

        /// <summary>
        /// XML tag which defines Fullon O200 Base.
        /// </summary>
        public const string FULLEON_BASE = "FULLEON_BASE";

        /// <summary>
        /// XML tag which defines Fullon Standalone Horn.
        /// </summary>
        public const string FULLEON_STANDALONE = "FULLEON_STANDALONE";

        /// <summary>
        /// XML tag which defines Fullon Standalone Strobe.
        /// </summary>
        public const string FULLEON_BASE_U = "FULLEON_BASE_U";

        /// <summary>
        /// XML tag which defines Fullon Standalone Horn.
        /// </summary>
        public const string FULLEON_STANDALONE_U = "FULLEON_STANDALONE_U";

        /// <summary>
        /// XML tag which defines Fullon Standalone Strobe.
        /// </summary>
        public const string FULLEON_STANDALONE_V = "FULLEON_STANDALONE_V";

        /// <summary>
        /// XML tag which defines Lsn_Nac.
        /// </summary>
        public const string LsnNac = "LSN_NAC";

        /// <summary>
        /// XML tag which defines LSN NAC/Zone.
        /// </summary>
        public const string LsnNacZone = "LSN_NAC_Zone";

        /// <summary>
        /// XML tag which defines LSN NAC/Zone which is monitored(FMT500)
        /// </summary>
        public const string LsnNacZoneMonitored = "LSN_NAC_Zone_Monitored";

        /// <summary>
        /// XML tag which defines Monitored Output.
        /// </summary>
        public const string MonitoredOutput = "MONITORED_OUTPUT";

        /// <summary>
        /// XML tag which defines Nac_Group.
        /// </summary>
        public const string NacGroupModule = "NAC_GROUP_MODULE";

        /// <summary>
        /// XML tag which defines Nac Status.
        /// </summary>
        public const string STATUS_ADMIN = "STATUS_ADMIN";

        /// <summary>
        /// XML tag which defines Nac.
        /// </summary>
        public const string NAC = "NAC";

        /// <summary>
        /// XML tag which defines Aux Power.
        /// </summary>
        public const string AuxPower = "AUXPOWER";

        /// <summary>
        /// XML tag which defines Aux power without port option.
        /// </summary>
        public const string AuxPowerWithoutPort = "AUXPOWER_WITHOUT_PORT";


        /// <summary>
        /// XML tag which defines Aux power without port option.
        /// </summary>
        public const string AuxPowerWithoutBattery = "AUXPOWER_WITHOUT_BATTERY";

        /// <summary>
        /// XML tag which defines All_AuxPowers.
        /// </summary>
        public const string AllAuxPowers = "AUX_POWER_TYPE";
        /// <summary>
        /// "PANEL_ADMINISTRATION" and "GENERAL_ADMINISTRATION" end with "ADMINISTRATION", while
        /// this value starts with it. Prefix and suffix tests select different tags.
        /// </summary>
        public const string AllAdministration_Activation = "ADMINISTRATION_TYPE";

        /// <summary>
        /// XML tag which defines RelayMagicSensors.
        /// </summary>
        public const string RelayMagicSensors = "RELAY_MAGIC_SENSORS";

        /// <summary>
        /// XML tag which defines LSNI_RLHV.
        /// </summary>
        public const string RLHV_Module = "HV_RELAY_MODULE";

        /// <summary>
        /// XML tag which defines RLHVi.
        /// </summary>
        public const string RLHVi = "RLHVI";

        /// <summary>
        /// XML tag which defines Onboard_Input.
        /// </summary>
        public const string OnboardInput = "INPUT_ONBOARD";

        /// <summary>
        /// XML tag which difines Function_key
        /// </summary>
        public const string FunctionKey = "FUNCTION_KEY";

        /// <summary>
        /// xml tag which defines Function_key_led
        /// </summary>
        public const string FunctionKeyLed = "FUNCTION_KEY_LED";

        /// <summary>
        /// XML tag which difines Days
        /// </summary>
        public const string Days = "DAYS";

        /// <summary>
        /// XML tag which defines PanelActivation.
        /// </summary>
        public const string PanelActivation = "PANEL_ACTION";


        #endregion Nac

        #region RSB
        /// <summary>
        /// XML tag which defines GltPort.
        /// </summary>
        public const string GltPort = "GLTPORT";

        /// <summary>
        /// XML tag which defines LEDPorts.
        /// </summary>
        public const string LEDPorts = "LEDPORTS";

        /// <summary>
        /// XML tag which defines Input.
        /// </summary>
        public const string Input = "INPUT";
        #endregion RSB

        #region Administration
        /// <summary>
        /// XML tag which defines Panel_Administration.
        /// </summary>
        public const string PanelAdministration = "PANEL_ADMINISTRATION";

        /// <summary>
        /// XML tag which defines Panel_Administration.
        /// </summary>
        public const string GenerallAdministration = "GENERAL_ADMINISTRATION";

        /// <summary>
        /// XML tag which defines Keydepot.
        /// </summary>
        public const string Keydepot = "KEYDEPOT";

        /// <summary>
        /// XML tag which defines RS232_Port.
        /// </summary>
        public const string RS232Port = "RS232_PORT";

        /// <summary>
        /// XML tag which defines RS232.
        /// </summary>
        public const string RS232 = "RS232";

        /// <summary>
        /// XML tag which defines NAC_Battery.
        /// </summary>
        public const string NACBattery = "NAC_BATTERY";

        /// <summary>
        /// XML tag which defines NAC_AuxPower.
        /// </summary>
        public const string NACAuxPower = "NAC_AUXPOWER";
        #endregion Administration

        #region Right_Mangement
        /// <summary>
        /// XML Tag which defines Right_Management.
        /// </summary>
        public const string RightManagement = "RIGHT_MANAGEMENT";
        #endregion Right_Mangement

        #region CAN Bus
        /// <summary>
        /// XML tag which defines ConnectedToUART.
        /// </summary>
        public const string ConnectedToUART = "CONNECTED_TO_UART";

        /// <summary>
        /// XML tag which defines Conventional_Module.
        /// </summary>
        public const string ConventionalModule = "CONVENTIONAL_MODULE";

        /// <summary>
        /// XML tag which defines unknown element name usually an empty string.
        /// </summary>
        public const string UnknownElement = "UNKNOWN_ELEMENT";

        #endregion CAN Bus

        #endregion Task 1.3 Nac

        #region Task 1.4 ENOT
        #region Hyper_Variant
        /// <summary>
        /// XML tag which defines specific UART.
        /// </summary>
        public const string SpecificUART = "SPECIFIC_UART";

        /// <summary>
        /// XML tag which defines Program_Time.
        /// </summary>
        public const string Time = "PROGRAM_TIME";
        #endregion Hyper_Variant

        /// <summary>
        /// XML tag which defines ENOT.
        /// </summary>
        public const string ENOT = "ENOT";

        /// <summary>
        /// XML tag which defines ENSensors.
        /// </summary>
        public const string ENSensors = "EN_SENSOR";

        /// <summary>
        /// XML tag which defines ULSensors.
        /// </summary>
        public const string ULSensors = "UL_SENSOR";

        /// <summary>
        /// XML tag which defines Nodes.
        /// </summary>
        public const string Nodes = "NODES";

        /// <summary>
        /// XML tag which defines Config_Data.
        /// </summary>
        public const string Config_Data = "CONFIG_DATA";

        /// <summary>
        /// XML tag which defines RK_Data.
        /// </summary>
        public const string RK_Data = "RK_DATA";

        /// <summary>
        /// XML tag which defines Local_Configuration.
        /// </summary>
        public const string Local_Configuration = "LOCAL_CONFIGURATION";
        #endregion Task 1.4 ENOT

        #region Task 1.5 Logical Device
        /// <summary>
        /// XML tag which defines LSNI_BEACON.
        /// </summary>
        public const string LSNIBeacon = "LSNI_BEACON";

        /// <summary>
        /// XML tag which defines LSNI_OUT8IN2.
        /// </summary>
        public const string LSNOut8In2 = "LSNI_OUT8IN2";

        /// <summary>
        /// XML tag which defines LSNi_IN8R1.
        /// </summary>
        public const string LSNI_IN8R1 = "LSNI_IN8R1";

        /// <summary>
        /// XML tag which defines LSNi_IN8R1_PORT.
        /// </summary>
        public const string LSNI_IN8R1_Port = "LSNI_IN8R1_PORT";

        /// <summary>
        /// XML tag which defines LSNi_In2_Port.
        /// </summary>
        public const string Lsni_In2_Port = "LSNI_IN2_PORT";

        /// <summary>
        /// XML tag which defines LSNI_RLE.
        /// </summary>
        public const string LSNI_RLE = "LSNI_RLE";

        /// <summary>
        /// XML tag which defines INPUT_RELAY.
        /// </summary>
        public const string INPUT_RELAY = "INPUT_RELAY";

        /// <summary>
        /// XML tag which defines NAC_RELAY.
        /// </summary>
        public const string NAC_RELAY = "NAC_RELAY";
        #endregion Task 1.5 Logical Device

        #region Task 1.6 MTS Connection
        /// <summary>
        /// XML node which define MTS_Connection.
        /// </summary>
        public const string MTS_Connection = "MTS_CONNECTION";

        /// <summary>
        /// XML node which define Transmission_Table.
        /// </summary>
        public const string Transmission_Table = "TRANSMISSION_TABLE";

        /// <summary>
        /// XML node which define Protocol4A.
        /// </summary>
        public const string Protocol4A = "PROTOCOL_4A";

        /// <summary>
        /// XML node which define ProtocolTransparent.
        /// </summary>
        public const string ProtocolTransparent = "PROTOCOL_TRANSPARENT";

        /// <summary>
        /// XML node which define ProtocolTransparent.
        /// </summary>
        public const string Global_Offset_Table = "GLOBAL_OFFSET_TABLE";

        /// <summary>
        /// XML node which define Address_Offset_Management.
        /// </summary>
        public const string Address_offset_Management = "ADDRESS_MANAGEMENT";

        /// <summary>
        /// XML node that suggests addressed entity Int1 or Int2.
        /// </summary>
        public const string Uart = "UART";
        #endregion Task 1.6 MTS Connection

        #region Task 1.7 FAT Connection
        /// <summary>
        /// XML node which define FAT_ADMIN.
        /// </summary>
        public const string FAT_ADMIN = "FAT_ADMIN";

        /// <summary>
        /// XML node which define FAT_UART.
        /// </summary>
        public const string FAT_UART = "FAT_UART";
        #endregion Task 1.7 FAT Connection

        #region Task 1.8 Counter
        /// <summary>
        /// XML tag which defines Replicated_Counters.
        /// </summary>
        public const string Replicated_Counters = "REPLICATED_COUNTERS";

        /// <summary>
        /// XML tag which defines Used_Counters.
        /// </summary>
        public const string Used_Counters = "USED_COUNTERS";

        /// <summary>
        /// XML tag which defines ExportedCounter.
        /// </summary>
        public const string ExportedCounter = "REPLICATED_COUNTER";

        /// <summary>
        /// XML tag which defines ImportedCounter.
        /// </summary>
        public const string ImportedCounter = "USED_COUNTER";

        /// <summary>
        /// XML tag which defines RemoteCounter.
        /// </summary>
        public const string RemoteCounter = "REMOTE_COUNTER";
        #endregion Task 1.8 Counter

        #region Sensor
        /// <summary>
        /// XML tag which defines Buzzer.
        /// </summary>
        public const string Buzzer = "BUZZER";

        /// <summary>
        /// XML tag which defines supported EN54-13: Functios delays sensor.
        /// </summary>
        public const string EN5413_Enabled = "EN5413_ENABLED";

        /// <summary>
        /// XML tag which defines BCMB_TI13.
        /// </summary>
        public const string Ti13_bcmb = "TI13_BCMB";

        /// <summary>
        /// XML tag which defines FPP5000 TI13.
        /// </summary>
        public const string FPP5000TI13 = "LSNI_TI13";
        #endregion Sensor

        #region Common
        /// <summary>
        /// XML tag which defines Line_Supervision.
        /// </summary>
        public const string LINE_SUPERVISION = "LINE_SUPERVISION";

        /// <summary>
        /// XML tag which defines Supplied_Devices.
        /// </summary>
        public const string SUPPLIED_DEVICES = "SUPPLIED_DEVICES";

        /// <summary>
        /// XML tag which defines Connected_Line.
        /// </summary>
        public const string CONNECTED_LINE = "CONNECTED_LINE";

        /// <summary>
        /// XML tag which defines Port.
        /// </summary>
        public const string Port = "PORT";

        /// <summary>
        /// XML tag which defines Switches.
        /// </summary>
        public const string Switches = "SWITCHES";

        /// <summary>
        /// XML tag which defines Switch.
        /// </summary>
        public const string Switch = "SWITCH";

        /// <summary>
        /// XML tag which defines Ports.
        /// </summary>
        public const string Ports = "PORTS";
        #endregion Common

        #region Task 1.9
        /// <summary>
        /// XML tag which defines Personalized_Menu.
        /// </summary>
        public const string PersonalizedMenu = "PERSONALIZED_MENU";

        /// <summary>
        /// XML node which define MenuEntry.
        /// </summary>
        public const string MenuEntry = "MENU_ENTRY";
        #endregion Task 1.9

        #region Task 1.10 Remote Service Setting
        /// <summary>
        /// Xml tag for the general remote service network data
        /// </summary>
        public const string RemoteServiceData = "REMOTE_SERVICES_NETWORK_DATA";

        /// <summary>
        /// Xml tag for the general xml node P2P
        /// </summary>
        public const string P2PData = "P2P_DATA";

        /// <summary>
        /// Xml tag for the general xml node CLOUD
        /// </summary>
        public const string CloudData = "CLOUD_DATA";

        /// <summary>
        /// node for Interface_Panel
        /// </summary>
        public const string InterfacePanel = "INTERFACE_PANEL";

        /// <summary>
        /// node for NODE of  CM_SERVER
        /// </summary>
        public const string CMserverNode = "CM_SERVER";

        /// <summary>
        /// node for NODE of LED
        /// </summary>
        public const string LED = "LED";

        /// <summary>
        /// Returns the four remote-service section tags in the order RemoteServiceData, P2PData,
        /// CloudData, InterfacePanel. The collection is read-only, so a caller cannot add, remove
        /// or reorder entries. Reaching it through this class raises the Obsolete warning that
        /// points to DeviceNodeName.
        /// </summary>
        public static ReadOnlyCollection<string> RemoteServiceNodes
        {
            get
            {
                // AsReadOnly wraps the list without copying it, and each get returns a new
                // wrapper. Two reads match in content but are not the same object, so compare
                // entries, not references.
                return m_oRemoteServiceNodes.AsReadOnly();
            }
        }
        /// <summary>
        /// Initialised once, when the type is first used. It takes only const values, so
        /// initialisation order cannot leave an entry null. Nothing in this class changes the list,
        /// so it always holds these four tags; CMserverNode and LED from the same region are not
        /// among them.
        /// </summary>
        private static readonly List<string> m_oRemoteServiceNodes = new List<string>() { RemoteServiceData, P2PData, CloudData, InterfacePanel };
        #endregion Task 1.10 Remote Service Setting

        /// <summary>
        /// to Support FWI270
        /// This is national sided product, not in normal product-tree, 
        /// it is introduced for nation reason
        /// </summary>
        public const string FWI270 = "FWI270";
        /// <summary>
        /// to support X4PRO
        /// </summary>
        public const string FDOOT271 = "FDOOT271_O";
        /// <summary>
        /// Like FDOOT271, these values carry an "_O" suffix that the member names lack. Match on
        /// the value.
        /// </summary>
        public const string FDM275 = "FDM275_O";
        public const string FDM273 = "FDM273_O";

        /// <summary>
        /// To Support 4PRO product
        /// </summary>
        public const string FNX425U = "FNX425U";

        /// <summary>
        /// To Support 4PRO product 
        /// </summary>
        public const string FNX425U_SOUNDER = "FNX425U_SOUNDER";
        /// <summary>
        /// "FNX425U" is a prefix of both the sounder and the strobe tag, so a prefix test for the
        /// base tag returns all three.
        /// </summary>
        public const string FNX425U_STROBE = "FNX425U_STROBE";

    }
}
