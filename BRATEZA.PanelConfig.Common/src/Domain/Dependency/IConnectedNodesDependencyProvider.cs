/*
 * Looks up the connected-nodes dependency that applies to one particular node.
 */
namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

public interface IConnectedNodesDependencyProvider
{
    IConnectedNodesDependency GetConnectedNodesDependency(IConfigurationNode node);
}
