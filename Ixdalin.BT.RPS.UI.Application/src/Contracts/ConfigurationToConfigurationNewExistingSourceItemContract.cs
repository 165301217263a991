/*
 * Wraps a domain Configuration in a ConfigurationNewExistingSourceItem through that item's
 * constructor, as an extension method.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.UI.Application.Models;

namespace Ixdalin.BT.RPS.UI.Application.Contracts
{
    public static class ConfigurationToConfigurationNewExistingSourceItemContract
    {
        public static ConfigurationNewExistingSourceItem ToConfigurationNewExistingSourceItem(
            this Configuration source)
        {
            return new ConfigurationNewExistingSourceItem(source);
        }
    }
}
