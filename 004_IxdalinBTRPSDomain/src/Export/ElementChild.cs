namespace Ixdalin.BT.RPS.Domain.Export
{
    public class ElementChild
    {
        public string RawType { get; set; }

        public string Label { get; set; }

        public int Port { get; set; }

        public ElementProperty[] Properties { get; set; }

        public Device[] Children { get; set; }
    }
}
