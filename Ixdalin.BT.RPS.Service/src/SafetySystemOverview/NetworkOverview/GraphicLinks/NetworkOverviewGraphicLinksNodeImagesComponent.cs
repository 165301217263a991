/*
 * Renders the row of node images for the current page with QuestPDF and, at the same time, records
 * each node's port positions in NodesPortsPositions. Compose uses the same Skip/Take page window
 * as LineHeightPositionBlocker and gives each node a fixed-width item with the shared padding. It
 * passes each node's index within the page as the slot index, so the computed port positions come
 * from the same values used to lay out its image.
 */
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks.Models;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks
{
    internal class NetworkOverviewGraphicLinksNodeImagesComponent : IComponent
    {
        /// <summary>
        /// Maps raw node type strings to image names for IIconProvider. A RawNodeType with no entry
        /// makes the indexer in Compose throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, string> _nodeImageRelation = new Dictionary<string, string>
        {
            { "FPA5000",       "NetworkOverview-FPA-5000.png"             },
            { "FPA5000-C",     "NetworkOverview-FPA-5000-C.png"           },
            { "FPA1200_EN",    "NetworkOverview-FPA-1200.png"             },
            { "FPA1200_EN-C",  "NetworkOverview-FPA-1200-C.png"           },
            { "FPA5000_RK",    "NetworkOverview-Remote-Keypad.png"        },
            { "FPA5000_RK-C",  "NetworkOverview-Remote-Keypad-C.png"      },
            { "AVENAR_2000IP", "NetworkOverview-AVENAR-2000.png"          },
            { "AVENAR_8000IP", "NetworkOverview-AVENAR-8000.png"          },
            { "FMR_8000",      "NetworkOverview-AVENAR-Keypad-8000.png"   },
            { "FSI_SERVER",    "NetworkOverview-FSI-Server.png"           },
            { "OPC_SERVER",    "NetworkOverview-OPC-Server.png"           },
            { "MCP_SERVER",    "NetworkOverview-UGM-2040.png"             }
        };

        private readonly NetworkOverviewGraphicLinksElement _networkOverviewGraphicLinksElement;
        private readonly IGraphicalOverviewSharedProperties _graphicalOverviewSharedProperties;
        private readonly IIconProvider _iconProvider;

        public NetworkOverviewGraphicLinksNodeImagesComponent
        (
            IGraphicalOverviewSharedProperties graphicalOverviewSharedProperties,
            IIconProvider iconProvider, 
            BasePageElement pageElement
        )
        {
            _graphicalOverviewSharedProperties = graphicalOverviewSharedProperties;
            _iconProvider = iconProvider;
            // The page element must be a NetworkOverviewGraphicLinksElement. For any other type
            // the as cast stores null, and Compose fails when it first reads Nodes.
            _networkOverviewGraphicLinksElement = pageElement as NetworkOverviewGraphicLinksElement;
        }

        public void Compose(IContainer container)
        {
            container.Row(row =>
            {
                var allNodesOnCurrentPage = _networkOverviewGraphicLinksElement.Nodes
                                                                               .Skip(_graphicalOverviewSharedProperties.SkipXObjects)
                                                                               .Take(_graphicalOverviewSharedProperties.MaximumObjectsPerPage)
                                                                               .ToArray();

                for (var i = 0; i < allNodesOnCurrentPage.Length; i++)
                {
                    // The item width and the left and right padding use the same values that
                    // AddNodePortsPosition uses to compute imageBegin and imageEnd for slot i.
                    row.ConstantItem(_graphicalOverviewSharedProperties.AvailableSpaceForEachObject).PaddingLeft(_graphicalOverviewSharedProperties.PaddingBetweenObjectImages).PaddingRight(_graphicalOverviewSharedProperties.PaddingBetweenObjectImages).AlignMiddle().Image(_iconProvider.GetIcon(_nodeImageRelation[allNodesOnCurrentPage[i].RawNodeType]));

                    // The slot index counts within the page, not within all nodes, so slots
                    // restart at 0 on every page.
                    NodesPortsPositions.AddNodePortsPosition
                        (
                            _graphicalOverviewSharedProperties, 
                            allNodesOnCurrentPage[i].NetNode, 
                            allNodesOnCurrentPage[i].NetGroup, 
                            new Domain.Panel.PanelNodeType(allNodesOnCurrentPage[i].RawNodeType), 
                            i
                        );
                }
            });
        }
    }
}
