/*
 * Numbers topology kinds implicitly, from None = 0 to Mixed = 8; inserting one renumbers all later
 * members.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    public enum TopologyType
    {
        None,
        RingwithRedundancy,
        RingWithoutRedundancy,
        Bus,
        BusWithInterface1,
        BusWithInterface2,
        StarWithRedundancy,
        StarWithoutRedundancy,
        Mixed
    }
}
