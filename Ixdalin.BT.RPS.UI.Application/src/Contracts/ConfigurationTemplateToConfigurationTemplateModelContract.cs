/*
 * Converts a domain ConfigurationTemplate into its UI model, either by building a new model or by
 * refreshing an existing one in place. The two paths differ: creation copies six fields, while the
 * update copies only name, description and last-modified time.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.UI.Application.Models;

namespace Ixdalin.BT.RPS.UI.Application.Contracts
{
    public static class ConfigurationTemplateToConfigurationTemplateModelContract
    {
        public static ConfigurationTemplateModel ToConfigurationTemplateModel(
            this ConfigurationTemplate source)
        {
            var target = new ConfigurationTemplateModel
                         {
                             Guid                 = source.Guid,
                             Name                 = source.Name,
                             Description          = source.Description,
                             AccountVersion       = source.AccountVersion,
                             AccountVersionIndex  = source.AccountVersionIndex,
                             LastModified         = source.LastModified
                         };
            return target;
        }


        /// <summary>
        /// Guid and both account version fields of target are left untouched, so the model keeps
        /// its identity and version; target is changed in place and the same instance is returned.
        /// </summary>
        public static ConfigurationTemplateModel UpdateConfigurationTemplateModel(
            this ConfigurationTemplate source,
            ConfigurationTemplateModel target)
        {
            target.Name = source.Name;
            target.Description = source.Description;
            target.LastModified = source.LastModified;

            return target;
        }
    }
}
