/*
 * Export record holding the support contact name of a configuration network.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class SupportInformation
    {
        public string ContactName { get; set; }
    }
}
