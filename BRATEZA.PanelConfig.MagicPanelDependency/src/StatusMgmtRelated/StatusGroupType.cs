/*
 * Enumerates the kinds of status group, with Empty as the default value.
 */
namespace BRATEZA.PanelConfig.MagicPanelDependency.StatusMgmtRelated
{
    public enum StatusGroupType
    {
        Empty,
        LED_ONLY,
        NO_LED,
        MIXED,
        WITH_RELAY_MAGICSEN
    }
}
