using System;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common.UI
{
    /// <summary>
    /// Tells the views that show parts of the configuration tree (the panel-module rail) about
    /// changes made in the tree itself.
    /// </summary>
    public interface IConfigurationTreeEventDispatcher
    {
        /// <summary>
        /// Called for each node just before it is deleted from the tree.
        /// </summary>
        IList<Action<ConfigurationTreeEventArgs>> OnBeforeDeleteHandlers { get; }

        void OnBeforeDelete(IConfigurationNode node);
    }
}
