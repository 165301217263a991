using System;

namespace Ixdalin.BT.RPS.Domain.WinPara
{
    public class WinParaLsnLoopDevice : DeviceLsnLoop
    {
        public WinParaLsnLoopDevice(DeviceLsnLoop device)
        {
            Identifier = device.Identifier;
            GroupAddress = device.GroupAddress;
            SubAddress = device.SubAddress;
            Label = device.Label;
        }

        /// <summary>
        /// Generate address with combining group address and subaddress.
        /// </summary>
        public string Address
        {
            get
            {
                // No padding or separator is added, so group 12 with subaddress 3 gives "123".
                // Group 1 with subaddress 23 gives the same text.
                return string.Format("{0}{1}", GroupAddress, SubAddress);
            }
        }

        /// <summary>
        /// Is the address valid? True is valid; otherwise false.
        /// </summary>
        /// <remarks>
        /// Add function CanGenerateValidAddress for WinPara module, in case addessed is used
        /// </remarks>
        public bool CanGenerateValidAddress()
        {
            if (GroupAddress == 0)
            {
                return false;
            }

            int address;
            // Parsing fails on a negative subaddress or on text too long for an int. That case
            // throws instead of returning false.
            if (!int.TryParse(Address, out address))
            {
                throw new ArgumentException("Can not generate address from group and subaddress due to invalid values.");
            }

            // A group of 0 is rejected before parsing. Any other concatenation above 54999 counts
            // as invalid.
            return (address <= 54999);
        }
    }
}
