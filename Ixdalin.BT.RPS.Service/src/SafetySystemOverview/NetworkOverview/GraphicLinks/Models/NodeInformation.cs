/*
 * Identifies one port of a network node by node number, group and panel port. Its comparison
 * helpers, each comparing this instance's value with the argument, let LineHeightPositionBlocker
 * order nodes against a link's endpoints.
 */
namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks.Models
{
    internal class NodeInformation
    {
        public int NetNode { get; set; }
        public int NetGroup { get; set; }
        public int PanelPort { get; set; }

        internal bool NetNodeEqualTo(int netNode) => NetNode == netNode;
        internal bool NetNodeLowerOrEqualThan(int netNode) => NetNode <= netNode;
        internal bool NetNodeHigherOrEqualThan(int netNode) => NetNode >= netNode;

        internal bool NetGroupEqualTo(int netGroup) => NetGroup == netGroup;
        internal bool NetGroupLowerThan(int netGroup) => NetGroup < netGroup;
        internal bool NetGroupHigherThan(int netGroup) => NetGroup > netGroup;
    }
}
