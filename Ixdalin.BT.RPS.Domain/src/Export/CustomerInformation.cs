/*
 * Export record holding the customer name label of a configuration network.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class CustomerInformation
    {
        public string CustomerNameLabel { get; set; }
    }
}
