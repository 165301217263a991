/*
 * Records, for one link, which node ports on the current page lie under that link's line at a
 * given height. GetNewLineHeightPositionBlocker walks the nodes on the page and compares each one
 * with the link's first and last endpoints, ordered by group and then by node number. Each node
 * that falls in the span becomes one NodeInformation entry per blocked port, built by
 * CreateBlockedNodeInformation. The line-position manager keeps these blockers and compares new
 * links against them to choose stacking heights.
 */
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks.Models
{
    internal class LineHeightPositionBlocker
    {
        /// <summary>
        /// Bounds of the port range: nodes between the endpoints block ports 1 to 2, and each
        /// endpoint blocks only part of that range.
        /// </summary>
        private const int FirstPortNumber = 1;
        private const int SecondPortNumber = 2;

        internal int LineNumber { get; set; }
        internal float Height { get; set; }

        internal IEnumerable<NodeInformation> BlockedNodesForLineNumberInformation { get; set; }

        /// <summary>
        /// nodesInformation must not be empty, since First() and Last() throw on an empty array.
        /// Example: first endpoint group 1 node 3 port 2, last endpoint group 1 node 6 port 1, page
        /// nodes 2 to 7 of group 1. Nodes 2 and 7 are skipped, node 3 blocks port 2, nodes 4 and 5
        /// block ports 1 and 2, and node 6 blocks port 1.
        /// </summary>
        internal static LineHeightPositionBlocker GetNewLineHeightPositionBlocker
        (
            IGraphicalOverviewSharedProperties graphicalOverviewSharedProperties,
            NodeInformation[] nodesInformation,
            IEnumerable<Node> nodes,
            int lineNumber,
            float height
        )
        {
            LineHeightPositionBlocker lineHeightPositionBlocker = new LineHeightPositionBlocker
            {
                LineNumber = lineNumber,
                Height = height,
                BlockedNodesForLineNumberInformation = new List<NodeInformation>()
            };

            List<NodeInformation> nodeOutOfPageInformations = new List<NodeInformation>();

            // Uses the same Skip/Take page window as the image row, so nodes on other pages are
            // never blocked.
            foreach (var node in nodes.Skip(graphicalOverviewSharedProperties.SkipXObjects).Take(graphicalOverviewSharedProperties.MaximumObjectsPerPage))
            {
                // The endpoint checks must come before the scope check, because IsNodeOutOfScope
                // also returns true for the endpoints themselves.
                if (IsLinkFirstNode(nodesInformation, node))
                {
                    nodeOutOfPageInformations.AddRange(CreateBlockedNodeInformation(node, nodesInformation.First().PanelPort, SecondPortNumber));

                    continue;
                }

                if (IsLinkLastNode(nodesInformation, node))
                {
                    nodeOutOfPageInformations.AddRange(CreateBlockedNodeInformation(node, FirstPortNumber, nodesInformation.Last().PanelPort));

                    continue;
                }

                if (IsNodeOutOfScope(nodesInformation, node))
                {
                    continue;
                }

                nodeOutOfPageInformations.AddRange(CreateBlockedNodeInformation(node, FirstPortNumber, SecondPortNumber));
            }

            lineHeightPositionBlocker.BlockedNodesForLineNumberInformation = nodeOutOfPageInformations;

            return lineHeightPositionBlocker;
        }

        /// <summary>
        /// Yields every port from firstPortNumber to secondPortNumber inclusive. An empty range,
        /// such as a first endpoint on port 3 with an upper bound of 2, yields nothing.
        /// </summary>
        private static IEnumerable<NodeInformation> CreateBlockedNodeInformation(Node node, int firstPortNumber, int secondPortNumber)
        {
            for (int i = firstPortNumber; i <= secondPortNumber; i++)
            {
                yield return new NodeInformation { NetNode = node.NetNode, NetGroup = node.NetGroup, PanelPort = i };
            }
        }

        private static bool IsLinkFirstNode(NodeInformation[] nodesInformation, Node node) =>
            nodesInformation.First().NetNodeEqualTo(node.NetNode) && nodesInformation.First().NetGroupEqualTo(node.NetGroup);

        private static bool IsLinkLastNode(NodeInformation[] nodesInformation, Node node) =>
            nodesInformation.Last().NetNodeEqualTo(node.NetNode) && nodesInformation.Last().NetGroupEqualTo(node.NetGroup);

        /// <summary>
        /// True for nodes at or before the first endpoint, or at or after the last one. Groups are
        /// compared first, and node numbers only within the same group.
        /// </summary>
        private static bool IsNodeOutOfScope(NodeInformation[] nodesInformation, Node node)
        {
            return
            (
                nodesInformation.First().NetGroupEqualTo(node.NetGroup) && nodesInformation.First().NetNodeHigherOrEqualThan(node.NetNode) ||
                nodesInformation.Last().NetGroupEqualTo(node.NetGroup) && nodesInformation.Last().NetNodeLowerOrEqualThan(node.NetNode) ||
                nodesInformation.First().NetGroupHigherThan(node.NetGroup) ||
                nodesInformation.Last().NetGroupLowerThan(node.NetGroup)
            );
        }
    }
}
