namespace Ixdalin.BT.RPS.Domain
{
    /// <summary>
    /// Folders of the installed application.
    /// </summary>
    public interface IAppConfiguration
    {
        string InstallationDirectory();

        string ToolsDirectory();

        string CertificateDirectory();

        string DataBaseDirectory();
    }
}
