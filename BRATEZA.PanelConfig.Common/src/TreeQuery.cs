using System;
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Finds nodes of the configuration by a path of node names or types ("PANEL/LOGICAL_GROUPING/...").
    /// </summary>
    public static class TreeQuery
    {
        /// <summary>
        /// The nodes at the end of the path in the panel of the node: the first step names the node
        /// above it (or itself) the path starts at, each further step the nodes below the last ones.
        /// Null when the node is in no such node.
        /// </summary>
        public static IEnumerable<IConfigurationNode> FindInPanelByType(IConfigurationNode node, string path)
        {
            var steps = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            var start = node;
            while (start != null && !Matches(start, steps[0]))
            {
                start = start.m_oParent;
            }
            if (start == null)
            {
                return null;
            }
            IEnumerable<IConfigurationNode> found = new[] { start };
            foreach (var step in steps.Skip(1))
            {
                found = found.SelectMany(parent => parent.m_oSubNodes.Where(child => Matches(child, step))).ToList();
            }
            return found;
        }

        private static bool Matches(IConfigurationNode node, string step)
        {
            return string.Equals(node.GetNodeName(), step, StringComparison.OrdinalIgnoreCase) || node.IsType(step);
        }
    }
}
