namespace Ixdalin.BT.RPS.Domain
{
    /// <summary>
    /// A device on an LSN loop, addressed by group and subaddress.
    /// </summary>
    public class DeviceLsnLoop
    {
        public int Identifier { get; set; }

        public int GroupAddress { get; set; }

        public int SubAddress { get; set; }

        public string Label { get; set; }
    }
}
