/*
 * Builds the bordered "LSN n" label box that marks a module connector in the wiring diagram.
 * LsnWiringComponent creates it with the bus port number for the start connector and with 2 for a
 * loop's end connector. It also stores the start box's size, and the link drawing uses that size
 * as the connector's width and height.
 */
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnWiring;

internal static class LsnModuleConnectorNodeComponent
{
    private const float ModuleConnectorRectangleStrokeWidth = 0.5f;
    private const float ModuleConnectorLabelSize = 10f;
    private const float ModuleConnectorLabelLineHeight = 0.9f;
    private const float ModuleConnectorTextVerticalPadding = 8f;
    private const float ModuleConnectorTextHorizontalPadding = 3f;

    private const string LsnLabel = "LSN";

    internal static IDynamicElement CreateConnectorElement(DynamicContext context, int portNumber)
    {
        return context.CreateElement(content =>
        {
            // MinimalBox shrinks the box to its content, so the element's size is the label plus
            // the 8-point vertical and 3-point horizontal padding.
            content.MinimalBox()
                .Border(ModuleConnectorRectangleStrokeWidth)
                .PaddingVertical(ModuleConnectorTextVerticalPadding)
                .PaddingHorizontal(ModuleConnectorTextHorizontalPadding)
                .Text($"{LsnLabel} {portNumber}")
                .Style(TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinSubHeaderFont).FontSize(ModuleConnectorLabelSize)
                    .LineHeight(ModuleConnectorLabelLineHeight));
        });
    }
}
