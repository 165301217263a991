/*
 * Builds a fixed table from security item type strings to the command strings allowed for that
 * type, and copies one type's commands into a caller's list on request. The constructor fills a
 * SortedList keyed by type, and several keys share one ArrayList instance. GetList appends entries
 * to the given list rather than replacing them. Dispose empties every list and sets the table to
 * null, so a later GetList call with a non-null list throws.
 */
using System.Collections;

namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Summary description for CChannelActtivityRel.
    /// </summary>
    /// //Variables
    /// 1. m_oTypeActionRelation
    public class CChannelActtivityRel
    {
        /// <summary>
        /// Keys are type names and values are ArrayLists of command strings; SortedList.Add throws
        /// on a duplicate key, so each type can be added only once.
        /// </summary>
        SortedList m_oTypeActionRelation;

        public CChannelActtivityRel()
        {
            ArrayList oAll = new ArrayList();
            ArrayList oCitytieKeyListInvestRel = new ArrayList();
            ArrayList oControlDoorHoldNacRel = new ArrayList();
            ArrayList oHvaRel = new ArrayList();
            ArrayList oPointRel = new ArrayList();
            ArrayList oStatusRel = new ArrayList();
            ArrayList oTelePrintDiaTransDiaRel = new ArrayList();
            ArrayList oPanelRel = new ArrayList();

            m_oTypeActionRelation = new SortedList();

            oCitytieKeyListInvestRel.Add("MP_CMD_BYPASS");
            oCitytieKeyListInvestRel.Add("MP_CMD_BLOCKED");
            oCitytieKeyListInvestRel.TrimToSize();

            // The same list object is stored under three keys, so clearing it through one key
            // empties it for all three.
            m_oTypeActionRelation.Add("MP_SI_CITYTIE", oCitytieKeyListInvestRel);
            m_oTypeActionRelation.Add("MP_SI_FIREEXTINGUISHER", oCitytieKeyListInvestRel);
            m_oTypeActionRelation.Add("MP_SI_KEYDEPOT", oCitytieKeyListInvestRel);

            oControlDoorHoldNacRel.Add("MP_CMD_BYPASS");
            oControlDoorHoldNacRel.Add("MP_CMD_BLOCKED");
            oControlDoorHoldNacRel.TrimToSize();

            m_oTypeActionRelation.Add("MP_SI_CONTROL", oControlDoorHoldNacRel);
            m_oTypeActionRelation.Add("MP_SI_DOORHOLDER", oControlDoorHoldNacRel);
            m_oTypeActionRelation.Add("MP_SI_NAC", oControlDoorHoldNacRel);

            oHvaRel.Add("MP_CMD_BYPASS");
            oHvaRel.Add("MP_CMD_BLOCKED");
            oHvaRel.TrimToSize();

            m_oTypeActionRelation.Add("MP_SI_HVAC", oHvaRel);

            oPointRel.Add("MP_CMD_ALTER_SENSITIVITY");
            oPointRel.Add("MP_CMD_BYPASS");
            oPointRel.Add("MP_CMD_BLOCKED");
            oPointRel.Add("MP_CMD_DAYMODE");
            oPointRel.TrimToSize();

            m_oTypeActionRelation.Add("MP_SI_POINT", oPointRel);

            oStatusRel.Add("MP_CMD_BYPASS");
            oStatusRel.TrimToSize();
            m_oTypeActionRelation.Add("MP_SI_STATUS", oStatusRel);

            oTelePrintDiaTransDiaRel.Add("MP_CMD_BYPASS");
            oTelePrintDiaTransDiaRel.Add("MP_CMD_BLOCKED");
            oTelePrintDiaTransDiaRel.Add("MP_CMD_ALTER_SENSITIVITY");
            oTelePrintDiaTransDiaRel.Add("MP_CMD_DAYMODE");
            oTelePrintDiaTransDiaRel.TrimToSize();

            // Six group and set types share this four-command list, which matches MP_SI_POINT's
            // commands in a different order.
            m_oTypeActionRelation.Add("MP_SI_SET", oTelePrintDiaTransDiaRel);
            m_oTypeActionRelation.Add("MP_SI_OUTPUT_GROUP", oTelePrintDiaTransDiaRel);
            m_oTypeActionRelation.Add("MP_SI_INPUT_GROUP", oTelePrintDiaTransDiaRel);
            m_oTypeActionRelation.Add("MP_SI_WT_GROUP", oTelePrintDiaTransDiaRel);
            m_oTypeActionRelation.Add("MP_SI_BYPASS_GROUP", oTelePrintDiaTransDiaRel);
            m_oTypeActionRelation.Add("MP_SI_BLOCK_GROUP", oTelePrintDiaTransDiaRel);

            oPanelRel.Add("MP_CMD_DAYMODE");
            oPanelRel.TrimToSize();

            m_oTypeActionRelation.Add("MP_SI_PANEL", oPanelRel);

            oAll.Add("Not Used");
            oAll.TrimToSize();
            // "AllNodes" holds a single placeholder entry, so asking for it yields one item.
            m_oTypeActionRelation.Add("AllNodes", oAll);

        }

        public bool GetList(string sListForType, ArrayList oList)
        {
            bool bRetVal = false;
            // A null target list returns false without reading the table, the same result as an
            // unknown type.
            if (oList != null)
            {
                if (m_oTypeActionRelation.ContainsKey(sListForType))
                {
                    // AddRange appends, so entries already in oList stay; calling this twice for
                    // MP_SI_POINT leaves eight entries.
                    oList.AddRange((ArrayList)m_oTypeActionRelation[sListForType]);
                    oList.TrimToSize();
                    bRetVal = true;
                }
            }
            return bRetVal;
        }

        public void Dispose()
        {
            if (m_oTypeActionRelation != null)
            {
                // Each pass removes index 0, which shrinks Count until the table is empty; shared
                // lists are simply cleared more than once.
                while (m_oTypeActionRelation.Count > 0)
                {
                    try
                    {
                        ((ArrayList)m_oTypeActionRelation.GetByIndex(0)).Clear();
                        m_oTypeActionRelation.RemoveAt(0);
                    }
                    catch
                    { }
                }

                m_oTypeActionRelation.Clear();
            }
            m_oTypeActionRelation = null;
        }

    }

}
