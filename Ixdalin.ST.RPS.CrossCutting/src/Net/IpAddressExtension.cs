/*
 * Computes IPv4 network and broadcast addresses from an address and a subnet mask, and tests
 * addresses against them. Both Calculate methods work byte by byte and throw ArgumentException for
 * any address or mask that is not four bytes long, such as IPv6. The Is checks and IsInSameSubnet
 * are built on them, so they throw in the same cases.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Net
{
	using System;
	using System.Net;

	public static class IpAddressExtension
	{
		public static bool IsBroadcastAddressOf(this IPAddress address, IPAddress subnetMask)
		{
			// True only when the address already has all of its host bits set.
			return address.CalculateBroadcastAddress(subnetMask).Equals(address);
		}

		public static IPAddress CalculateBroadcastAddress(this IPAddress address, IPAddress subnetMask)
		{
			byte[] ipAdressBytes = address.GetAddressBytes();
			byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

			if (ipAdressBytes.Length != 4)
			{
				throw new ArgumentException(
					"Only IPv4 is supported",
					nameof(address));
			}

			if (subnetMaskBytes.Length != 4)
			{
				throw new ArgumentException(
					"Only IPv4 is supported",
					nameof(subnetMask));
			}

			var broadcastAddress = new byte[4];

			for (int i = 0; i < broadcastAddress.Length; i++)
			{
				broadcastAddress[i] = (byte)(ipAdressBytes[i] | (subnetMaskBytes[i] ^ 255));
			}

			return new IPAddress(broadcastAddress);
		}

		public static bool IsNetworkAddressOf(this IPAddress address, IPAddress subnetMask)
		{
			return address.CalculateNetworkAddress(subnetMask).Equals(address);
		}

		public static IPAddress CalculateNetworkAddress(this IPAddress address, IPAddress subnetMask)
		{
			byte[] ipAdressBytes = address.GetAddressBytes();
			byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

			if (ipAdressBytes.Length != 4)
			{
				throw new ArgumentException("Only IPv4 is supported", nameof(address));
			}

			if (subnetMaskBytes.Length != 4)
			{
				throw new ArgumentException("Only IPv4 is supported", nameof(subnetMask));
			}

			var networkAddress = new byte[4];

			for (int i = 0; i < networkAddress.Length; i++)
			{
				networkAddress[i] = (byte)(ipAdressBytes[i] & subnetMaskBytes[i]);
			}

			return new IPAddress(networkAddress);
		}

		public static bool IsInSameSubnet(this IPAddress source, IPAddress address, IPAddress subnetMask)
		{
			return address.CalculateNetworkAddress(subnetMask).Equals(source.CalculateNetworkAddress(subnetMask));
		}
	}
}
