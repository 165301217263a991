namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

/// <summary>
/// Hands out the domain context (account and schema version) of the configuration that is open.
/// </summary>
public interface IDomainContextProvider
{
    DomainContext GetDomainContext();
}
