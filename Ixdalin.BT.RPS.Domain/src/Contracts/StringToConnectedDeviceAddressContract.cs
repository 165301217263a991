using Ixdalin.BT.RPS.Domain.Schema;

namespace Ixdalin.BT.RPS.Domain.Contracts;

public static class StringToConnectedDeviceAddressContract
{
    /// <summary>
    /// Reads a "type.number.subnumber" connection. Missing or non-numeric numbers read as 0, and a
    /// missing type as MP_SI_INVALID, so the result never addresses a configured element by accident.
    /// </summary>
    public static ConnectedDeviceAddress ToConnectedDeviceAddress(this string connectedDevice)
    {
        var parts = (connectedDevice ?? string.Empty).Split('.');
        var securityItemType = string.IsNullOrEmpty(parts[0]) ? SecurityItemType.MpSiInvalid : new SecurityItemType(parts[0]);
        return new ConnectedDeviceAddress(securityItemType, NumberAt(parts, 1), NumberAt(parts, 2));
    }

    private static int NumberAt(string[] parts, int index) =>
        parts.Length > index && int.TryParse(parts[index], out var number) ? number : 0;
}
