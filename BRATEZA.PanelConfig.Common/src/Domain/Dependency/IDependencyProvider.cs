/*
 * Generic lookup returning a dependency of type T, which must implement IDependency, for a node.
 */
namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

public interface IDependencyProvider
{
    T GetDependency<T>(IConfigurationNode configurationNode)
        where T : IDependency;
}
