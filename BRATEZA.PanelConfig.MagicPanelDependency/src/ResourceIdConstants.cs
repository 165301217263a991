namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	// The names of the resource texts and of the nodes and values the rules of this part use.
	//
	// Node, type and value names are the names the node definitions give (their values are the
	// names themselves, or the node name 021's CMagicPanelNodeNames holds).
	//
	// Resource ids are keys into the panel's text tables (GetResource), which are not shipped:
	// a lookup of a key the tables do not hold gives the key back. Where the code shows the
	// number of an id it is used: CTextSymbols.txtNNNNN = NNNNN; ResIdConstants.Printer_Type
	// = 68100 (017 reads the printer type as GetResource(68100)); the SI number, slot number,
	// address and label properties as 20005, 20008, 20012 and 10050 (the rules' comments name
	// them so). All other ids are numbers chosen here: distinct, in blocks 990000-999999 (one
	// block per class), so that no two names share a text.

	/// <summary>Texts and node names of the panel-module rules.</summary>
	public static class CTextSymbols
	{
		public const string Dot = ".";
		public const string Empty = "";
		public const string Zero = "0";
		public const string ST_NO = "ST_NO";
		public const string ST_YES = "ST_YES";
		public const string PANEL = MagicPanelConstants.CMagicPanelNodeNames.Panel;
		public const string PANELMODULES = MagicPanelConstants.CMagicPanelNodeNames.AllPanelModules;
		public const string LSN300_MODULE = MagicPanelConstants.CMagicPanelNodeNames.Lsn300Module;
		public const string LSN1500_MODULE = MagicPanelConstants.CMagicPanelNodeNames.Lsn1500Module;
		public const string USED_SI = MagicPanelConstants.CMagicPanelNodeNames.USED_SI;
		public const string CONNECTED_LINE = "CONNECTED_LINE";
		public const string CONVENTIONAL_MODULE = "CONVENTIONAL_MODULE";
		public const string GLTPORT = "GLTPORT";
		public const string LV_RELAY_MODULE = "LV_RELAY_MODULE";
		public const string ONBOARD = "ONBOARD";
		public const string MP_SI_MODULE = "MP_SI_MODULE";
		public const int txt20008 = 20008;
		public const int txt62504 = 62504;
		public const int txt62506 = 62506;
		public const int txt63482 = 63482;
		public const int txt63483 = 63483;
		public const int txt90917 = 90917;
	}

	/// <summary>Node names below the panel modules.</summary>
	public static class CSubNodeConstants
	{
		public static class Devices
		{
			public const string FAT = "FAT";
			public const string INPUT_RELAY = "INPUT_RELAY";
			public const string LSN1500_MODULE = MagicPanelConstants.CMagicPanelNodeNames.Lsn1500Module;
			public const string LSN300_MODULE = MagicPanelConstants.CMagicPanelNodeNames.Lsn300Module;
			public const string LSNI_IN8R1 = "LSNI_IN8R1";
			public const string LSNI_OUT1_IN1 = "LSNI_OUT1_IN1";
			public const string LSNI_OUT2 = "LSNI_OUT2";
			public const string LSNI_OUT2_D = "LSNI_OUT2_D";
			public const string LSNI_OUT8IN2 = "LSNI_OUT8IN2";
			public const string LSNI_RELAY1 = "LSNI_RELAY1";
			public const string LSNI_RELAY1_D = "LSNI_RELAY1_D";
			public const string LSNI_RELAY8 = "LSNI_RELAY8";
			public const string LSNI_RLE = "LSNI_RLE";
			public const string LSNI_TI13 = "LSNI_TI13";
			public const string LSN_BUS = "LSN_BUS";
			public const string LV_RELAY_MODULE = "LV_RELAY_MODULE";
			public const string MTS_CONNECTION = "MTS_CONNECTION";
			public const string NTK100 = "NTK100";
			public const string RLHVI = "RELAY_PORT_RLHVI";
		}

		public static class S200_Commands
		{
			public const string RS232_PORT_TYPE = MagicPanelConstants.CMagicPanelNodeNames.AllRS232Ports;
		}
	}

	/// <summary>Texts and names of the user rules.</summary>
	public static class Resource
	{
		public const string TREENODETYPE_PANEL = MagicPanelConstants.CMagicPanelNodeNames.Panel;
		public const string TREENODETYPE_NETWORK = MagicPanelConstants.CMagicPanelNodeNames.Network;
		public const string TREENODETYPE_NODES = "NODES";
		public const string TREENODETYPE_LOGICAL_GROUPING = MagicPanelConstants.CMagicPanelNodeNames.LogicalGrouping;
		public const string TREENODETYPE_USERMANAGEMENT = "USER_MANAGEMENT";
		public const string TREENODETYPE_USER = "USER";
		public const string TREENODETYPE_PERSONALIZEDMENU = "PERSONALIZED_MENU";
		public const string NODENAMES_USER = "USER";
		public const string NODENAMES_REMOTEACCESSLEVEL1 = "REMOTE_ACCESS_LEVEL1";
		public const string NODENAMES_REMOTEACCESSLEVEL2 = "REMOTE_ACCESS_LEVEL2";
		public const string NODENAMES_REMOTEACCESSLEVEL3 = "REMOTE_ACCESS_LEVEL3";
		public const string NODENAMES_REMOTEACCESSLEVEL4 = "REMOTE_ACCESS_LEVEL4";
		public const string NODENAMES_TRIGGER_USER = "TRIGGER_USER";
		public const string NODENAMES_RULE_STATE_BLOCK = "RULE_STATE_BLOCK";
		public const string PROPERTYNAMES_ACTIVATION_TYPE = "ACTIVATION_TYPE";
		public const string PROPERTYNAMES_ADMINISTRATION_TYPE = "ADMINISTRATION_TYPE";
		public const int USER_ID = 991001;
		public const int NODE_TYPE = 991002;
		public const int VALUES = 991003;
		public const int PROPERTYNAMES_AUTHENTICATE = 991004;
		public const int PROPERTYNAMES_PASSWORD = 991005;
		public const int PROPERTYNAMES_OPERATOR = 991006;
		public const int TRIGGERCOND_REMOTEOPERATOR = 991007;
		public const int NODENAMES_USER_REMOTE = 991008;
		public const int NODENAMES_USER_DIRECT = 991009;
		public const int NODENAMES_REMOTE_OPERATOR = 991010;
		public const int CSP_REMOTE_ACCESS = 991011;
		public const int ENUMS_REMOTE_ACCESS_LEVEL = 991012;
	}

	/// <summary>Texts and names of the RS232 port rules.</summary>
	public static class ResIdConstants
	{
		public const string PanelNode = MagicPanelConstants.CMagicPanelNodeNames.Panel;
		public const string NetworkNode = MagicPanelConstants.CMagicPanelNodeNames.Network;
		public const string LogicalGroupingNode = MagicPanelConstants.CMagicPanelNodeNames.LogicalGrouping;
		public const string CommunicationNode = "COMMUNICATION";
		public const string TransferNode = "TRANSFER";
		public const string VASInterfaceNode = MagicPanelConstants.CMagicPanelNodeNames.VasInterface;
		public const int Printer_Type = 68100;
		public const int SiName = 992001;
		public const int Ack_Txtime = 992002;
		public const int Speed = 992003;
		public const int Parity = 992004;
		public const int SiClassNumber = 992005;
		public const int ResId_SourceValidate = 992006;
		public const int NoValidTS_MessageNo = 992007;
		public const int NoConductivityMP_MessageNo = 992008;
		public const int Err_MaxPrinters = 992009;
		public const int Err_MaxFat = 992010;
		public const int Err_MaxDialer = 992011;
		public const int Err_DuplicateNumber = 992012;
		public const int ParentPanel = 992013;
		public const int Err_SiNumber = 992014;
		public const int Err_MaxLimit = 992015;
		public const int Device_Name_Serial = 992016;
		public const int CityTieInputAddress = 992017;
	}

	/// <summary>The SI types an RS232 port is used for.</summary>
	public static class CommonlyUsedValues
	{
		public const string PrinterMP_Type = "MP_SI_PRINTER";
		public const string DialerMP_Type = "MP_SI_DIALER";
		public const string FatMP_Type = "MP_SI_FAT";
		public const string TransferMP_Type = "MP_SI_TRANSFER";
		public const string VuGM_MP_Type = "MP_SI_VUGM";
		public const string Invalid_MP_Type = "MP_SI_INVALID";
		public const string NetworkPrinter = "NETWORK_PRINTER";
	}

	/// <summary>Texts of the RS232-connected device rules.</summary>
	public static class RID
	{
		public const int BRATEZA_ID_SINUMBER = 20005;
		public const int BRATEZA_ID_SI_ADDRESS = 20012;
		public const int BRATEZA_ID_PROPERTY_LABEL = 10050;
		public const int BRATEZA_ID_ATTRIBUTENAME_LOGICALDEVICE_TYPE = 993001;
		public const int BRATEZA_ID_DISPLAY_NAME_EXPORTED_FROM = 993002;
		public const int BRATEZA_ID_FAT_TYPE = 993003;
		public const int BRATEZA_ID_FORCE_LINE_PROP_INVALID = 993004;
		public const int BRATEZA_ID_PHYSICAL_PORT_ADDRESS = 993005;
		public const int BRATEZA_ID_PROPERTY_BAUDRATE = 993006;
		public const int BRATEZA_ID_PROPERTY_PARITY = 993007;
		public const int BRATEZA_ID_PROPERTY_PHYSICAL_ADDRESS = 993008;
		public const int BRATEZA_ID_PROPERTY_PROTOCOL = 993009;
		public const int BRATEZA_ID_REDUNDANT_SI_NO = 993010;
		public const int BRATEZA_ID_RPS33_CONVERTED_PRINTER_DISPLAY_NAME = 993011;
	}

	/// <summary>Texts of the transfer rules.</summary>
	public static class IDS
	{
		public const int DESCRIPTION = 994001;
		public const int IPTELESERVICE_ENABLED = 994002;
		public const int MULTIPLE_TRANSFER_IS_ERROR = 994003;
		public const int SI_AVAIL_0 = 994004;
		public const int SI_CONNECTED_WITH = 994005;
		public const int SI_TRANSFER_DIRECT_CONN_AVAIL = 994006;
		public const int SI_TRANSFER_INTELLIPATCH_MODEM = 994007;
		public const int SI_TRANSFER_IPTELESERVICE_AVAIL = 994008;
		public const int SI_TRANSFER_IP_TELESERVICE_AVAIL = 994009;
		public const int SI_TRANSFER_IRDA_AVAIL = 994010;
		public const int SI_TRANSFER_REMOTE_CONN_AVAIL = 994011;
		public const int ST_YES_NO = 994012;
		public const int ST_YES_NO_OPTION = 994013;
		public const int SUB_NUMBER = 994014;
	}

	/// <summary>Texts of the channel and city-tie rules.</summary>
	public static class CResourceConstants
	{
		public const int IDS_APROPERTY_COND_STATE = 995001;
		public const int IDS_APROPERTY_MP_CT_NUMBER = 995002;
		public const int IDS_APROPERTY_MP_POINT_TYPE = 995003;
		public const int IDS_APROPERTY_MP_TARGET_STATE = 995004;
		public const int IDS_AT_COND_TARGETSTATE_LIST = 995005;
		public const int IDS_AT_TARGETSTATE_LIST = 995006;
		public const int IDS_CONDITION = 995007;
		public const int IDS_OBJECT_ADDRESS = 995008;
		public const int IDS_OBJECT_COMPARE_PROPERTY_DEFAULT_VALUE = 995009;
		public const int LIST_ATTRIBUTE_ACK = 995010;
		public const int LIST_EVENT_ACTIVATION_IN_CHANNELCONTEXT = 995011;
		public const int LIST_EVENT_ACTIVATION_IN_PANELCONTEXT = 995012;
		public const int VAS_TRIGGERVALUE_ENUM_LIST = 995013;
	}

	/// <summary>Texts of the program and rights rules.</summary>
	public enum CResourcesKeys
	{
		Id = 996001,
		PanelType,
		RightAdmin_Rights_Action,
		RightAdmin_Rights_Off,
		RightAdmin_Rights_On,
		RightAdmin_Rights_Target,
		RightAdmin_Rights_Type,
		SelectDisplayIndexResID,
		SelectDisplayNodeResID
	}

	/// <summary>Texts of the trigger rules.</summary>
	public enum ECMagicPanel
	{
		GST_ACK_ALARMS = 997001,
		GST_ACK_FAILURES,
		GST_ALL_ACCESS_CONTROL_EVENTS,
		GST_BY_AUTO_LOG_OUT,
		GST_BY_KEYPAD_LOG_IN,
		GST_COUNTERS,
		GST_COUNTERTRIGGERACTION,
		GST_EVENT_LAMP_TEST,
		GST_FLUSH_ALL,
		GST_GENERAL_ACK,
		GST_IS_IMPORTED,
		GST_PANEL_RESTART,
		GST_PANEL_SILENCE,
		GST_PRINTER2_TO_PRINTER1,
		GST_PRINTER_TO_PRINTER1,
		GST_REP_LOCAL_ID,
		GST_RESET_SENSOR,
		GST_RESET_SYSTEM,
		GST_SET_LANGUAGE,
		GST_START_WALKTEST,
		GST_SYSTEM_ISOLATE,
		GST_TRIGGERTRANS_OFF,
		GST_TRIGGERTRANS_ON
	}

	/// <summary>Texts of the zone and area rules.</summary>
	public static class ResourceFileConstants
	{
		public const int ASSOCIATED_MANAGEMENT = 998001;
		public const int FIRE_OPERATION_MODE = 998002;
		public const int SET_NUMBER = 998003;
	}

	/// <summary>The text tables of the used-SI rules: a text id is the table's base plus the entry.</summary>
	/// <summary>Texts of the status-group rules (block 990000).</summary>
	public static class ResourceIDs
	{
		public const int IDS_Status_Use = 990001;
		public const int IDS_Status_Code = 990002;
	}

	/// <summary>
	/// The range of the object numbers the output rules give: from 1 up to the highest number a
	/// byte-sized panel address holds.
	/// </summary>
	public enum MinMaxDefaultValues
	{
		OBJECT_NO_MIN = 1,
		OBJECT_NO_MAX = 255
	}

	/// <summary>
	/// The images of the configuration tree a counter shows: exported to the whole network, exported
	/// to its network group only (the images the SI exports show too), or none.
	/// </summary>
	public enum PanelDatObjectsIcon
	{
		Nothing = -1,
		NETWORK_REPLICATED = 11,
		NETWORK_REPLICATED_PANEL_SPECIFIC = 12
	}

	/// <summary>
	/// Detector classes of the conventional devices (the keys of IEnvironment.ConvDeviceTable, which
	/// the panel data fills): the class of the ATEX (explosion-proof) detectors, a number chosen here.
	/// </summary>
	public static class DetectorClass
	{
		public const int Atex = 990100;
	}

	/// <summary>Resource ids of the LZ mapping helper: the FAT type of an RS232 interface (as RID).</summary>
	public static class InterfaceResources
	{
		public const int FatType = RID.BRATEZA_ID_FAT_TYPE;
	}

	/// <summary>Resource ids of the LZ mapping helper: the "connected with" property (20065).</summary>
	public static class FixedResources
	{
		public const int ConnectedWith = 20065;
	}

	/// <summary>Counts of the LZ mapping helper: one mapping node per panel.</summary>
	public static class FixedValues
	{
		public const int Ram = 1;
	}

	/// <summary>The special messages of CDisplayMessages: the wait cursor (0).</summary>
	public static class FixedMessageType
	{
		public const int WaitMessage = 0;
	}

	public static class ResourceTabIds
	{
		public const int ltProperty = 999000;
		public const int ltObjectNames = 999500;
	}

	public enum ProjectProperties
	{
		ConditionCounterState = 1,
		FireButtonFunctionInput,
		InterDayMask,
		LocalID,
		MtsTriggerType,
		SIName,
		SiType
	}

	public enum ObjectNames
	{
		SI = 1
	}

	/// <summary>Texts of the replication rules.</summary>
	public static class UniqueStringIDs
	{
		public enum Strings : uint
		{
			DESCRIPTION_TEXT_ID = 999801,
			GLOBALID_COUNTER_PATTERN_ID,
			LOCALID_COUNTER_ID,
			LOCALID_COUNTER_PATTERN_ID,
			SCOPE_ID
		}
	}

	/// <summary>Node names of the zone and area rules.</summary>
	public static class DeviceTypes
	{
		public const string DEVICE_NODE_POINT_ACTION = "POINT_ACTION";
		public const string DEVICE_NODE_SET_ACTION = "SET_ACTION";
		public const string DEVICE_TYPE_ACTIVATION_TYPE = "ACTIVATION_TYPE";
		public const string DEVICE_TYPE_CONDITIONS = "CONDITIONS";
		public const string DEVICE_VALUE_MP_CMD_BLOCKED = "MP_CMD_BLOCKED";
		public const string DEVICE_VALUE_MP_CMD_BYPASS = "MP_CMD_BYPASS";
		public const string DEVICE_VALUE_MP_CMD_WALKTEST = "MP_CMD_WALKTEST";
	}

	/// <summary>Node names of the state-dependent rules.</summary>
	public static class CBaseLiteConstants
	{
		public const string ConditionElapse = MagicPanelConstants.CMagicPanelNodeNames.Condition_Elapse;
		public const string NAC_ACTION = "NAC_ACTION";
		public const string RuleState = "RULE_STATE";
	}

	public static class CConditionsConstants
	{
		public const string ConditionState = "CONDITION_STATE";
		public const string Conditions = "CONDITIONS";
		public const string LogicalCitytie = "LOGICAL_CITYTIE";
		public const string NacGroupModule = "NAC_GROUP_MODULE";
		public const string StatusGroup = "STATUS_GROUP";
	}

	public static class CPanelInfoConstants
	{
		public const string FatLedOrButton = "FAT_LED_OR_BUTTON";
		public const string FbfLedOrButton = "FBF_LED_OR_BUTTON";
	}

	public static class SchemaConstants
	{
		public const string RULE_STATE = "RULE_STATE";
	}

	public static class GlobalConstants
	{
		public const string DOT = ".";
		public const string ZERO = "0";
	}

	/// <summary>Stored values of the node properties.</summary>
	public enum EMagicPanel
	{
		ST_YES,
		MP_SI_COUPLER,
		MP_SI_FBF,
		MP_SI_INPUT,
		MP_SI_PANEL,
		MP_SI_TRANSFER,
		MP_SI_USER
	}

	public enum MP_CURR_NODETYPES
	{
		MP_SI_USER
	}

	public enum SCOPE_OPTION
	{
		GROUP,
		NETWORK
	}

	public enum ENUMS
	{
		REMOTE_ACCESS_LEVEL1,
		REMOTE_ACCESS_LEVEL2,
		REMOTE_ACCESS_LEVEL3,
		REMOTE_ACCESS_LEVEL4
	}

	public enum EMPTransition
	{
		MP_ET_OFF,
		MP_ET_ON
	}

	public enum EMTriggerCounterAction
	{
		INC,
		DEC
	}

	/// <summary>The user ids of the access-control triggers.</summary>
	public enum EMUserID
	{
		CR_USER_ACCS_USER = 1,
		CR_ACCESS_DEAUTH_USER
	}
}
