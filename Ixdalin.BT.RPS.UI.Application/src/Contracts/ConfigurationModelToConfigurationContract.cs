/*
 * Copies a UI ConfigurationModel back into a domain Configuration, field for field, as an
 * extension method on the model.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.UI.Application.Models;

namespace Ixdalin.BT.RPS.UI.Application.Contracts
{
    public static class ConfigurationModelToConfigurationContract
    {
        public static Configuration ToConfiguration(
            this ConfigurationModel source)
        {
            // A new Configuration is built on each call and the source is left unchanged; a null
            // source throws on the first property read, since nothing checks it.
            var target = new Configuration
                         {
                             Guid                 = source.Guid,
                             Name                 = source.Name,
                             AccountVersion       = source.AccountVersion,
                             AccountVersionIndex  = source.AccountVersionIndex,
                             LastModified         = source.LastModified,
                             IsFavorite           = source.IsFavorite,
                             Description          = source.Description
                         };
            return target;
        }
    }
}
