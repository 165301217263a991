/*
 * Computes the horizontal port positions of each node image on a report page, for both CAN and
 * Ethernet, and caches them in a static list. AddNodePortsPosition works out the image bounds from
 * the node's slot index on the page. It then places the ports at fixed fractions of that span and
 * records them once per node, group and interface. GetNodePortsPosition looks entries up by the
 * same three keys. Entries stay until Reset replaces the list, and existing keys are never
 * overwritten.
 */
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using Ixdalin.BT.RPS.Domain.Export;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Panel;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks.Models
{
    internal class NodesPortsPositions
    {
        /// <summary>
        /// The list itself allows duplicates; only the Any checks in AddNodePortsPosition keep one
        /// entry per node, group and interface type.
        /// </summary>
        internal static List<NodePortsPosition> NodePortsPositions = new List<NodePortsPosition>();

        internal static void AddNodePortsPosition
        (
            IGraphicalOverviewSharedProperties graphicalOverviewSharedProperties,
            int       netNode,
            int netGroup,
            PanelNodeType nodeType, 
            int panelVirtualNumberInReportPage
        )
        {
            #region ImageBounds

            // Slot i starts at i times AvailableSpaceForEachObject, and the image sits inside the
            // slot with padding on both sides. Example: width 100, padding 10 and index 2 give
            // imageBegin 210, imageEnd 290 and a middle of 250.
            var imageBegin = (graphicalOverviewSharedProperties.AvailableSpaceForEachObject * panelVirtualNumberInReportPage) + graphicalOverviewSharedProperties.PaddingBetweenObjectImages;
            var imageEnd = (graphicalOverviewSharedProperties.AvailableSpaceForEachObject * panelVirtualNumberInReportPage) + graphicalOverviewSharedProperties.AvailableSpaceForEachObject - graphicalOverviewSharedProperties.PaddingBetweenObjectImages;

            var imageMiddleImagePosition = imageBegin + (imageEnd - imageBegin) / 2;

            #endregion

            #region CANPositions

            // CAN ports sit at the midpoints of the two image halves. With the example bounds,
            // port 1 is at 230 and port 2 at 270.
            var canNodeFirstPortPosition = imageBegin + (imageMiddleImagePosition - imageBegin) / 2;
            var canNodeSecondPortPosition = imageEnd - (imageEnd - imageMiddleImagePosition) / 2;

            // Only the first call for a given node, group and interface records positions. A later
            // call for the same node with another slot index leaves the stored values unchanged.
            if (!NodePortsPositions.Any(e => e.NodeNumber.Equals(netNode) && e.NetGroup.Equals(netGroup) && e.NetInterfaceType.Equals(NetInterfaceType.Can)))
            {
                NodePortsPositions.Add(new NodePortsPosition
                {
                    NodeNumber = netNode,
                    NetGroup = netGroup,
                    NetInterfaceType = NetInterfaceType.Can,
                    NodePortsPositionInformation = new List<PortPosition>
                    {
                        new PortPosition { Number = 1, Position = canNodeFirstPortPosition }, 
                        new PortPosition { Number = 2, Position = canNodeSecondPortPosition }
                    }
                });
            }

            #endregion

            #region EthernetPositions

            if (!NodePortsPositions.Any(e => e.NodeNumber.Equals(netNode) && e.NetGroup.Equals(netGroup) && e.NetInterfaceType.Equals(NetInterfaceType.Ethernet)))
            {
                // Node types found in either of these two PanelNodeType sets get four Ethernet
                // ports. All other types get two, placed exactly like the CAN ports.
                if (PanelNodeType.AvenarPanels.Contains(nodeType) || PanelNodeType.AvenarRemoteKeypads.Contains(nodeType))
                {
                    // These are the quarter points of the image span, 230 and 270 with the example
                    // bounds. Halving each quarter places the four ports at 220, 240, 260 and 280.
                    var imageFirstThirdPosition = imageBegin + (imageMiddleImagePosition - imageBegin) / 2;
                    var imageSecondForthPosition = imageMiddleImagePosition + (imageEnd - imageMiddleImagePosition) / 2;

                    var ethernetNodeFirstPortPosition = imageBegin + (imageFirstThirdPosition - imageBegin) / 2;
                    var ethernetNodeSecondPortPosition = imageFirstThirdPosition + (imageMiddleImagePosition - imageFirstThirdPosition) / 2;
                    var ethernetNodeThirdPortPosition = imageMiddleImagePosition + (imageSecondForthPosition - imageMiddleImagePosition) / 2;
                    var ethernetNodeFourthPortPosition = imageSecondForthPosition + (imageEnd - imageSecondForthPosition) / 2;

                    NodePortsPositions.Add(new NodePortsPosition
                    {
                        NodeNumber = netNode,
                        NetGroup = netGroup,
                        NetInterfaceType = NetInterfaceType.Ethernet,
                        NodePortsPositionInformation = new List<PortPosition>
                        {
                            new PortPosition { Number = 1, Position = ethernetNodeFirstPortPosition },
                            new PortPosition { Number = 2, Position = ethernetNodeSecondPortPosition },
                            new PortPosition { Number = 3, Position = ethernetNodeThirdPortPosition },
                            new PortPosition { Number = 4, Position = ethernetNodeFourthPortPosition }
                        }
                    });
                }
                else
                {
                    var ethernetNodeFirstPortPosition = imageBegin + (imageMiddleImagePosition - imageBegin) / 2;
                    var ethernetNodeSecondPortPosition = imageEnd - (imageEnd - imageMiddleImagePosition) / 2;

                    NodePortsPositions.Add(new NodePortsPosition
                    {
                        NodeNumber = netNode,
                        NetGroup = netGroup,
                        NetInterfaceType = NetInterfaceType.Ethernet,
                        NodePortsPositionInformation = new List<PortPosition>
                        {
                            new PortPosition { Number = 1, Position = ethernetNodeFirstPortPosition },
                            new PortPosition { Number = 2, Position = ethernetNodeSecondPortPosition }
                        }
                    });
                }
            }

            #endregion
        }

        /// <summary>
        /// Returns null when the node has no recorded positions for that interface, so callers must
        /// handle a missing entry.
        /// </summary>
        internal static NodePortsPosition GetNodePortsPosition(int nodeNumber, int netGroup, NetInterfaceType netInterfaceType) =>
            NodePortsPositions.FirstOrDefault(e => e.NodeNumber.Equals(nodeNumber) && e.NetGroup.Equals(netGroup) && e.NetInterfaceType.Equals(netInterfaceType));

        /// <summary>
        /// Assigns a new list instead of clearing the old one. Entries fetched before the call stay
        /// usable but can no longer be found.
        /// </summary>
        internal static void Reset() => 
            NodePortsPositions = new List<NodePortsPosition>(); 
    }
}
