using System.Collections.Generic;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    /// <summary>
    /// Header text plus ordered rows for PropertyTableComponent.
    /// </summary>
    public class PropertyTableElement : BasePageElement
    {
        public string TableHeader { get; set; }
        public List<PropertyContent> TableRowsContent { get; set; }
    }
}
