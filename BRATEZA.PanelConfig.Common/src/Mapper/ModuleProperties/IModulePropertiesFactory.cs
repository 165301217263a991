/*
 * Creates the device properties for the module that a given ctn string identifies.
 */
namespace BRATEZA.PanelConfig.Common.Mapper.ModuleProperties;

public interface IModulePropertiesFactory
{
    IDeviceProperties CreateInstance(string ctn);
}
