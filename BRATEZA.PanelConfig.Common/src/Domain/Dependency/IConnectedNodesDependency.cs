/*
 * Contract returning the nodes connected to a given base configuration node.
 */
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

public interface IConnectedNodesDependency
{
    IEnumerable<IConfigurationNode> GetConnectedNodes(IConfigurationNode baseNode);
}
