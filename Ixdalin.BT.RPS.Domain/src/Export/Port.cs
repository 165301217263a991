/*
 * A numbered switch port, the net line number it connects to, and its two line type fields.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Port
    {
        public int PortNumber { get; set; }

        public int ConnectedToNetLineNumber { get; set; }

        public string LineType { get; set; }

        public string LineTypeRawValue { get; set; }
    }
}
