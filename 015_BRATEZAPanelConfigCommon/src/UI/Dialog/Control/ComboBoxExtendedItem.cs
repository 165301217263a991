namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    /// Entry of a ComboBoxExtended: the value it stands for, the text shown, whether it can be
    /// chosen and an object the entry belongs to.
    /// </summary>
    public class ComboBoxExtendedItem
    {
        public ComboBoxExtendedItem(object value, string text, bool enabled = true, object tag = null)
        {
            Value = value;
            Text = text;
            Enabled = enabled;
            Tag = tag;
        }

        public object Value { get; }

        public string Text { get; set; }

        public bool Enabled { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// The value as T (default when it is of another type).
        /// </summary>
        public T CastValueTo<T>()
        {
            return Value is T value ? value : default;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
