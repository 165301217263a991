/*
 * Gives compile-time string names for system interfaces (SIs), their MP_ST_ subtypes, CELLTYPE
 * entries and network interfaces, so code can find an SI by a fixed identifier instead of by
 * translated text. Most values spell their field name exactly. The compound entries join an SI
 * name and a subtype with a dot. Because these are const, their values are copied into every
 * assembly that uses them at build time, so changing one means rebuilding those callers. The using
 * directive lets the String alias below resolve.
 */
using System;

namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Contains SystemInterface names
    /// Use this variable to access the SI 
    /// Do not use the culture dependent texts for acessing SIs
    /// </summary>
    public static class CAllSiTypes
    {
        // FBF for invalid address tie (city tie)
        public const String FBF100InvalidCityTieAddress = "MP_SI_INVALID.*.*";

        /// <summary>
        /// Each value in this run matches its field name letter for letter. C# string equality is
        /// ordinal and case-sensitive, so "mp_si_user" or a translated label will not equal
        /// MP_SI_USER.
        /// </summary>
        public const String MP_SI_USER = "MP_SI_USER";
        public const String MP_SI_ANY = "MP_SI_ANY"; // VAS_Any
        public const String MP_SI_PANEL = "MP_SI_PANEL";
        public const String MP_SI_VAS = "MP_SI_VAS";
        public const String MP_SI_POINT = "MP_SI_POINT";
        public const String MP_SI_MODULE = "MP_SI_MODULE";
        public const String MP_SI_COUPLER = "MP_SI_COUPLER";
        public const String MP_SI_INVALID = "MP_SI_INVALID";
        public const String MP_SI_CONTROL = "MP_SI_CONTROL";
        public const String MP_SI_INPUT = "MP_SI_INPUT";
        public const String MP_SI_CITYTIE = "MP_SI_CITYTIE";
        public const String MP_SI_FIREEXTINGUISHER = "MP_SI_FIREEXTINGUISHER";
        public const String MP_SI_NAC = "MP_SI_NAC";
        public const String MP_SI_BUZZER = "MP_SI_BUZZER";
        public const String MP_SI_AUXPOWER = "MP_SI_AUXPOWER";
        public const String MP_SI_BATTERY = "MP_SI_BATTERY";
        public const String MP_SI_MAINPOWER = "MP_SI_MAINPOWER";
        public const String MP_SI_RAILPOWER = "MP_SI_RAILPOWER";
        public const String MP_SI_GROUND = "MP_SI_GROUND";
        public const String MP_SI_MEMORY = "MP_SI_MEMORY";
        public const String MP_SI_DOORHOLDER = "MP_SI_DOORHOLDER";
        public const String MP_SI_HVAC = "MP_SI_HVAC";
        public const String MP_SI_KEYDEPOT = "MP_SI_KEYDEPOT";
        public const String MP_SI_FBF = "MP_SI_FBF";
        public const String MP_SI_DIALER = "MP_SI_DIALER";
        public const String MP_SI_STATUS = "MP_SI_STATUS";
        public const String MP_SI_PRINTER = "MP_SI_PRINTER";
        public const String MP_SI_NETWORK = "MP_SI_NETWORK";
        public const String MP_SI_TRANSFER = "MP_SI_TRANSFER";
        public const String MP_SI_SET = "MP_SI_SET";
        public const String MP_SI_COUNTER = "MP_SI_COUNTER";
        public const String MP_SI_LOOP = "MP_SI_LOOP";
        public const String MP_SI_WT_GROUP = "MP_SI_WT_GROUP";
        public const String MP_SI_BYPASS_GROUP = "MP_SI_BYPASS_GROUP";
        public const String MP_SI_FAT = "MP_SI_FAT";
        public const String MP_SI_BLOCK_GROUP = "MP_SI_BLOCK_GROUP";
        public const String MP_SI_INPUT_GROUP = "MP_SI_INPUT_GROUP";
        public const String MP_SI_OUTPUT_GROUP = "MP_SI_OUTPUT_GROUP";
        public const String MP_SI_ADDRESSCARD = "MP_SI_ADDRESSCARD";
        public const String MP_SI_ZONE = "MP_SI_ZONE";
        public const String MP_SI_MATCHALL = "MP_SI_MATCHALL";
        public const String MP_SI_DUMMY = "MP_SI_DUMMY";
        public const String MP_SI_LAST = "MP_SI_LAST";
        public const String MP_SI_RELAY = "MP_SI_RELAY";
        public const String MP_SI_LIST = "MP_SI_LIST";
        public const String MP_SI_TIMER = "MP_SI_TIMER";
        public const String MP_SI_TELESERVICE = "MP_SI_TELESERVICE";
        public const String MP_SI_RAM_V = "MP_SI_RAM_V";
        public const String MP_SI_STROBE = "MP_SI_STROBE";
        public const String MP_SI_SOUNDER = "MP_SI_SOUNDER";
        public const String MP_SI_DAMPER = "MP_SI_DAMPER";
        public const String MP_SI_TRANSPARENT_SERIAL = "MP_SI_TRANSPARENT_SERIAL";
        public const String MP_SI_IO = "MP_SI_IO";
        public const String MP_SI_SUPERIOR = "MP_SI_SUPERIOR";
        public const String MP_SI_HORN = "MP_SI_HORN";
        public const String MP_SI_NOT_USED = "MP_SI_NOT_USED";
        // <ControlCircuitTypes>
        public const String MP_SI_CONTROL_MP_ST_NONE = "MP_SI_CONTROL.MP_ST_NONE";
        // <DetectorCircuitTypes>
        public const String MP_SI_DOORHOLDER_MP_ST_NONE = "MP_SI_DOORHOLDER.MP_ST_NONE";
        // <FireExtinguisherTypes>
        public const String MP_ST_NONE = "MP_ST_NONE";
        /// <summary>
        /// These bare MP_ST_ subtype strings have no SI prefix, and their SI-qualified forms are
        /// separate constants, e.g. MP_ST_FIREEX_VDS versus
        /// MP_SI_FIREEXTINGUISHER_MP_ST_FIREEX_VDS. Code must pick the form that matches the text
        /// it compares against.
        /// </summary>
        public const String MP_ST_FIREEX_VDS = "MP_ST_FIREEX_VDS";
        public const String MP_ST_FIREEX_VDS_05 = "MP_ST_FIREEX_VDS_05";
        // <CDCTypes>
        public const String MP_SI_DOORHOLDER_MP_ST_DIBT = "MP_SI_DOORHOLDER.MP_ST_DIBT";
        // <FET>
        public const String MP_SI_FIREEXTINGUISHER_MP_ST_FIREEX_VDS = "MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS";
        /// <summary>
        /// Field names of dotted values put an underscore where the value has its dot: the value
        /// "MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS_05" becomes a name with _MP_ST_ in that place.
        /// </summary>
        public const String MP_SI_FIREEXTINGUISHER_MP_ST_FIREEX_VDS_05 = "MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS_05";
        // <CCT>
        public const String MP_SI_NAC_MP_ST_NONE = "MP_SI_NAC.MP_ST_NONE";
        // <InvalidCityTieAddress>
        public const String MP_SI_INVALID_MP_ST_RAS = "MP_SI_INVALID.MP_ST_RAS";
        /// <summary>
        /// Both compound entries start with "MP_SI_INVALID.", as does FBF100InvalidCityTieAddress
        /// above. That constant has ".*" where these have a subtype name, so an exact string
        /// comparison with it never equals either of these values.
        /// </summary>
        public const String MP_SI_INVALID_MP_ST_NONE = "MP_SI_INVALID.MP_ST_NONE";
        // </InvalidCityTieAddress>

        public const String CELLTYPE1_SENS1 = "CELLTYPE1_SENS1";
        /// <summary>
        /// The CELLTYPE values carry no MP_SI_ prefix, and the number of entries differs per cell
        /// type. Types 1 and 2 have SENS1 to SENS4, type 3 has only SENS1 and SENS2, and types 4
        /// and 5 have SENS1 to SENS3 plus a PROGRAMMABLE entry.
        /// </summary>
        public const String CELLTYPE1_SENS2 = "CELLTYPE1_SENS2";
        public const String CELLTYPE1_SENS3 = "CELLTYPE1_SENS3"; // When Monitoring is Immediate on some  Monitoring is disabled ie.  “   “ (DE)
        public const String CELLTYPE1_SENS4 = "CELLTYPE1_SENS4";
        public const String CELLTYPE2_SENS1 = "CELLTYPE2_SENS1";
        public const String CELLTYPE2_SENS2 = "CELLTYPE2_SENS2";
        public const String CELLTYPE2_SENS3 = "CELLTYPE2_SENS3"; // When Monitoring is Immediate on some  Monitoring is disabled ie.  “   “ (DE)
        public const String CELLTYPE2_SENS4 = "CELLTYPE2_SENS4";
        public const String CELLTYPE3_SENS1 = "CELLTYPE3_SENS1";
        public const String CELLTYPE3_SENS2 = "CELLTYPE3_SENS2"; // When Monitoring is Immediate on some  Monitoring is disabled ie.  “   “ (DE)
        public const String CELLTYPE4_SENS1 = "CELLTYPE4_SENS1";
        public const String CELLTYPE4_SENS2 = "CELLTYPE4_SENS2";
        public const String CELLTYPE4_SENS3 = "CELLTYPE4_SENS3"; // When Monitoring is Immediate on some  Monitoring is disabled ie.  “    “ (DE)
        public const String CELLTYPE4_PROGRAMMABLE = "CELLTYPE4_PROGRAMMABLE";
        public const String CELLTYPE5_SENS1 = "CELLTYPE5_SENS1";
        public const String CELLTYPE5_SENS2 = "CELLTYPE5_SENS2";
        public const String CELLTYPE5_SENS3 = "CELLTYPE5_SENS3";
        public const String CELLTYPE5_PROGRAMMABLE = "CELLTYPE5_PROGRAMMABLE";
        
       //NetworkNodeSystemInterfaces
        public const String MP_SI_NETWORKNODE = "MP_SI_NETWORKNODE";
        public const String MP_SI_CAN = "MP_SI_CAN";
        /// <summary>
        /// MP_SI_CAN and MP_SI_CANBUS are two distinct strings, so a test for one does not match
        /// the other. The network line constant below stores "MP_SI_NETWORK_LINE", with an
        /// underscore that its field name MP_SI_NETWORKLINE lacks.
        /// </summary>
        public const String MP_SI_CANBUS = "MP_SI_CANBUS";
       //NetworkLineSystemInterfaces
        public const string MP_SI_NETWORKLINE = "MP_SI_NETWORK_LINE";
        //TopoogyInterfaces
        public const string MP_SI_TOPOLOGY = "MP_SI_TOPOLOGY";

        //NetworkAddressInterface
        public const string MP_SI_NETADDRESS = "MP_SI_NETADDRESS";

        /// <summary>
        /// MP_SI_MONITORING shares its suffix with MP_FT_MONITORING in CFunctionTypes, but the two
        /// strings differ, so neither can stand in for the other.
        /// </summary>
        public const String MP_SI_MONITORING = "MP_SI_MONITORING";

    }
}
