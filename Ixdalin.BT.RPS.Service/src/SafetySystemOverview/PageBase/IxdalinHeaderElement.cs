/*
 * Header data: supergraphic image bytes drawn across the top, the title and subtitle text, and
 * HideOnFirstPage, which is true by default.
 */
using Ixdalin.BT.PDFGenerator.Domain.PageElements;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.PageBase
{
    public class IxdalinHeaderElement : BasePageElement
    {
        public byte[] SupergraphicImage { get; set; }
        
        public string Title { get; set; }
        
        public string SubTitle { get; set; }
        
        public bool HideOnFirstPage { get; set; } = true;
    }
}
