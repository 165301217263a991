/*
 * Data for the LSN bus parameter table, read field by field by LsnBusOverviewTableComponent.
 */
using System.Collections.Generic;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnWiring;

public class LsnBusOverviewTableElement : BasePageElement
{
    public string LsnBusLabel { get; set; }
    public string LsnOperatingMode { get; set; }
    public string BusType { get; set; }
    /// <summary>
    /// Nullable, so an unknown count renders as an empty cell.
    /// </summary>
    public int? NumberOfElements { get; set; }
    public List<LsnBusNumberElementPerFamily> LsnBusNumberElementPerFamily { get; set; }
    public int RedundancyWithModule { get; set; }
}
