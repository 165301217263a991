/*
 * Carries the system overview table's four header captions and its rows. The component renders the
 * headers and each row's fields in abbreviation, description, address, label order.
 */
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview
{
    public class SystemOverviewTableElement : BasePageElement
    {
        public string AbbreviationHeader { get; set; }
        public string DescriptionHeader { get; set; }
        public string AddressHeader { get; set; }
        public string LabelHeader { get; set; }
        public List<SystemOverviewContent> SystemOverviewContents { get; set; }
    }
}
