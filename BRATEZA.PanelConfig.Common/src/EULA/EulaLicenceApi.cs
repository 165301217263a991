/*
 * Returns licence text read, via the inherited ReadLicenceText, from a fixed file name inside the
 * folder the global settings give for EULA files.
 */
using System.IO;
using RAMV.GlobalSettings;
using BRATEZA.PanelConfig.Common.OSS;

namespace BRATEZA.PanelConfig.Common.EULA
{
  public class EulaLicenceApi : LicenceApi, IEulaLicenceApi
  {
    public readonly static string EulaFolderPath = CGlobalSettings.GetFolderValue(FolderType.Eula);
    /// <summary>
    /// Not readonly: assigning another name changes the file GetEula reads.
    /// </summary>
    public static string LicenceAvenar = "LICENSEREF-AVENAR-1-0.TXT";

    public string GetEula()
    {
      return this.ReadLicenceText(EulaLicenceApi.GetEulaPath());
    }

    private static string GetEulaPath()
    {
      return Path.Combine(EulaLicenceApi.EulaFolderPath, EulaLicenceApi.LicenceAvenar);
    }
  }
}
