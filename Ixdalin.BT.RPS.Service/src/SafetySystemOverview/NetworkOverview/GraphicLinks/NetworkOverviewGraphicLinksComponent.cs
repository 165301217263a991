/*
 * A dynamic QuestPDF component that lays out the network overview's graphic links one page at a
 * time. SetElementData must run before Compose. It sets the element and the shared properties
 * object, and clears the static port and line position stores. Each Compose passes the page number
 * and available width to the shared properties, then reads SkipXObjects and MaximumObjectsPerPage
 * back to choose which nodes this page shows. It stacks an identification row, a CAN line band,
 * the node images and an ETH line band. Each child gets the same shared properties and element.
 */
using System;
using System.Linq;
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks.Models;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks
{
    internal class NetworkOverviewGraphicLinksComponent : IDynamicComponent<int>, IElementData
    {

        #region Properties

        public int State { get; set; }

        #endregion

        #region Constructors

        public NetworkOverviewGraphicLinksComponent(IIconProvider iconProvider)
        {
            _iconProvider = iconProvider;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Throws NullPageElementException when the element is null or of another type. The Reset
        /// calls clear the static position stores so that a new render starts empty.
        /// </summary>
        public void SetElementData(BasePageElement pageElement)
        {
            NetworkOverviewGraphicLinksElement = (pageElement as NetworkOverviewGraphicLinksElement) ??
                                              throw new NullPageElementException("Network overview graphic links element is null or empty. " +
                        "If this element is not needed consider to delete it from domain.");

            _graphicalOverviewSharedProperties = GraphicalOverviewSharedPropertiesFactory.GetGraphicalOverviewSharedPropertiesAccessObject();
            NodesPortsPositions.Reset();
            NetworkOverviewGraphicLinksLinePositionManager.Reset();
        }

        public DynamicComponentComposeResult Compose(DynamicContext context)
        {
            // These setters must run before SkipXObjects and MaximumObjectsPerPage are read below,
            // because the page window is taken from them.
            _graphicalOverviewSharedProperties.SetCurrentPage(context.PageNumber);
            _graphicalOverviewSharedProperties.SetNetworkOverviewFirstPage(context.PageNumber);
            _graphicalOverviewSharedProperties.SetSkipXObjectsByPageNumber(context.PageNumber);
            _graphicalOverviewSharedProperties.SetAvailableSpaceForEachPanel(context.AvailableSize.Width);

            // Takes this page's window of PnaRsn labels. Example: with 12 nodes, a skip of 5 and 5
            // objects per page, nodes 5 to 9 are labelled.
            var nodeNumbersUsedInCurrentPage = NetworkOverviewGraphicLinksElement.Nodes
                .Skip(_graphicalOverviewSharedProperties.SkipXObjects)
                .Take(_graphicalOverviewSharedProperties.MaximumObjectsPerPage)
                .Select((e) => e.PnaRsn).ToArray();

            var dynamicElement = context.CreateElement(element =>
            {
                element.PaddingTop(PagePaddingTop).Column(column =>
                {
                    column.Spacing(SpaceBetweenColumns);

                    column.Item().Height(PnaRsaColumnHeight).AlignBottom()
                        .Component(new GraphicalOverviewObjectIdentificationSectionComponent<string>(
                            _graphicalOverviewSharedProperties, nodeNumbersUsedInCurrentPage, "PNA/RSN"));
                    // The CAN band sits above the node images and the ETH band sits below them.
                    // Both bands use the same element and shared properties.
                    column.Item().Height(LinkColumnHeight)
                        .Component(new NetworkOverviewGraphicLinksLineComponent(
                            _graphicalOverviewSharedProperties, NetworkOverviewGraphicLinksElement,
                            NetInterfaceType.CAN));
                    column.Item()
                        .Component(new NetworkOverviewGraphicLinksNodeImagesComponent(
                            _graphicalOverviewSharedProperties,
                            _iconProvider, NetworkOverviewGraphicLinksElement));
                    column.Item().Height(LinkColumnHeight)
                        .Component(new NetworkOverviewGraphicLinksLineComponent(
                            _graphicalOverviewSharedProperties, NetworkOverviewGraphicLinksElement,
                            NetInterfaceType.ETH));
                });
            });

            // More pages are requested only while nodes remain after the ones drawn on this
            // page.
            var hasMoreContent =
                NetworkOverviewGraphicLinksElement.Nodes.Count()
                        > _graphicalOverviewSharedProperties.SkipXObjects +
                _graphicalOverviewSharedProperties.MaximumObjectsPerPage;

            // Continuing the example: on the third page, with a skip of 10, 12 > 15 is false, so
            // paging stops.
            return new DynamicComponentComposeResult { Content = dynamicElement, HasMoreContent = hasMoreContent };
        }

        #endregion

        #region Fields

        private NetworkOverviewGraphicLinksElement NetworkOverviewGraphicLinksElement;
        private IGraphicalOverviewSharedProperties _graphicalOverviewSharedProperties;
        private readonly IIconProvider _iconProvider;
        /// <summary>
        /// Layout sizes in points: the top padding, the gap between stacked items, the height of
        /// each line band and the height of the identification row.
        /// </summary>
        private const float PagePaddingTop = 15;
        private const float SpaceBetweenColumns = 15;
        private const float LinkColumnHeight = 100;
        private const float PnaRsaColumnHeight = 60;

        #endregion
    }
}
