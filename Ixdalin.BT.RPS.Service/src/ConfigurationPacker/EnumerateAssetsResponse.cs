/*
 * Result object that handlers fill while enumerating the files belonging to a configuration. Only
 * code in this assembly can set the result or add assets.
 */
using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Service.ConfigurationPacker
{
   public sealed class EnumerateAssetsResponse
   {
      public enum ResultEnum
      {
         Success,
         ConfigurationFileNotFound
      }

      public ResultEnum Result { get; internal set; }
      /// <summary>
      /// Exposes the internal list itself as read-only, so readers see assets added later too.
      /// </summary>
      public IReadOnlyList<ConfigurationAsset> AssetFilenames => _assetFilenames;

      /// <summary>
      /// Starts with room for 16 entries and grows past that as needed.
      /// </summary>
      private readonly List<ConfigurationAsset> _assetFilenames = new List<ConfigurationAsset>(16);

      /// <summary>
      /// Returns the same response so several additions can be chained.
      /// </summary>
      internal EnumerateAssetsResponse AddAssetFilename(ConfigurationAsset assetFilename)
      {
         _assetFilenames.Add(assetFilename);
         return this;
      }
   }
}
