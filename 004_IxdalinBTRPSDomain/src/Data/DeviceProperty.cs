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

        public override string ToString() => $"{Name}={Value}";
    }
}
