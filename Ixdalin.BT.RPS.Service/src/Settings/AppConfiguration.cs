/*
 * Reports the installed application's folders: three are read from the global folder settings, and
 * the certificate folder is derived from the installation folder.
 */
using System.IO;
using Ixdalin.BT.RPS.Domain;
using RAMV.GlobalSettings;

namespace Ixdalin.BT.RPS.Service.Settings;

/// <summary>
/// The folders of the installed application, taken from the installation's folder settings.
/// </summary>
public sealed class AppConfiguration : IAppConfiguration
{
    /// <summary>
    /// The service bootstrap registers this one shared instance as IAppConfiguration.
    /// </summary>
    public static AppConfiguration Instance { get; } = new AppConfiguration();

    public string InstallationDirectory() => CGlobalSettings.GetFolderValue(FolderType.AppRpsInstallation);

    public string ToolsDirectory() => CGlobalSettings.GetFolderValue(FolderType.eFD_ToolsFolder);

    /// <summary>
    /// Built from InstallationDirectory on each call, e.g. "C:\App" gives "C:\App\Certificates".
    /// </summary>
    public string CertificateDirectory() => Path.Combine(InstallationDirectory(), "Certificates");

    public string DataBaseDirectory() => CGlobalSettings.GetFolderValue(FolderType.Database);
}
