using System;
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.UI
{
    /// <summary>
    /// One dispatcher for the whole program: the tree's deletion (CDeletion) reports here and the
    /// open rail editors listen.
    /// </summary>
    public sealed class ConfigurationTreeEventDispatcher : IConfigurationTreeEventDispatcher
    {
        public static ConfigurationTreeEventDispatcher Instance { get; } = new ConfigurationTreeEventDispatcher();

        public IList<Action<ConfigurationTreeEventArgs>> OnBeforeDeleteHandlers { get; } = new List<Action<ConfigurationTreeEventArgs>>();

        public void OnBeforeDelete(IConfigurationNode node)
        {
            var args = new ConfigurationTreeEventArgs(node);
            // A copy, so a handler may unregister itself while the event runs.
            foreach (var handler in OnBeforeDeleteHandlers.ToArray())
            {
                handler(args);
            }
        }
    }
}
