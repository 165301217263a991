/*
 * Maps a domain Configuration to its UI ConfigurationModel, either as a new object or by updating
 * an existing one. Both paths pick the account version text the same way, preferring the attached
 * FamilyGenerationAccountVersion's name.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.UI.Application.Models;

namespace Ixdalin.BT.RPS.UI.Application.Contracts
{
    public static class ConfigurationToConfigurationModelContract
    {
        public static ConfigurationModel ToConfigurationModel(
            this Configuration source)
        {
            // If FamilyGenerationAccountVersion is null or its name is null, the ?? falls back to
            // source.AccountVersion; with no attached version, the stored string passes through
            // unchanged.
            var target = new ConfigurationModel
                         {
                             Guid = source.Guid,
                             Name = source.Name,
                             AccountVersion = source.FamilyGenerationAccountVersion?.GetAccountVersionName() ?? source.AccountVersion,
                             AccountVersionIndex = source.AccountVersionIndex,
                             Description = source.Description,
                             LastModified = source.LastModified,
                             IsFavorite = source.IsFavorite
                         };
            return target;
        }

        /// <summary>
        /// Copies every field except Guid, so an existing model keeps its identity while taking the
        /// source's current values.
        /// </summary>
        public static ConfigurationModel UpdateConfigurationModel(this Configuration source, ConfigurationModel target)
        {
            target.Name = source.Name;
            target.AccountVersion = source.FamilyGenerationAccountVersion?.GetAccountVersionName() ?? source.AccountVersion;
            target.AccountVersionIndex = source.AccountVersionIndex;
            target.Description = source.Description;
            target.LastModified = source.LastModified;
            target.IsFavorite = source.IsFavorite;

            return target;
        }
    }
}
