namespace Ixdalin.BT.RPS.Domain.Data
{
    /// <summary>
    /// One property of a configuration node: its name (the XML tag) and its stored value.
    /// </summary>
    public sealed class DeviceProperty
    {
        public DeviceProperty(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }

        /// <summary>
        /// The stored value as the code compares it (for a list property its key, e.g. ST_YES).
        /// </summary>
        public string Key => Value;

        public override string ToString() => $"{Name}={Value}";
    }
}
