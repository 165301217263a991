/*
 * Holds a yes/no flag as the text "ST_YES" or "ST_NO", which XmlSerializer reads and writes as
 * element text through the Value property. The constructors and the implicit conversions from
 * string and bool enforce the two allowed texts. ParseOrDefaultValue and Parse instead fall back
 * to a caller-given default rather than throwing. Equality is ordinal on the stored text.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.Xml.Serialization;

using JetBrains.Annotations;

#endregion

namespace Ixdalin.BT.RPS.Domain.Schema
{
	public struct StandardType : IEquatable<StandardType>, IEquatable<string>
	{
		#region Static Fields

		public const string Yes = "ST_YES";
		public const string No = "ST_NO";

		[NotNull]
		public static StandardType YesType { get; } = new StandardType("ST_YES");

		[NotNull]
		public static StandardType NoType { get; } = new StandardType("ST_NO");

		#endregion

		#region Fields

		/// <summary>
		/// Not readonly because the Value setter writes it; it is null in default(StandardType).
		/// </summary>
		private string _value;

		#endregion

		#region Construction

		/// <summary>
		/// Any text other than the two exact, case-sensitive literals throws, including null and
		/// "st_yes"; the implicit string conversion goes through here.
		/// </summary>
		public StandardType([NotNull] string value) : this()
		{
			if(!IsValidString(value))
			{
				throw new ArgumentOutOfRangeException("Value must be either ST_YES or ST_NO");
			}

			_value = value;
		}

		public StandardType(bool value) : this()
		{
			_value = value ? Yes : No;
		}

		#endregion

		#region Properties

		[XmlText]
		public string Value
		{
			[DebuggerStepThrough]
			get
			{
				return _value;
			}
			// The setter stores any text, including null, without the constructor's check, so XML
			// content other than the two literals is kept as is.
			set
			{
				_value = value;
			}
		}

		#endregion

		#region Methods

		[Pure]
		private static bool IsValidString([NotNull] string value)
		{
			return string.Equals(value, Yes, StringComparison.Ordinal) ||
				string.Equals(value, No, StringComparison.Ordinal);
		}

		#endregion

		#region IEquatable<StandardType> Members

		[Pure]
		public bool Equals(StandardType other)
		{
			return string.Equals(_value, other._value, StringComparison.Ordinal);
		}

		[Pure]
		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}
			return obj is StandardType && Equals((StandardType)obj);
		}

		[Pure]
		public override int GetHashCode()
		{
			// Null occurs only for a default instance or after Value is set to null.
			if(_value == null)
			{
				return 0;
			}
			return StringComparer.InvariantCulture.GetHashCode(_value);
		}

		#endregion

		#region Operators

		[Pure]
		public static bool operator ==(StandardType left, StandardType right)
		{
			return left.Equals(right);
		}

		[Pure]
		public static bool operator !=(StandardType left, StandardType right)
		{
			return !left.Equals(right);
		}

		[Pure]
		public static implicit operator StandardType(string value)
		{
			return new StandardType(value);
		}

		[Pure]
		public static implicit operator StandardType(bool value)
		{
			return new StandardType(value);
		}

		#endregion

		#region IEquatable<string> Members

		[Pure]
		public bool Equals(string other)
		{
			// Compares the stored text ordinally, so null or any other text simply returns false.
			return string.Equals(_value, other, StringComparison.Ordinal);
		}

		#endregion

		#region Methods

		[Pure]
		public override string ToString()
		{
			return _value;
		}

		[Pure]
		public static StandardType ParseOrDefaultValue([CanBeNull] string value, StandardType defaultValue)
		{
			if(!IsValidString(value))
			{
				return defaultValue;
			}

			return new StandardType(value);
		}

		[Pure]
		public static StandardType? Parse([CanBeNull] string value, StandardType? defaultValue)
		{
			if(!IsValidString(value))
			{
				return defaultValue;
			}

			return new StandardType(value);
		}

		#endregion
	}
}
