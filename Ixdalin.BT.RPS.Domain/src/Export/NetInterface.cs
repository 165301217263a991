using System;

namespace Ixdalin.BT.RPS.Domain.Export
{
    public enum NetInterfaceType
    {
        None,
        Can,
        Ethernet,
        CAN = Can,
        ETH = Ethernet
    }

    public class NetInterface
    {
        public NetInterfaceType Type { get; set; }

        public int? ConnectedToNetLineNumber { get; set; }

        public int InterfaceNumber { get; set; }

        public bool IsUsed { get; set; }

        /// <summary>
        /// The interface type of a stored type text ("CAN", "ETH"/"ETHERNET", any case); other text is None.
        /// </summary>
        public static NetInterfaceType GetTypeByString(string type)
        {
            switch (type?.Trim().ToUpperInvariant())
            {
                case "CAN": return NetInterfaceType.Can;
                case "ETH":
                case "ETHERNET": return NetInterfaceType.Ethernet;
                default: return NetInterfaceType.None;
            }
        }
    }
}
