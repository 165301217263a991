/*
 * Names the results a node comparison can report: equality, absence from source, target or both
 * lists, and mismatches in name, location, properties, serial number or label.
 */
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public enum CompareType
    {
        Equal,
        NodeNotPresentInLists,
        SameNodeNameButDifferentLocation,
        SameLocationButDifferentNodeName,
        PropertyMismatch,
        SerialNumberMismatch,
        LabelMisMatch,
        NodeNotPresentInSource,
        NodeNotPresentInTarget
    }
}
