/*
 * Onboard RS232 port of an exported panel: port number, label and what it connects with.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class RS232
    {
        public int Port { get; set; }

        public string Label { get; set; }

        public string ConnectedWith { get; set; }
    }
}
