/*
 * Gives compile-time string names for the function types of sub nodes, each value equal to its
 * field name. Many suffixes match an SI name in CAllSiTypes, but the two sets do not map one to
 * one. Replacing the MP_SI_ prefix with MP_FT_ therefore does not reliably give a function type,
 * so compare against these constants directly. As const values they are copied into calling
 * assemblies at build time, so a changed value needs those assemblies rebuilt.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Contains the functiontypes of the sub nodes
    /// </summary>
    public static class CFunctionTypes
    {
        // These Function Types are used by the UGM Dispatcher to Map the 
        // CIDL description to the Subnodes
        public const string MP_FT_PANEL = "MP_FT_PANEL";
        /// <summary>
        /// The entries from here through the manual call point, including the unlock appliance,
        /// have no MP_SI_ constant with the same suffix in CAllSiTypes.
        /// </summary>
        public const string MP_FT_GENERAL_DETECTOR = "MP_FT_GENERAL_DETECTOR";
        public const string MP_FT_UNLOCKAPPLIANCE = "MP_FT_UNLOCKAPPLIANCE";
        public const string MP_FT_THERMODIFFERENTIAL_DETECTOR = "MP_FT_THERMODIFFERENTIAL_DETECTOR";
        public const string MP_FT_THERMO_DETECTOR = "MP_FT_THERMO_DETECTOR";
        public const string MP_FT_RAS_DETECTOR = "MP_FT_RAS_DETECTOR";
        public const string MP_FT_OPTICAL_DETECTOR = "MP_FT_OPTICAL_DETECTOR";
        public const string MP_FT_IONIZATION_DETECTOR = "MP_FT_IONIZATION_DETECTOR";
        public const string MP_FT_MULTISENSOR_OT_DETECTOR = "MP_FT_MULTISENSOR_OT_DETECTOR";
        public const string MP_FT_MULTISENSOR_OTC_DETECTOR = "MP_FT_MULTISENSOR_OTC_DETECTOR";
        public const string MP_FT_MANUALCALLPOINT = "MP_FT_MANUALCALLPOINT";
        /// <summary>
        /// The _MOD entries are values separate from their plain forms. MP_FT_LOOP_MOD is not
        /// MP_FT_LOOP, and MP_FT_LINE_MOD is not MP_FT_LINE, while MP_FT_LOOP_SET further down is a
        /// third loop value.
        /// </summary>
        public const string MP_FT_POWER_MOD = "MP_FT_POWER_MOD";
        public const string MP_FT_CITYTIE_MOD = "MP_FT_CITYTIE_MOD";
        public const string MP_FT_CONTROL_MOD = "MP_FT_CONTROL_MOD";
        public const string MP_FT_LOOP = "MP_FT_LOOP";
        public const string MP_FT_LINE = "MP_FT_LINE";
        public const string MP_FT_LOGGER_MOD = "MP_FT_LOGGER_MOD";
        public const string MP_FT_STATUS_MOD = "MP_FT_STATUS_MOD";
        public const string MP_FT_LOOP_MOD = "MP_FT_LOOP_MOD";
        public const string MP_FT_FBF = "MP_FT_FBF";
        public const string MP_FT_INSULATION_MOD = "MP_FT_INSULATION_MOD";
        public const string MP_FT_LINE_MOD = "MP_FT_LINE_MOD";
        public const string MP_FT_RADIO_MOD = "MP_FT_RADIO_MOD";
        public const string MP_FT_CONTROL = "MP_FT_CONTROL";
        public const string MP_FT_INPUT = "MP_FT_INPUT";
        public const string MP_FT_CITYTIE = "MP_FT_CITYTIE";
        public const string MP_FT_FIREEXTINGUISHER = "MP_FT_FIREEXTINGUISHER";
        /// <summary>
        /// CAllSiTypes has a single MP_SI_NAC plus separate MP_SI_STROBE and MP_SI_SOUNDER. Here
        /// NAC is split into strobe and sounder function types, and there is no plain MP_FT_NAC.
        /// </summary>
        public const string MP_FT_NAC_STROBE = "MP_FT_NAC_STROBE";
        public const string MP_FT_NAC_SOUNDER = "MP_FT_NAC_SOUNDER";
        public const string MP_FT_BUZZER = "MP_FT_BUZZER";
        public const string MP_FT_POWER = "MP_FT_POWER";
        public const string MP_FT_MAIN_POWER = "MP_FT_MAIN_POWER";
        public const string MP_FT_GROUND = "MP_FT_GROUND";
        public const string MP_FT_MEMORY = "MP_FT_MEMORY";
        public const string MP_FT_DOORHOLDER = "MP_FT_DOORHOLDER";
        public const string MP_FT_KEYDEPOT = "MP_FT_KEYDEPOT";
        public const string MP_FT_DIALER = "MP_FT_DIALER";
        public const string MP_FT_STATUS = "MP_FT_STATUS";
        public const string MP_FT_PRINTER = "MP_FT_PRINTER";
        /// <summary>
        /// An example of the prefix swap failing: "MP_SI_RAM_V" would become "MP_FT_RAM_V", but
        /// this value is "MP_FT_RAMV". MP_SI_MAINPOWER against MP_FT_MAIN_POWER above and
        /// MP_SI_TIMER against MP_FT_TIME below fail the same way.
        /// </summary>
        public const string MP_FT_RAMV = "MP_FT_RAMV";
        public const string MP_FT_NETWORK = "MP_FT_NETWORK";
        public const string MP_FT_TRANSFER = "MP_FT_TRANSFER";
        public const string MP_FT_DIAGNOSTICS = "MP_FT_DIAGNOSTICS";
        public const string MP_FT_HISTORY = "MP_FT_HISTORY";
        public const string MP_FT_ADDRESSCARD = "MP_FT_ADDRESSCARD";
        public const string MP_FT_ALARMCOUNTER = "MP_FT_ALARMCOUNTER";
        public const string MP_FT_FAT = "MP_FT_FAT";
        public const string MP_FT_DAMPER = "MP_FT_DAMPER";
        public const string MP_FT_CANBUS = "MP_FT_CANBUS";
        public const string MP_FT_SET = "MP_FT_SET";
        public const string MP_FT_COUNTER = "MP_FT_COUNTER";
        public const string MP_FT_TIME = "MP_FT_TIME";
        public const string MP_FT_ZONE = "MP_FT_ZONE";
        public const string MP_FT_LOOP_SET = "MP_FT_LOOP_SET";
        public const string MP_FT_WT_GROUP = "MP_FT_WT_GROUP";
        public const string MP_FT_CONV_ZONE = "MP_FT_CONV_ZONE";
        public const string MP_FT_BYPASS_GROUP = "MP_FT_BYPASS_GROUP";
        public const string MP_FT_BLOCK_GROUP = "MP_FT_BLOCK_GROUP";
        public const string MP_FT_INPUT_GROUP = "MP_FT_INPUT_GROUP";
        public const string MP_FT_OUTPUT_GROUP = "MP_FT_OUTPUT_GROUP";
        public const string MP_FT_USER = "MP_FT_USER";
        public const string MP_FT_DISPLAY = "MP_FT_DISPLAY";
        public const string MP_FT_TC_CHANNEL = "MP_FT_TC_CHANNEL";
        public const string MP_FT_DOWNLOAD = "MP_FT_DOWNLOAD";
        public const string MP_FT_NETWORKNODE = "MP_FT_NETWORKNODE";
        /// <summary>
        /// "MP_FT_NETWORK_LINE" keeps the underscore, so it matches the value, not the field name,
        /// of CAllSiTypes.MP_SI_NETWORKLINE.
        /// </summary>
        public const string MP_FT_NETWORK_LINE = "MP_FT_NETWORK_LINE";
        public const string MP_FT_TOPOLOGY = "MP_FT_TOPOLOGY";
        public const string MP_FT_NETADDRESS = "MP_FT_NETADDRESS";
        public const string MP_FT_VAS = "MP_FT_VAS";
        public const string MP_FT_MONITORING = "MP_FT_MONITORING";
    }
}
