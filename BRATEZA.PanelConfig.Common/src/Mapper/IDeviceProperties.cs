/*
 * Property source for one device kind: the Ctn name identifies it, and GetProperties yields
 * element properties for a child module node.
 */
namespace BRATEZA.PanelConfig.Common.Mapper;

using System.Collections.Generic;

using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Export;

public interface IDeviceProperties
{
    DeviceCtnName Ctn { get; }

    IEnumerable<ElementProperty> GetProperties(IConfigurationNode childModuleNode);
}
