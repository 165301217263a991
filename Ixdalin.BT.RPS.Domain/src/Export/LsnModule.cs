namespace Ixdalin.BT.RPS.Domain.Export
{
    /// <summary>
    /// An LSN module: a module with its loop topology and mode.
    /// </summary>
    public class LsnModule : Module
    {
        public string Topology { get; set; }

        public string Mode { get; set; }

        public string TopologyLabel { get; set; }

        public string ModeLabel { get; set; }

        public string ModeTopologyImagePath { get; set; }

        public int RedundantModule { get; set; }
    }
}
