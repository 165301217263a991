/*
 * Supplies system overview data for one module kind: its Ctn key, the file name of its image, and
 * the overview properties for a given node.
 */
namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview;

using System.Collections.Generic;

using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Export;

public interface ISystemOverviewProperties
{
    DeviceCtnName CtnKey { get; }

    string ModuleImageFileName { get; }

    IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode node);
}
