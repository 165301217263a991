using System;

namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

/// <summary>
/// Hands out the environment of the configuration that is open and records changes to it.
/// </summary>
public interface IEnvironmentProvider
{
    /// <summary>
    /// Raised when another environment (another configuration) becomes the current one.
    /// </summary>
    event EventHandler EnvironmentChanged;

    IEnvironment GetCurrentEnvironment();

    /// <summary>
    /// Marks the whole configuration as changed (or unchanged), so that it is saved.
    /// </summary>
    void MarkConfigurationChangedAs(bool changed);

    void MarkConfigurationAsChanged();

    /// <summary>
    /// Marks the element that is being edited as changed (or unchanged).
    /// </summary>
    void MarkElementConfigurationChangedAs(bool changed);

    /// <summary>
    /// Recomputes the display name of the node from its properties.
    /// </summary>
    void ComputeDisplayName(IConfigurationNode node);
}
