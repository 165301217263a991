/*
 * Draws, as a QuestPDF component, one band of link lines between network nodes for a single
 * interface type, CAN or Ethernet, on the current page of a paged graphical overview. Compose
 * first groups the nodes' used interfaces by the line number they connect to. It then lays out a
 * canvas where the consecutive nodes of each line are joined, plus a row that prints each port's
 * line number in that node's cell. The page slice comes from the shared properties (SkipXObjects,
 * MaximumObjectsPerPage), and every paging check compares nodes by NetNode and NetGroup against
 * that slice. Segments that leave the slice are drawn to a canvas edge with an arrow toward the
 * previous or next page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks.Models;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using SkiaSharp;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks
{
    internal class NetworkOverviewGraphicLinksLineComponent : IComponent
    {
        /// <summary>
        /// Holds the full ordered node list; each page's slice is taken from it with Skip/Take
        /// rather than stored separately.
        /// </summary>
        private readonly NetworkOverviewGraphicLinksElement _networkOverviewGraphicLinksElement;
        /// <summary>
        /// Supplies the paging values (offset, page size, current and first page) and the per-node
        /// cell width and padding used by the numeration row.
        /// </summary>
        private readonly IGraphicalOverviewSharedProperties _graphicalOverviewSharedProperties;
        /// <summary>
        /// Selects which interfaces are drawn, the line colour, the port count per node, and
        /// whether the numeration row sits above or below the canvas.
        /// </summary>
        private readonly NetInterfaceType _netInterfaceType;


        private const float NodePortsNumerationFont = 6;
        /// <summary>
        /// Height of the numeration row and of each port cell inside it; the next constant is the
        /// height of the line canvas.
        /// </summary>
        private const float NodePortsNumerationColumnHeight = 20;
        private const float NodePortsLinkLinesColumnHeight = 80;
        /// <summary>
        /// Port columns per node: four only for Avenar panels and remote keypads on Ethernet, two
        /// for every other node and for all CAN nodes.
        /// </summary>
        private const int AvenarNumberOfEthernetPorts = 4;
        private const int DefaultNumberOfEthernetPorts = 2;
        /// <summary>
        /// Fill colours for link lines, chosen by interface type in GetLinkLinePaint.
        /// </summary>
        private static readonly SKColor _canLinkColor = SKColor.Parse("#75B843");
        private static readonly SKColor _ethernetLinkColor = SKColor.Parse("#005F98");

        public NetworkOverviewGraphicLinksLineComponent(
            IGraphicalOverviewSharedProperties graphicalOverviewSharedProperties,
            NetworkOverviewGraphicLinksElement networkOverviewGraphicLinksElement,
            NetInterfaceType netInterfaceType)
        {
            _graphicalOverviewSharedProperties = graphicalOverviewSharedProperties;
            _networkOverviewGraphicLinksElement = networkOverviewGraphicLinksElement;
            _netInterfaceType = netInterfaceType;
        }

        public void Compose(IContainer container)
        {
            // Materialised once, so the canvas callback and the numeration row enumerate the same
            // relations instead of rerunning the grouping query.
            var nodesPortRelationToLineNumber = GetNodesPortRelationToLineNumber().ToArray();
            container.Column(netInterfaceColumn =>
            {
                // Ethernet numbers its ports above the line canvas, while the CAN branch after the
                // canvas puts them below.
                if (_netInterfaceType == NetInterfaceType.Ethernet)
                    netInterfaceColumn.Item().Height(NodePortsNumerationColumnHeight).Row(row =>
                        CreateNodePortsLineNumberNumeration(row, nodesPortRelationToLineNumber));

                netInterfaceColumn.Item().Height(NodePortsLinkLinesColumnHeight).Canvas((canvas, size) =>
                {
                    // Only lines with at least one node inside the current page slice are drawn.
                    // With SkipXObjects 5 and MaximumObjectsPerPage 5, a line joining only nodes 2
                    // and 11 is dropped here even though it passes over this page.
                    foreach (var x in nodesPortRelationToLineNumber.Where(e =>
                                 e.NodesInformation.Any(nodeInfo =>
                                     _networkOverviewGraphicLinksElement.Nodes
                                         .Skip(_graphicalOverviewSharedProperties.SkipXObjects)
                                         .Take(_graphicalOverviewSharedProperties.MaximumObjectsPerPage)
                                         .Any(node => node.NetNode.Equals(nodeInfo.NetNode) &&
                                                      node.NetGroup.Equals(nodeInfo.NetGroup)))))
                    {
                        // Each line is bracketed by two calls made through the position manager
                        // type: one before drawing, and one after drawing that also receives the
                        // full node list. Keep the drawing between them.
                        NetworkOverviewGraphicLinksLinePositionManager.SetLineYHeightPositionManager(_netInterfaceType,
                            x);

                        DrawLinkBetweenNodes(canvas, size, x);

                        NetworkOverviewGraphicLinksLinePositionManager.SetBlockLineHeightInUsageManager(
                            _graphicalOverviewSharedProperties, _netInterfaceType, x,
                            _networkOverviewGraphicLinksElement.Nodes);
                    }
                });

                if (_netInterfaceType == NetInterfaceType.Can)
                    netInterfaceColumn.Item().Height(NodePortsNumerationColumnHeight).Row(row =>
                        CreateNodePortsLineNumberNumeration(row, nodesPortRelationToLineNumber));
            });
        }

        private void DrawLinkBetweenNodes(SKCanvas canvas,
            Size size,
            NodesPortRelationToLineNumber portRelationToLineNumber)
        {
            // A new paint is created per line; only its colour depends on the interface type.
            var paintLine = GetLinkLinePaint();

            // Walks consecutive pairs, so a line with n nodes gives n-1 segments, and a line with
            // one node draws nothing. Pair order is the node list order kept by the grouping
            // query.
            for (var i = 0; i < portRelationToLineNumber.NodesInformation.Length - 1; i++)
            {
                // Pairs lying wholly on earlier pages draw nothing on this page.
                if (IsNodeOneAndTwoFromPreviousPage(portRelationToLineNumber.NodesInformation, i))
                {
                    continue;
                }

                // A node with no registered port positions, or a port missing from them, falls
                // back to the left edge for node one and to the right edge (size.Width) for node
                // two.
                var portPositionNodeOne = NodesPortsPositions.GetNodePortsPosition(
                        portRelationToLineNumber.NodesInformation[i].NetNode,
                        portRelationToLineNumber.NodesInformation[i].NetGroup, _netInterfaceType)
                    ?.GetPortPosition(portRelationToLineNumber.NodesInformation[i].PanelPort) ?? 0;

                var portPositionNodeTwo = NodesPortsPositions.GetNodePortsPosition(
                        portRelationToLineNumber.NodesInformation[i + 1].NetNode,
                        portRelationToLineNumber.NodesInformation[i + 1].NetGroup, _netInterfaceType)
                    ?.GetPortPosition(portRelationToLineNumber.NodesInformation[i + 1].PanelPort) ?? size.Width;

                // The next-page check wins over the previous-page check and ends the whole line,
                // so later pairs are not drawn here. Example on page 2 with nodes on pages 1, 2,
                // 3: the first pair gets a previous-page arrow, and the second gets a next-page
                // arrow.
                if (IsNodeTwoFromNextPage(portRelationToLineNumber.NodesInformation, i))
                {
                    portPositionNodeTwo = size.Width;
                    NetworkOverviewGraphicLinkCanvasManager.CanvasLineDrawWithNextPageArrow(canvas, paintLine,
                        _netInterfaceType,
                        portPositionNodeOne, portPositionNodeTwo);
                    return;
                }
                else if (IsNodeOneFromPreviousPage(portRelationToLineNumber.NodesInformation, i))
                {
                    // The segment starts at the left edge, whatever position the lookup returned
                    // for a node that is not on this page.
                    portPositionNodeOne = 0;
                    NetworkOverviewGraphicLinkCanvasManager.CanvasLineDrawWithPreviousPageArrow(canvas, paintLine,
                        _netInterfaceType,
                        portPositionNodeOne, portPositionNodeTwo);
                }
                else if (IsNodeOneAndTwoFromSamePage(portRelationToLineNumber.NodesInformation, i))
                {
                    NetworkOverviewGraphicLinkCanvasManager.CanvasLineDraw(canvas, paintLine, _netInterfaceType,
                        portPositionNodeOne, portPositionNodeTwo);
                }
            }
        }

        /// <summary>
        /// True only off the first page, and only when node one is among the SkipXObjects nodes
        /// before the current slice. Example: with SkipXObjects 5, a node at list position 3 counts
        /// as previous.
        /// </summary>
        private bool IsNodeOneFromPreviousPage(NodeInformation[] nodesInformation, int nodePosition)
        {
            if (_graphicalOverviewSharedProperties.GraphicalOverviewCurrentPage ==
                _graphicalOverviewSharedProperties.GraphicalOverviewFirstPage)
            {
                return false;
            }

            if (!_networkOverviewGraphicLinksElement.Nodes
                    .Take(_graphicalOverviewSharedProperties.SkipXObjects)
                    .ToList()
                    .Any(e => e.NetNode.Equals(nodesInformation[nodePosition].NetNode) &&
                              e.NetGroup.Equals(nodesInformation[nodePosition].NetGroup)))
            {
                return false;
            }

            return true;
        }

        private bool IsNodeTwoFromNextPage(NodeInformation[] nodesInformation, int nodePosition)
        {
            // The following pages are taken as every node after the current page slice. For
            // example, on the first page with 5 objects per page this is node 6 onwards.
            var nextPageNodes = _networkOverviewGraphicLinksElement.Nodes
                .Skip(_graphicalOverviewSharedProperties.SkipXObjects +
                      _graphicalOverviewSharedProperties.MaximumObjectsPerPage)
                .ToList();

            // Nothing follows the last page, so its lines never get next-page arrows.
            if (!nextPageNodes.Any())
            {
                return false;
            }

            if (!nextPageNodes
                    .Any(e => e.NetNode.Equals(nodesInformation[nodePosition + 1].NetNode)
                              && e.NetGroup.Equals(nodesInformation[nodePosition + 1].NetGroup))
               )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when either node of the pair is in the current slice, and false only when
        /// neither is or when the slice is empty.
        /// </summary>
        private bool IsNodeOneAndTwoFromSamePage(NodeInformation[] nodesInformation, int nodePosition)
        {
            var currentNodes = _networkOverviewGraphicLinksElement.Nodes
                .Skip(_graphicalOverviewSharedProperties.SkipXObjects)
                .Take(_graphicalOverviewSharedProperties.MaximumObjectsPerPage)
                .ToList();

            if (!currentNodes.Any())
            {
                return false;
            }

            if (!currentNodes
                    .Any(e => e.NetNode.Equals(nodesInformation[nodePosition].NetNode)
                              && e.NetGroup.Equals(nodesInformation[nodePosition].NetGroup)) &&
                !currentNodes
                    .Any(e => e.NetNode.Equals(nodesInformation[nodePosition + 1].NetNode)
                              && e.NetGroup.Equals(nodesInformation[nodePosition + 1].NetGroup))
               )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both nodes must be among the nodes before the current slice; the list named
        /// nextPageNodes here holds those earlier nodes, taken with Take(SkipXObjects). Always
        /// false on the first page.
        /// </summary>
        private bool IsNodeOneAndTwoFromPreviousPage(NodeInformation[] nodesInformation, int nodePositionInPortRelationToLineNumber)
        {
            if (_graphicalOverviewSharedProperties.GraphicalOverviewCurrentPage == _graphicalOverviewSharedProperties.GraphicalOverviewFirstPage)
            {
                return false;
            }

            var nextPageNodes = _networkOverviewGraphicLinksElement.Nodes
                                .Take(_graphicalOverviewSharedProperties.SkipXObjects)
                                .ToList();

            if (nextPageNodes
                    .Any(e => e.NetNode.Equals(nodesInformation[nodePositionInPortRelationToLineNumber].NetNode)
                              && e.NetGroup.Equals(nodesInformation[nodePositionInPortRelationToLineNumber].NetGroup)) &&
                nextPageNodes
                    .Any(e => e.NetNode.Equals(nodesInformation[nodePositionInPortRelationToLineNumber + 1].NetNode)
                              && e.NetGroup.Equals(nodesInformation[nodePositionInPortRelationToLineNumber + 1].NetGroup))
               )
            {
                return true;
            }

            return false;
        }

        private SKPaint GetLinkLinePaint()
        {
            // A fill paint with antialiasing; the interface type picks its colour.
            return new SKPaint
            {
                Color = _netInterfaceType == NetInterfaceType.Can ? _canLinkColor : _ethernetLinkColor,
                IsStroke = false,
                StrokeWidth = 1,
                IsAntialias = true
            };
        }

        /// <summary>
        /// Builds one relation per connected line number from the nodes' used interfaces of this
        /// type; line number 0 means unconnected and is left out. Groups keep first-appearance
        /// order, and nodes inside a group keep node list order, which fixes the order in which
        /// DrawLinkBetweenNodes joins them.
        /// </summary>
        private IEnumerable<NodesPortRelationToLineNumber> GetNodesPortRelationToLineNumber()
        {
            var linkLinesMappingToArrangeNodesInColumns = _networkOverviewGraphicLinksElement.Nodes
                .SelectMany(nodes => nodes.NetInterfaces, (nodes, netInterfaces) => new { nodes, netInterfaces })
                .Where(pair => pair.netInterfaces.Type == _netInterfaceType && pair.netInterfaces.IsUsed &&
                               pair.netInterfaces.ConnectedToNetLineNumber != 0).GroupBy(
                    groupBy => new
                    {
                        groupBy.netInterfaces.ConnectedToNetLineNumber
                    }).Select(_ => new
                {
                    _.Key.ConnectedToNetLineNumber,
                    nodeInformation = _.Select(selector =>
                        new
                        {
                            selector.nodes.NetNode,
                            selector.nodes.NetGroup,
                            NetInterfacesEnumerable = selector.nodes.NetInterfaces.Where(validator =>
                                validator.Type == _netInterfaceType &&
                                validator.ConnectedToNetLineNumber == _.Key.ConnectedToNetLineNumber)
                        })
                });

            var nodePortsRelationToLineNumberRow =
                new List<NodesPortRelationToLineNumber>();

            foreach (var linkLineMappingToArrangeNodesInColumns in linkLinesMappingToArrangeNodesInColumns)
            {
                var nodeInformation = new List<NodeInformation>();

                foreach (var node in linkLineMappingToArrangeNodesInColumns.nodeInformation)
                {
                    // PanelPort is the first interface of this type on that line. A node with two
                    // such interfaces appears twice in the group, and both entries carry that
                    // first port.
                    nodeInformation.Add(
                        new()
                        {
                            NetNode = node.NetNode,
                            NetGroup = node.NetGroup,
                            PanelPort = node.NetInterfacesEnumerable.First().InterfaceNumber
                        }
                    );
                }

                nodePortsRelationToLineNumberRow.Add(new NodesPortRelationToLineNumber
                {
                    LineNumber = (int)linkLineMappingToArrangeNodesInColumns.ConnectedToNetLineNumber,
                    NodesInformation = nodeInformation.ToArray()
                });
            }

            return nodePortsRelationToLineNumberRow;
        }

        /// <summary>
        /// One cell is made per non-server node in the page slice. Server nodes are removed before
        /// Skip/Take, unlike in the canvas filter, so the slice here is counted over non-server
        /// nodes only. Each cell is split into equal port columns.
        /// </summary>
        private void CreateNodePortsLineNumberNumeration(RowDescriptor row,
            NodesPortRelationToLineNumber[] nodesPortRelationToLineNumber)
        {
            foreach (var node in _networkOverviewGraphicLinksElement
                         .Nodes
                         .Where(e => !e.IsServerNode())
                         .Skip(_graphicalOverviewSharedProperties.SkipXObjects)
                         .Take(_graphicalOverviewSharedProperties.MaximumObjectsPerPage))
            {
                var nodeType = new PanelNodeType(node.RawNodeType);

                row
                    .ConstantItem(_graphicalOverviewSharedProperties.AvailableSpaceForEachObject)
                    .Height(NodePortsNumerationColumnHeight)
                    .PaddingLeft(_graphicalOverviewSharedProperties.PaddingBetweenObjectImages)
                    .PaddingRight(_graphicalOverviewSharedProperties.PaddingBetweenObjectImages)
                    .Row(subRow =>
                    {
                        // Ports are counted from 1 and compared as is with the stored PanelPort,
                        // which comes from InterfaceNumber.
                        for (var portCount = 1;
                             portCount <= ((PanelNodeType.AvenarPanels.Contains(nodeType) ||
                                            PanelNodeType.AvenarRemoteKeypads.Contains(nodeType)) &&
                                           _netInterfaceType.Equals(NetInterfaceType.Ethernet)
                                 ? AvenarNumberOfEthernetPorts
                                 : DefaultNumberOfEthernetPorts);
                             portCount++)
                        {
                            var linkLineNumber = GetNodePortLineNumberIfConnected(node, nodesPortRelationToLineNumber,
                                portCount);
                            AddTextToNodePortsNumerationColumn(subRow, linkLineNumber);
                        }
                    });
            }
        }

        /// <summary>
        /// Returns the line of the first relation listing this node on this port, or null when the
        /// port is unconnected; when the port appears in several relations, the first one wins.
        /// </summary>
        private int? GetNodePortLineNumberIfConnected(Node node, NodesPortRelationToLineNumber[] nodesPortRelationToLineNumber, int portNumber)
        {
            return nodesPortRelationToLineNumber.FirstOrDefault(e =>
                e.NodesInformation.Any(x =>
                    x.NetNode == node.NetNode && x.NetGroup == node.NetGroup &&
                    x.PanelPort == portNumber))?.LineNumber;
        }

        private void AddTextToNodePortsNumerationColumn(
            RowDescriptor subRow,
            int? lineNumber)
        {
            // Each port gets an equal share of the node cell, with its text rotated left and
            // centred. An unconnected port still gets an empty cell, which keeps the later ports
            // in their columns.
            subRow
                .RelativeItem()
                .Height(NodePortsNumerationColumnHeight)
                .RotateLeft()
                .AlignCenter()
                .AlignMiddle()
                .Text(!lineNumber.HasValue ? string.Empty : lineNumber.ToString())
                .FontSize(NodePortsNumerationFont);
        }
    }
}
