namespace Ixdalin.BT.RPS.Domain.Export
{
    public class ConfigurationNetwork
    {
        public string Label { get; set; }

        public Header Header { get; set; }

        public CustomerInformation CustomerInformation { get; set; }

        public SupportInformation SupportInformation { get; set; }

        public Node[] Nodes { get; set; }

        public Switch[] Switches { get; set; }
    }
}
