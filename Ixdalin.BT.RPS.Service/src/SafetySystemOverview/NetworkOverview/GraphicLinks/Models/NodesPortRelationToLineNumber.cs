/*
 * Pairs a link's endpoint port entries with the LineNumber that identifies the link.
 */
namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks.Models
{
    internal class NodesPortRelationToLineNumber
    {
        public NodeInformation[] NodesInformation { get; set; }
        public int LineNumber { get; set; }
    }
}
