using System;

namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

/// <summary>
/// Holds the environment of the configuration that is open. The host that opens a configuration
/// (the configuration editor) hands its environment in with SetCurrentEnvironment; one instance
/// serves the whole program (see Bootstrap).
/// </summary>
public sealed class EnvironmentProvider : IEnvironmentProvider
{
    private IEnvironment _environment;

    public event EventHandler EnvironmentChanged;

    public IEnvironment GetCurrentEnvironment()
    {
        return _environment;
    }

    /// <summary>
    /// Makes the given environment the current one and tells the listeners when it is another one.
    /// </summary>
    public void SetCurrentEnvironment(IEnvironment environment)
    {
        if (ReferenceEquals(_environment, environment))
        {
            return;
        }

        _environment = environment;
        EnvironmentChanged?.Invoke(this, EventArgs.Empty);
    }

    public void MarkConfigurationChangedAs(bool changed)
    {
        if (_environment != null)
        {
            _environment.m_bConfigFileChanged = changed;
        }
    }

    public void MarkConfigurationAsChanged()
    {
        MarkConfigurationChangedAs(true);
    }

    public void MarkElementConfigurationChangedAs(bool changed)
    {
        if (_environment != null)
        {
            _environment.IsDataUpdated = changed;
        }
    }

    public void ComputeDisplayName(IConfigurationNode node)
    {
        node?.UpdateDisplayName();
    }
}
