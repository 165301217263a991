/*
 * Footer data: the message, the date text, and HideOnFirstPage, which defaults to true so the
 * first page gets no footer.
 */
using Ixdalin.BT.PDFGenerator.Domain.PageElements;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.PageBase
{
    public class IxdalinFooterElement : BasePageElement
    {
        public string Message { get; set; }
        
        public string Date { get; set; }
        
        public bool HideOnFirstPage { get; set; } = true;
    }
}
