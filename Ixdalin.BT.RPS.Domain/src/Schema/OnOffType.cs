/*
 * Holds an on/off flag that must read exactly OOT_ON or OOT_OFF. The constructor and the explicit
 * string cast reject any other text, while ParseOrDefaultValue falls back to a given value
 * instead. A default instance has a null Value, and the settable Value, filled as XML text during
 * serialization, takes any string without a check. Equality is an ordinal comparison of Value, so
 * two defaults are equal.
 */
using System;

namespace Ixdalin.BT.RPS.Domain.Schema
{
    /// <summary>
    /// On/off state stored as "OOT_ON" or "OOT_OFF" (e.g. the stand-by state of a monitored output).
    /// </summary>
    public struct OnOffType : IEquatable<OnOffType>
    {
        public const string On = "OOT_ON";
        public const string Off = "OOT_OFF";

        public OnOffType(string value)
        {
            if (!IsValidString(value))
            {
                // The match is case-sensitive: "oot_on" or " OOT_ON" throws.
                throw new ArgumentOutOfRangeException(nameof(value), "Value must be either OOT_ON or OOT_OFF");
            }

            Value = value;
        }

        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }

        private static bool IsValidString(string value) =>
            string.Equals(value, On, StringComparison.Ordinal) || string.Equals(value, Off, StringComparison.Ordinal);

        /// <summary>
        /// For lenient reading: "ON", null or empty text returns defaultValue, not an exception.
        /// </summary>
        public static OnOffType ParseOrDefaultValue(string value, OnOffType defaultValue) =>
            IsValidString(value) ? new OnOffType(value) : defaultValue;

        public bool Equals(OnOffType other) => string.Equals(Value, other.Value, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is OnOffType other && Equals(other);

        /// <summary>
        /// A null Value hashes to 0, in line with Equals treating two null values as equal.
        /// </summary>
        public override int GetHashCode() => Value?.GetHashCode() ?? 0;

        public override string ToString() => Value;

        public static bool operator ==(OnOffType left, OnOffType right) => left.Equals(right);

        public static bool operator !=(OnOffType left, OnOffType right) => !left.Equals(right);

        /// <summary>
        /// Goes through the constructor, so invalid text throws just as it does there.
        /// </summary>
        public static explicit operator OnOffType(string value) => new OnOffType(value);

        public static explicit operator string(OnOffType value) => value.Value;
    }
}
