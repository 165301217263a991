/*
 * UpgradeStopReasonEnum lists reasons an upgrade check stops, and UpgradeStopReasonArgument lists
 * the kinds of argument a reason can take. Both enums use implicit values counting from zero in
 * declared order.
 */
namespace BRATEZA.PanelConfig.Common.UpgradeChecker;

public enum UpgradeStopReasonEnum
{
    DeviceNotSupported,

    PrinterConnectedToPanel,

    VasCredentialSecurityUpgradeAdvisor,

    TransmissionDeviceNotSupported,

    TransmissionDevice12SupplyVoltageNotSupported,

    PanelCountryNotSupported,

    SecurityItemNotSupported,

    OnlyPoweredViaRailPower,
}

public enum UpgradeStopReasonArgument
{
    CountryCode,

    TransmissionDevice,

    SlotNumber,

    AccountVersion,

    SecurityItem,

    SiNumber,

    SubNumber,
}
