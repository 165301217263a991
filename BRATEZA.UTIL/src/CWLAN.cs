using System;
using System.Runtime.InteropServices;

namespace BRATEZA.UTIL
{
	#region ButtonColor enum

	public enum ButtonColor
	{
		White,
		Blue
	}

	#endregion

	#region Status Codes Structure

	/// <summary>
	/// Pack = 1 removes padding between fields, so the field order and sizes here fix the memory
	/// layout used for interop.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ICMP_ECHO_REPLY
	{
		public uint Address;		// The source address of the echo reply
		public uint Status;		// The ping status.  Any value other than IP_SUCCESS indicates an error
		public uint RoundTripTime;	// The round trip time, in milliseconds
		public ushort DataSize;	// The number of bytes that were sent to the host that responded
		public ushort Reserved;	// Reserved
		public IntPtr Data;		// A pointer to a buffer containing the data that was sent to the host that responded
		public IP_OPTION_INFORMATION Options;
	}

	/// <summary>
	/// Field for field the same layout as ICMP_ECHO_REPLY, but with the IP_OPTION_INFO options
	/// type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct PanelSiteID_ECHO_REPLY
	{
		public uint Address;		// The source address of the echo reply
		public uint Status;		// The ping status.  Any value other than IP_SUCCESS indicates an error
		public uint RoundTripTime;	// The round trip time, in milliseconds
		public ushort DataSize;	// The number of bytes that were sent to the host that responded
		public ushort Reserved;	// Reserved
		public IntPtr Data;		// A pointer to a buffer containing the data that was sent to the host that responded
		public IP_OPTION_INFO Options;
	}

	// The options that are sent as part of an outgoing ICMP echo request
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct IP_OPTION_INFORMATION
	{
		public byte TTL;			// The IP Time-To-Live (TTL) value
		public byte TOS;			// The IP Type-Of-Service (TOS) value
		public byte Flags;			// The IP header flags
		public byte OptionsSize;	    // The size, in bytes, of the options data
		public IntPtr OptionsData;	// A pointer to options data
		/// <summary>
		/// Lies after the pointer; with Pack = 1 the pointer sits at offset 4, so on a 64-bit
		/// process this field starts at offset 12.
		/// </summary>
		public int RealOptionData;
	}

	/// <summary>
	/// Same fields and layout as IP_OPTION_INFORMATION.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct IP_OPTION_INFO
	{
		public byte TTL;			// The IP Time-To-Live (TTL) value
		public byte TOS;			// The IP Type-Of-Service (TOS) value
		public byte Flags;			// The IP header flags
		public byte OptionsSize;	    // The size, in bytes, of the options data
		public IntPtr OptionsData;	// A pointer to options data
		public int RealOptionData;
	}

	#endregion

	#region Parity enum
	// Parity enumeration
	public enum ParityValues
	{
		/// <summary>
		/// Member values run from 0 in the order listed, so NOPARITY is 0 and SPACEPARITY is 4;
		/// reordering changes the stored numbers.
		/// </summary>
		NOPARITY, ODDPARITY, EVENPARITY, MARKPARITY, SPACEPARITY
	}
	#endregion

	#region StopBits enum
	// StopBits enumeration
	public enum StopBitValues
	{
		/// <summary>
		/// Values run from 0, so ONE5STOPBITS is 1 and TWOSTOPBITS is 2.
		/// </summary>
		ONESTOPBIT, ONE5STOPBITS, TWOSTOPBITS
	}
	#endregion
}
