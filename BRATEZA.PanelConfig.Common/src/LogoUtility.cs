using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using RAMV.GlobalSettings;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Puts the customer logo where the reports read it: Bin/Logo.jpg in the program folder, which they prefer to the
    /// shipped Resources/Logo.jpg.
    /// </summary>
    public static class LogoUtility
    {
        public static void CopyToPublicFolder(string sImageFilePath)
        {
            if (string.IsNullOrEmpty(sImageFilePath) || !File.Exists(sImageFilePath))
            {
                return;
            }
            var sFolder = Path.Combine(CGlobalSettings.GetFolderValue(FolderType.Application), "Bin");
            Directory.CreateDirectory(sFolder);
            using (var oImage = Image.FromFile(sImageFilePath))
            {
                oImage.Save(Path.Combine(sFolder, "Logo.jpg"), ImageFormat.Jpeg);
            }
        }
    }
}
