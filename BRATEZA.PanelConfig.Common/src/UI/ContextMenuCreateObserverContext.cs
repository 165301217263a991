/*
 * Bundles what a context-menu builder receives for one configuration node: the node, the menu, the
 * environment, a helper and whether the physical connection is valid. Every reference argument is
 * rejected when null, and NodeName is read from the node once, here, and then kept.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI
{
    public class ContextMenuCreateObserverContext
    {
        public ContextMenuCreateObserverContext(IConfigurationNode node, ContextMenu contextMenu, IEnvironment environment, CExtendedHelperClass helper, bool isPhysicalConnectionValid)
        {
            this.Node = node ?? throw new ArgumentNullException(nameof(node));
            this.ContextMenu = contextMenu ?? throw new ArgumentNullException(nameof(contextMenu));
            this.Environment = environment ?? throw new ArgumentNullException(nameof(environment));
            this.Helper = helper ?? throw new ArgumentNullException(nameof(helper));
            this.IsPhysicalConnectionValid = isPhysicalConnectionValid;

            // This runs after the null checks, so GetNodeName is never called on a null node.
            this.NodeName = Node.GetNodeName();
        }

        public IConfigurationNode Node { get; }
        public ContextMenu ContextMenu { get; }
        public IEnvironment Environment { get; }
        public CExtendedHelperClass Helper { get; }
        public bool IsPhysicalConnectionValid { get; }
        public string NodeName { get; }
    }

}
