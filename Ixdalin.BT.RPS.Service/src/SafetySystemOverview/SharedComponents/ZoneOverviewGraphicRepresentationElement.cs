/*
 * Zone drawing data: NumberOfDetectors picks the middle layout; ImagePath names the detector icon
 * fetched from the icon provider.
 */
using Ixdalin.BT.PDFGenerator.Domain.PageElements;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    public class ZoneOverviewGraphicRepresentationElement : BasePageElement
    {
        public string DetectorType { get; set; }
        
        public int NumberOfDetectors { get; set; }
        
        public string ImagePath { get; set; }
    }
}
