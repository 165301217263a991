using System;
using System.ComponentModel;

namespace BRATEZA.PanelConfig.Common.UI.Event
{
    /// <summary>
    /// A rule for the node dialogs, called by CNodeDialog when a dialog's tab is loaded and when
    /// it is applied, for the nodes and account versions it is usable on.
    /// </summary>
    public interface IGUIEventListener
    {
        bool IsUsable(IConfigurationNode treeNode, Version accountVersion);

        void OnConfigurationTabLoaded(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion);

        /// <summary>
        /// Setting Cancel keeps the dialog open and the node unchanged.
        /// </summary>
        void OnConfigurationTabApply(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion, CancelEventArgs cancelEventArgs);
    }
}
