namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Device
    {
        public string Label { get; set; }

        public int ComAddress { get; set; }

        public int Group { get; set; }

        public int SubAddress { get; set; }

        public string[] KnownCTNs { get; set; }

        public string SiType { get; set; }

        public bool RemoteIndicator { get; set; }

        public Device[] Children { get; set; }

        public ElementChild[] ChildElements { get; set; }
    }
}
