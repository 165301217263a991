/*
 * A string-valued list entry that carries an enabled flag and a reason for being disabled, and
 * compares equal to plain strings. The shorter constructors default to enabled with an empty
 * reason.
 */
using System;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    public class ListBoxExtendedItem : IEquatable<string>
    {
        public ListBoxExtendedItem(string value) : this(value, true, "")
        {
        }

        public ListBoxExtendedItem(string value, bool enabled) : this(value, enabled, "")
        {
        }

        public ListBoxExtendedItem(string value, bool enabled, string reason)
        {
            Enabled = enabled;
            Value = value;
            DisabledReason = reason;
        }

        public bool Equals(string other)
        {
            // Null and empty count as the same value, so an item with a null Value equals an empty
            // string.
            if (string.IsNullOrEmpty(Value) && string.IsNullOrEmpty(other))
            {
                return true;
            }
            // Otherwise the comparison uses invariant-culture rules, not ordinal ones.
            return string.Equals(Value, other, StringComparison.InvariantCulture);
        }

        public bool Enabled { get; set; }
        public string Value { get; }
        public string DisabledReason { get; set; }

        public override string ToString()
        {
            return Value;
        }

        public override bool Equals(object obj)
        {
            // Delegates to the string's Equals, so only this item itself or a string with the same
            // value matches, never another item.
            return ReferenceEquals(this, obj) || (Value?.Equals(obj) ?? false);
        }

        public override int GetHashCode()
        {
            // The hash is the string's own, matching Equals against strings.
            return Value.GetHashCode();
        }
    }
}
