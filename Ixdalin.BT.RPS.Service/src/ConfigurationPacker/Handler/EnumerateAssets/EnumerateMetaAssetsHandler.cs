/*
 * Adds the two sidecar files that sit next to a configuration file, when they exist. For
 * project.xml it checks project.xml.meta.checksum and project.xml.meta.settings in the same
 * directory.
 */
using System.IO;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace Ixdalin.BT.RPS.Service.ConfigurationPacker.Handler.EnumerateAssets
{
   [RegisterAs(typeof(IHandler<EnumerateAssetsRequest>))]
   public sealed class EnumerateMetaAssetsHandler : EnumerateAssetsHandler
   {
      protected override void EnumerateAssets(EnumerateAssetsRequest request)
      {
         var configurationDirectory = Path.GetDirectoryName(request.ConfigurationFilename);
         var configurationFilename = Path.GetFileName(request.ConfigurationFilename);
         var metaFilenameTemplates = new[] { "{0}.meta.checksum", "{0}.meta.settings" };

         foreach (var template in metaFilenameTemplates)
         {
            var metaFilename = Path.Combine(configurationDirectory, string.Format(template, configurationFilename));

            if (File.Exists(metaFilename))
               request.Response.AddAssetFilename(new ConfigurationAsset(string.Format(template, "{configurationFilename}"), metaFilename));
         }
      }
   }
}
