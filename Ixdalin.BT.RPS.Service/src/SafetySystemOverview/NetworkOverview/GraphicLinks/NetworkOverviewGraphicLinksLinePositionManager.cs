/*
 * Chooses the vertical position of each link line so that lines sharing node ports do not overlap,
 * with separate static state for CAN and Ethernet. For each link, SetLineYHeightPositionManager
 * first stores the height in CanLineYHeightPosition or EthernetLineYHeightPosition.
 * SetBlockLineHeightInUsageManager then records a LineHeightPositionBlocker that captures that
 * stored height and the ports the link covers on the page. CAN lines start at 72.5 and step down
 * by 7.5, while Ethernet lines start at 7.5 and step up by 7.5. Reset drops all recorded blockers.
 */
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks.Models;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks
{
    internal static class NetworkOverviewGraphicLinksLinePositionManager
    {
        /// <summary>
        /// Baselines from which the first line of each interface is offset by one
        /// LineHeightIncrease step.
        /// </summary>
        internal const float CanLineYStartAndEndPosition = 80f;
        internal const float EthernetLineYStartAndEndPosition = 0f;
        internal const float LineHeightIncrease = 7.5f;

        /// <summary>
        /// Each property holds the latest computed height for its interface; the height methods
        /// write it and blocker creation reads it.
        /// </summary>
        internal static float CanLineYHeightPosition { get; set; }
        internal static float EthernetLineYHeightPosition { get; set; }

        /// <summary>
        /// Null until the first blocker is added, and null again after Reset. The height methods
        /// treat null as no lines placed yet.
        /// </summary>
        internal static List<LineHeightPositionBlocker> CanHeightPerLineBlockers { get; set; }
        internal static List<LineHeightPositionBlocker> EthernetHeightPerLineBlockers { get; set; }

        internal static void SetLineYHeightPositionManager(NetInterfaceType netInterface, NodesPortRelationToLineNumber nodesPortRelationToLineNumber)
        {
            if (netInterface.Equals(NetInterfaceType.Can))
            {
                SetCanLineYHeightPosition(nodesPortRelationToLineNumber);
            }
            else
            {
                SetEthernetLineYHeightPosition(nodesPortRelationToLineNumber);
            }
        }

        /// <summary>
        /// Must run after SetLineYHeightPositionManager for the same link, because the new blocker
        /// takes the height currently stored in the static property.
        /// </summary>
        internal static void SetBlockLineHeightInUsageManager
        (
            IGraphicalOverviewSharedProperties graphicalOverviewSharedProperties,
            NetInterfaceType netInterface,
            NodesPortRelationToLineNumber nodesPortRelationToLineNumber,
            IEnumerable<Node> nodes
        )
        {
            if (netInterface.Equals(NetInterfaceType.Can))
            {
                AddCanLineHeightBlocker(graphicalOverviewSharedProperties, nodesPortRelationToLineNumber, nodes);
            }
            else
            {
                AddEthernetLineHeightBlocker(graphicalOverviewSharedProperties, nodesPortRelationToLineNumber, nodes);
            }
        }

        private static void AddCanLineHeightBlocker
        (
            IGraphicalOverviewSharedProperties graphicalOverviewSharedProperties,
            NodesPortRelationToLineNumber nodesPortRelationToLineNumber,
            IEnumerable<Node> nodes
        )
        {
            if (CanHeightPerLineBlockers == null)
            {
                CanHeightPerLineBlockers = new List<LineHeightPositionBlocker>();
            }

            LineHeightPositionBlocker newLineHeightBlocker = LineHeightPositionBlocker.GetNewLineHeightPositionBlocker
                (graphicalOverviewSharedProperties, nodesPortRelationToLineNumber.NodesInformation, nodes, nodesPortRelationToLineNumber.LineNumber, CanLineYHeightPosition);
            if (!CanHeightPerLineBlockers.Contains(newLineHeightBlocker))
            {
                CanHeightPerLineBlockers.Add(newLineHeightBlocker);
            }
        }

        private static void AddEthernetLineHeightBlocker
        (
            IGraphicalOverviewSharedProperties graphicalOverviewSharedProperties,
            NodesPortRelationToLineNumber nodesPortRelationToLineNumber,
            IEnumerable<Node> nodes
        )
        {
            if (EthernetHeightPerLineBlockers == null)
            {
                EthernetHeightPerLineBlockers = new List<LineHeightPositionBlocker>();
            }

            LineHeightPositionBlocker lineHeightBlocker =
                LineHeightPositionBlocker.GetNewLineHeightPositionBlocker(graphicalOverviewSharedProperties,
                                                                          nodesPortRelationToLineNumber.NodesInformation,
                                                                          nodes, nodesPortRelationToLineNumber.LineNumber,
                                                                          EthernetLineYHeightPosition);
            if (!EthernetHeightPerLineBlockers.Contains(lineHeightBlocker))
            {
                EthernetHeightPerLineBlockers.Add(lineHeightBlocker);
            }
        }

        /// <summary>
        /// A LineNumber that already has a blocker reuses that blocker's height, so repeated calls
        /// for the same link agree. Otherwise blockers are scanned from the lowest height upward.
        /// The first one that shares a node, group and port with this link puts the new line one
        /// step below it. Example: with blockers at 72.5 and 65, a conflict at 65 gives 57.5, a
        /// conflict only at 72.5 gives 65, and no conflict gives 72.5.
        /// </summary>
        private static void SetCanLineYHeightPosition(NodesPortRelationToLineNumber nodesPortRelationToLineNumber)
        {
            if (CanHeightPerLineBlockers == null)
            {
                CanLineYHeightPosition = CanLineYStartAndEndPosition - 7.5f;
                return;
            }

            if (CanHeightPerLineBlockers.Any(e => e.LineNumber == nodesPortRelationToLineNumber.LineNumber))
            {
                CanLineYHeightPosition = CanHeightPerLineBlockers.FirstOrDefault(e => e.LineNumber == nodesPortRelationToLineNumber.LineNumber).Height;
            }
            else
            {
                var canHeightPerLineBlockersOrdered = CanHeightPerLineBlockers.OrderBy(e => e.Height);

                foreach (var heightPositionBlocker in canHeightPerLineBlockersOrdered)
                {
                    if (heightPositionBlocker.BlockedNodesForLineNumberInformation.Any(nodePortBlock =>
                        nodesPortRelationToLineNumber.NodesInformation.Any(nodeInfo =>
                            nodeInfo.NetNode.Equals(nodePortBlock.NetNode) &&
                            nodeInfo.NetGroup.Equals(nodePortBlock.NetGroup) &&
                            nodeInfo.PanelPort.Equals(nodePortBlock.PanelPort))))
                    {
                        CanLineYHeightPosition = heightPositionBlocker.Height - LineHeightIncrease;
                        return;
                    }
                }

                CanLineYHeightPosition = CanLineYStartAndEndPosition - 7.5f;
            }
        }

        /// <summary>
        /// Mirrors the CAN calculation in the upward direction. Blockers are scanned from the
        /// highest height down, and the first conflict places the line one step above it. Conflicts
        /// here match on node number and port only, not on group. Example: blockers at 7.5 and 15
        /// with a conflict only at 7.5 give 15.
        /// </summary>
        private static void SetEthernetLineYHeightPosition(NodesPortRelationToLineNumber nodesPortRelationToLineNumber)
        {
            if (EthernetHeightPerLineBlockers == null)
            {
                EthernetLineYHeightPosition = EthernetLineYStartAndEndPosition + LineHeightIncrease;
                return;
            }

            if (EthernetHeightPerLineBlockers.Any(e => e.LineNumber == nodesPortRelationToLineNumber.LineNumber))
            {
                EthernetLineYHeightPosition = EthernetHeightPerLineBlockers.FirstOrDefault(e => e.LineNumber == nodesPortRelationToLineNumber.LineNumber).Height;
            }
            else
            {
                var ethernetHeightPerLineBlockersOrdered = EthernetHeightPerLineBlockers.OrderByDescending(e => e.Height);

                foreach (var heightPositionBlocker in ethernetHeightPerLineBlockersOrdered)
                {
                    if (heightPositionBlocker.BlockedNodesForLineNumberInformation.Any(nodePortBlock =>
                        nodesPortRelationToLineNumber.NodesInformation.Any(nodeInfo =>
                            nodeInfo.NetNode.Equals(nodePortBlock.NetNode) &&
                            nodeInfo.PanelPort.Equals(nodePortBlock.PanelPort))))
                    {
                        EthernetLineYHeightPosition = heightPositionBlocker.Height + LineHeightIncrease;
                        return;
                    }
                }

                EthernetLineYHeightPosition = EthernetLineYStartAndEndPosition + LineHeightIncrease;
            }
        }

        /// <summary>
        /// Leaves the height properties as they are. The next height calculation sees null lists
        /// and returns the baseline.
        /// </summary>
        internal static void Reset()
        {
            CanHeightPerLineBlockers = null;
            EthernetHeightPerLineBlockers = null;
        }
    }
}
