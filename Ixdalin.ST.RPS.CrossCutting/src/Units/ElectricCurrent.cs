/*
 * Models an electric current as a double paired with one of five decimal-scaled units, and
 * supports conversion, formatting, equality, ordering and arithmetic. GetPower maps each unit to a
 * power of ten relative to the ampere. GetMultiplier turns the difference of two such powers into
 * the scale factor that ToUnit applies, and every conversion between units goes through ToUnit.
 * Equality, ordering, addition and subtraction use LowerUnitOfMeasure to pick the unit with the
 * more negative power and convert both sides into it. Multiplication and division convert only the
 * right operand. No operation changes an existing instance.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Units
{
    using System;

    /// <summary>
    /// Immutable current holding a value and its unit. Operations between two currents work in the
    /// finer of their two units, except multiplication and division, which work in the left
    /// operand's unit. Operations with a plain number keep the current's own unit.
    /// </summary>
    public readonly struct ElectricCurrent
        : IEquatable<ElectricCurrent>, IComparable<ElectricCurrent>, IComparable, IFormattable
    {
        /// <summary>
        /// Equals compares the absolute difference against this in whichever unit it works in. For
        /// magnitudes near 1 the gap between neighbouring doubles is about 2.2E-16, so in practice
        /// only values at or very near zero gain any slack over exact equality.
        /// </summary>
        public const double EqualityTolerance = 1E-32;
        public double Value { get; }

        public UnitOfMeasure Unit { get; }

        /// <summary>
        /// Scale comes from GetPower, not from the enum's ordinal values. A value cast from an
        /// integer outside these five members makes GetPower and GetSymbol throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public enum UnitOfMeasure
        {
            Ampere,
            Milliampere,
            Microampere,
            Nanoampere,
            Picoampere
        }

        /// <summary>
        /// Any double is accepted, including negative values, NaN and infinities, and the unit is
        /// not validated here.
        /// </summary>
        private ElectricCurrent(double value, UnitOfMeasure unitOfMeasure)
        {
            this.Value = value;
            this.Unit = unitOfMeasure;
        }

        public static ElectricCurrent From(double value, UnitOfMeasure unitOfMeasure)
        {
            return new ElectricCurrent(value, unitOfMeasure);
        }

        public ElectricCurrent ToUnit(UnitOfMeasure unitOfMeasure)
        {
            // Returning the same value skips the Math.Pow multiplication and the rounding it could
            // add.
            if (this.Unit == unitOfMeasure)
                return this;

            // Example: 2.5 mA to microamperes has powers -3 and -6, so the multiplier is
            // 10^(-3-(-6)) = 10^3 and the result is 2500 μA. Going the other way to amperes gives
            // 10^-3, or 0.0025 A.
            return new ElectricCurrent(this.Value * GetMultiplier(this.Unit, unitOfMeasure), unitOfMeasure);
        }

        public ElectricCurrent Ampere()
        {
            return this.ToUnit(UnitOfMeasure.Ampere);
        }

        public ElectricCurrent Milliampere()
        {
            return this.ToUnit(UnitOfMeasure.Milliampere);
        }

        public ElectricCurrent Microampere()
        {
            return this.ToUnit(UnitOfMeasure.Microampere);
        }

        public ElectricCurrent Nanoampere()
        {
            return this.ToUnit(UnitOfMeasure.Nanoampere);
        }

        public ElectricCurrent Picoampere()
        {
            return this.ToUnit(UnitOfMeasure.Picoampere);
        }

        private static int GetPower(UnitOfMeasure unit)
        {
            switch (unit)
            {
                case UnitOfMeasure.Ampere:
                    return 0;
                case UnitOfMeasure.Milliampere:
                    return -3;
                case UnitOfMeasure.Microampere:
                    return -6;
                case UnitOfMeasure.Nanoampere:
                    return -9;
                case UnitOfMeasure.Picoampere:
                    return -12;
                default:
                    throw new ArgumentOutOfRangeException(nameof(unit), unit, null);
            }
        }

        private static string GetSymbol(UnitOfMeasure unit)
        {
            switch (unit)
            {
                case UnitOfMeasure.Ampere:
                    return "A";
                case UnitOfMeasure.Milliampere:
                    return "mA";
                case UnitOfMeasure.Microampere:
                    return "μA";
                case UnitOfMeasure.Nanoampere:
                    return "nA";
                case UnitOfMeasure.Picoampere:
                    return "pA";
                default:
                    throw new ArgumentOutOfRangeException(nameof(unit), unit, null);
            }
        }

        /// <summary>
        /// Returns the finer unit, the one with the more negative power. For Milliampere and
        /// Picoampere, -3 &lt; -12 is false, so Picoampere is returned. Equal powers return unitB,
        /// but callers handle equal units before reaching this.
        /// </summary>
        private static UnitOfMeasure LowerUnitOfMeasure(UnitOfMeasure unitA, UnitOfMeasure unitB)
        {
            return GetPower(unitA) < GetPower(unitB) ? unitA : unitB;
        }

        private static double GetMultiplier(UnitOfMeasure fromUnitOfMeasure, UnitOfMeasure toUnitOfMeasure)
        {
            // Example: Ampere to Picoampere gives 10^(0-(-12)) = 1E12. Negative exponents such as
            // 10^-3 are not exact in binary, so converting to a coarser unit can round.
            return Math.Pow(10, GetPower(fromUnitOfMeasure) - GetPower(toUnitOfMeasure));
        }

        public override string ToString()
        {
            // The number uses double's default formatting for the current culture, followed by a
            // space and the unit symbol.
            return $"{Value} {GetSymbol(Unit)}";
        }

        public string ToString(string format)
        {
            // The format string applies only to the numeric part; the symbol is always appended
            // unchanged.
            return $"{Value.ToString(format)} {GetSymbol(Unit)}";
        }

        public string ToString(IFormatProvider provider)
        {
            return $"{Value.ToString(provider)} {GetSymbol(Unit)}";
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return $"{Value.ToString(format, provider)} {GetSymbol(Unit)}";
        }

        #region IEquitable

        public bool Equals(ElectricCurrent other)
        {
            // When the units match, the values are compared directly with no conversion.
            if (this.Unit == other.Unit)
                return Math.Abs(this.Value - other.Value) < EqualityTolerance;

            var unit = LowerUnitOfMeasure(this.Unit, other.Unit);

            // Only the coarser side is scaled, because ToUnit returns the finer side unchanged.
            // Example: 1 mA against 1000 μA converts to μA, 1 × 1000 = 1000, the difference is 0,
            // and the two are equal.
            return Math.Abs(this.ToUnit(unit).Value - other.ToUnit(unit).Value) < EqualityTolerance;
        }

        public override bool Equals(object obj)
        {
            return obj is ElectricCurrent other && this.Equals(other);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the value expressed in picoamperes, the finest unit, so the stored unit
                // does not enter the hash directly. For example, 1 mA and 1000 μA both become 1E9
                // before hashing.
                return this.ToUnit(UnitOfMeasure.Picoampere).Value.GetHashCode();
            }
        }

        public static bool operator ==(ElectricCurrent left, ElectricCurrent right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ElectricCurrent left, ElectricCurrent right)
        {
            return !left.Equals(right);
        }

        #endregion

        #region IComparable

        public int CompareTo(ElectricCurrent other)
        {
            // Uses the same unit choice as Equals but applies no tolerance, and double.CompareTo
            // decides the order, including how NaN sorts.
            if (this.Unit == other.Unit)
                return this.Value.CompareTo(other.Value);

            var unit = LowerUnitOfMeasure(this.Unit, other.Unit);

            return this.ToUnit(unit).Value.CompareTo(other.ToUnit(unit).Value);
        }

        public int CompareTo(object obj)
        {
            // A null argument sorts this instance after it; any non-current argument throws
            // ArgumentException.
            if (ReferenceEquals(null, obj)) return 1;
            if (!(obj is ElectricCurrent))
                throw new ArgumentException("Object must be of type ElectricCurrent");

            var other = (ElectricCurrent)obj;

            return this.CompareTo(other);
        }

        public static bool operator <(ElectricCurrent left, ElectricCurrent right)
        {
            return left.CompareTo(right) < 0;
        }

        public static bool operator >(ElectricCurrent left, ElectricCurrent right)
        {
            return left.CompareTo(right) > 0;
        }

        public static bool operator <=(ElectricCurrent left, ElectricCurrent right)
        {
            return left.CompareTo(right) <= 0;
        }

        public static bool operator >=(ElectricCurrent left, ElectricCurrent right)
        {
            return left.CompareTo(right) >= 0;
        }

        #endregion

        #region Arithmetic operators

        // ElectricCurrent

        public static ElectricCurrent operator +(ElectricCurrent operand)
        {
            return operand;
        }

        public static ElectricCurrent operator -(ElectricCurrent operand)
        {
            // Negation keeps the unit, so -(2 mA) is -2 mA.
            return new ElectricCurrent(operand.Value * -1, operand.Unit);
        }

        public static ElectricCurrent operator ++(ElectricCurrent operand)
        {
            // Adds one in the current's own unit: 5 mA becomes 6 mA, not 5 mA plus 1 A.
            return new ElectricCurrent(operand.Value + 1, operand.Unit);
        }

        public static ElectricCurrent operator --(ElectricCurrent operand)
        {
            return new ElectricCurrent(operand.Value - 1, operand.Unit);
        }

        public static ElectricCurrent operator +(ElectricCurrent left, ElectricCurrent right)
        {
            if (left.Unit == right.Unit)
                return new ElectricCurrent(left.Value + right.Value, left.Unit);

            var unit = LowerUnitOfMeasure(left.Unit, right.Unit);

            // Example: 1 A + 500 mA works in milliamperes, 1 A becomes 1000 mA, and the result is
            // 1500 mA.
            return new ElectricCurrent(
                left.ToUnit(unit).Value + right.ToUnit(unit).Value, unit);
        }

        public static ElectricCurrent operator -(ElectricCurrent left, ElectricCurrent right)
        {
            if (left.Unit == right.Unit)
                return new ElectricCurrent(left.Value - right.Value, left.Unit);

            var unit = LowerUnitOfMeasure(left.Unit, right.Unit);

            // Example: 1 A - 500 mA gives 500 mA, with the result in the finer unit.
            return new ElectricCurrent(
                left.ToUnit(unit).Value - right.ToUnit(unit).Value, unit);
        }

        public static ElectricCurrent operator *(ElectricCurrent left, ElectricCurrent right)
        {
            if (left.Unit == right.Unit)
                return new ElectricCurrent(left.Value * right.Value, left.Unit);

            // Only the right operand is converted, and the result is labelled with the left unit
            // as a current. Example: 2 mA × 3 A converts 3 A to 3000 mA, giving 6000 mA.
            return new ElectricCurrent(
                left.Value * right.ToUnit(left.Unit).Value, left.Unit);
        }

        public static ElectricCurrent operator /(ElectricCurrent left, ElectricCurrent right)
        {
            // The zero check runs on the unconverted right value, before the unit branch.
            if (right.Value == 0)
                throw new DivideByZeroException();

            if (left.Unit == right.Unit)
                return new ElectricCurrent(left.Value / right.Value, left.Unit);

            // Example: 6 mA / 2 A converts 2 A to 2000 mA, giving 0.003 mA.
            return new ElectricCurrent(
                left.Value / right.ToUnit(left.Unit).Value, left.Unit);
        }

        // double

        public static ElectricCurrent operator +(ElectricCurrent left, double right)
        {
            // The plain number is taken to be in the current's own unit: 5 mA + 1 gives 6 mA.
            return new ElectricCurrent(left.Value + right, left.Unit);
        }

        public static ElectricCurrent operator -(ElectricCurrent left, double right)
        {
            return new ElectricCurrent(left.Value - right, left.Unit);
        }

        public static ElectricCurrent operator *(ElectricCurrent left, double right)
        {
            return new ElectricCurrent(left.Value * right, left.Unit);
        }

        public static ElectricCurrent operator /(ElectricCurrent left, double right)
        {
            // Without this check, double division by zero would return infinity or NaN instead of
            // throwing.
            if (right == 0)
                throw new DivideByZeroException();

            return new ElectricCurrent(left.Value / right, left.Unit);
        }

        public static ElectricCurrent operator +(double left, ElectricCurrent right)
        {
            // With the number on the left, the result takes the current's unit, so 1 + 5 mA gives
            // 6 mA.
            return new ElectricCurrent(left + right.Value, right.Unit);
        }

        public static ElectricCurrent operator -(double left, ElectricCurrent right)
        {
            // Example: 10 - 3 mA gives 7 mA.
            return new ElectricCurrent(left - right.Value, right.Unit);
        }

        public static ElectricCurrent operator *(double left, ElectricCurrent right)
        {
            return new ElectricCurrent(left * right.Value, right.Unit);
        }

        public static ElectricCurrent operator /(double left, ElectricCurrent right)
        {
            // Dividing a number by a current still yields a current in the right operand's unit:
            // 10 / 2 mA gives 5 mA.
            if (right.Value == 0)
                throw new DivideByZeroException();

            return new ElectricCurrent(left / right.Value, right.Unit);
        }

        #endregion

        public static ElectricCurrent Zero()
        {
            // The zero is stored in milliamperes. Converting 0 to any unit stays 0, so it compares
            // equal to zero expressed in any unit.
            return new ElectricCurrent(0, UnitOfMeasure.Milliampere);
        }

        public static ElectricCurrent FromAmp(double value)
        {
            // Each of these From helpers matches From with a fixed unit and performs no validation
            // or scaling.
            return new ElectricCurrent(value, UnitOfMeasure.Ampere);
        }

        public static ElectricCurrent FromMilliamp(double value)
        {
            return new ElectricCurrent(value, UnitOfMeasure.Milliampere);
        }

        public static ElectricCurrent FromMicroamp(double value)
        {
            return new ElectricCurrent(value, UnitOfMeasure.Microampere);
        }

        public static ElectricCurrent FromNanoamp(double value)
        {
            return new ElectricCurrent(value, UnitOfMeasure.Nanoampere);
        }

        public static ElectricCurrent FromPicoamp(double value)
        {
            return new ElectricCurrent(value, UnitOfMeasure.Picoampere);
        }
    }
}
