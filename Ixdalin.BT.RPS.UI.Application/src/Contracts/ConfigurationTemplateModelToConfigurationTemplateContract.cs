/*
 * Turns a template model from the UI layer into a domain ConfigurationTemplate by copying its
 * identity, text, account version and timestamp fields.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.UI.Application.Models;

namespace Ixdalin.BT.RPS.UI.Application.Contracts
{
    public static class ConfigurationTemplateModelToConfigurationTemplateContract
    {
        public static ConfigurationTemplate ToConfigurationTemplate(
            this ConfigurationTemplateModel source)
        {
            // Only these six properties are carried over; any other ConfigurationTemplate property
            // keeps the new object's own initial value.
            var target = new ConfigurationTemplate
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
    }
}
