/*
 * Finds the asset files a configuration XML file refers to and adds each one to the request's
 * response. The file is read element by element with comments skipped. The content of each element
 * with one of three property names is taken as a filename and resolved against the configuration
 * file's directory. It is added only when its full path lies under that directory. It runs as one
 * of the EnumerateAssetsRequest handlers, through the base class's Handle.
 */
using System;
using System.IO;
using System.Xml;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace Ixdalin.BT.RPS.Service.ConfigurationPacker.Handler.EnumerateAssets
{
   [RegisterAs(typeof(IHandler<EnumerateAssetsRequest>))]
   public class EnumerateConfiguredAssetsHandler : EnumerateAssetsHandler
   {
      /// <summary>
      /// Element names whose text is read as an asset filename; Array.IndexOf matches them exactly
      /// and case-sensitively.
      /// </summary>
      private static readonly string[] _fileProperties = new string[] { "certificateFileName",
                                                                        "oemLogoFilename",
                                                                        "oemLogoFilepath" };

      protected override void EnumerateAssets(EnumerateAssetsRequest request)
      {
         String filepath = request.ConfigurationFilename;

         XmlReaderSettings settings = new XmlReaderSettings();
         settings.IgnoreComments = true;
         
         using (var reader = XmlReader.Create(filepath, settings))
         {
            while (!reader.EOF)
            {
               // ReadElementContentAsString moves the reader past the element, so the loop reads
               // again only when no element content was consumed.
               if (reader.NodeType == XmlNodeType.Element && Array.IndexOf(_fileProperties, reader.Name) != -1)
               {
                  var assetFilename = reader.ReadElementContentAsString();

                  // Empty or whitespace-only content adds nothing.
                  if (!string.IsNullOrWhiteSpace(assetFilename))
                  {
                     // For a bare configuration filename this directory is empty, Path.Combine
                     // then returns the asset name unchanged, and IsInsideDirectory measures it
                     // against the current directory.
                     var configurationDirectory = Path.GetDirectoryName(request.ConfigurationFilename);
                     var assetPath = Path.Combine(configurationDirectory, assetFilename);

                     // Example: with the configuration at C:\cfg\a.xml, "logo\l.png" becomes
                     // C:\cfg\logo\l.png and is added, while "..\x.pem" becomes C:\x.pem and is
                     // skipped, as is a rooted name outside C:\cfg.
                     if (IsInsideDirectory(configurationDirectory, assetPath))
                     {
                        // Keeps the name as written in the XML next to the resolved path.
                        request.Response.AddAssetFilename(new ConfigurationAsset(assetFilename, assetPath));
                     }
                  }
               }
               else
               {
                  reader.Read();
               }
            }
         }
      }

      private static bool IsInsideDirectory(string directory, string path)
      {
         var basePath = Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory);
         // The trailing separator keeps a sibling such as C:\cfg2\x from matching a base of
         // C:\cfg.
         if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            basePath += Path.DirectorySeparatorChar;

         // Both sides are full paths; the prefix test ignores case.
         return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
      }
   }
}
