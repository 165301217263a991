/*
 * Export header holding the system name of a configuration network.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Header
    {
        public string SystemName { get; set; }
    }
}
