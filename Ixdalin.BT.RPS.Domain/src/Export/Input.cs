/*
 * Exported onboard input: label, port, security item number with sub number, and type text.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Input
    {
        public string Label { get; set; }

        public int Port { get; set; }

        public int SiNumber { get; set; }

        public int SubNumber { get; set; }

        public string SiType { get; set; }
    }
}
