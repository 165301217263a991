/*
 * Finds a device's catalogue entry by scanning the DeviceMeta items in the injected IDomainData in
 * load order. The first entry whose DeviceNodeName equals the argument wins, and null comes back
 * when nothing matches or nothing was loaded.
 */
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Service.Loader;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.Domain.Data.Query;

/// <summary>
/// Reads the device catalogue from the loaded domain data.
/// </summary>
[RegisterAs(typeof(IDeviceMetaQuery))]
public class DeviceMetaQuery : IDeviceMetaQuery
{
    private readonly IDomainData _domainData;

    public DeviceMetaQuery(IDomainData domainData)
    {
        _domainData = domainData;
    }

    public DeviceMeta GetDeviceMeta(DeviceNodeName deviceNodeName)
    {
        return _domainData.GetAll<DeviceMeta>().FirstOrDefault(meta => meta.DeviceNodeName == deviceNodeName);
    }
}
