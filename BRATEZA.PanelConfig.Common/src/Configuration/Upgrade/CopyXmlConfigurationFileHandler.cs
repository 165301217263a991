/*
 * Upgrade pipeline step with priority 3. It resolves the converted configuration's file path and
 * stores it on the request. It then copies the source XML into that file line by line, replacing
 * the old file name with the new one, and copies the configuration's assets. After that it passes
 * the request on through base.Handle.
 */
using System;
using System.IO;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.Service.Configuration.Upgrade;
using Ixdalin.BT.RPS.Service.ConfigurationPacker;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace BRATEZA.PanelConfig.Common.Configuration.Upgrade
{
    /// <summary>
    /// Handler copies the configuration XML file of original configuration to converted configuration. 
    /// Old configuration name is replaced with new configuration name in XML file.
    /// </summary>
    [RegisterAs(typeof(IUpgradeConfigurationHandler))]
    public class CopyXmlConfigurationFileHandler : HandlerPriority<UpgradeConfigurationRequest>, IUpgradeConfigurationHandler
    {
        private readonly IConfigurationService _configurationService;
        private readonly IConfigurationPacker _configurationPacker;
        public override int Priority => 3;

        /// <inheritdoc />
        public CopyXmlConfigurationFileHandler(
            IConfigurationService configurationService, 
            IConfigurationPacker configurationPacker)
        {
            _configurationService = configurationService;
            _configurationPacker = configurationPacker;
        }

        /// <inheritdoc />
        public override void Handle(UpgradeConfigurationRequest request)
        {
            // The converted path is written back onto the request before it is used as the target
            // of the copy.
            request.ConvertedConfigurationPath = _configurationService.GetConfigurationFile(request.ConvertedConfigurationGuid).FilePath;
            // Path.GetFileName keeps the extension, so for a path ending in \A\A.xml the text
            // replaced is "A.xml", not the bare configuration name.
            var oldConfigurationName = Path.GetFileName(request.ConfigurationPath);
            var convertedConfigurationName = Path.GetFileName(request.ConvertedConfigurationPath);

            var bufferSizeOption = 4096;
            // FileMode.Create truncates any existing converted file, so repeated runs overwrite it
            // rather than append to it.
            using (var stream = new FileStream(request.ConvertedConfigurationPath, FileMode.Create, FileAccess.Write, FileShare.Read, bufferSizeOption, FileOptions.SequentialScan))
            using (var originalFileStream = new FileStream(request.ConfigurationPath, FileMode.Open, FileAccess.Read, FileShare.Read, bufferSizeOption, FileOptions.SequentialScan))
            using (var sw = new StreamWriter(stream))
            using (var sr = new StreamReader(originalFileStream))
            {
                while (!sr.EndOfStream)
                {
                    var line = sr.ReadLine();
                    // The match is ordinal and case-sensitive. Lines are rewritten with the
                    // StreamWriter's default encoding and line terminator, so these can differ
                    // from the source file.
                    sw.WriteLine(line?.IndexOf(oldConfigurationName, StringComparison.Ordinal) > -1
                        ? line.Replace(oldConfigurationName, convertedConfigurationName)
                        : line);
                }
            }

            // Assets are copied only after the using blocks have flushed and closed the converted
            // XML file.
            _configurationPacker.CopyAssets(new CopyAssetsRequest(request.ConfigurationPath,
                request.ConvertedConfigurationPath));

            base.Handle(request);
        }
    }
}
