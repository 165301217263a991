/*
 * Wraps a security item type name in a value type that compares by its text, and maps the names in
 * a private byte-backed enumeration to and from single protocol bytes. Instances come from the
 * constructor, the implicit conversion from string, the static named properties, or
 * FromProtocolByte. Equality is ordinal on the stored text, with a loose variant that ignores a
 * ".MP_ST_NONE" suffix. ToProtocolByte reverses the byte mapping and yields null for text that is
 * not exactly a member name.
 */
#region Using Directives

using System;
using System.Diagnostics;

using JetBrains.Annotations;

#endregion

// ReSharper disable IdentifierTypo

namespace Ixdalin.BT.RPS.Domain.Schema
{
	public struct SecurityItemType : IEquatable<SecurityItemType>, IEquatable<string>
	{
		#region Static Fields

		/// <summary>
		/// Member order fixes the protocol bytes. The members have no explicit values, so
		/// MP_SI_INVALID is 0, MP_SI_PANEL is 1, MP_SI_POINT is 2 and so on. Inserting or
		/// reordering members shifts every later byte, and the byte underlying type limits the
		/// count to 256.
		/// </summary>
		private enum SiTypeInternal : byte
		{
			MP_SI_INVALID,
			MP_SI_PANEL,
			MP_SI_POINT,
			MP_SI_MODULE,
			MP_SI_COUPLER,
			MP_SI_CONTROL,
			MP_SI_INPUT,
			MP_SI_CITYTIE,
			MP_SI_FIREEXTINGUISHER,
			MP_SI_SOUNDER,
			MP_SI_STROBE,
			MP_SI_NAC,
			MP_SI_BUZZER,
			MP_SI_AUXPOWER,
			MP_SI_BATTERY,
			MP_SI_MAINPOWER,
			MP_SI_RAILPOWER,
			MP_SI_GROUND,
			MP_SI_MONITORING,
			MP_SI_DOORHOLDER,
			MP_SI_HVAC,
			MP_SI_KEYDEPOT,
			MP_SI_FBF,
			MP_SI_DIALER,
			MP_SI_STATUS,
			MP_SI_PRINTER,
			MP_SI_RAMV,
			MP_SI_NETWORK,
			MP_SI_TRANSFER,
			MP_SI_DIAGNOSTICS,
			MP_SI_HISTORY,
			MP_SI_ADDRESSCARD,
			MP_SI_ALARMCOUNTER,
			MP_SI_FAT,
			MP_SI_DAMPER,
			MP_SI_LOOP,
			MP_SI_CANBUS,
			MP_SI_SET,
			MP_SI_COUNTER,
			MP_SI_TIMER,
			MP_SI_ZONE,
			MP_SI_LOOP_SET,
			MP_SI_WT_GROUP,
			MP_SI_CONV_ZONE,
			MP_SI_BYPASS_GROUP,
			MP_SI_BLOCK_GROUP,
			MP_SI_INPUT_GROUP,
			MP_SI_OUTPUT_GROUP,
			MP_SI_USER,
			MP_SI_DISPLAY,
			MP_SI_TC_CHANNEL,
			MP_SI_DOWNLOAD,
			MP_SI_NETWORKNODE,
			MP_SI_NETWORK_LINE,
			MP_SI_TOPOLOGY,
			MP_SI_NETADDRESS,
			MP_SI_REDUNDANT_TRANSFER,
			MP_SI_VAS,
			MP_SI_VIRTUAL
		}

		/// <summary>
		/// Each named property builds a fresh instance on every read through the validating
		/// constructor. The literals are non-empty, so none of them throws.
		/// </summary>
		[NotNull]
		public static SecurityItemType MpSiCityTie
		{
			get
			{
				return new SecurityItemType("MP_SI_CITYTIE");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiControl
		{
			get
			{
				return new SecurityItemType("MP_SI_CONTROL");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiDialer
		{
			get
			{
				return new SecurityItemType("MP_SI_DIALER");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiDoorHolder
		{
			get
			{
				return new SecurityItemType("MP_SI_DOORHOLDER");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiFap
		{
			get
			{
				return new SecurityItemType("MP_SI_FAT");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiFireExtinguisher
		{
			get
			{
				return new SecurityItemType("MP_SI_FIREEXTINGUISHER");
			}
		}

		/// <summary>
		/// Dotted values like this one are not enum member names, so ToProtocolByte returns null
		/// for them; they only take part in text comparison.
		/// </summary>
		[NotNull]
		public static SecurityItemType MpSiFireExtinguisher_MpStFireExVds
		{
			get
			{
				return new SecurityItemType("MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiFireExtinguisher_MpStFireExVds05
		{
			get
			{
				return new SecurityItemType("MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS_05");
			}
		}

		[NotNull]
		public static SecurityItemType MpStFireexVds05
		{
			get
			{
				return new SecurityItemType("MP_ST_FIREEX_VDS_05");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiHvac
		{
			get
			{
				return new SecurityItemType("MP_SI_HVAC");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiInput
		{
			get
			{
				return new SecurityItemType("MP_SI_INPUT");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiInvalid
		{
			get
			{
				return new SecurityItemType("MP_SI_INVALID");
			}
		}

		public static SecurityItemType MpSiInvalid_MpStNone
		{
			get
			{
				return new SecurityItemType("MP_SI_INVALID.MP_ST_NONE");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiKeydepot
		{
			get
			{
				return new SecurityItemType("MP_SI_KEYDEPOT");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiNac
		{
			get
			{
				return new SecurityItemType("MP_SI_NAC");
			}
		}

		[NotNull]
		public static SecurityItemType MpStNone
		{
			get
			{
				return new SecurityItemType("MP_ST_NONE");
			}
		}

		[NotNull]
		public static SecurityItemType MpStRas
		{
			get
			{
				return new SecurityItemType("MP_ST_RAS");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiPanel
		{
			get
			{
				return new SecurityItemType("MP_SI_PANEL");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiPoint
		{
			get
			{
				return new SecurityItemType("MP_SI_POINT");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiPrinter
		{
			get
			{
				return new SecurityItemType("MP_SI_PRINTER");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiStatus
		{
			get
			{
				return new SecurityItemType("MP_SI_STATUS");
			}
		}

		/// <summary>
		/// MP_SI_TELESERVICE has no member in SiTypeInternal, so this value has no protocol byte.
		/// </summary>
		[NotNull]
		public static SecurityItemType MpSiTeleservice
		{
			get
			{
				return new SecurityItemType("MP_SI_TELESERVICE");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiUser
		{
			get
			{
				return new SecurityItemType("MP_SI_USER");
			}
		}

		[NotNull]
		public static SecurityItemType MpSiVas
		{
			get
			{
				return new SecurityItemType("MP_SI_VAS");
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// This is null only in default(SecurityItemType), which skips the constructor; the
		/// constructor itself stores an empty string in place of null.
		/// </summary>
		private readonly string _value;

		#endregion

		#region Properties

		public string Value
		{
			[DebuggerStepThrough]
			get
			{
				return _value;
			}
		}

		/// <summary>
		/// Validity here means only non-empty text; the value need not name an enum member.
		/// </summary>
		public bool IsValid
        {
            [DebuggerStepThrough]
            get
            {
                return IsValidString(_value);
            }
        }

		#endregion

		#region Construction

		/// <summary>
		/// With throwOnInvalid left true, null or empty text throws ArgumentException, and the
		/// implicit conversion from string takes this path. Passing false accepts such input and
		/// stores null as an empty string.
		/// </summary>
		public SecurityItemType([NotNull] string value, bool throwOnInvalid = true)
			: this()
		{
			if(throwOnInvalid && !IsValidString(value))
			{
				throw new ArgumentException("Invalid value.");
			}

			_value = value ?? "";
		}

		#endregion

		#region Methods

		[Pure]
		private static bool IsValidString([NotNull] string value)
		{
			return !string.IsNullOrEmpty(value);
		}

		[Pure]
		public static SecurityItemType? FromProtocolByte(byte protocolByte)
		{
			// Enum.IsDefined rejects bytes with no declared member, giving null. Otherwise the G
			// format yields the member name, so byte 2 becomes "MP_SI_POINT". Validation is
			// skipped because a member name is never empty.
			return Enum.IsDefined(typeof(SiTypeInternal), protocolByte) ? new SecurityItemType($"{(SiTypeInternal)protocolByte:G}", false) : (SecurityItemType?)null;
		}

		[Pure]
		public bool Equals(SecurityItemType other)
		{
			return Equals(other.Value, false);
		}

		[Pure]
		public bool Equals(SecurityItemType other, bool isLoose)
		{
			return Equals(other.Value, isLoose);
		}

		[Pure]
		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}
			// Only a boxed SecurityItemType matches; a boxed string returns false even though
			// Equals(string) exists. The strict comparison is used.
			if(obj is SecurityItemType)
			{
				var siType = (SecurityItemType)obj;
				return Equals(siType);
			}
			return false;
		}

		[Pure]
		public override int GetHashCode()
		{
			// Hashes with the default string hash, which agrees with strict equality; two loosely
			// equal values can still hash differently.
			return Value?.GetHashCode() ?? 0;
		}

		[Pure]
		public static bool operator ==(SecurityItemType left, SecurityItemType right)
		{
			return left.Equals(right);
		}

		[Pure]
		public static bool operator !=(SecurityItemType left, SecurityItemType right)
		{
			return !left.Equals(right);
		}

		[Pure]
		public static implicit operator SecurityItemType(string value)
		{
			return new SecurityItemType(value);
		}
		
		#endregion

		#region IEquatable<string> Members

		[Pure]
		public bool Equals(string other)
		{
			return Equals(other, false);
		}

		[Pure]
		public bool Equals(string other, bool isLoose)
		{
			// Loose mode cuts each side at its first ".MP_ST_NONE" and compares up to the longer
			// cut length. For "MP_SI_INVALID.MP_ST_NONE" against "MP_SI_INVALID", the indexes are
			// 13 and -1, so length is max(13, 13) = 13. The first 13 characters match, so the
			// result is true.
			if(isLoose)
			{
				int lIndex = Value.IndexOf(".MP_ST_NONE", StringComparison.Ordinal);
				int rIndex = other.IndexOf(".MP_ST_NONE", StringComparison.Ordinal);
				int length = Math.Max(lIndex > -1 ? lIndex : Value.Length, rIndex > -1 ? rIndex : other.Length);

				return string.Compare(Value, 0, other, 0, length, StringComparison.Ordinal) == 0;
			}

			return string.Equals(Value, other, StringComparison.Ordinal);
		}

		#endregion

		#region Methods

		[Pure]
		public override string ToString()
		{
			return Value;
		}
		
		[Pure]
		[CanBeNull]
		public byte? ToProtocolByte()
		{
			// Enum.TryParse is case-sensitive here, so only text spelled exactly like a member
			// name converts, and the member's underlying value is returned as the byte.
			if(Enum.TryParse(Value, out SiTypeInternal protocolByte))
			{
				return (byte)protocolByte;
			}

			return null;
		}

		#endregion
	}
}
