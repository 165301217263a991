using System;
using System.Collections.Generic;

namespace Ixdalin.ST.RPS.CrossCutting
{
    /// <summary>
    /// Base of small value types that wrap one value (TThis names the deriving class): created
    /// with From, read with Value, equal when their values are equal.
    /// </summary>
    public class ValueOf<TValue, TThis> : IEquatable<ValueOf<TValue, TThis>>
        where TThis : ValueOf<TValue, TThis>, new()
    {
        public TValue Value { get; protected set; }

        public static TThis From(TValue item)
        {
            var value = new TThis { Value = item };
            value.Validate();
            return value;
        }

        /// <summary>
        /// Runs on every From; a deriving class throws here to refuse a value.
        /// </summary>
        protected virtual void Validate()
        {
        }

        public bool Equals(ValueOf<TValue, TThis> other)
        {
            return !(other is null) && EqualityComparer<TValue>.Default.Equals(Value, other.Value);
        }

        public override bool Equals(object obj) => obj is ValueOf<TValue, TThis> other && Equals(other);

        public override int GetHashCode() => EqualityComparer<TValue>.Default.GetHashCode(Value);

        public override string ToString() => Value?.ToString();

        public static bool operator ==(ValueOf<TValue, TThis> left, ValueOf<TValue, TThis> right)
        {
            return left is null ? right is null : left.Equals(right);
        }

        public static bool operator !=(ValueOf<TValue, TThis> left, ValueOf<TValue, TThis> right) => !(left == right);

        public static explicit operator TValue(ValueOf<TValue, TThis> valueOf) => valueOf.Value;
    }
}
