namespace Ixdalin.BT.RPS.Domain.Export
{
    /// <summary>
    /// All four strings stay null until set; none has a default.
    /// </summary>
    public class SystemOverviewProperty
    {
        public string Abbreviation { get; set; }

        public string Address { get; set; }

        public string Description { get; set; }

        public string Label { get; set; }
    }
}
