using Ixdalin.BT.RPS.Domain.Schema;

namespace Ixdalin.BT.RPS.Domain.Contracts;

/// <summary>
/// The element a channel or connection points at: its SI type and logical address, written in the
/// configuration as "type.number.subnumber" (for example "MP_SI_NAC.3.0" for NAC group 3).
/// </summary>
public class ConnectedDeviceAddress
{
    public ConnectedDeviceAddress(SecurityItemType securityItemType, int siNumber, int subNumber)
    {
        SecurityItemType = securityItemType;
        LogicalAddress = new LogicalAddress(siNumber, subNumber);
    }

    public SecurityItemType SecurityItemType { get; }

    public LogicalAddress LogicalAddress { get; }

    public override string ToString() => $"{SecurityItemType}.{LogicalAddress.SiNumber}.{LogicalAddress.SubNumber}";
}
