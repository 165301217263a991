/*
 * Draws the connection lines of the LSN wiring diagram on a SkiaSharp canvas. All geometry lives
 * in static properties, so a caller first sets the paint and the X and Y positions, then draws the
 * initial link, then for each column sets XLastPosition and draws the vertical, horizontal and
 * last-column pieces. LsnWiringComponent follows exactly this order on each page. The order
 * matters because DrawHorizontalLink moves XLastPosition to the next column and
 * SetVerticalLinkPositionForStubLastColumn rewrites the Y bounds used by later draws; each page's
 * setters overwrite the previous page's values.
 */
using Ixdalin.BT.PDFGenerator.QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using SkiaSharp;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnWiring;

public class LsnWiringLinkComponent
{
    /// <summary>
    /// Null until SetLinkPaint runs, and every draw call uses it.
    /// </summary>
    internal static SKPaint LinkPaint { get; private set; }
    internal static float XFirstElementPosition { get; private set; }
    internal static float XLastPosition { get; private set; }
    internal static float HorizontalLinkSize { get; private set; }
    internal static float YBottomPosition { get; private set; }
    internal static float YTopPosition { get; private set; }

    internal static void SetLinkPaint()
    {
        LinkPaint = new SKPaint
        {
            Color = SKColors.Black, StrokeWidth = 1, IsStroke = true
        };
    }

    internal static void SetXFirstElementPosition(float value)
    {
        XFirstElementPosition = value;
    }

    internal static void SetHorizontalLinkSize(float value)
    {
        HorizontalLinkSize = value;
    }

    internal static void SetYBottomPosition(float value)
    {
        YBottomPosition = value;
    }

    internal static void SetYTopPosition(float value)
    {
        YTopPosition = value;
    }

    internal static void SetXLastPosition(uint columnNumber)
    {
        // Columns are evenly spaced; for example, a first position of 30, a link size of 100 and
        // column 2 give 230.
        XLastPosition = XFirstElementPosition + columnNumber * HorizontalLinkSize;
    }

    internal static void DrawInitialLink(SKCanvas canvas)
    {
        // On pages after the first, the line continues from the previous page, so an arrowhead is
        // drawn at the first column instead of a line from the connector.
        if (!LsnWiringSharedProperties.IsFirstPage)
        {
            DrawLinkArrowFromPreviousPage(canvas);

            return;
        }

        // A horizontal line at the top Y runs from the connector's right edge (its width) to the
        // first column.
        canvas.DrawLine(LsnWiringSharedProperties.ConnectorSize.Width, YTopPosition, XFirstElementPosition, YTopPosition,
            LinkPaint);
    }

    private static void DrawLinkArrowFromPreviousPage(SKCanvas canvas)
    {
        var arrowTipLength = 5;
        var xPosition = XFirstElementPosition;
        var yPosition = YTopPosition;
        // Both 5-unit strokes rise from the tip at (XFirstElementPosition, YTopPosition), forming
        // an arrowhead that points down into the page.
        var leftLineYEndPosition = YTopPosition - arrowTipLength;
        var leftLineXEndPosition = XFirstElementPosition - arrowTipLength;
        var rightLineXEndPosition = XFirstElementPosition + arrowTipLength;

        canvas.DrawLine(xPosition, yPosition, leftLineXEndPosition, leftLineYEndPosition, LinkPaint);
        canvas.DrawLine(xPosition, yPosition, rightLineXEndPosition, leftLineYEndPosition, LinkPaint);
    }

    internal static void DrawLinkArrowToNextPage(SKCanvas canvas)
    {
        var arrowTipLength = 5;
        // The column line is extended half a connector height below YBottomPosition, and a
        // downward arrowhead is drawn at its end.
        var yPositionEndVerticalLine = YBottomPosition + LsnWiringSharedProperties.ConnectorSize.Height / 2;

        canvas.DrawLine(XLastPosition, YBottomPosition, XLastPosition, yPositionEndVerticalLine, LinkPaint);

        var xPosition = XLastPosition;
        var leftLineYEndPosition = yPositionEndVerticalLine - arrowTipLength;
        var leftLineXEndPosition = XLastPosition - arrowTipLength;
        var rightLineXEndPosition = XLastPosition + arrowTipLength;

        canvas.DrawLine(xPosition, yPositionEndVerticalLine, leftLineXEndPosition, leftLineYEndPosition, LinkPaint);
        canvas.DrawLine(xPosition, yPositionEndVerticalLine, rightLineXEndPosition, leftLineYEndPosition, LinkPaint);
    }

    internal static void SetVerticalLinkPositionForStubLastColumn(Size canvasSize, string topology, uint currentColumn)
    {
        // This only acts for a stub's last column, where the vertical line must stop at the last
        // element instead of spanning the whole height.
        if (!LsnWiringSharedProperties.IsStubLastColumn(topology, currentColumn))
        {
            return;
        }

        if (!LsnWiringSharedProperties.IsTopToBottomColumn(currentColumn))
        {
            // Moves the top end down for a column drawn bottom up; for example, canvas 500, column
            // height 200, connector 30 and element 40 give 500 - 130 = 370.
            YTopPosition = canvasSize.Height - (LsnWiringSharedProperties.StubLastColumnHeight -
                                                LsnWiringSharedProperties.ConnectorSize.Height -
                                                LsnWiringSharedProperties.StubLastElementHeight);

            return;
        }

        // Sets the bottom end for a top-down column; for example, column height 200 and element 40
        // give 200 - 40 + 5 = 165.
        YBottomPosition = LsnWiringSharedProperties.StubLastColumnHeight -
                          LsnWiringSharedProperties.StubLastElementHeight +
                          5f;
    }

    internal static void DrawVerticalLink(SKCanvas canvas)
    {
        // Draws a vertical line at the current column's X between the current top and bottom
        // bounds.
        canvas.DrawLine(XLastPosition, YTopPosition, XLastPosition, YBottomPosition, LinkPaint);
    }

    internal static void DrawVerticalLinkForStubLastColumn(SKCanvas canvas, string topology, uint currentColumn)
    {
        if (!LsnWiringSharedProperties.IsStubLastColumn(topology, currentColumn))
        {
            return;
        }

        // Draws only for a stub's last column that does not run top to bottom.
        if (LsnWiringSharedProperties.IsTopToBottomColumn(currentColumn))
        {
            return;
        }

        DrawVerticalLink(canvas);
    }

    internal static void DrawVerticalLinkForLoopLastColumn(SKCanvas canvas, string topology, uint currentColumn)
    {
        if (!topology.Equals("TOPOT_LOOP"))
        {
            return;
        }

        // Only the page's last column in use is considered. Because DrawHorizontalLink has already
        // moved XLastPosition one column right for a column that is not top-down, this line is
        // drawn one column further right.
        if (!currentColumn.Equals(LsnWiringSharedProperties.NumberOfColumnsInUseForCurrentPage))
        {
            return;
        }

        if (LsnWiringSharedProperties.IsTopToBottomColumn(currentColumn))
        {
            return;
        }

        DrawVerticalLink(canvas);
    }

    internal static void DrawHorizontalLink(SKCanvas canvas, string topology, uint currentColumn)
    {
        // No horizontal link leaves a stub's last column, nor a top-down last column on the page.
        if (LsnWiringSharedProperties.IsStubLastColumn(topology, currentColumn))
        {
            return;
        }

        if (currentColumn.Equals(LsnWiringSharedProperties.NumberOfColumnsInUseForCurrentPage) &&
            LsnWiringSharedProperties.IsTopToBottomColumn(currentColumn))
        {
            return;
        }

        var nextColumn = currentColumn + 1;

        // A top-down column ends at the bottom, so its link to the next column runs along the
        // bottom; otherwise it runs along the top, which gives a zigzag path.
        var yHorizontalLinkPosition = LsnWiringSharedProperties.IsTopToBottomColumn(currentColumn)
            ? YBottomPosition
            : YTopPosition;

        DrawLinkFlowArrow(canvas, XLastPosition, XLastPosition + HorizontalLinkSize, yHorizontalLinkPosition);
        canvas.DrawLine(XLastPosition, yHorizontalLinkPosition, XLastPosition + HorizontalLinkSize,
            yHorizontalLinkPosition, LinkPaint);

        // Later calls for the same column, such as the next-page arrow and the loop end
        // connection, therefore use the next column's X.
        SetXLastPosition(nextColumn);
    }

    internal static void DrawLoopEndOfLineConnection(SKCanvas canvas)
    {
        // Drops half a connector height below the bottom, then runs left to the connector's right
        // edge, leading the loop back toward the end connector.
        var loopEndOfLineHorizontalLineHeight = LsnWiringSharedProperties.ConnectorSize.Height / 2;

        canvas.DrawLine(XLastPosition, YBottomPosition, XLastPosition, YBottomPosition + loopEndOfLineHorizontalLineHeight,
            LinkPaint);
        canvas.DrawLine(XLastPosition, YBottomPosition + loopEndOfLineHorizontalLineHeight,
            LsnWiringSharedProperties.ConnectorSize.Width, YBottomPosition + loopEndOfLineHorizontalLineHeight, LinkPaint);
    }

    private static void DrawLinkFlowArrow(SKCanvas canvas, float linkInitialPosition, float linkEndPosition,
        float yPosition)
    {
        var arrowTipLength = 5;
        // The arrow tip sits at the link's midpoint and points right; for example, a link from 100
        // to 200 at y 50 gives a tip at (150,50) with strokes from (145,45) and (145,55).
        var xPosition = linkInitialPosition + (linkEndPosition - linkInitialPosition) / 2;
        var leftLineXEndPosition = xPosition - arrowTipLength;
        var leftLineYEndPosition = yPosition - arrowTipLength;
        var rightLineYEndPosition = yPosition + arrowTipLength;

        canvas.DrawLine(leftLineXEndPosition, leftLineYEndPosition, xPosition, yPosition, LinkPaint);
        canvas.DrawLine(leftLineXEndPosition, rightLineYEndPosition, xPosition, yPosition, LinkPaint);
    }
}
