/*
 * Checks an IPv4 address, subnet mask and gateway as one configuration; the static IsValid wraps
 * an instance.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Net
{
	using System.Net;

	public sealed class NetworkSettingsValidator
	{
		private IPAddress Address { get; }

		private IPAddress SubnetMask { get; }

		private IPAddress Gateway { get; }

		public NetworkSettingsValidator(IPAddress address, IPAddress subnetMask, IPAddress gateway)
		{
			Address = address;
			SubnetMask = subnetMask;
			Gateway = gateway;
		}

		public bool IsValid()
		{
			if (Address.IsNetworkAddressOf(SubnetMask) || Address.IsBroadcastAddressOf(SubnetMask) || Address.Equals(IPAddress.Any) || IPAddress.IsLoopback(Address))
			{
				return false;
			}

			return (Gateway.Equals(IPAddress.Any))
				? true
				: !(Gateway.Equals(Address) ||
					IPAddress.IsLoopback(Gateway)
					|| Gateway.IsNetworkAddressOf(SubnetMask)
					|| Gateway.IsBroadcastAddressOf(SubnetMask))
					&& Address.IsInSameSubnet(Gateway, SubnetMask);
		}

		public static bool IsValid(IPAddress address, IPAddress subnetMask, IPAddress gateway)
		{
			return new NetworkSettingsValidator(address, subnetMask, gateway).IsValid();
		}
	}
}
