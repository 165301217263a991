/*
 * Wraps a ConfigurationTemplate in a ConfigurationNewExistingSourceItem by handing it to that
 * item's constructor, as an extension method.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.UI.Application.Models;

namespace Ixdalin.BT.RPS.UI.Application.Contracts
{
    public static class ConfigurationTemplateToConfigurationTemplateItemContract
    {
        public static ConfigurationNewExistingSourceItem ToConfigurationTemplateItem(
            this ConfigurationTemplate source)
        {
            return new ConfigurationNewExistingSourceItem(source);
        }
    }
}
