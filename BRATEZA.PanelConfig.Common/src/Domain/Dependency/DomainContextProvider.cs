using System;

namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

/// <summary>
/// The domain context of the configuration that is open: the account version of its environment
/// and, as schema version, the version of the default configuration file it is edited with.
/// </summary>
public sealed class DomainContextProvider : IDomainContextProvider
{
    private readonly IEnvironmentProvider _environmentProvider;

    public DomainContextProvider(IEnvironmentProvider environmentProvider)
    {
        _environmentProvider = environmentProvider;
    }

    public DomainContext GetDomainContext()
    {
        var environment = _environmentProvider.GetCurrentEnvironment();
        if (environment == null)
        {
            return null;
        }

        Version.TryParse(environment.m_sDefaultXMLFileVersionNumber ?? string.Empty, out var schemaVersion);
        return new DomainContext(environment.GetCurrentAccountVersion, schemaVersion);
    }
}
