/*
 * Carries image bytes and a per-row count for the grid laid out by the multiple images component.
 */
using System.Collections.Generic;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    internal class MultipleImagesElement : BasePageElement
    {
        public int NumberOfImagesPerRow { get; set; }
        public IEnumerable<byte[]> Image { get; set; }
    }
}
