/*
 * Finds the first free logical address for a configuration node; the second overload narrows the
 * search to one security item type.
 */
using Ixdalin.BT.RPS.Domain.Schema;

namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

public interface ILogicalAddressDependency : IDependency
{
    LogicalAddressResponse GetFirstLogicalAddressAvailable(IConfigurationNode configurationNode);

    LogicalAddressResponse GetFirstLogicalAddressAvailable(IConfigurationNode configurationNode, SecurityItemType siType);
}
