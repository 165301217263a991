using System;

namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// The physical address of a node in its panel, "slot.loop.device.port" (for instance the reset
    /// output a device names): the module slot, the loop (or serial port) of the module, the
    /// device address on the loop (or the output of a panel module) and the port of the device.
    /// A part that could not be read is -1, which makes the address invalid.
    /// </summary>
    public readonly struct PhysicalAddress : IEquatable<PhysicalAddress>
    {
        /// <summary>No address (an empty port).</summary>
        public static readonly PhysicalAddress Zero = new PhysicalAddress(0, 0, 0, 0);

        /// <summary>The RS-232 port on the panel's onboard module.</summary>
        public static readonly PhysicalAddress OnboardRs232 = new PhysicalAddress(128, 1, 0, 0);

        public PhysicalAddress(int slot, int loop, int device, int port)
        {
            Slot = slot;
            Loop = loop;
            Device = device;
            Port = port;
        }

        public int Slot { get; }

        public int Loop { get; }

        public int Device { get; }

        public int Port { get; }

        public bool IsValid => Slot >= 0 && Loop >= 0 && Device >= 0 && Port >= 0;

        public static bool TryParse(string text, out PhysicalAddress physicalAddress)
        {
            physicalAddress = Zero;
            var parts = text?.Split('.');
            if (parts == null || parts.Length != 4)
            {
                return false;
            }
            var values = new int[4];
            for (var i = 0; i < 4; i++)
            {
                if (!int.TryParse(parts[i], out values[i]))
                {
                    return false;
                }
            }
            physicalAddress = new PhysicalAddress(values[0], values[1], values[2], values[3]);
            return true;
        }

        public override string ToString() => $"{Slot}.{Loop}.{Device}.{Port}";

        public bool Equals(PhysicalAddress other) => Slot == other.Slot && Loop == other.Loop && Device == other.Device && Port == other.Port;

        public override bool Equals(object obj) => obj is PhysicalAddress other && Equals(other);

        public override int GetHashCode() => ((Slot * 397 ^ Loop) * 397 ^ Device) * 397 ^ Port;

        public static bool operator ==(PhysicalAddress left, PhysicalAddress right) => left.Equals(right);

        public static bool operator !=(PhysicalAddress left, PhysicalAddress right) => !left.Equals(right);
    }
}
