using System;

namespace BRATEZA.PanelConfig.Common.Domain.Data
{
	/// <summary>
	/// A device serial number (radio ID) in hexadecimal digits; equal to a text holding the same
	/// number, whatever the case of the digits and the leading zeros.
	/// </summary>
	public readonly struct DeviceSerialNumber : IEquatable<string>
	{
		private readonly string _value;

		public DeviceSerialNumber(string value)
		{
			_value = Normalize(value);
		}

		public bool IsEmpty => _value.Length == 0;

		public bool Equals(string other) => string.Equals(_value, Normalize(other), StringComparison.OrdinalIgnoreCase);

		public override string ToString() => _value;

		private static string Normalize(string value) => (value ?? string.Empty).Trim().TrimStart('0');
	}
}
