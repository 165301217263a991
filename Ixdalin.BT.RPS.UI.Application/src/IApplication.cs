namespace Ixdalin.BT.RPS.UI.Application;

/// <summary>
/// The improved (WPF) interface as the launcher starts it: Run shows the main window and blocks
/// until the application shuts down.
/// </summary>
public interface IApplication
{
    void Run();
}
