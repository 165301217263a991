using System.IO;
using System.Linq;
using System.Text;
using Ixdalin.ST.RPS.CrossCutting.DI;
using RAMV.GlobalSettings;
using BRATEZA.PanelConfig.Common.EULA;

namespace BRATEZA.PanelConfig.Common.OSS
{
    /// <summary>
    /// The licences of the open source components, as text files beside the end user licence
    /// (the EULA folder); the product's own licence file is not one of them.
    /// </summary>
    [RegisterAs(typeof(IOssLicenceApi))]
    public class OssLicenceApi : LicenceApi, IOssLicenceApi
    {
        public string CollectAcknowledgements()
        {
            var sb = new StringBuilder();
            var folder = new DirectoryInfo(CGlobalSettings.GetFolderValue(FolderType.Eula));

            if (!folder.Exists)
            {
                return sb.ToString();
            }

            foreach (FileInfo file in folder.GetFiles("*.txt").OrderBy(file => file.Name)
                         .Where(file => !file.Name.Equals(EulaLicenceApi.LicenceAvenar, System.StringComparison.OrdinalIgnoreCase)))
            {
                sb.AppendLine(Path.GetFileNameWithoutExtension(file.Name));
                sb.AppendLine(ReadLicenceText(file.FullName));
            }

            return sb.ToString();
        }
    }
}
