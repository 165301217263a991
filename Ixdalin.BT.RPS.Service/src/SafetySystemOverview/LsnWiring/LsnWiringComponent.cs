using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF;
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using Ixdalin.BT.RPS.Domain.Export;
using QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using SkiaSharp;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnWiring;

/// <summary>
/// Renders the bus wiring diagram page by page. State counts the devices already drawn for the
/// current port and drives both paging and switching to the next port.
/// </summary>
public class LsnWiringComponent : IDynamicComponent<int>, IElementData
{
    public LsnWiringElement LsnWiringElement;

    private const float ColumnsSpacing = 10f;
    private const float ElementIconWidth = 20f;
    private const float NumberOfConnectorsInLoopType = 2f;
    private const float FirstPagePaddingTop = 15f;
    /// <summary>
    /// Fixed column count; the link drawing uses the same split of width so lines line up with the
    /// device columns.
    /// </summary>
    private const uint ColumnsPerPage = 5u;
    private const int StateInitialValue = 0;
    private const int DivideByTwo = 2;

    public int State { get; set; }
    private int _pageNumberOfPortSwitch = -1;
    private readonly IIconProvider _iconProvider;
    private IDictionary<int, IEnumerable<Device>> _lsnBusElementsByBusPortNumber = new Dictionary<int, IEnumerable<Device>>();

    public LsnWiringComponent(IIconProvider iconProvider)
    {
        _iconProvider = iconProvider;
    }

    public void SetElementData(BasePageElement pageElement)
    {
        LsnWiringElement = pageElement as LsnWiringElement ??
                           throw new NullPageElementException(
                               $"LSN wiring element is null or empty. If this element is not needed consider to delete it from domain.");

        _lsnBusElementsByBusPortNumber = LsnWiringElement.GetLsnBusElementsByBusPortNumber();
    }

    public DynamicComponentComposeResult Compose(DynamicContext context)
    {
        // This must run before the first- and last-page flags, because it may reset State and
        // change the port.
        SetBusPortNumberByTopology(context.PageNumber);

        LsnWiringSharedProperties.SetIsFirstPage(State);
        LsnWiringSharedProperties.SetIsLastPage(State, _lsnBusElementsByBusPortNumber[LsnWiringSharedProperties.BusPortNumber].Count());

        var mainElement = context.CreateElement(container =>
        {
            container.PaddingTop(FirstPagePaddingTop)
                .Layers(layer =>
                {
                    // The total is rebuilt on each layout pass, starting from the top padding, so
                    // repeated passes don't add it up twice.
                    LsnWiringSharedProperties.ResetConnectorsTotalHeight();
                    LsnWiringSharedProperties.SetConnectorsTotalHeight(LsnWiringSharedProperties.ConnectorsTotalHeight +
                                                                       FirstPagePaddingTop);

                    // The canvas layer draws before the device layer is laid out in code order,
                    // but it relies on NumberOfColumnsInUseForCurrentPage set by
                    // CreateDeviceElements during that layout.
                    layer.Layer()
                        .Canvas((canvas, space) => { CreatePageLinksBetweenElements(canvas, space, context); });

                    layer.PrimaryLayer()
                        .Decoration(decoration =>
                        {
                            CreateStartConnectorByTopology(decoration, context, LsnWiringSharedProperties.BusPortNumber);
                            CreateDeviceElements(decoration, context);
                            CreateLoopEndConnector(decoration, context, LsnWiringSharedProperties.BusPortNumber);
                        });
                });
        });

        return new DynamicComponentComposeResult
        {
            Content = mainElement,
            /*
             * State is equal to the number of lsn link line icons that have been rendered so far!
             * _lsnBusElementsByBusPortNumber.Keys.Count is the total number of ports configured that can be used. The goal is to verify if there is another LSN bus configured sure.
             * HasMoreContent is false when the number of displayed LSN bus elements is greater than or equal to the total size
             * of the elements of the current LSN bus to display and it is the last LSN bus!
             */
            HasMoreContent = (State < _lsnBusElementsByBusPortNumber[LsnWiringSharedProperties.BusPortNumber].Count()) || (LsnWiringSharedProperties.BusPortNumber < _lsnBusElementsByBusPortNumber.Keys.Count)
        };
    }

    private void CreateDeviceElements(DecorationDescriptor decoration, DynamicContext context)
    {
        decoration.Content()
            .Row(row =>
            {
                // An empty item as wide as the connector plus spacing keeps the device columns
                // clear of the connector.
                row.ConstantItem(LsnWiringSharedProperties.ConnectorSize.Width + ColumnsSpacing);

                /*
                 * Calculates the number of columns to be rendered in the current page. If the number of columns to be displayed does not fill the entire available space of the page,
                 * uses the number of elements to be displayed in the current page to define the total number of columns to be used.
                 */
                var totalWidth = context.AvailableSize.Width - LsnWiringSharedProperties.ConnectorSize.Width - ColumnsSpacing;
                var singleColumnWidth = totalWidth / ColumnsPerPage;

                // Each call reads the devices after State, so a column with content advances State
                // before the next column is built.
                for (uint columnCount = 0; columnCount < ColumnsPerPage; columnCount++)
                {
                    var rowContent = LsnDeviceComponent.CreateDeviceElementsForColumn(context, _iconProvider,
                            singleColumnWidth, LsnWiringSharedProperties.BusPortNumber, State, _lsnBusElementsByBusPortNumber, LsnWiringElement.Topology)
                        .ToList();

                    if (!rowContent.Any())
                    {
                        // An empty column keeps a flexible item so the columns in use keep their
                        // width.
                        row.RelativeItem();

                        continue;
                    }

                    LsnWiringSharedProperties.SetNumberOfColumnsInUseForCurrentPage(columnCount);

                    // Odd columns run bottom to top: the devices are reversed and bottom-aligned
                    // so the flow snakes between columns.
                    if (!LsnWiringSharedProperties.IsTopToBottomColumn(columnCount))
                    {
                        row.ConstantItem(singleColumnWidth)
                            .EnsureSpace(context.AvailableSize.Height - LsnWiringSharedProperties.ConnectorsTotalHeight)
                            .AlignBottom()
                            .Column(column =>
                            {
                                foreach (var (_, element) in Enumerable.Reverse(rowContent))
                                {
                                    column.Item()
                                        .Element(element);
                                }
                            });
                    }
                    else
                    {
                        row.ConstantItem(singleColumnWidth)
                            .Column(column =>
                            {
                                foreach (var (_, element) in rowContent)
                                {
                                    column.Item()
                                        .Element(element);
                                }
                            });
                    }

                    /*
                     * Increments the number of lsn link line icons that have been rendered so far.
                     */
                    State += rowContent.Count();
                }
            });
    }

    private void CreatePageLinksBetweenElements(SKCanvas canvas, Size canvasSize, DynamicContext context)
    {
        /*
         * Sets the initial value of X position within the current LSN bus element which value must be the initial X position respectively to the column 0.
         */
        LsnWiringLinkComponent.SetXFirstElementPosition(LsnWiringSharedProperties.ConnectorSize.Width +
                                                        ColumnsSpacing +
                                                        ColumnsSpacing);

        // The same width as a device column, so each horizontal link spans exactly one column.
        LsnWiringLinkComponent.SetHorizontalLinkSize
            ((context.AvailableSize.Width - LsnWiringSharedProperties.ConnectorSize.Width - ColumnsSpacing) / ColumnsPerPage);
        // A stub has no end connector at the bottom, so its lines reach the canvas bottom; a loop
        // leaves room for the end connector.
        LsnWiringLinkComponent.SetYBottomPosition(LsnWiringElement.Topology.Equals("TOPOT_STUB")
            ? canvasSize.Height
            : canvasSize.Height - LsnWiringSharedProperties.ConnectorSize.Height);
        LsnWiringLinkComponent.SetYTopPosition(LsnWiringSharedProperties.ConnectorSize.Height / 2);

        LsnWiringLinkComponent.SetLinkPaint();
        LsnWiringLinkComponent.DrawInitialLink(canvas);

        //Render the connections between elements for each device element of each column. ColumnsPerPage is the total of available columns to render per each page
        for (uint column = 0; column <= LsnWiringSharedProperties.NumberOfColumnsInUseForCurrentPage; column++)
        {
            LsnWiringLinkComponent.SetVerticalLinkPositionForStubLastColumn(canvasSize, LsnWiringElement.Topology, column);
            LsnWiringLinkComponent.SetXLastPosition(column);
            LsnWiringLinkComponent.DrawVerticalLink(canvas);
            LsnWiringLinkComponent.DrawHorizontalLink(canvas, LsnWiringElement.Topology, column);
            LsnWiringLinkComponent.DrawVerticalLinkForStubLastColumn(canvas, LsnWiringElement.Topology, column);
            LsnWiringLinkComponent.DrawVerticalLinkForLoopLastColumn(canvas, LsnWiringElement.Topology, column);

            // The arrow to the next page appears only when devices of this port are still left
            // after the last column.
            if (!State.Equals(_lsnBusElementsByBusPortNumber[LsnWiringSharedProperties.BusPortNumber].Count()) &&
                (column.Equals(LsnWiringSharedProperties.NumberOfColumnsInUseForCurrentPage)))
            {
                LsnWiringLinkComponent.DrawLinkArrowToNextPage(canvas);
            }

            if (State.Equals(_lsnBusElementsByBusPortNumber[LsnWiringSharedProperties.BusPortNumber].Count()) &&
                (column.Equals(LsnWiringSharedProperties.NumberOfColumnsInUseForCurrentPage)) &&
                (LsnWiringElement.Topology.Equals("TOPOT_LOOP")))
            {
                LsnWiringLinkComponent.DrawLoopEndOfLineConnection(canvas);
            }
        }
    }

    private void CreateLoopEndConnector(DecorationDescriptor decoration, DynamicContext context, int busPortNumber)
    {
        if (!LsnWiringElement.Topology.Equals("TOPOT_LOOP"))
        {
            return;
        }

        if (!State.Equals(_lsnBusElementsByBusPortNumber[busPortNumber].Count()))
        {
            // An empty spacer of connector height keeps the layout of a loop page the same when
            // the end connector is not shown yet.
            decoration.After()
                .Height(LsnWiringSharedProperties.ConnectorSize.Height);

            return;
        }

        // A loop ends on connector 2.
        var labelPortNumber = (int)NumberOfConnectorsInLoopType;

        decoration.After()
            .Element(LsnModuleConnectorNodeComponent.CreateConnectorElement(context, labelPortNumber));
    }

    private void CreateStartConnectorByTopology(DecorationDescriptor decoration, DynamicContext context, int busPortNumber)
    {
        // Continuation pages reserve the connector height without drawing a connector so the
        // columns keep the same vertical position.
        if (!State.Equals(StateInitialValue))
        {
            decoration.Before()
                .Height(LsnWiringSharedProperties.ConnectorSize.Height);

            SetPageUsedHeightByConnectors();

            return;
        }

        var startConnector = LsnModuleConnectorNodeComponent.CreateConnectorElement(context, busPortNumber);

        // The connector size is only set on the first page of a port and stays in place for the
        // following pages.
        LsnWiringSharedProperties.SetConnectorSize(startConnector.Size);

        decoration.Before()
            .Element(startConnector);

        SetPageUsedHeightByConnectors();
    }

    private void SetPageUsedHeightByConnectors()
    {
        if (LsnWiringElement.Topology.Equals("TOPOT_LOOP"))
        {
            // A loop reserves two connector heights, one at the start and one at the end.
            LsnWiringSharedProperties.SetConnectorsTotalHeight(LsnWiringSharedProperties.ConnectorsTotalHeight +
                                                               LsnWiringSharedProperties.ConnectorSize.Height *
                                                               NumberOfConnectorsInLoopType);
        }

        if (LsnWiringElement.Topology.Equals("TOPOT_STUB"))
        {
            LsnWiringSharedProperties.SetConnectorsTotalHeight(LsnWiringSharedProperties.ConnectorsTotalHeight +
                                                               LsnWiringSharedProperties.ConnectorSize.Height);
        }
    }

    private void SetBusPortNumberByTopology(int pageNumber)
    {
        if (State.Equals(StateInitialValue))
        {
            // The first page always starts with the first port in dictionary order.
            LsnWiringSharedProperties.SetBusPortNumber(_lsnBusElementsByBusPortNumber.Keys.First());

            return;
        }

        if (!LsnWiringElement.Topology.Equals("TOPOT_STUB"))
        {
            return;
        }

        // Only after every device of the first port has been drawn does a stub move to the second
        // port, starting again from State 0. The port number is not part of State: a page composed
        // again after the move (measure, then draw) moves again, a later page of the second port not.
        if (!State.Equals(_lsnBusElementsByBusPortNumber.First().Value.Count()) ||
            !(LsnWiringSharedProperties.BusPortNumber.Equals(_lsnBusElementsByBusPortNumber.Keys.First()) ||
              pageNumber.Equals(_pageNumberOfPortSwitch)))
        {
            return;
        }

        var numberOfElementsToSkipToGetBusPort = 1;

        var otherPortThatIsBeingUsed = _lsnBusElementsByBusPortNumber.Keys.Skip(numberOfElementsToSkipToGetBusPort);

        if (!otherPortThatIsBeingUsed.Any())
        {
            return;
        }

        State = StateInitialValue;
        _pageNumberOfPortSwitch = pageNumber;
        LsnWiringSharedProperties.SetBusPortNumber(otherPortThatIsBeingUsed.First());
    }
}
