using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

/// <summary>
/// The rules object of the node's kind in the open configuration, when those rules know the node's connected nodes.
/// </summary>
[RegisterAs(typeof(IConnectedNodesDependencyProvider))]
public class ConnectedNodesDependencyProvider : IConnectedNodesDependencyProvider
{
    private readonly IEnvironmentProvider _environmentProvider;

    public ConnectedNodesDependencyProvider(IEnvironmentProvider environmentProvider)
    {
        _environmentProvider = environmentProvider;
    }

    public IConnectedNodesDependency GetConnectedNodesDependency(IConfigurationNode node) =>
        _environmentProvider.GetCurrentEnvironment()?.DependencyManager?.GetDependencyObject(node) as IConnectedNodesDependency;
}
