namespace BRATEZA.PanelConfig.Common.Extension
{
    using System.Collections.Generic;
    using System.Linq;

    using Ixdalin.BT.RPS.Domain.Data;

    using BRATEZA.PanelConfig.Common.Domain;

    /// <summary>
    /// Contains tree traversal extensions methods.
    /// </summary>
    public static class TreeNodeTraversalExtension
    {
        /// <summary>
        /// Parent() is an extension function to get parent,
        /// which simply gets direct private member variable without any event or
        /// any validation like this.Sibling.ParentDevice, etc.
        /// </summary>
        /// <param name="treeNode">the tree node.</param>
        /// <returns>return parent or null.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode? Parent(this IConfigurationNode? treeNode) => treeNode!.m_oParent;

        /// <summary>
        /// FirstParent extension function to get first immediate parent of the node
        /// that fits the evaluation using the testParentAction function,
        /// this method breaks the loop on first source match that fits
        /// the evaluation or otherwise reaches the root node,
        /// and returns null if due to equality or root node reached.
        /// </summary>
        /// <param name="treeNode">
        /// The tree node.
        /// </param>
        /// <param name="testParentAction">
        /// The test parent action.
        /// </param>
        /// <returns>
        /// returns the first match.
        ///  </returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode? FirstParent(this IConfigurationNode? treeNode, System.Func<IConfigurationNode, bool> testParentAction)
        {
            var child = treeNode;
            // The start node itself is never tested, and a null start node throws on the first
            // step because of the null-forgiving access.
            while ((child = child!.m_oParent) != null)
            {
                if (testParentAction(child))
                {
                    return child;
                }
            }

            return null;
        }

        /// <summary>
        /// SelfOrFirstParent is an extension function to get itself if it is fit the requirement else
        /// parent where in chain of parents, this function looks for a first immediate parent of the node
        /// itself or otherwise, first parent of the node that fits the evaluation using the testParentAction function,
        /// this method breaks the loop on first source match that fits
        /// the evaluation or otherwise reaches the root node.
        /// </summary>
        /// <param name="treeNode">
        /// The tree node.
        /// </param>
        /// <param name="testParentAction">
        /// The test parent action.
        /// </param>
        /// <returns>
        /// returns the first match.
        ///  </returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode? SelfOrFirstParent(this IConfigurationNode treeNode, System.Func<IConfigurationNode, bool> testParentAction)
        {
            var child = treeNode;
            do
            {
                // The start node is tested before any parent, so a matching node returns itself.
                if (testParentAction(child!))
                {
                    return child;
                }
            }
            while ((child = child!.m_oParent) != null);

            return null;
        }

        /// <summary>
        /// SelfOrFirstParent is an extension function to get itself if it is fit the requirement else
        /// parent where in chain of parents, this function looks for a first immediate parent of the node
        /// itself or otherwise, first parent of the node that fits the evaluation using the test,
        /// this method breaks the loop on first source match that fits
        /// the evaluation or otherwise reaches the root node.
        /// </summary>
        /// <param name="treeNode">
        /// The tree node.
        /// </param>
        /// <param name="nodeName">
        /// The test parent action.
        /// </param>
        /// <returns>
        /// returns the first match.
        ///  </returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode? SelfOrFirstParent(this IConfigurationNode treeNode, DeviceNodeName nodeName)
        {
            var child = treeNode;
            do
            {
                // Unlike FirstParentOf, the node itself counts when it is of the requested device
                // kind.
                if (child!.IsDevice(nodeName))
                {
                    return child;
                }
            }
            while ((child = child!.m_oParent) != null);

            return null;
        }

        /// <summary>
        /// FirstParentOf is an extension method to get first parent of the a particular kind.
        /// </summary>
        /// <param name="treeNode">
        /// The tree node.
        /// </param>
        /// <param name="nodeName">
        /// The test parent action.
        /// </param>
        /// <returns>
        /// returns the first match.
        ///  </returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode? FirstParentOf(this IConfigurationNode? treeNode, DeviceNodeName nodeName)
        {
            var child = treeNode;
            // The search begins at the parent, so a node of the requested kind never finds itself.
            while ((child = child!.m_oParent) != null)
            {
                if (child.IsDevice(nodeName))
                {
                    return child;
                }
            }

            return null;
        }

        /// <summary>
        /// Parents is an extension function to get parents of a node, the last entry
        /// being null after the root node; if node is null then an empty array will be produced.
        /// </summary>
        /// <param name="treeNode">The tree node.</param>
        /// <returns>return parents or empty.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode?[] Parents(this IConfigurationNode? treeNode)
        {
            var parents = new List<IConfigurationNode?>();

            IConfigurationNode? child = treeNode;
            // The loop adds the parent before it checks for null, so the array always ends with a
            // null entry, and a root node gives a single null entry.
            while (child != null)
            {
                child = child.Parent();

                parents.Add(child);
            }

            return parents.ToArray();
        }

        /// <summary>
        /// LastParent is an extension function to get last parent (root node), if this node is itself the root node
        /// return this node.
        /// </summary>
        /// <param name="treeNode">
        /// The tree node.
        /// </param>
        /// <returns>
        /// returns the last parent, terminal parent.
        /// </returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode LastParent(this IConfigurationNode? treeNode)
        {
            // The null-forgiving access means a null node is passed straight to HasParent, which
            // does not guard against null.
            var parent = treeNode!;
            while (HasParent(parent))
            {
                parent = Parent(parent)!;
            }

            return parent;
        }

        /// <summary>
        /// ChildrenCount method is an extension function to get count of all the child nodes,
        /// returns zero if do not have any children otherwise actual count.
        /// </summary>
        /// <param name="treeNode">the tree node.</param>
        /// <returns>Returns children count.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static int ChildrenCount(this IConfigurationNode treeNode) => (treeNode.m_oSubNodes?.Count ?? 0)
                                                                            + (treeNode.m_oNonVisibleSubNodes?.Count ?? 0);

        /// <summary>
        /// HasChildren extension method to check if children exists in the given node,
        /// returns false if null otherwise hierarchy check.
        /// </summary>
        /// <param name="treeNode">The tree node.</param>
        /// <returns>Indicates the availability of the children.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool HasChildren(this IConfigurationNode treeNode) => treeNode.m_oSubNodes?.Count > 0 || treeNode.m_oNonVisibleSubNodes?.Count > 0;

        /// <summary>
        /// Children extension method, gets all the children visibility independent as evident in the naming convention.
        /// Returns an array of child nodes (visible/hidden) as per the filter request:
        /// - one of the family as in the hierarchy descendants.
        /// - empty if there are no child nodes (visible/hidden).
        /// - nodes (visible/hidden) if there are child nodes (visible/hidden).
        /// .
        /// </summary>
        /// <param name="treeNode">the parent node to get children for getting children.</param>
        /// <param name="childTypeFilter">filter to get either visible or hidden or both.</param>
        /// <returns>children (nodes / empty); every family as in the hierarchy of descendants;.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode?[] Children(this IConfigurationNode? treeNode, ChildTypeFilter childTypeFilter)
        {
            // The filter is treated as flags, so SubNode and Hidden may be combined and any other
            // bits are ignored.
            var subNodeVisibility = (childTypeFilter & ChildTypeFilter.SubNode) != 0;
            var nonVisibleSubNodeVisibility = (childTypeFilter & ChildTypeFilter.Hidden) != 0;

            if (!(subNodeVisibility || nonVisibleSubNodeVisibility))
            {
                return[];
            }

            // A missing sub-node list counts as zero instead of failing.
            var subNodeChildrenCount = subNodeVisibility ? treeNode!.m_oSubNodes?.Count ?? 0 : 0;
            var nonVisibleSubNodeChildrenCount = nonVisibleSubNodeVisibility ? treeNode!.m_oNonVisibleSubNodes?.Count ?? 0 : 0;

            int childrenCount = subNodeChildrenCount + nonVisibleSubNodeChildrenCount;
            if (childrenCount == 0)
            {
                return [];
            }

            // Visible sub-nodes fill the first slots and hidden ones follow; with 3 visible and 2
            // hidden, the hidden nodes go into slots 3 and 4.
            var children = new IConfigurationNode[childrenCount];

            // 1st half of the subnodes first followed by 2nd half of the non visible subnodes.
            if (   subNodeChildrenCount > 0)
            {
                treeNode!.m_oSubNodes!.CopyTo(children);
            }

            // use the subNodeChildrenCount as offset to insert the 2nd half.
            if (nonVisibleSubNodeChildrenCount > 0)
            {
                treeNode!.m_oNonVisibleSubNodes!.CopyTo(children, subNodeChildrenCount);
            }

            return children;
        }

        /// <summary>
        /// Children extension method, gets all the children visibility independent as evident in the naming convention.
        /// Returns an array of child nodes (visible/hidden) as per the filter request:
        /// - one of the family as in the hierarchy descendants.
        /// - empty if tree node provided(passed) itself is null.
        /// - empty if there are no child nodes (visible/hidden).
        /// - nodes (visible/hidden) if there are child nodes (visible/hidden).
        /// .
        /// </summary>
        /// <param name="treeNode">the parent node to get children for getting children.</param>
        /// <returns>children (nodes / empty); every family as in the hierarchy of descendants;.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode?[] Children(this IConfigurationNode? treeNode) => treeNode?.Children(ChildTypeFilter.SubNode | ChildTypeFilter.Hidden) ?? [];

        /// <summary>
        /// Children extension methods, to get all the children if they match certain criteria.
        /// </summary>
        /// <param name="treeNode">tree node.</param>
        /// <param name="match">filter critera.</param>
        /// <returns>array of nodes (0:* array nodes).</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode?[] Children(this IConfigurationNode? treeNode, System.Func<IConfigurationNode?, bool> match)
        {
            // The predicate sees visible children first and then hidden ones, and the order is
            // kept in the result.
            return treeNode.Children().Where(match).ToArray();
        }

        /// <summary>
        /// ChildrenOf extension method is a cascaded method of the base generic Children method over here
        /// for getting all the children of a particular source.
        /// </summary>
        /// <param name="treeNode">
        /// The tree node.
        /// </param>
        /// <param name="nodeName">Node Device name to look for</param>
        /// <returns>array of child nodes (0:* array nodes.)</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode?[] ChildrenOf(this IConfigurationNode? treeNode, DeviceNodeName nodeName)
        {
            return treeNode.Children(node => node.IsDevice(nodeName));
        }

        /// <summary>
        /// FirstChild extension method to get first child immediately, if not found then null.
        /// </summary>
        /// <param name="treeNode">the parent node to get children for getting children.</param>
        /// <returns>the first node (null or not null).</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode? FirstChild(this IConfigurationNode? treeNode)
        {
            // Hidden children are consulted only when there is no visible first child, so a
            // visible child always wins.
            return treeNode?.m_oSubNodes?.FirstOrDefault() ?? treeNode?.m_oNonVisibleSubNodes?.FirstOrDefault();
        }

        /// <summary>
        /// FirstChild extension method to get first child if they match the criteria, if not found then null.
        /// </summary>
        /// <param name="treeNode">
        /// The tree node.
        /// </param>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// returns first match else null.
        ///  </returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode? FirstChild(this IConfigurationNode? treeNode, System.Func<IConfigurationNode, bool> match) => treeNode.Children(match)
                                                                                                                                                .FirstOrDefault();

        /// <summary>
        /// FirstChild extension method to get first child with given name, if not found then null.
        /// </summary>
        /// <param name="treeNode">the tree node.</param>
        /// <param name="nodeName">Node Device name to look for</param>
        /// <returns>the first node (null or not null).</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode? FirstChildOf(this IConfigurationNode? treeNode, DeviceNodeName nodeName) =>
            treeNode!.m_oSubNodes?.FirstOrDefault(subNode => subNode.IsDevice(nodeName))
            ?? treeNode?.m_oNonVisibleSubNodes?.FirstOrDefault(subNode => subNode.IsDevice(nodeName));

        /// <summary>
        /// FirstDescendantOf method to get the first matched descendant from the provided process node.
        /// </summary>
        /// <param name="rootTreeNode">Process Node to get the matched descendant.</param>
        /// <param name="nodeName"> DeviceNode Object name for the matching descendant.</param>
        /// <returns>First Matched descendant.</returns>
        /// <exception cref="System.IndexOutOfRangeException">
        /// No matching descendant was found.
        /// </exception>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode FirstDescendantOf(this IConfigurationNode rootTreeNode, DeviceNodeName nodeName) =>
            rootTreeNode.FirstDescendant(node => node.IsDevice(nodeName)) ?? throw new System.IndexOutOfRangeException();

        /// <summary>
        /// FirstDescendantOfOrDefault method to get the first default matched descendant from the provided process node.
        /// </summary>
        /// <param name="rootTreeNode">Process Node to get the matched descendant.</param>
        /// <param name="nodeName"> DeviceNode Object name for the matching descendant.</param>
        /// <returns>First Matched descendant.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode? FirstDescendantOfOrDefault(this IConfigurationNode rootTreeNode, DeviceNodeName nodeName) =>
            rootTreeNode.FirstDescendant(node => node.IsDevice(nodeName));

        /// <summary>
        /// FirstDescendant method to get the first matched descendant from the provided process node.
        /// </summary>
        /// <param name="rootTreeNode">Process Node to get the matched descendant.</param>
        /// <param name="match">Match predicate for the matching descendant.</param>
        /// <returns>First Matched descendant.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode? FirstDescendant(this IConfigurationNode rootTreeNode, System.Func<IConfigurationNode, bool> match)
        {
            // The capacity is only the starting size, and the queue grows past 255 on larger
            // trees.
            const int defaultQueueSize = 255;
            var nuggets = new Queue<IConfigurationNode>(defaultQueueSize);

            nuggets.Enqueue(rootTreeNode);

            while (nuggets.Count > 0)
            {
                // The search is breadth first, so a match at a shallower depth is found before a
                // deeper one. The root is never tested itself.
                var children = nuggets.Dequeue().Children();
                if (children != null)
                {
                    foreach (var child in children)
                    {
                        if (match(child))
                        {
                            return child;
                        }

                        nuggets.Enqueue(child);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Every child is queued whether or not it matches, so the descendants of a non-matching
        /// node are still searched.
        /// </summary>
        public static IReadOnlyList<IConfigurationNode> Descendants(this IConfigurationNode rootTreeNode, System.Func<IConfigurationNode, bool> match)
        {
            const int defaultQueueSize = 255;
            var matchingNodes = new List<IConfigurationNode>(defaultQueueSize);
            var nuggets = new Queue<IConfigurationNode>(defaultQueueSize);

            nuggets.Enqueue(rootTreeNode);

            while (nuggets.Count > 0)
            {
                var children = nuggets.Dequeue().Children();
                if (children != null)
                {
                    foreach (var child in children)
                    {
                        nuggets.Enqueue(child);

                        if (match(child))
                        {
                            matchingNodes.Add(child);
                        }
                    }
                }
            }

            return matchingNodes;
        }

        public static IReadOnlyList<IConfigurationNode> Descendants(this IConfigurationNode rootTreeNode, ChildTypeFilter childTypeFilter)
        {
            const int defaultQueueSize = 255;
            var matchingNodes = new List<IConfigurationNode>(defaultQueueSize);
            var nuggets = new Queue<IConfigurationNode>(defaultQueueSize);

            nuggets.Enqueue(rootTreeNode);

            while (nuggets.Count > 0)
            {
                var child = nuggets.Dequeue();
                // Nodes selected by the filter are both recorded and searched further.
                foreach (var subNode in child.Children(childTypeFilter))
                {
                    nuggets.Enqueue(subNode);
                    matchingNodes.Add(subNode);
                }

                // The children the filter leaves out are still searched without being recorded, so
                // a node of the selected kind below an unselected parent still appears.
                // Complementing the flags also sets bits beyond SubNode and Hidden, which Children
                // ignores.
                foreach (var nonVisible in child.Children(~childTypeFilter))
                {
                    nuggets.Enqueue(nonVisible);
                }
            }

            return matchingNodes;
        }

        public static IReadOnlyList<IConfigurationNode> Descendants(this IConfigurationNode rootTreeNode) =>
            rootTreeNode.Descendants(ChildTypeFilter.SubNode | ChildTypeFilter.Hidden);

        public static IReadOnlyList<IConfigurationNode> DescendantsReverse(
            this IConfigurationNode rootTreeNode,
            System.Func<IConfigurationNode, bool> expression)
        {
            const int defaultQueueSize = 255;
            var matchingNodes = new List<IConfigurationNode>(defaultQueueSize);
            var nuggets = new Queue<IConfigurationNode>(defaultQueueSize);

            nuggets.Enqueue(rootTreeNode);

            while (nuggets.Count > 0)
            {
                var child = nuggets.Dequeue();

                // The root is compared with Equals rather than by reference, so a descendant equal
                // to the root is left out as well. A null expression gives an empty result.
                if (!child.Equals(rootTreeNode) && expression != null && expression(child))
                {
                    matchingNodes.Add(child);
                }

                // Each node's children are queued in reverse, so matches come level by level with
                // siblings from last to first.
                foreach (var subNode in child.Children().Reverse())
                {
                    nuggets.Enqueue(subNode);
                }
            }

            return matchingNodes;
        }

        /// <summary>
        /// Finds the devices that matches the provided match pattern among the descendants of the root node, excluding the root node itself.
        /// </summary>
        /// <param name="rootTreeNode">Base Node from which to start hunting.</param>
        /// <param name="nodeName">Match Pattern</param>
        /// <returns>A collection of matching nodes</returns>
        public static IEnumerable<IConfigurationNode> DescendantsOf(this IConfigurationNode rootTreeNode, DeviceNodeName nodeName)
        {
            const int defaultQueueSize = 255;
            var matchingNodes = new List<IConfigurationNode>(defaultQueueSize);
            var nuggets = new Queue<IConfigurationNode>(defaultQueueSize);

            nuggets.Enqueue(rootTreeNode);

            while (nuggets.Count > 0)
            {
                var child = nuggets.Dequeue();

                // This also uses Equals, so any descendant equal to the root is skipped like the
                // root itself.
                if (!child.Equals(rootTreeNode) && child.IsDevice(nodeName))
                {
                    matchingNodes.Add(child);
                }

                foreach (var subNode in child.Children())
                {
                    nuggets.Enqueue(subNode);
                }
            }

            return matchingNodes;
        }

        /// <summary>
        /// CountDescendants extension method to count all the descendants from the node.
        /// </summary>
        /// <param name="rootTreeNode">Tree Node.</param>
        /// <returns>count of all descendants from the node.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static ulong CountDescendants(this IConfigurationNode rootTreeNode)
        {
            // An unsigned counter means a lone root returns zero, and the total can never go
            // negative.
            ulong nodesCount = 0;
            const int defaultQueueSize = 255;
            var nuggets = new Queue<IConfigurationNode>(defaultQueueSize);

            nuggets.Enqueue(rootTreeNode);

            while (nuggets.Count > 0)
            {
                var child = nuggets.Dequeue();

                if (!child.Equals(rootTreeNode))
                {
                    nodesCount++;
                }

                foreach (var subNode in child.Children())
                {
                    nuggets.Enqueue(subNode);
                }
            }

            return nodesCount;
        }

        /// <summary>
        /// IsOrphan extension method, checks if the node is root node or going to be as a root node.
        /// please use cautiously.
        /// </summary>
        /// <param name="treeNode">tree node.</param>
        /// <returns>true if it is/would be root node.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool IsOrphan(this IConfigurationNode treeNode) => treeNode.m_oParent == null;

        /// <summary>
        ///  HasParent extension method, checks if it has a parent, that is it is not a root node;
        ///  please use cautiously.
        /// </summary>
        /// <param name="treeNode"> Tree node.</param>
        /// <returns>true if it has a parent.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool HasParent(this IConfigurationNode treeNode) => !treeNode.IsOrphan();

        /// <summary>
        /// IsSibling extension method,checks if given node is a sibling with respective to the same parent;
        /// requires parent has some child nodes, can not check an orphan node (parent node).
        /// </summary>
        /// <param name="treeNode">Tree node name.</param>
        /// <param name="node">Node to be validated with.</param>
        /// <returns>true if it is a sibling node.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool IsSibling(this IConfigurationNode treeNode, IConfigurationNode node)
        {
            // Two root nodes are never siblings here, even though both have no parent.
            if (treeNode.Parent() == null || node.Parent() == null)
            {
                return false;
            }

            // Siblings are compared by InstanceId, so a node counts as its own sibling and the
            // check does not confirm that node is actually one of the parent's children.
            return treeNode.Parent()!.Children().Any(siblingNode => siblingNode.InstanceId == node.InstanceId);
        }

        /// <summary>
        /// IsParent extension method,checks if the given node is a parent;
        /// requires node passed has to be atleast a parent node, otherwise false will be returned (however in case of a parent node which after determined of it is parent returns true).
        /// </summary>
        /// <param name="treeNode">The tree Node name to check of.</param>
        /// <param name="node">Node condition that is parent</param>
        /// <returns>true if it is a parent node.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool IsParent(this IConfigurationNode treeNode, IConfigurationNode node) => treeNode.Parent()?.InstanceId == node.InstanceId;

        /// <summary>
        /// Siblings extension method, gets all sibling nodes, to the respective parent node, basically it should get all the grand child nodes,
        /// of the respective node. Implicitly it rejects sibling nodes not at same hierarchy level wrt same node.
        /// </summary>
        /// <param name="node">Node to trace the siblings of.</param>
        /// <returns>Sibling nodes if found; else empty.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode[] Siblings(this IConfigurationNode node)
        {
            // Unlike IsSibling, the node is left out by Equals rather than by InstanceId, and a
            // root node yields an empty array.
            return node.Parent()?.Children(sibling => !sibling.Equals(node)) ?? [];
        }

        /// <summary>
        /// Siblings extension method, gets all matching siblings,(sibling:0:* inclusive of zero sibling, up to the number of children of the parent),
        /// of the parent node of the given node. Implicitly it rejects sibling nodes not at same hierarchy level
        /// wrt same node.
        /// </summary>
        /// <param name="node">Node to check of.</param>
        /// <param name="match">Match predicate.</param>
        /// <returns>Zero to N sibling nodes if found; else empty.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static IConfigurationNode?[] Siblings(this IConfigurationNode node, System.Func<IConfigurationNode, bool> match)
        {
            // The node itself is left out before match runs, so the predicate never sees it.
            return node.Parent()?.Children(sibling => !sibling.Equals(node) && match(sibling)) ?? [];
        }
    }
}
