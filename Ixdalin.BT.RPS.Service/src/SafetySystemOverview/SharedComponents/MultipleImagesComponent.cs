/*
 * Lays out a list of images as a grid in a single pass through QuestPDF's dynamic component API.
 * SetElementData stores the element and throws if it is null; it must run before Compose. Compose
 * builds a table with the configured number of equal columns. It limits each cell to its share of
 * the available width and height, then reports that there is no further content.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using System.Linq;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    public class MultipleImagesComponent : IDynamicComponent<int>, IElementData
    {
        private const float ImagePadding = 10f;
        private const float NoTableBorder = 0f;

        public int State { get; set; }
        internal MultipleImagesElement MultipleImagesElement { get; private set; }

        public void SetElementData(BasePageElement pageElement)
        {
            if (pageElement == null)
            {
                throw new NullPageElementException("Information multiple images element is null or empty. If this element is not needed consider to delete it from domain.");
            }
            
            MultipleImagesElement = pageElement as MultipleImagesElement;
        }
        
        public DynamicComponentComposeResult Compose(DynamicContext context)
        {
            var element = context.CreateElement(element =>
            {
                element.Table(table =>
                {
                    table.ColumnsDefinition(column =>
                    {
                        for (int i = 0; i < MultipleImagesElement.NumberOfImagesPerRow; i++)
                        {
                            column.RelativeColumn();
                        }
                    });
                    
                    // Ceiling division: 4 images at 2 per row give (4+1)/2 = 2 rows, and 3 images
                    // also give 2. NumberOfImagesPerRow must be positive, or this integer division
                    // throws. With no images the result is 0 and the loop below adds no cells.
                    var numberOfRows = (MultipleImagesElement.Image.Count() + MultipleImagesElement.NumberOfImagesPerRow - 1) / MultipleImagesElement.NumberOfImagesPerRow;
                    
                    foreach (var imageBytes in MultipleImagesElement.Image)
                    {
                        table.Cell()
                            .Border(NoTableBorder)
                            .MaxHeight(context.AvailableSize.Height / numberOfRows)
                            .MaxWidth(context.AvailableSize.Width / MultipleImagesElement.NumberOfImagesPerRow)
                            .Padding(ImagePadding)
                            .AlignMiddle()
                            .Image(imageBytes, numberOfRows > 1 ? ImageScaling.FitHeight : ImageScaling.FitWidth);
                    }
                });
            });

            // HasMoreContent set to false ends the dynamic component after this single
            // composition.
            return new DynamicComponentComposeResult() { Content = element, HasMoreContent = false };
        }
    }
}
