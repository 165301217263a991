using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

/// <summary>
/// The rules object of the node's kind in the open configuration, when those rules offer T.
/// </summary>
[RegisterAs(typeof(IDependencyProvider))]
public class DependencyProvider : IDependencyProvider
{
    private readonly IEnvironmentProvider _environmentProvider;

    public DependencyProvider(IEnvironmentProvider environmentProvider)
    {
        _environmentProvider = environmentProvider;
    }

    public T GetDependency<T>(IConfigurationNode configurationNode) where T : IDependency =>
        _environmentProvider.GetCurrentEnvironment()?.DependencyManager?.GetDependencyObject(configurationNode) is T dependency ? dependency : default;
}
