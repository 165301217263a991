/*
 * Carries the node passed to ConfigurationTreeEventDispatcher.OnBeforeDelete to each handler
 * registered there.
 */
namespace BRATEZA.PanelConfig.Common.UI
{
    public sealed class ConfigurationTreeEventArgs
    {
        public ConfigurationTreeEventArgs(IConfigurationNode node)
        {
            Node = node;
        }

        public IConfigurationNode Node { get; }
    }
}
