/*
 * Pairs an element type label with an optional element count.
 */
namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnWiring
{
    public class LsnBusNumberElementPerFamily
    {
        public string ElementTypeLabel { get; set; }
        public int? NumberOfElements { get; set; }
    }
}
