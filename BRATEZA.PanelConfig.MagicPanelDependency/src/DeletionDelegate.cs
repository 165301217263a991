/*
 * Callback type receiving a configuration node to delete and its linked tree node; returns a bool.
 */
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public delegate bool DeletionDelegate(IConfigurationNode oNodeToBeDeleted, TreeNode LinkedNode);
}
