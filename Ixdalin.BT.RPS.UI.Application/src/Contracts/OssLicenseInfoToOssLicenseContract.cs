/*
 * Builds a UI OssLicense from license info by copying its name, file path and file.
 */
using BRATEZA.PanelConfig.Common.OSS;
using Ixdalin.BT.RPS.UI.Application.Models;

namespace Ixdalin.BT.RPS.UI.Application.Contracts
{
    public static class OssLicenseInfoToOssLicenseContract
    {
        public static OssLicense ToOssLicense(this OssLicenseInfo source)
        {
            // The license text is not read here; OssLicense loads it from File the first time its
            // Text is read.
            var target = new OssLicense
                         {
                             Name = source.Name,
                             FilePath = source.FilePath,
                             File = source.File
                         };
            return target;
        }
    }
}
