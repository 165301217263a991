namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

/// <summary>
/// The rules object of one kind of node (a CBaseDependency), as the domain asks for it by the rule it offers.
/// </summary>
public interface IDependency
{
}
