namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    /// Entry of a ComboBoxExtended: the value it stands for, the text shown, whether it can be
    /// chosen, why not (tool tip) and an object attached to the entry (appendix).
    /// </summary>
    public class ComboBoxExtendedItem
    {
        public ComboBoxExtendedItem(object value, string text, bool enabled = true, object appendix = null)
        {
            Value = value;
            Text = text;
            Enabled = enabled;
            Appendix = appendix;
        }

        public object Value { get; }

        public string Text { get; set; }

        public bool Enabled { get; set; }

        public string ToolTipText { get; set; }

        private ToolTipExtended _toolTip;

        /// <summary>
        /// The tool tip that shows ToolTipText (its icon and title).
        /// </summary>
        public ToolTipExtended ToolTip => _toolTip ??= new ToolTipExtended();

        public object Appendix { get; set; }

        /// <summary>
        /// The value converted to T (default when it can't be).
        /// </summary>
        public T ValueAs<T>() => ConvertTo<T>(Value);

        public T GetValue<T>() => ValueAs<T>();

        public T AppendixAs<T>() => ConvertTo<T>(Appendix);

        private static T ConvertTo<T>(object value)
        {
            if (value is T typed)
            {
                return typed;
            }
            try
            {
                return value is System.IConvertible ? (T)System.Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture) : default;
            }
            catch (System.Exception exception) when (exception is System.FormatException || exception is System.InvalidCastException || exception is System.OverflowException)
            {
                return default;
            }
        }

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

        /// <summary>
        /// An entry is found by its text too: the callers of CEnumsTranslater.PopulateComboBox that
        /// select, find or remove display texts (SelectedItem = text, Items.IndexOf(text)).
        /// </summary>
        public override bool Equals(object obj) => obj is string text ? text == Text : base.Equals(obj);

        public override int GetHashCode() => base.GetHashCode();
    }

    /// <summary>
    /// Entry whose value is of type T.
    /// </summary>
    public class ComboBoxExtendedItem<T> : ComboBoxExtendedItem
    {
        public ComboBoxExtendedItem(T value, string text, bool enabled = true, object appendix = null) : base(value, text, enabled, appendix)
        {
        }
    }
}
