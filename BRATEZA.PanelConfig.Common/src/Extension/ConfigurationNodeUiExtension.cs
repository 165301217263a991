/*
 * Keeps the WinForms tree view in step with the configuration node tree. Insert, add and remove
 * calls find the tree node that should hold a child through GetTreeNodeAsParentFor. For panel
 * modules, and for logical groupings under a panel, that method creates a grouping node at
 * position 1 of the parent's children the first time it is needed. The grouping node carries a
 * selection handler that fills the property page with a module slot layout bound to a rail
 * composer. GetUiNodeIndexOffset shifts the index that InsertUiNode is given.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Localization;
using Message = Localization.Message;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.UI;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Extension
{
    public static class ConfigurationNodeUiExtension
    {
        /// <summary>
        /// Returns the shift added to a requested child index by InsertUiNode: -1 for panel
        /// modules, +1 for a logical grouping whose panel ancestor has its panel trait set, and 0
        /// otherwise, including for null. For example, a logical grouping requested at index 2 is
        /// inserted at 3.
        /// </summary>
        public static int GetUiNodeIndexOffset(this IConfigurationNode self)
        {
            if (self == null)
            {
                return 0;
            }

            if (self.IsType(DeviceType.PanelModules))
            {
                return -1;
            }

            // A logical grouping without a panel ancestor gets no offset.
            if ((self.IsDevice(DeviceNodeName.LogicalGrouping)) &&
                (self.FirstParentOf(DeviceNodeName.Panel)?.Traits.Panel.IsPanel ?? false))
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Returns a fixed position of 2 for a node of panel-interface type, or for a VasInterface
        /// device whose direct parent is a panel, and null for no override. Because &amp;&amp;
        /// binds tighter than ||, the parent check applies only to the VasInterface case.
        /// </summary>
        public static int? OverrideUiNodeIndex(this IConfigurationNode self, int targetIndex)
        {
            if (self == null)
            {
                return null;
            }

            if (self.IsType(DeviceType.PanelInterface)
                || (self.IsDevice(DeviceNodeName.VasInterface)) &&
                self.Parent().IsDevice(DeviceNodeName.Panel))
            {
                return 2;
            }

            return null;
        }

        /// <summary>
        /// The child's LinkedTreeNode must already exist. It goes under the parent chosen by
        /// GetLinkedTreeNodeAsParentFor, so a panel module lands inside the grouping node rather
        /// than directly under the panel.
        /// </summary>
        public static void InsertUiNode(this IConfigurationNode self, int index, IConfigurationNode node)
        {
            self
                .GetLinkedTreeNodeAsParentFor(node)
                .Nodes
                .Insert(index + node.GetUiNodeIndexOffset(), node.LinkedTreeNode);
        }

        public static void AddUiNode(this IConfigurationNode self, IConfigurationNode node)
        {
            self
                .GetLinkedTreeNodeAsParentFor(node)
                .Nodes
                .Add(node.LinkedTreeNode);
        }

        /// <summary>
        /// A node without a linked tree node has nothing to remove, and the null-conditional skips
        /// the removal when no parent tree node resolves.
        /// </summary>
        public static void RemoveUiNode(this IConfigurationNode self, IConfigurationNode node)
        {
            if (node?.LinkedTreeNode == null)
            {
                return;
            }

            self
                .GetLinkedTreeNodeAsParentFor(node)
                ?.Nodes
                .Remove(node.LinkedTreeNode);
        }

        public static TreeNode GetLinkedTreeNodeAsParentFor(this IConfigurationNode self,
            IConfigurationNode targetChild)
        {
            return self.LinkedTreeNode.GetTreeNodeAsParentFor(targetChild);
        }

        /// <summary>
        /// A null self or child returns self unchanged. Only panel modules and logical groupings
        /// with a panel ancestor use the grouping node, and every other child is placed directly
        /// under self.
        /// </summary>
        public static TreeNode GetTreeNodeAsParentFor(this TreeNode self, IConfigurationNode targetChild)
        {
            if (self == null || targetChild == null)
            {
                return self;
            }

            if (targetChild.IsType(DeviceType.PanelModules)
                || (targetChild.IsDevice(DeviceNodeName.LogicalGrouping)) &&
                (targetChild.FirstParentOf(DeviceNodeName.Panel)?.Traits.Panel.IsPanel ?? false))
            {
                // The grouping node is keyed by the PanelModules type name, so it is created once
                // per parent and reused by later calls.
                if (self.Nodes.IndexOfKey(DeviceType.PanelModules.Name) < 0)
                {
                    var panelModulesNode = self.Nodes.Insert(index: 1, DeviceType.PanelModules.Name,
                        Message.PanelModules);

                    // The handler closes over this panel node, so its page always shows the panel
                    // ancestor of the child that first caused the grouping node to be created.
                    var panelNode = targetChild.FirstParentOf(DeviceNodeName.Panel);

                    panelModulesNode.Tag = new TreeNodeTagContext(panelNode)
                    {
                        OnSelected = (node, page, environment) =>
                        {
                            if (page == null)
                            {
                                return false;
                            }

                            page.Text = Message.PanelModules;
                            page.Controls.Clear();

                            // The current modules are the panel's children that are both supported
                            // and user-addable. They are read again on every selection, so the
                            // page reflects later edits.
                            var modules = panelNode.Children(moduleNode =>
                                    (moduleNode.Traits.PanelModule.IsSupported &&
                                     moduleNode.m_oDefaultNode.IsUserAddPossible))
                                .Select(moduleNode => moduleNode.ToPanelModuleDto())
                                .ToArray();

                            // Two modules in the same slot cannot be laid out. For example, slots
                            // 1, 2, 2 give a count of 2 for slot 2, so an alert is shown instead
                            // of the layout and the page width is set to 20 em.
                            if (modules.GroupBy(dto => dto.Slot).Any(g => g.Count() > 1))
                            {
                                // group conflict alert handling
                                var alert = new ToastList
                                {
                                    Dock = DockStyle.Fill
                                };

                                alert.Add(ActionPermission.Alert("{0} {1}.".FormatWith(
                                    Message.UnableToLoadX.FormatWith(Message.PanelModules).ToSentenceCase(),
                                    environment.GetResource(93554).ToSentenceCase())));

                                var panel = new Panel
                                {
                                    Dock = DockStyle.Top,
                                    Padding = new Padding(EmUnit.EmInt(1.5))
                                };

                                panel.Controls.Add(alert);

                                page.Controls.Add(panel);

                                page.AutoScrollMinSize = page.AutoScrollMinSize with { Width = EmUnit.EmInt(20) };

                                return true;
                            }

                            // After each composer insert, move, replace or remove, the
                            // environment's current selection is set back to the grouping node and
                            // the page title is restored.
                            var updateAfterAction = new Action(() =>
                            {
                                environment.m_oCurrentSelectedNode = node; // update selection
                                page.Text = Message.PanelModules;
                            });

                            var composer = ServiceLocator.GetService<IRailComposerFactory>().Create(panelNode);

                            composer.OnInsert.Enqueue((_, _, _) => updateAfterAction.Invoke());
                            composer.OnMove.Enqueue((_, _, _, _) => updateAfterAction.Invoke());
                            composer.OnReplace.Enqueue((_, _, _, _, _) => updateAfterAction.Invoke());
                            composer.OnRemove.Enqueue((_, _) => updateAfterAction.Invoke());

                            // DefaultModules holds every user-addable panel-module default from
                            // the environment's table, and Modules holds the modules already
                            // placed.
                            var layout = new PanelModulesLayout
                            {
                                Margin = new Padding(12),

                                DefaultModules = environment
                                    .m_oDefaultNodesTable.Values
                                    .Where(defaultNode => defaultNode.IsType(DeviceType.PanelModules)
                                                          && defaultNode.IsUserAddPossible)
                                    .Select(defaultNode =>
                                    {
                                        return defaultNode.ToPanelModuleDto();
                                    })
                                    .ToArray(),

                                Modules = modules,

                                Dock = DockStyle.Fill,

                                SlotComposer = composer
                            };

                            // The scroll area is set to 500 wide and to the layout's height, so
                            // the page scrolls when it is smaller than that.
                            page.AutoScrollMinSize = page.AutoScrollMinSize with
                            {
                                Width = 500,
                                Height = layout.Height,
                            };

                            page.Controls.Add(layout);
                            return true;
                        }
                    };
                }

                // Panel modules are parented under the node at index 1, while a logical grouping
                // stays under self, beside that node.
                return !targetChild.IsDevice(DeviceNodeName.LogicalGrouping)
                    ? self.Nodes[1]
                    : self;
            }

            return self;
        }
    }
}
