/*
 * Enumerations that select how panels are ordered, which of two interfaces is meant, and the
 * topology kind, covering bus or loop layouts, redundancy and zig-zag variants.
 */
namespace BRATEZA.PanelConfig.DiagramReports
{
    public enum TopologyOrder
    {
        RSN,
        NetGroupNode,
        None
    }

    public enum InterfaceIndex
    {
        Interface1,
        Interface2
    }

    public enum AccountTopology
    {
        BusWithRedundancy,
        LoopWithRedundancy,
        LoopWithZigZag,
        BusWithoutRedundancyInf1,
        BusWithoutRedundancyInf2,
        LoopWithoutRedundancy,
        LoopWithoutRedundancyZigZag,
        NoRedundancy
    }
}
