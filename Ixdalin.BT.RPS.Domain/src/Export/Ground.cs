/*
 * Exported onboard ground element: label, security item number and type text.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Ground
    {
        public string Label { get; set; }

        public int SiNumber { get; set; }

        public string SiType { get; set; }
    }
}
