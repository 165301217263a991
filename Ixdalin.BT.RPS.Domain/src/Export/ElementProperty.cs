/*
 * A labelled value of an exported element child, both held as text.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class ElementProperty
    {
        public string Label { get; set; }

        public string Value { get; set; }
    }
}
