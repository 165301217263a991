/*
 * Creates the system overview properties instance for a given ctn string.
 */
namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview;

public interface ISystemOverviewPropertiesFactory
{
    ISystemOverviewProperties CreateInstance(string ctn);
}
