/*
 * One row of the system overview table: abbreviation, description, address and label text.
 */
namespace Ixdalin.BT.RPS.Service.SafetySystemOverview
{
    public class SystemOverviewContent
    {
        public string Abbreviation { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public string Label { get; set; }
    }
}
