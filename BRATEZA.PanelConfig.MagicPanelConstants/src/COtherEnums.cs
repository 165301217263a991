/*
 * Holds fixed string tokens for other code to compare against and store, plus one read-only
 * collection of the OPM_SI_ tokens. Most values repeat their constant's name exactly, but several
 * do not. Comparisons made with == are ordinal and case-sensitive. Tokens sharing a prefix are
 * sometimes spread through the class, and one prefix can cover unrelated sets, so prefix tests
 * need care. Because the members are const, their values are copied into referencing assemblies at
 * compile time, so changing one means rebuilding those assemblies; only the OPM_SI collection is
 * read at run time.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Static, so it cannot be instantiated and every member is read through the class name. The
    /// consts need no initialisation; only the OPM_SI field at the end is built, by the type's
    /// static initialiser, before it is first read.
    /// </summary>
    public static class COtherEnums
    {
        /// <summary>
        /// A prefix test such as StartsWith("AUTO") accepts AUTO, AUTO1 and
        /// AUTOMATIC_STATE_TRANSITION alike, so use whole-value equality when only one of them is
        /// meant.
        /// </summary>
        public const string AUTO = "AUTO";
        public const string AUTO1 = "AUTO1";
        public const string CAN = "CAN";
        public const string ETHERNET = "ETHERNET";
        public const string CONNECTED_TO_LINK = "CONNECTED_TO_LINK";
        public const string CONNECTED_TO_NETWORK = "CONNECTED_TO_NETWORK";
        /// <summary>
        /// INC and DEC, like GROUP, NETWORK and LOCAL below, are short values that also occur
        /// inside longer tokens such as OPM_SI_NETWORK, so substring searches find more than the
        /// intended token.
        /// </summary>
        public const string INC = "INC";
        public const string DEC = "DEC";
        public const string GROUP = "GROUP";
        public const string NETWORK = "NETWORK";
        public const string LOCAL = "LOCAL";
        public const string TYPE_SUCCEEDED = "TYPE_SUCCEEDED";
        /// <summary>
        /// RESISTANCE and VOLTAGE are whole values of their own. RESISTANCE_1 to RESISTANCE_3,
        /// VOLTAGE_1, SIGT_VOLTAGE and DM_VOLTAGE later are separate tokens, so an equality test
        /// against VOLTAGE rejects VOLTAGE_1.
        /// </summary>
        public const string RESISTANCE = "RESISTANCE";
        public const string VOLTAGE = "VOLTAGE";
        /// <summary>
        /// The value has a space and lower-case letters, unlike the upper-case tokens around it, so
        /// under ordinal comparison it equals neither the constant's name nor "NOT_TRANSMITTED".
        /// </summary>
        public const string Not_Transmitted = "Not Transmitted";
        public const string CONNECT_DIALOG_DIRECT_ACCESS = "CONNECT_DIALOG_DIRECT_ACCESS";
        public const string CONNECT_DIALOG_REMOTE_ACCESS = "CONNECT_DIALOG_REMOTE_ACCESS";
        public const string CTT_UEE = "CTT_UEE";
        public const string CTT_TUS = "CTT_TUS";
        public const string MP_UT_FIRE_INT = "MP_UT_FIRE_INT";
        /// <summary>
        /// Although it carries the MP_ET_ prefix, this sits between MP_UT_ values. Grouping by
        /// prefix puts it with the later MP_ET_ event values, not with the MP_UT_ ones declared
        /// beside it.
        /// </summary>
        public const string MP_ET_FIRE_INT = "MP_ET_FIRE_INT";
        public const string MP_UT_FIRE = "MP_UT_FIRE";
        public const string MP_UT_EVACUATION = "MP_UT_EVACUATION";
        public const string MP_UT_HEAT = "MP_UT_HEAT";
        public const string MP_UT_INFO_ALARM = "MP_UT_INFO_ALARM";
        public const string MP_UT_SMOKE = "MP_UT_SMOKE";
        public const string MP_UT_SUPERVISORY = "MP_UT_SUPERVISORY";
        public const string MP_UT_WATER = "MP_UT_WATER";
        public const string MP_UT_TROUBLE = "MP_UT_TROUBLE";
        public const string MP_UT_MULTI_CRITERION = "MP_UT_MULTI_CRITERION";
        public const string MP_UT_INPUT_ON_OFF = "MP_UT_INPUT_ON_OFF";
        public const string MP_UT_INPUT_NORMAL_TROUBLE = "MP_UT_INPUT_NORMAL_TROUBLE";
        public const string DT_AT2000 = "DT_AT2000";
        public const string DT_MODEM = "DT_MODEM";
        public const string DT_ISDN_MODEM = "DT_ISDN_MODEM";
        public const string DT_TCPIP = "DT_TCPIP";
        public const string CBT_NONE = "CBT_NONE";
        public const string CBT_MANUAL = "CBT_MANUAL";
        public const string CBT_AUTOMATIC = "CBT_AUTOMATIC";
        /// <summary>
        /// TDT_24 is declared before TDT_12, but ordinal sorting puts "TDT_12" first, so code that
        /// needs a particular order of these two must set it itself.
        /// </summary>
        public const string TDT_24 = "TDT_24";
        public const string TDT_12 = "TDT_12";
        public const string TOPOT_LOOP = "TOPOT_LOOP";
        public const string TOPOT_STUB = "TOPOT_STUB";
        public const string SIGT_CURRENT = "SIGT_CURRENT";
        public const string SIGT_VOLTAGE = "SIGT_VOLTAGE";
        public const string LST_STEADY = "LST_STEADY";
        public const string LST_PULSED = "LST_PULSED";
        public const string SSEN_LOW = "SSEN_LOW";
        public const string SSEN_MEDIUM = "SSEN_MEDIUM";
        public const string SSEN_HIGH = "SSEN_HIGH";
        /// <summary>
        /// E0 to E7 each end in a single digit, so ordinal sorting keeps them in numeric order.
        /// SEN_MIDLE further down shares the SEN_ prefix but is a separate token.
        /// </summary>
        public const string SEN_DS240_E0 = "SEN_DS240_E0";
        public const string SEN_DS240_E1 = "SEN_DS240_E1";
        public const string SEN_DS240_E2 = "SEN_DS240_E2";
        public const string SEN_DS240_E3 = "SEN_DS240_E3";
        public const string SEN_DS240_E4 = "SEN_DS240_E4";
        public const string SEN_DS240_E5 = "SEN_DS240_E5";
        public const string SEN_DS240_E6 = "SEN_DS240_E6";
        public const string SEN_DS240_E7 = "SEN_DS240_E7";
        /// <summary>
        /// Sorted ordinally these come out as TB_DAYS, TB_HOURS, TB_MINUTES, TB_SECONDS, the
        /// reverse of the declared order, so any display order must be imposed explicitly.
        /// </summary>
        public const string TB_SECONDS = "TB_SECONDS";
        public const string TB_MINUTES = "TB_MINUTES";
        public const string TB_HOURS = "TB_HOURS";
        public const string TB_DAYS = "TB_DAYS";
        public const string AUTOMATIC_STATE_TRANSITION = "AUTOMATIC_STATE_TRANSITION";
        /// <summary>
        /// LT_NON_LATCHING shares its LT_ prefix with LT_PTT, LT_PBX and LT_EQ, so the prefix alone
        /// does not mark one set of options.
        /// </summary>
        public const string LT_NON_LATCHING = "LT_NON_LATCHING";
        public const string CURRENT_ADMIN_STATE = "CURRENT_ADMIN_STATE";
        /// <summary>
        /// PT_NONE, PT_ODD and PT_EVEN share the PT_ prefix with PT_DR2020 and the other PT_ values
        /// further down, so filtering on "PT_" mixes the two sets.
        /// </summary>
        public const string PT_NONE = "PT_NONE";
        public const string PT_ODD = "PT_ODD";
        public const string PT_EVEN = "PT_EVEN";
        public const string SEN_MIDLE = "SEN_MIDLE";
        /// <summary>
        /// Ordinal sorting gives SST_1, SST_10, SST_11, SST_2 … SST_9, because '1' sorts before '2'
        /// before length counts. For order 1 to 11, sort on the number parsed after the underscore,
        /// e.g. int.Parse("10") = 10.
        /// </summary>
        public const string SST_1 = "SST_1";
        public const string SST_2 = "SST_2";
        public const string SST_3 = "SST_3";
        public const string SST_4 = "SST_4";
        public const string SST_5 = "SST_5";
        public const string SST_6 = "SST_6";
        public const string SST_7 = "SST_7";
        public const string SST_8 = "SST_8";
        public const string SST_9 = "SST_9";
        public const string SST_10 = "SST_10";
        public const string SST_11 = "SST_11";
        public const string CTIE_CFG_REVERSE_POLARITY = "CTIE_CFG_REVERSE_POLARITY";
        public const string CTIE_CFG_LOCAL_ENERGY = "CTIE_CFG_LOCAL_ENERGY";
        public const string SO_US = "SO_US";
        public const string SO_UK = "SO_UK";
        /// <summary>
        /// Both the NAC_SP_ values and the NAC_SPW_ values begin with "NAC_SP", so
        /// StartsWith("NAC_SP") matches all six. Including the trailing underscore, as in "NAC_SP_"
        /// or "NAC_SPW_", keeps the two sets apart.
        /// </summary>
        public const string NAC_SP_GENTEX = "NAC_SP_GENTEX";
        public const string NAC_SP_WHEELLOCK = "NAC_SP_WHEELLOCK";
        public const string NAC_SP_NONE = "NAC_SP_NONE";
        public const string NT_ACOUSTIC = "NT_ACOUSTIC";
        public const string NT_OPTIC = "NT_OPTIC";
        public const string NT_MIXED = "NT_MIXED";
        public const string NAC_SPW_ON = "NAC_SPW_ON";
        public const string NAC_SPW_OFF = "NAC_SPW_OFF";
        public const string NAC_SPW_ISOLATED = "NAC_SPW_ISOLATED";
        public const string CRC_16 = "CRC_16";
        public const string CRC_NONE = "CRC_NONE";
        public const string LT_PTT = "LT_PTT";
        public const string LT_PBX = "LT_PBX";
        /// <summary>
        /// DM_TONE and DM_PULSE differ from the bare TONE and PULSE declared later, so a stored
        /// "TONE" does not equal DM_TONE. The DM_ prefix is also used by DM_BOTH, DM_CURRENT and
        /// DM_VOLTAGE.
        /// </summary>
        public const string DM_TONE = "DM_TONE";
        public const string DM_PULSE = "DM_PULSE";

        public const string EVT_NORMAL = "EVT_NORMAL";
        public const string EVT_NOISY = "EVT_NOISY";
        /// <summary>
        /// EQ and NEQ are declared here, LT_EQ and GT much later. LT_EQ carries the LT_ prefix that
        /// unrelated values also use, so these four cannot be found together by one prefix.
        /// </summary>
        public const string EQ = "EQ";
        public const string NEQ = "NEQ";
        /// <summary>
        /// The value is a single asterisk, not the name, so it never equals the text "All". Code
        /// that tests for it must compare against this constant.
        /// </summary>
        public const string All = "*";

        /// <summary>
        /// Eight walk-test values append _WALKTEST to the state words NORMAL, ON, OFF, TROUBLE,
        /// ALARM, FIRE, SUPERVISORY and WATER. The bypass, blocked and day sets below use fewer
        /// words, so appending a suffix to an arbitrary MP_ET_ value can name a token that is not
        /// declared; MP_ET_FIRE plus _BYPASS, for example.
        /// </summary>
        public const string MP_ET_NORMAL_WALKTEST = "MP_ET_NORMAL_WALKTEST";
        public const string MP_ET_ON_WALKTEST = "MP_ET_ON_WALKTEST";
        public const string MP_ET_OFF_WALKTEST = "MP_ET_OFF_WALKTEST";
        public const string MP_ET_TROUBLE_WALKTEST = "MP_ET_TROUBLE_WALKTEST";
        public const string MP_ET_ALARM_WALKTEST = "MP_ET_ALARM_WALKTEST";
        public const string MP_ET_FIRE_WALKTEST = "MP_ET_FIRE_WALKTEST";
        public const string MP_ET_SUPERVISORY_WALKTEST = "MP_ET_SUPERVISORY_WALKTEST";
        public const string MP_ET_WATER_WALKTEST = "MP_ET_WATER_WALKTEST";

        public const string MP_ET_NORMAL_BYPASS = "MP_ET_NORMAL_BYPASS";
        /// <summary>
        /// These two values differ from their names in case, since they begin with a lower-case c.
        /// Ordinal equality with "C_BYPASS" fails, and only the constant itself or a
        /// case-insensitive comparison matches.
        /// </summary>
        public const string C_BYPASS = "c_BYPASS";
        public const string C_BLOCKED = "c_BLOCKED";
        public const string MP_ET_TROUBLE_BYPASS = "MP_ET_TROUBLE_BYPASS";
        public const string MP_ET_ALARM_BYPASS = "MP_ET_ALARM_BYPASS";
        public const string MP_ET_NORMAL_BLOCKED = "MP_ET_NORMAL_BLOCKED";
        public const string MP_ET_TROUBLE_BLOCKED = "MP_ET_TROUBLE_BLOCKED";
        public const string MP_ET_ALARM_BLOCKED = "MP_ET_ALARM_BLOCKED";
        /// <summary>
        /// Day variants exist only for NORMAL and ALARM, against the three base words (NORMAL,
        /// TROUBLE, ALARM) of the bypass and blocked sets.
        /// </summary>
        public const string MP_ET_NORMAL_DAY = "MP_ET_NORMAL_DAY";
        public const string MP_ET_ALARM_DAY = "MP_ET_ALARM_DAY";

        /// <summary>
        /// The plain MP_ET_ states. ACTIVATION_BYPASS and ACTIVATION_BLOCKED at the end of this
        /// block add a fourth base word to the bypass and blocked forms declared above.
        /// </summary>
        public const string MP_ET_NORMAL = "MP_ET_NORMAL";
        public const string MP_ET_TROUBLE = "MP_ET_TROUBLE";
        public const string MP_ET_FIRE = "MP_ET_FIRE";
        public const string MP_ET_FIRE_PRE = "MP_ET_FIRE_PRE";
        public const string MP_ET_INFO_ALARM = "MP_ET_INFO_ALARM";
        public const string MP_ET_HEAT = "MP_ET_HEAT";
        public const string MP_ET_SUPERVISORY = "MP_ET_SUPERVISORY";
        public const string MP_ET_SMOKE = "MP_ET_SMOKE";
        public const string MP_ET_ACTIVATION = "MP_ET_ACTIVATION";
        public const string MP_ET_ACTIVATION_FAILED = "MP_ET_ACTIVATION_FAILED";
        public const string MP_ET_TAMPER = "MP_ET_TAMPER";
        public const string MP_ET_COVER_OPEN = "MP_ET_COVER_OPEN";
        public const string MP_ET_PAPER_OUT = "MP_ET_PAPER_OUT";
        public const string MP_ET_WARNING = "MP_ET_WARNING";
        public const string MP_ET_WARNING_HEAT = "MP_ET_WARNING_HEAT";
        public const string MP_ET_WARNING_SMOKE = "MP_ET_WARNING_SMOKE";
        public const string MP_ET_ON = "MP_ET_ON";
        public const string MP_ET_WATCHDOGRESTART = "MP_ET_WATCHDOGRESTART";
        public const string MP_ET_OFF = "MP_ET_OFF";
        public const string MP_ET_POLLUTION = "MP_ET_POLLUTION";
        public const string MP_ET_WATER = "MP_ET_WATER";
        public const string MP_ET_PAS = "MP_ET_PAS";
        public const string MP_ET_PAS_ACKNOWLEDGE = "MP_ET_PAS_ACKNOWLEDGE";
        public const string MP_ET_POWERFAIL = "MP_ET_POWERFAIL";
        public const string MP_ET_PAS_WAIT_FOR_ACK = "MP_ET_PAS_WAIT_FOR_ACK";
        public const string MP_ET_PAS_INVESTIGATE = "MP_ET_PAS_INVESTIGATE";
        public const string MP_ET_POLLUTION_LIGHT = "MP_ET_POLLUTION_LIGHT";
        public const string MP_ET_VERIFY_FIRE = "MP_ET_VERIFY_FIRE";
        public const string MP_ET_TROUBLE_LIGHT = "MP_ET_TROUBLE_LIGHT";
        public const string MP_ET_ACTIVATION_BYPASS = "MP_ET_ACTIVATION_BYPASS";
        public const string MP_ET_ACTIVATION_BLOCKED = "MP_ET_ACTIVATION_BLOCKED";
        /// <summary>
        /// COUNTER, CONDITION_COUNTER, TRIGGER_COUNTER, DEVCOUNTER and OPM_SI_COUNTER are five
        /// distinct values, so each must be compared separately.
        /// </summary>
        public const string COUNTER = "COUNTER";
        /// <summary>
        /// MP_CMD_ values appear in this block and again later (MP_CMD_SILENCE, MP_CMD_LOGIN,
        /// MP_CMD_LOGOFF), so a full list of these tokens has to be gathered by prefix, not from
        /// this block alone.
        /// </summary>
        public const string MP_CMD_NONE = "MP_CMD_NONE";
        public const string MP_CMD_WALKTEST = "MP_CMD_WALKTEST";
        public const string MP_CMD_WALKTEST_SIMULTANEOUS = "MP_CMD_WALKTEST_SIMULTANEOUS";
        public const string MP_CMD_BYPASS = "MP_CMD_BYPASS";
        public const string MP_CMD_BYPASS_BY_FBF = "MP_CMD_BYPASS_BY_FBF";
        public const string MP_CMD_BLOCKED = "MP_CMD_BLOCKED";
        public const string MP_CMD_ALTER_SENSITIVITY = "MP_CMD_ALTER_SENSITIVITY";

        public const string MP_CMD_DAYMODE = "MP_CMD_DAYMODE";
        public const string MP_CMD_DRILL = "MP_CMD_DRILL";
        public const string MP_CMD_BUTTON_CTRL = "MP_CMD_BUTTON_CTRL";
        public const string MP_CMD_NORMAL = "MP_CMD_NORMAL";
        public const string MP_CMD_CONFIG = "MP_CMD_CONFIG";
        public const string MP_CMD_RESET = "MP_CMD_RESET";
        /// <summary>
        /// MP_CMD_RESET_SCOPE begins with MP_CMD_RESET, so StartsWith(MP_CMD_RESET) accepts both;
        /// compare the whole value to tell them apart.
        /// </summary>
        public const string MP_CMD_RESET_SCOPE = "MP_CMD_RESET_SCOPE";
        public const string MP_CMD_ACK = "MP_CMD_ACK";
        public const string LT_EQ = "LT_EQ";
        public const string GT = "GT";
        /// <summary>
        /// PT_DR2020_BUILTIN begins with PT_DR2020, so a prefix test for the shorter value also
        /// accepts the longer one.
        /// </summary>
        public const string PT_DR2020 = "PT_DR2020";
        public const string PT_DR2020_BUILTIN = "PT_DR2020_BUILTIN";
        public const string PT_XON_XOF = "PT_XON_XOF";
        public const string PT_NET_PRINTER = "PT_NET_PRINTER";
        public const string PP_NONE = "PP_NONE";
        public const string PP_NO_PAPER_END = "PP_NO_PAPER_END";
        public const string PP_PAPER_END = "PP_PAPER_END";
        public const string DEVCOUNTER = "DEVCOUNTER";

        /// <summary>
        /// Declared ON, OFF, SLOW, MEDIUM, FAST, but ordinal sorting gives FAST, MEDIUM, OFF, ON,
        /// SLOW, so lists shown in declared order need an explicit ordering.
        /// </summary>
        public const string SDL_AT_ON = "SDL_AT_ON";
        public const string SDL_AT_OFF = "SDL_AT_OFF";
        public const string SDL_AT_SLOW = "SDL_AT_SLOW";
        public const string SDL_AT_MEDIUM = "SDL_AT_MEDIUM";
        public const string SDL_AT_FAST = "SDL_AT_FAST";
        /// <summary>
        /// Several UET_ values are prefixes of others: UET_BGUE40 of UET_BGUE4030 and UET_TF2F of
        /// UET_TF2F_OLD. Only whole-value equality picks exactly one.
        /// </summary>
        public const string UET_GUE101B = "UET_GUE101B";
        public const string UET_BGUE20 = "UET_BGUE20";
        public const string UET_BGUEGH = "UET_BGUEGH";
        public const string UET_BGUE30 = "UET_BGUE30";
        public const string UET_BGUE4030 = "UET_BGUE4030";
        public const string UET_BGUE40 = "UET_BGUE40";
        public const string UET_TF2F = "UET_TF2F";
        public const string UET_TF2F_OLD = "UET_TF2F_OLD";
        public const string UET_MDLF = "UET_MDLF";
        public const string UET_UEFDT = "UET_UEFDT";
        public const string UET_TUS35 = "UET_TUS35";
        public const string UET_AT2000 = "UET_AT2000";
        public const string UET_AT3000 = "UET_AT3000";
        public const string UET_AT5000 = "UET_AT5000";
        public const string UET_CUSTOM = "UET_CUSTOM";
        public const string SVT_12V = "SVT_12V";
        public const string SVT_24V = "SVT_24V";
        /// <summary>
        /// MP_ACT_ values are declared here and again later (TROUBLE, TEST, HEAT_ON, HEAT_OFF),
        /// eight in all.
        /// </summary>
        public const string MP_ACT_LOG = "MP_ACT_LOG";
        public const string MP_ACT_SWITCHON = "MP_ACT_SWITCHON";
        public const string MP_ACT_SWITCHOFF = "MP_ACT_SWITCHOFF";
        public const string MP_ACT_AUTOMATIC = "MP_ACT_AUTOMATIC";
        /// <summary>
        /// MP_ACM_ values are split across three places: eight here, MP_ACM_NONE after the
        /// weekdays, and eleven more further down, twenty in total.
        /// </summary>
        public const string MP_ACM_UK_ALERT = "MP_ACM_UK_ALERT";
        public const string MP_ACM_BS5839EVACUATE = "MP_ACM_BS5839EVACUATE";
        /// <summary>
        /// Name and value share this exact spelling; changing either to another spelling breaks
        /// equality with values already stored under the current text.
        /// </summary>
        public const string MP_ACM_CONTINOUS = "MP_ACM_CONTINOUS";
        public const string MP_ACM_CALIFORNIA_CODED = "MP_ACM_CALIFORNIA_CODED";
        public const string MP_ACM_CODED = "MP_ACM_CODED";
        public const string MP_ACM_CODE3 = "MP_ACM_CODE3";
        /// <summary>
        /// Ordinal sorting puts MARCHTIME_120 before MARCHTIME_60, because '1' precedes '6', so
        /// numeric order needs the trailing number parsed.
        /// </summary>
        public const string MP_ACM_MARCHTIME_60 = "MP_ACM_MARCHTIME_60";
        public const string MP_ACM_MARCHTIME_120 = "MP_ACM_MARCHTIME_120";
        public const string MP_CMD_SILENCE = "MP_CMD_SILENCE";
        /// <summary>
        /// This carries MP_SI_, not OPM_SI_, so it is not in the OPM_SI collection, which holds the
        /// separate token OPM_SI_HISTORY.
        /// </summary>
        public const string MP_SI_HISTORY = "MP_SI_HISTORY";
        /// <summary>
        /// FAT_2000, FAT and MTS_FAT are three different values; equality with one does not match
        /// the others.
        /// </summary>
        public const string FAT_2000 = "FAT_2000";

        public const string MP_ACT_TROUBLE = "MP_ACT_TROUBLE";
        /// <summary>
        /// Twelve MSEN_ values are declared here, and four more appear further down, sixteen in
        /// total. MSEN_CONFERNCE_HALL keeps the same spelling in name and value, and matching must
        /// use that text.
        /// </summary>
        public const string MSEN_THEATRE = "MSEN_THEATRE";
        public const string MSEN_WAREHOUSE = "MSEN_WAREHOUSE";
        public const string MSEN_OFFICE_SMOKER = "MSEN_OFFICE_SMOKER";
        public const string MSEN_CONFERNCE_HALL = "MSEN_CONFERNCE_HALL";
        public const string MSEN_OFFICE_AFTER = "MSEN_OFFICE_AFTER";
        public const string MSEN_SCHOOL = "MSEN_SCHOOL";
        public const string MSEN_GARAGES = "MSEN_GARAGES";
        public const string MSEN_KITCHEN_ACTIVE = "MSEN_KITCHEN_ACTIVE";
        public const string MSEN_PRODUCTION = "MSEN_PRODUCTION";
        public const string MSEN_EDP = "MSEN_EDP";
        public const string MSEN_HIGH_STORAGE = "MSEN_HIGH_STORAGE";
        public const string MSEN_OFFICE_DAYMODE = "MSEN_OFFICE_DAYMODE";
        public const string LSN_CLASSIC = "LSN_CLASSIC";
        public const string LSN_EXTENDED = "LSN_EXTENDED";
        public const string LSN_TTAP = "LSN_TTAP";

        /// <summary>
        /// Each OPM_CDT_, OPM_ACT_ and OPM_SI_ set ends with a MATCHALL token. Nothing in this
        /// class gives it any matching behaviour; it is an ordinary string, and any special meaning
        /// comes from the code that compares against it.
        /// </summary>
        public const string OPM_CDT_ADMIN = "OPM_CDT_ADMIN";
        public const string OPM_CDT_DIAG = "OPM_CDT_DIAG";
        public const string OPM_CDT_ACTIVATION = "OPM_CDT_ACTIVATION";
        public const string OPM_CDT_PRINT = "OPM_CDT_PRINT";
        public const string OPM_CDT_LOG = "OPM_CDT_LOG";
        public const string OPM_CDT_RESET = "OPM_CDT_RESET";
        public const string OPM_CDT_ACK = "OPM_CDT_ACK";
        public const string OPM_CDT_DISPLAY = "OPM_CDT_DISPLAY";
        public const string OPM_CDT_CONFIGURE = "OPM_CDT_CONFIGURE";
        public const string OPM_CDT_MATCHALL = "OPM_CDT_MATCHALL";

        /// <summary>
        /// Twenty-three OPM_ACT_ values are declared contiguously here, with OPM_ACT_UNKNOWN and
        /// OPM_ACT_ENABLE placed just before the MATCHALL token.
        /// </summary>
        public const string OPM_ACT_VIEW = "OPM_ACT_VIEW";
        public const string OPM_ACT_BYPASS = "OPM_ACT_BYPASS";
        public const string OPM_ACT_BLOCKED = "OPM_ACT_BLOCKED";
        public const string OPM_ACT_WALKTEST = "OPM_ACT_WALKTEST";
        public const string OPM_ACT_DAYMODE = "OPM_ACT_DAYMODE";
        public const string OPM_ACT_MONITOR = "OPM_ACT_MONITOR";
        public const string OPM_ACT_ALTER_SENSITIVITY = "OPM_ACT_ALTER_SENSITIVITY";
        public const string OPM_ACT_SILENCE = "OPM_ACT_SILENCE";
        public const string OPM_ACT_MUTING = "OPM_ACT_MUTING";
        public const string OPM_ACT_DRILL = "OPM_ACT_DRILL";
        public const string OPM_ACT_CONTINUOUS = "OPM_ACT_CONTINUOUS";
        public const string OPM_ACT_MANUAL_ALARM = "OPM_ACT_MANUAL_ALARM";
        public const string OPM_ACT_MESSAGE_TYPE = "OPM_ACT_MESSAGE_TYPE";
        public const string OPM_ACT_SYSTEM = "OPM_ACT_SYSTEM";
        public const string OPM_ACT_SINGLE = "OPM_ACT_SINGLE";
        public const string OPM_ACT_CONFIGURE = "OPM_ACT_CONFIGURE";
        public const string OPM_ACT_NEW = "OPM_ACT_NEW";
        public const string OPM_ACT_CHANGE = "OPM_ACT_CHANGE";
        public const string OPM_ACT_DELETE = "OPM_ACT_DELETE";
        public const string OPM_ACT_RESET = "OPM_ACT_RESET";
        public const string OPM_ACT_UNKNOWN = "OPM_ACT_UNKNOWN";
        public const string OPM_ACT_ENABLE = "OPM_ACT_ENABLE";
        public const string OPM_ACT_MATCHALL = "OPM_ACT_MATCHALL";

        /// <summary>
        /// These fifty OPM_SI_ constants, together with OPM_SI_MONITORING declared near the end,
        /// are exactly the fifty-one entries of the OPM_SI collection, which lists them in this
        /// same order with MONITORING last.
        /// </summary>
        public const string OPM_SI_PANEL = "OPM_SI_PANEL";
        public const string OPM_SI_POINT = "OPM_SI_POINT";
        public const string OPM_SI_MODULE = "OPM_SI_MODULE";
        public const string OPM_SI_COUPLER = "OPM_SI_COUPLER";
        public const string OPM_SI_CONTROL = "OPM_SI_CONTROL";
        public const string OPM_SI_INPUT = "OPM_SI_INPUT";
        public const string OPM_SI_CITYTIE = "OPM_SI_CITYTIE";
        public const string OPM_SI_FIREEXTINGUISHER = "OPM_SI_FIREEXTINGUISHER";
        public const string OPM_SI_UART = "OPM_SI_UART";
        public const string OPM_SI_SOUNDER = "OPM_SI_SOUNDER";
        public const string OPM_SI_STROBE = "OPM_SI_STROBE";
        public const string OPM_SI_NAC = "OPM_SI_NAC";
        public const string OPM_SI_BUZZER = "OPM_SI_BUZZER";
        public const string OPM_SI_AUXPOWER = "OPM_SI_AUXPOWER";
        public const string OPM_SI_BATTERY = "OPM_SI_BATTERY";
        public const string OPM_SI_MAINPOWER = "OPM_SI_MAINPOWER";
        public const string OPM_SI_RAILPOWER = "OPM_SI_RAILPOWER";
        public const string OPM_SI_GROUND = "OPM_SI_GROUND";
        public const string OPM_SI_MEMORY = "OPM_SI_MEMORY";
        public const string OPM_SI_DOORHOLDER = "OPM_SI_DOORHOLDER";
        public const string OPM_SI_HVAC = "OPM_SI_HVAC";
        public const string OPM_SI_KEYDEPOT = "OPM_SI_KEYDEPOT";
        public const string OPM_SI_FBF = "OPM_SI_FBF";
        public const string OPM_SI_DIALER = "OPM_SI_DIALER";
        public const string OPM_SI_STATUS = "OPM_SI_STATUS";
        public const string OPM_SI_PRINTER = "OPM_SI_PRINTER";
        public const string OPM_SI_RAMV = "OPM_SI_RAMV";
        public const string OPM_SI_NETWORK = "OPM_SI_NETWORK";
        public const string OPM_SI_TRANSFER = "OPM_SI_TRANSFER";
        public const string OPM_SI_DIAGNOSTICS = "OPM_SI_DIAGNOSTICS";
        public const string OPM_SI_HISTORY = "OPM_SI_HISTORY";
        public const string OPM_SI_SET = "OPM_SI_SET";
        public const string OPM_SI_COUNTER = "OPM_SI_COUNTER";
        public const string OPM_SI_TIMER = "OPM_SI_TIMER";
        public const string OPM_SI_ZONE = "OPM_SI_ZONE";
        public const string OPM_SI_LIST = "OPM_SI_LIST";
        public const string OPM_SI_LOOP = "OPM_SI_LOOP";
        public const string OPM_SI_RELAY = "OPM_SI_RELAY";
        public const string OPM_SI_WT_GROUP = "OPM_SI_WT_GROUP";
        public const string OPM_SI_CONV_ZONE = "OPM_SI_CONV_ZONE";
        public const string OPM_SI_BYPASS_GROUP = "OPM_SI_BYPASS_GROUP";
        public const string OPM_SI_BLOCK_GROUP = "OPM_SI_BLOCK_GROUP";
        public const string OPM_SI_PROCESS = "OPM_SI_PROCESS";
        public const string OPM_SI_QUEUE = "OPM_SI_QUEUE";
        public const string OPM_SI_MMIREPORT = "OPM_SI_MMIREPORT";
        public const string OPM_SI_SYSTEM_TIME = "OPM_SI_SYSTEM_TIME";
        public const string OPM_SI_TIME_CONTROL = "OPM_SI_TIME_CONTROL";
        public const string OPM_SI_PASSWORD = "OPM_SI_PASSWORD";
        public const string OPM_SI_MENU = "OPM_SI_MENU";
        public const string OPM_SI_MATCHALL = "OPM_SI_MATCHALL";
        public const string MT_AT2000ISDN = "MT_AT2000ISDN";
        public const string MT_AT3000ISDN = "MT_AT3000ISDN";
        public const string MT_ELSA_MICROLINK = "MT_ELSA_MICROLINK";
        public const string MT_ELSA_56K = "MT_ELSA_56K";
        public const string MT_OTHER = "MT_OTHER";
        /// <summary>
        /// TSEN_A1 is a prefix of TSEN_A1R, so StartsWith("TSEN_A1") matches both; compare whole
        /// values to select one.
        /// </summary>
        public const string TSEN_A2R = "TSEN_A2R";
        public const string TSEN_A2S = "TSEN_A2S";
        public const string TSEN_BR = "TSEN_BR";
        public const string TSEN_BS = "TSEN_BS";
        public const string TSEN_A1R = "TSEN_A1R";
        public const string TSEN_A1 = "TSEN_A1";
        public const string MP_ACT_TEST = "MP_ACT_TEST";

        /// <summary>
        /// Fifty-six TCU_ values follow. Most repeat their names, but US_THANKSGIVING,
        /// CHRISTMAS_EVE and CHRISTMAS_DAY below do not, so never derive stored text from the
        /// constant names here.
        /// </summary>
        public const string TCU_NEW_YEARS_DAY = "TCU_NEW_YEARS_DAY";
        public const string TCU_EPIPHANY = "TCU_EPIPHANY";
        public const string TCU_MARTIN_LUTHER_KING = "TCU_MARTIN_LUTHER_KING";
        public const string TCU_GROUNDHOG_DAY = "TCU_GROUNDHOG_DAY";
        public const string TCU_LINCOLNS_BIRTHDAY = "TCU_LINCOLNS_BIRTHDAY";
        public const string TCU_VALENTINE_DAY = "TCU_VALENTINE_DAY";
        public const string TCU_PRESIDENTS_DAY = "TCU_PRESIDENTS_DAY";
        public const string TCU_ST_PATRICKS_DAY = "TCU_ST_PATRICKS_DAY";
        public const string TCU_GOOD_FRIDAY = "TCU_GOOD_FRIDAY";
        public const string TCU_EASTER_SUNDAY = "TCU_EASTER_SUNDAY";
        public const string TCU_EASTER_MONDAY = "TCU_EASTER_MONDAY";
        public const string TCU_MAY_DAY = "TCU_MAY_DAY";
        public const string TCU_MAY_BANKHOLIDAY = "TCU_MAY_BANKHOLIDAY";
        public const string TCU_MOTHERS_DAY = "TCU_MOTHERS_DAY";
        public const string TCU_ASCENSION_DAY = "TCU_ASCENSION_DAY";
        public const string TCU_SPRING_BANKHOLIDAY = "TCU_SPRING_BANKHOLIDAY";
        public const string TCU_MEMORIAL_DAY = "TCU_MEMORIAL_DAY";
        public const string TCU_WHITSUNDAY = "TCU_WHITSUNDAY";
        public const string TCU_WHITMONDAY = "TCU_WHITMONDAY";
        public const string TCU_CORPUS_CHRISTI = "TCU_CORPUS_CHRISTI";
        public const string TCU_US_FLAG_DAY = "TCU_US_FLAG_DAY";
        public const string TCU_FATHERS_DAY = "TCU_FATHERS_DAY";
        public const string TCU_US_INDEPENDENCE_DAY = "TCU_US_INDEPENDENCE_DAY";
        public const string TCU_BATTLE_OF_BOYNE = "TCU_BATTLE_OF_BOYNE";
        public const string TCU_ASSUMPTION_DAY = "TCU_ASSUMPTION_DAY";
        public const string TCU_LATE_SUMMER_HOLIDAY = "TCU_LATE_SUMMER_HOLIDAY";
        public const string TCU_US_LABOUR_DAY = "TCU_US_LABOUR_DAY";
        public const string TCU_GERMAN_UNITY = "TCU_GERMAN_UNITY";
        public const string TCU_COLUMBUS_DAY = "TCU_COLUMBUS_DAY";
        public const string TCU_HALLOWEEN = "TCU_HALLOWEEN";
        public const string TCU_ALL_SAINTS = "TCU_ALL_SAINTS";
        public const string TCU_ELECTION_DAY = "TCU_ELECTION_DAY";
        public const string TCU_REMEMBRANCE_DAY = "TCU_REMEMBRANCE_DAY";
        public const string TCU_VETERANS_DAY = "TCU_VETERANS_DAY";
        public const string TCU_DAY_OF_PRAYER = "TCU_DAY_OF_PRAYER";
        /// <summary>
        /// The value ends in _DAY although the name does not. Text built from the name gives
        /// "TCU_US_THANKSGIVING", which does not equal this value.
        /// </summary>
        public const string TCU_US_THANKSGIVING = "TCU_US_THANKSGIVING_DAY";
        /// <summary>
        /// This value and the next read TCU_CHRISMAS_…, not the CHRISTMAS of their names. Only the
        /// constants themselves, not strings derived from the names, match stored values.
        /// </summary>
        public const string TCU_CHRISTMAS_EVE = "TCU_CHRISMAS_EVE";
        public const string TCU_CHRISTMAS_DAY = "TCU_CHRISMAS_DAY";
        public const string TCU_BOXING_DAY = "TCU_BOXING_DAY";
        public const string TCU_NEW_YEARS_EVE = "TCU_NEW_YEARS_EVE";
        public const string TCU_BRITISH_COLUMBIA_DAY = "TCU_BRITISH_COLUMBIA_DAY";
        public const string TCU_CANADA_DAY = "TCU_CANADA_DAY";
        public const string TCU_DISCOVERY_DAY = "TCU_DISCOVERY_DAY";
        public const string TCU_FAMILY_DAY = "TCU_FAMILY_DAY";
        public const string TCU_FIRST_MON_IN_AUG = "TCU_FIRST_MON_IN_AUG";
        public const string TCU_MEMORIAL_DAY_NEWF = "TCU_MEMORIAL_DAY_NEWF";
        public const string TCU_NEW_BRUNSWICK_DAY = "TCU_NEW_BRUNSWICK_DAY";
        public const string TCU_QUEBEC_NATIONAL_DAY = "TCU_QUEBEC_NATIONAL_DAY";
        public const string TCU_ST_JEAN_BAPTISTE = "TCU_ST_JEAN_BAPTISTE";
        public const string TCU_SASKATCHEWAN_DAY = "TCU_SASKATCHEWAN_DAY";
        public const string TCU_CAN_THANKSGIVING = "TCU_CAN_THANKSGIVING";
        public const string TCU_VICTORIA_DAY = "TCU_VICTORIA_DAY";
        public const string TCU_ARMISTICE_DAY = "TCU_ARMISTICE_DAY";
        public const string TCU_FR_NATIONAL_DAY = "TCU_FR_NATIONAL_DAY";
        public const string TCU_QUINQUAGESIMA = "TCU_QUINQUAGESIMA";
        public const string TCU_VICTORY_DAY = "TCU_VICTORY_DAY";
        /// <summary>
        /// Ordinal sorting gives FRIDAY, MONDAY, SATURDAY, SUNDAY, THURSDAY, TUESDAY, WEDNESDAY, so
        /// the caller must impose weekday order.
        /// </summary>
        public const string WD_MONDAY = "WD_MONDAY";
        public const string WD_TUESDAY = "WD_TUESDAY";
        public const string WD_WEDNESDAY = "WD_WEDNESDAY";
        public const string WD_THURSDAY = "WD_THURSDAY";
        public const string WD_FRIDAY = "WD_FRIDAY";
        public const string WD_SATURDAY = "WD_SATURDAY";
        public const string WD_SUNDAY = "WD_SUNDAY";
        /// <summary>
        /// MP_ACM_NONE is declared here, apart from the other MP_ACM_ values, so it is found only
        /// by its prefix or by name.
        /// </summary>
        public const string MP_ACM_NONE = "MP_ACM_NONE";

        public const string FMT_SIA110 = "FMT_SIA110";
        public const string FMT_SIA300 = "FMT_SIA300";
        public const string FMT_MODEM3A = "FMT_MODEM3A";
        public const string FMT_CID = "FMT_CID";
        public const string FMT_MODE4 = "FMT_MODE4";
        public const string FMT_ASCII = "FMT_ASCII";
        public const string DM_BOTH = "DM_BOTH";
        /// <summary>
        /// Each of NONE, BLINK and STEADY also has a _NO_STANDBY form, and the base value is a
        /// prefix of it. LP_NONE matches the start of LP_NONE_NO_STANDBY, so prefix tests accept
        /// both forms.
        /// </summary>
        public const string LP_NONE = "LP_NONE";
        public const string LP_BLINK = "LP_BLINK";
        public const string LP_STEADY = "LP_STEADY";
        public const string LP_NONE_NO_STANDBY = "LP_NONE_NO_STANDBY";
        public const string LP_BLINK_NO_STANDBY = "LP_BLINK_NO_STANDBY";
        public const string LP_STEADY_NO_STANDBY = "LP_STEADY_NO_STANDBY";
        /// <summary>
        /// OSEN_1 to OSEN_5 stay in numeric order when sorted ordinally. OSEN_DISABLE sorts after
        /// them because 'D' follows the digits.
        /// </summary>
        public const string OSEN_1 = "OSEN_1";
        public const string OSEN_2 = "OSEN_2";
        public const string OSEN_3 = "OSEN_3";
        public const string OSEN_4 = "OSEN_4";
        public const string OSEN_5 = "OSEN_5";
        public const string OSEN_DISABLE = "OSEN_DISABLE";
        /// <summary>
        /// Temperatures pair a plain …F value with a longer one, and all share three-digit numbers,
        /// so ordinal sorting keeps them in ascending order. USTSEN_DISABLE sorts last.
        /// </summary>
        public const string USTSEN_135F = "USTSEN_135F";
        public const string USTSEN_135FROR = "USTSEN_135FROR";
        public const string USTSEN_145F = "USTSEN_145F";
        public const string USTSEN_145FROR = "USTSEN_145FROR";
        public const string USTSEN_155F = "USTSEN_155F";
        public const string USTSEN_155FROR = "USTSEN_155FROR";
        public const string USTSEN_165F = "USTSEN_165F";
        /// <summary>
        /// Unlike the other pairs, the second value for 165 ends in FRO. Appending ROR to the
        /// USTSEN_165F text gives "USTSEN_165FROR", which does not equal this; use the constant.
        /// </summary>
        public const string USTSEN_165FRO = "USTSEN_165FRO";
        public const string USTSEN_175F = "USTSEN_175F";
        public const string USTSEN_175FROR = "USTSEN_175FROR";
        public const string USTSEN_185F = "USTSEN_185F";
        public const string USTSEN_185FROR = "USTSEN_185FROR";
        public const string USTSEN_195F = "USTSEN_195F";
        public const string USTSEN_195FROR = "USTSEN_195FROR";
        public const string USTSEN_DISABLE = "USTSEN_DISABLE";
        /// <summary>
        /// Ordinal sorting gives F0, F1, F10, F11, F12, F2 … F9. For numeric order, sort on the
        /// number after F, e.g. int.Parse("12") = 12.
        /// </summary>
        public const string F0 = "F0";
        public const string F1 = "F1";
        public const string F2 = "F2";
        public const string F3 = "F3";
        public const string F4 = "F4";
        public const string F5 = "F5";
        public const string F6 = "F6";
        public const string F7 = "F7";
        public const string F8 = "F8";
        public const string F9 = "F9";
        public const string F10 = "F10";
        public const string F11 = "F11";
        public const string F12 = "F12";

        public const string DM_CURRENT = "DM_CURRENT";
        public const string DM_VOLTAGE = "DM_VOLTAGE";

        public const string RM_PANEL_RESET = "RM_PANEL_RESET";
        public const string RM_USAGE_TYPE = "RM_USAGE_TYPE";
        public const string RM_MENU = "RM_MENU";
        /// <summary>
        /// Month values are plain capitalised English words with no prefix. Ordinal sorting puts
        /// April first and September last, so calendar order must come from the caller.
        /// </summary>
        public const string January = "January";
        public const string February = "February";
        public const string March = "March";
        public const string April = "April";
        public const string May = "May";
        public const string June = "June";
        public const string July = "July";
        public const string August = "August";
        public const string September = "September";
        public const string October = "October";
        public const string November = "November";
        public const string December = "December";

        public const string TRIGGER_STATE = "TRIGGER_STATE";
        public const string TRIGGER_REMOTE = "TRIGGER_REMOTE";
        public const string TRIGGER_COUNTER = "TRIGGER_COUNTER";
        public const string TRIGGER_ADMIN = "TRIGGER_ADMIN";
        public const string TRIGGER_USER = "TRIGGER_USER";

        /// <summary>
        /// CONDITION_COUNTER repeats its name, but the next constant does not.
        /// </summary>
        public const string CONDITION_COUNTER = "CONDITION_COUNTER";
        /// <summary>
        /// The value is MP_SI_SUPERIOR, not the name's text. It carries MP_SI_, not OPM_SI_, so it
        /// is not part of the OPM_SI collection.
        /// </summary>
        public const string CONDITION_STATE = "MP_SI_SUPERIOR";
        /// <summary>
        /// These hold decimal digits as text, and ordinal comparison orders them "15", "240", "80".
        /// Compare numerically after parsing: int.Parse(NUM240) gives 240, which is larger than 80.
        /// </summary>
        public const string NUM15 = "15";
        public const string NUM80 = "80";
        public const string NUM240 = "240";
        public const string MP_CMD_LOGIN = "MP_CMD_LOGIN";
        public const string MP_CMD_LOGOFF = "MP_CMD_LOGOFF";

        /// <summary>
        /// Four more MSEN_ values, bringing the total to sixteen.
        /// </summary>
        public const string MSEN_OPTICAL_ONLY = "MSEN_OPTICAL_ONLY";
        public const string MSEN_TDIFF_ONLY = "MSEN_TDIFF_ONLY";
        public const string MSEN_TMAX_ONLY = "MSEN_TMAX_ONLY";
        public const string MSEN_OPTIC_CHEMICAL = "MSEN_OPTIC_CHEMICAL";
        /// <summary>
        /// Eleven more MP_ACM_ values. GB_BS5839_2 is declared before GB_BS5839_1, so the declared
        /// order is not numeric.
        /// </summary>
        public const string MP_ACM_SWE_ALARM = "MP_ACM_SWE_ALARM";
        public const string MP_ACM_GB_BS5839_2 = "MP_ACM_GB_BS5839_2";
        public const string MP_ACM_FR_ALARM = "MP_ACM_FR_ALARM";
        public const string MP_ACM_INTERMITTENT = "MP_ACM_INTERMITTENT";
        public const string MP_ACM_PULS_1 = "MP_ACM_PULS_1";
        public const string MP_ACM_PULS_USA_1 = "MP_ACM_PULS_USA_1";
        public const string MP_ACM_PULS_USA_2 = "MP_ACM_PULS_USA_2";
        public const string MP_ACM_DE_DIN = "MP_ACM_DE_DIN";
        public const string MP_ACM_GB_BS5839_1 = "MP_ACM_GB_BS5839_1";
        public const string MP_ACM_AUS_AS2220 = "MP_ACM_AUS_AS2220";
        public const string MP_ACM_NL_ALARM = "MP_ACM_NL_ALARM";
        public const string MP_ACT_HEAT_ON = "MP_ACT_HEAT_ON";
        public const string MP_ACT_HEAT_OFF = "MP_ACT_HEAT_OFF";

        public const string TONE = "TONE";
        public const string PULSE = "PULSE";
        public const string MP_ST_RAS = "MP_ST_RAS";
        public const string RESISTANCE_1 = "RESISTANCE_1";
        public const string RESISTANCE_2 = "RESISTANCE_2";
        public const string RESISTANCE_3 = "RESISTANCE_3";
        /// <summary>
        /// The ADI_ values repeat their names character for character, including the hex part and
        /// doubled underscores. Any reformatting, such as collapsing underscores, breaks equality.
        /// </summary>
        public const string ADI_0x03_LQNDBU = "ADI_0x03_LQNDBU";
        public const string ADI_0x00_L_N__U = "ADI_0x00_L_N__U";
        public const string ADI_0x06_L_ND_U = "ADI_0x06_L_ND_U";
        public const string ADI_0x0B_LQHDBU = "ADI_0x0B_LQHDBU";
        public const string ADI_0x08__N__U = "ADI_0x08__N__U";
        public const string ADI_0x0E__ND_U = "ADI_0x0E__ND_U";
        public const string VOLTAGE_1 = "VOLTAGE_1";

        /// <summary>
        /// FAT, FMS, UGM and FBF are short whole values. The MTS_ values below contain the same
        /// letters inside longer text, so equality with FAT does not match MTS_FAT.
        /// </summary>
        public const string FAT = "FAT";
        public const string FMS = "FMS";
        public const string UGM = "UGM";
        public const string FBF = "FBF";

        /// <summary>
        /// MTS_ values are free text with spaces, parentheses, a plus sign and a slash, and
        /// MTS_FBF's text names FAT as well as FBF. They do not repeat their names, so they must
        /// not be built from or parsed back into constant names.
        /// </summary>
        public const string MTS_FBF = "MTS (FAT + FBF)";
        public const string MTS_FAT = "MTS (FAT)";
        public const string MTS_UGM = "MTS (UGM)";
        public const string MTS_FMS = "MTS (FMS)";
        /// <summary>
        /// This value contains the non-ASCII letter Ö. Files or channels that store it must keep it
        /// intact, for example as UTF-8, or the stored text no longer equals the constant.
        /// </summary>
        public const string MTS_FMS_FBF = "MTS (FMS/FBF-Ö)";

        /// <summary>
        /// OFF is a whole value distinct from NAC_SPW_OFF, SDL_AT_OFF, OOBT_OFF and MP_ET_OFF; an
        /// equality test against one does not accept the others.
        /// </summary>
        public const string RSTP = "RSTP";
        public const string OFF = "OFF";
        public const string DUAL_HOMING = "DUAL_HOMING";

        /// <summary>
        /// These two hold decimal digits, not names: int.Parse gives 201 and 138. As strings they
        /// compare ordinally, so "138" sorts before "201".
        /// </summary>
        public const string PLENA_SLOT = "201";
        public const string PRAESIDEO_SLOT = "138";

        public const string LCT_YELLOW = "LCT_YELLOW";
        public const string LCT_RED = "LCT_RED";
        public const string LCT_GREEN = "LCT_GREEN";
        public const string LCT_UNUSED = "LCT_UNUSED";

        /// <summary>
        /// The only LED_ value. It is separate from the LCT_ colour values above, which each name a
        /// single colour.
        /// </summary>
        public const string LED_RED_YELLOW = "LED_RED_YELLOW";

        public const string OOBT_ON = "OOBT_ON";
        public const string OOBT_OFF = "OOBT_OFF";
        public const string OOBT_BLINKING = "OOBT_BLINKING";
        /// <summary>
        /// Although declared here, apart from the other OPM_SI_ values, this is still listed, last,
        /// in the OPM_SI collection.
        /// </summary>
        public const string OPM_SI_MONITORING = "OPM_SI_MONITORING";

        /// <summary>
        /// These two values are camel-case words, not upper-case copies of their names, and
        /// ACTIVEFIREEXT holds "activateFireExt". A case-sensitive comparison with the name text or
        /// an upper-cased copy fails.
        /// </summary>
        public const string ACTIVEFIREEXT = "activateFireExt";
        public const string ALLOWDETECTORREMOVAL = "allowDetectorRemoval";

        /// <summary>
        /// A read-only view over a new array of the fifty-one OPM_SI_ constants; Count is 51.
        /// IReadOnlyCollection offers only Count and enumeration, and the array is not stored
        /// anywhere else, so the contents stay fixed. Enumeration follows the written order.
        /// MATCHALL and MONITORING are ordinary entries, so callers listing the set see them too.
        /// Entries are written by hand, so a new OPM_SI_ constant appears here only when it is also
        /// added to this array.
        /// </summary>
        public static readonly System.Collections.Generic.IReadOnlyCollection<string> OPM_SI = System.Array.AsReadOnly(
               new string[]{OPM_SI_PANEL, OPM_SI_POINT, OPM_SI_MODULE, OPM_SI_COUPLER, OPM_SI_CONTROL, OPM_SI_INPUT, OPM_SI_CITYTIE, 
               OPM_SI_FIREEXTINGUISHER, OPM_SI_UART, OPM_SI_SOUNDER, OPM_SI_STROBE, OPM_SI_NAC, OPM_SI_BUZZER, OPM_SI_AUXPOWER, 
               OPM_SI_BATTERY, OPM_SI_MAINPOWER, OPM_SI_RAILPOWER, OPM_SI_GROUND, OPM_SI_MEMORY, OPM_SI_DOORHOLDER, OPM_SI_HVAC,
               OPM_SI_KEYDEPOT, OPM_SI_FBF, OPM_SI_DIALER, OPM_SI_STATUS, OPM_SI_PRINTER, OPM_SI_RAMV, OPM_SI_NETWORK, OPM_SI_TRANSFER, 
               OPM_SI_DIAGNOSTICS, OPM_SI_HISTORY, OPM_SI_SET, OPM_SI_COUNTER, OPM_SI_TIMER, OPM_SI_ZONE, OPM_SI_LIST, OPM_SI_LOOP, 
               OPM_SI_RELAY, OPM_SI_WT_GROUP, OPM_SI_CONV_ZONE, OPM_SI_BYPASS_GROUP, OPM_SI_BLOCK_GROUP, OPM_SI_PROCESS, OPM_SI_QUEUE, 
                OPM_SI_MMIREPORT, OPM_SI_SYSTEM_TIME, OPM_SI_TIME_CONTROL, OPM_SI_PASSWORD, OPM_SI_MENU, OPM_SI_MATCHALL,
               OPM_SI_MONITORING });

    }
}
