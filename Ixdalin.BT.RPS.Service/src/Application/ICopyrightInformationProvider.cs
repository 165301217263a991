namespace Ixdalin.BT.RPS.Service.Application;

/// <summary>
/// Interface used to get the copyright information.
/// </summary>
public interface ICopyrightInformationProvider
{
    /// <summary>
    /// Gets the copyright text.
    /// </summary>
    string GetCopyright();
}
