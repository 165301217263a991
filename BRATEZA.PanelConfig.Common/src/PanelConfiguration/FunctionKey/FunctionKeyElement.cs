namespace BRATEZA.PanelConfig.Common.PanelConfiguration.FunctionKey
{
    /// <summary>
    /// A function key as its dialog shows it: the key and the LED that goes with it.
    /// </summary>
    public class FunctionKeyElement
    {
        public FunctionKeyLed Led { get; } = new FunctionKeyLed();
    }

    /// <summary>
    /// The LED of a function key: its label, the security item it shows (type, number,
    /// sub-number) and its rest position.
    /// </summary>
    public class FunctionKeyLed
    {
        public string Label { get; set; } = string.Empty;

        public string SecurityItemType { get; set; } = string.Empty;

        public int SecurityItemNumber { get; set; }

        public int SubNumber { get; set; }

        public string RestPosition { get; set; } = string.Empty;
    }
}
