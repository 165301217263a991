/*
 * Pairs an exported key with its LED, for an onboard function key.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class FunctionKey
    {
        public Key Key { get; set; }

        public Led Led { get; set; }
    }
}
