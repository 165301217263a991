using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.Data.Query;

/// <summary>
/// Looks up the catalogue data (CTN, description, slot size) of a device kind.
/// </summary>
public interface IDeviceMetaQuery
{
    /// <summary>
    /// The catalogue entry of the device, or null when the catalogue has none.
    /// </summary>
    DeviceMeta GetDeviceMeta(DeviceNodeName deviceNodeName);
}
