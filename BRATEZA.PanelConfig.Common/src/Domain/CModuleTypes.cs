/*
 * Maps numeric module type ids to module node names through one shared instance. GetModuleList
 * creates that instance on first use, the private constructor fills a SortedList keyed by int ids,
 * and GetModuleNodeName reads a name back by id.
 */
using System.Collections;

namespace BRATEZA.PanelConfig.Common.Domain;

public class CModuleTypes
{
    /// <summary>
    /// Matches the id registered for "LSN300_MODULE" in the table; LSN1500 likewise matches id 9.
    /// </summary>
    public const byte LSN300 = 8;

    public const byte LSN1500 = 9;

    private CModuleTypes()
    {
        m_oModuleIdModuleName = new SortedList();
        m_oModuleIdModuleName.Add(1, "BATTERY_CONTROLLER_MODULE");
        m_oModuleIdModuleName.Add(0x1e, "BCMB_MODULE");
        m_oModuleIdModuleName.Add(2, "LV_RELAY_MODULE");
        m_oModuleIdModuleName.Add(3, "HV_RELAY_MODULE");
        m_oModuleIdModuleName.Add(4, "LED_MODULE");
        m_oModuleIdModuleName.Add(6, "NAC_Module");
        m_oModuleIdModuleName.Add(7, "CONVENTIONAL_MODULE");
        m_oModuleIdModuleName.Add(8, "LSN300_MODULE");
        m_oModuleIdModuleName.Add(9, "LSN1500_MODULE");
        m_oModuleIdModuleName.Add(10, "IO_MODULE_IOPORTS");
        m_oModuleIdModuleName.Add(11, "IO_MODULE_RS232");
        m_oModuleIdModuleName.Add(12, "IO_MODULE_S20");
        m_oModuleIdModuleName.Add(13, "ENOT");
        m_oModuleIdModuleName.Add(14, "CITYTIE_MODULE");
        m_oModuleIdModuleName.Add(15, "ONBOARD_RS232");
        m_oModuleIdModuleName.Add(16, "LED");
        m_oModuleIdModuleName.Add(0x18, "IO2_S20_MODULE");
        m_oModuleIdModuleName.Add(0x11, "ADDRESS_CARD");
        m_oModuleIdModuleName.Add(18, "ONBOARD_KEYLOCK");
        m_oModuleIdModuleName.Add(19, "GROUND");
        m_oModuleIdModuleName.Add(20, "BUZZER");
        m_oModuleIdModuleName.Add(21, "EEPROM");
        m_oModuleIdModuleName.Add(22, "PANEL");
        m_oModuleIdModuleName.Add(0x37, "FPE8000_BCM_MODULE");
    }

    public string GetModuleNodeName(int iId)
    {
        // Ids were added as int keys, so an int argument finds them; an id missing from the table,
        // such as 5, yields a null entry and the method returns null.
        return m_oModuleIdModuleName[iId]?.ToString();
    }

    public static CModuleTypes GetModuleList()
    {
        // Built only on the first call and reused afterwards; with the constructor private, this
        // is the only way to reach the table.
        sm_oSelfPointer ??= new CModuleTypes();
        return sm_oSelfPointer;
    }

    private SortedList m_oModuleIdModuleName;

    private static CModuleTypes sm_oSelfPointer;
}
