/*
 * Translates one-byte device type numbers into node names using two static tables filled once by
 * the static constructor, one for main type numbers and one for subtype numbers.
 * AddNodeNameNodeNum stores each pair in the table picked by its flag, GetNodeName and
 * GetNodeNameSubType read them back, and Map exposes the main table. One name may sit under
 * several numbers, but within a table each number keeps only the first name registered for it.
 */
using Ixdalin.BT.RPS.Domain.Data;
using System.Collections;

namespace BRATEZA.PanelConfig.Common.Domain;

public class NodeNamesNodeId
{
    static NodeNamesNodeId()
    {
        // Both tables must exist before the first AddNodeNameNodeNum call below, which writes into
        // one of them.
        sm_NodeNameNumMap = new SortedList();
        sm_NodeNameNodeSubNumMap = new SortedList();
        AddNodeNameNodeNum("UNKNOWN_ELEMENT", 0xFF, false);
        // NIM100 under both 1 and 4: several numbers may share a name, while each number resolves
        // to just one.
        AddNodeNameNodeNum("NIM100", 1, false);
        AddNodeNameNodeNum("NIM100", 4, false);
        AddNodeNameNodeNum("NOM100", 2, false);
        AddNodeNameNodeNum("NTM100", 3, false);
        AddNodeNameNodeNum("OTC410", 6, false);
        AddNodeNameNodeNum("OT410", 7, false);
        AddNodeNameNodeNum("OC410", 8, false);
        AddNodeNameNodeNum("O410", 9, false);
        AddNodeNameNodeNum("DOTCOR", 0x10, false);
        AddNodeNameNodeNum("T410", 10, false);
        AddNodeNameNodeNum("DS240", 11, false);
        AddNodeNameNodeNum("O500", 12, false);
        AddNodeNameNodeNum("OC500", 13, false);
        AddNodeNameNodeNum("MSS400", 14, false);
        AddNodeNameNodeNum("MSS401", 15, false);
        AddNodeNameNodeNum("FULLEON_BASE", 0x40, false);
        AddNodeNameNodeNum("FULLEON_STANDALONE", 0x41, false);
        AddNodeNameNodeNum("FULLEON_BASE_U", 0x42, false);
        AddNodeNameNodeNum("FULLEON_STANDALONE_U", 0x43, false);
        AddNodeNameNodeNum("FULLEON_STANDALONE_V", 0x44, false);
        AddNodeNameNodeNum("FNX425U", 0x45, false);
        AddNodeNameNodeNum("FLM430I2M1", 0x38, false);
        AddNodeNameNodeNum("FLM430I4R2", 0x39, false);
        // 0x10 already holds DOTCOR from above, so this Add throws, the catch returns false, and
        // GetNodeName(0x10) keeps returning "DOTCOR"; the main-table entry for Fab430Rfl at 0x10
        // further down ends the same way.
        AddNodeNameNodeNum("LSNI_CMN_FIRE", 0x10, false);
        AddNodeNameNodeNum("OM200", 0x12, false);
        AddNodeNameNodeNum("TM200", 0x13, false);
        AddNodeNameNodeNum("OT200", 20, false);
        AddNodeNameNodeNum("DOW1171", 0x15, false);
        AddNodeNameNodeNum("FK100", 0x16, false);
        AddNodeNameNodeNum("LSN_NAC", 0x18, false);
        AddNodeNameNodeNum("RLHVI", 0x19, false);
        AddNodeNameNodeNum("RLHVI", 0x1a, false);
        AddNodeNameNodeNum("LSNI_RLE", 0x1b, false);
        AddNodeNameNodeNum("NBK100", 0x20, false);
        AddNodeNameNodeNum("NBK100", 0x21, false);
        AddNodeNameNodeNum("NBK100", 0x22, false);
        AddNodeNameNodeNum("NBK100", 0x23, false);
        AddNodeNameNodeNum("NSB100", 0x24, false);
        AddNodeNameNodeNum("NTK100", 0x25, false);
        AddNodeNameNodeNum("NAK100", 0x26, false);
        AddNodeNameNodeNum("NKK100", 0x27, false);
        AddNodeNameNodeNum("NBM110DM200", 0x2c, false);
        AddNodeNameNodeNum("KD55_KD200", 0xa4, false);
        AddNodeNameNodeNum("KD55_KD200", 0xfc, false);
        AddNodeNameNodeNum("ATx100", 0xa5, false);
        AddNodeNameNodeNum("FBF100", 170, false);
        AddNodeNameNodeNum("PULLSTATION", 0xc0, false);
        AddNodeNameNodeNum("ISOLATOR", 0xc1, false);
        AddNodeNameNodeNum("NEV300", 0xf1, false);
        AddNodeNameNodeNum("DM210", 0xf9, false);
        AddNodeNameNodeNum("LSNI_OUT2", 0xc2, false);
        AddNodeNameNodeNum("LSNI_OUT2_D", 0xc6, false);
        AddNodeNameNodeNum("LSNI_RELAY1", 0xc3, false);
        AddNodeNameNodeNum("LSNI_RELAY1_D", 0xc7, false);
        AddNodeNameNodeNum("LSNI_IN2", 0x1d, false);
        AddNodeNameNodeNum("LSNI_IN2_D", 0x1e, false);
        // With the flag true these go to the subtype table, so 0x20 reads as NBK100 for a type and
        // RAS_TTS1 for a subtype without a clash.
        AddNodeNameNodeNum("RAS_TTS1", 0x20, true);
        AddNodeNameNodeNum("RAS_TTS2", 0x21, true);
        AddNodeNameNodeNum("RAS_TPS1", 0x22, true);
        AddNodeNameNodeNum("RAS_TPS2", 0x23, true);
        AddNodeNameNodeNum("RAS_TMS", 0x24, true);
        AddNodeNameNodeNum("RAS_TMS_RB", 0x25, true);
        AddNodeNameNodeNum("RAS_TMS_NOFAN", 0x26, true);
        AddNodeNameNodeNum("LSNI_BEACON", 0xc8, false);
        AddNodeNameNodeNum("LSNI_RELAY8", 50, false);
        AddNodeNameNodeNum("LSNI_IN8R1", 0x30, false);
        AddNodeNameNodeNum("LSNI_OUT8IN2", 0x31, false);
        AddNodeNameNodeNum("LSNI_CONV4", 0x1c, false);
        AddNodeNameNodeNum("LSNI_OUT1_IN1", 0x33, false);
        AddNodeNameNodeNum("LSNI_IN1", 0x34, false);
        AddNodeNameNodeNum("LSNI_EOL_2W", 0xef, false);
        AddNodeNameNodeNum("LSNI_EOL_4W", 0x2e, false);
        AddNodeNameNodeNum("LSNI_TI13", 0x35, false);
        AddNodeNameNodeNum("OTC410I", 6, true);
        AddNodeNameNodeNum("OT410I", 7, true);
        AddNodeNameNodeNum("O410I", 9, true);
        AddNodeNameNodeNum("DOTC410I", 0x18, true);
        AddNodeNameNodeNum("DOT410I", 0x19, true);
        AddNodeNameNodeNum("DO410I", 0x1b, true);
        AddNodeNameNodeNum("T410I", 10, true);
        AddNodeNameNodeNum("O220IUS", 0x10, true);
        AddNodeNameNodeNum("OT220IUS", 0x11, true);
        AddNodeNameNodeNum("OTC220IUS", 0x12, true);
        AddNodeNameNodeNum("T220IUS", 0x13, true);
        AddNodeNameNodeNum("O500I", 12, true);
        AddNodeNameNodeNum("OC500I", 13, true);
        AddNodeNameNodeNum("O500IUS", 14, true);
        AddNodeNameNodeNum("OC500IUS", 15, true);
        AddNodeNameNodeNum("ATB420", 0x37, false);
        AddNodeNameNodeNum("ATG420", 0x36, false);
        AddNodeNameNodeNum("O110I", 0x1d, true);
        // DOTCOR sits in both tables: 0x10 as a type and 30 as a subtype.
        AddNodeNameNodeNum("DOTCOR", 30, true);
        AddNodeNameNodeNum("OT110I", 0x1c, true);
        AddNodeNameNodeNum("FWI270", 0x2d, false);
        // The explicit cast turns DeviceNodeName values into the plain strings the tables store.
        AddNodeNameNodeNum((string)DeviceNodeName.LsniFpp5000Ifm, 0x3a, false);
        AddNodeNameNodeNum((string)DeviceNodeName.Fab430Rfl, 0x10, false);
        AddNodeNameNodeNum((string)DeviceNodeName.Fab430Rfl, 0x1f, true);
        AddNodeNameNodeNum((string)DeviceNodeName.Flm430I2, 60, false);
    }

    /// <summary>
    /// Only the main table is exposed, and as the same SortedList object, so changes made through
    /// it show in later GetNodeName calls.
    /// </summary>
    public static SortedList Map => sm_NodeNameNumMap;

    private static bool AddNodeNameNodeNum(string sNodeName, byte byNodeNum, bool bSubType)
    {
        SortedList map = null;
        map = !bSubType ? sm_NodeNameNumMap : sm_NodeNameNodeSubNumMap;
        try
        {
            // Keys are stored as boxed bytes; SortedList.Add throws on an existing key, which the
            // catch turns into false, leaving the earlier entry in place.
            map.Add(byNodeNum, sNodeName);
            return true;
        }
        catch
        {
            return false;
        }
    }

    public static string GetNodeName(byte byNodeId)
    {
        try
        {
            // The byte argument boxes to the same key type used when adding, so lookups match; an
            // unregistered number such as 0x05 gets null from the indexer, and null is returned.
            return (string) sm_NodeNameNumMap[byNodeId];
        }
        catch
        {
            return null;
        }
    }

    public static string GetNodeNameSubType(byte byNodeSubId)
    {
        try
        {
            // Same lookup on the subtype table: 0x24 gives "RAS_TMS" here while GetNodeName(0x24)
            // gives "NSB100".
            return (string) sm_NodeNameNodeSubNumMap[byNodeSubId];
        }
        catch
        {
            return null;
        }
    }

    private static SortedList sm_NodeNameNumMap;
    private static SortedList sm_NodeNameNodeSubNumMap;
}
