using Ixdalin.BT.PDFGenerator.Domain.PageElements;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.Panel
{
    public class PanelLedOverviewTableElement : BasePageElement
    {
        /// <summary>
        /// Gets or sets a heading for Logo column.
        /// </summary>
        public string LogoHeader { get; set; }

        /// <summary>
        /// Gets or sets a heading for Function column.
        /// </summary>
        public string FunctionHeader { get; set; }

        /// <summary>
        /// Gets or sets a heading for Address column.
        /// </summary>
        public string AddressHeader { get; set; }
        
        /// <summary>
        /// Gets or sets a heading for Description column.
        /// </summary>
        public string DescriptionHeader { get; set; }
        
        /// <summary>
        /// Gets or sets table content.
        /// </summary>
        public PanelLedOverviewContent[] PanelLedOverviewContents { get; set; }
    }
}
