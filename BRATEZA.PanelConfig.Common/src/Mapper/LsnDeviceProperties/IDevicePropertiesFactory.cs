/*
 * Creates the device properties implementation that matches a given ctn string.
 */
namespace BRATEZA.PanelConfig.Common.Mapper.LsnDeviceProperties;

public interface IDevicePropertiesFactory
{
    IDeviceProperties CreateInstance(string ctn);
}
