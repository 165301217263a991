/*
 * Exported key on a port with its security item number and type text.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Key
    {
        public string Label { get; set; }

        public int Port { get; set; }

        public int SiNumber { get; set; }

        public string SiType { get; set; }
    }
}
