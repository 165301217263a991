/*
 * Adds a group box at the top of a reset-action node's configuration dialog when that dialog
 * loads. The box lists the nodes linked to the reset action, ordered by slot, bus port, sensor
 * address and port, and grouped by their panel module. Sensor-bus nodes appear beneath bold
 * entries for their intermediate parents, starting at the sensors container and indented one step
 * per level. Double-clicking an entry selects the matching node in the tree and calls the
 * environment's node control. The dialog's existing controls are pushed down by the new box's
 * height and disabled, except the help button and, for auxiliary-power devices, the reset-mode
 * group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Localization;
using Message = Localization.Message;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using Ixdalin.ST.RPS.CrossCutting.l10n;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Logical
{
    public class ResetActionEnumerationUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        private readonly ITranslation _translation;
        private readonly IEnvironmentProvider _environmentProvider;
        /// <summary>
        /// Pixel gap around the new group box; the dialog and the shifted controls each move by the
        /// box height plus twice this value.
        /// </summary>
        private const int DefaultMargin = 3;
        /// <summary>
        /// Upper bound for the group box height; the same value is also passed as the argument to
        /// ControlsOf and FirstControl.
        /// </summary>
        private const int MaxListHeight = 300;
        /// <summary>
        /// Lower bound for the group box height, so a short list still gets a box 96 pixels high.
        /// </summary>
        private const int MinimumListHeight = 96;
        /// <summary>
        /// Height allowed for each list row and each group header when the box is sized.
        /// </summary>
        private const int DefaultListItemHeight = 26;



        public ResetActionEnumerationUiDeviceConfigurationEventListener(ITranslation translation,
            IEnvironmentProvider environmentProvider)
        {
            _translation = translation;
            _environmentProvider = environmentProvider;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Acts only on Load for nodes that are reset actions; every other event or node leaves
            // the dialog unchanged.
            if (deviceConfigurationEvent.EventName == UiEventName.Load &&
                deviceConfigurationEvent.Dialog.ConfigurationNode.IsResetAction())
            {
                UpdateLayout(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
            }
        }

        /// <summary>
        /// Builds the list, wraps it in a sized group box placed where the topmost existing group
        /// box begins, then shifts and disables the old controls before adding the box and growing
        /// the dialog.
        /// </summary>
        private void UpdateLayout(CNodeDialog dialog, IConfigurationNode treeNode)
        {
            /*
             * Section with group of linked nodes
             */
            var resetForLinkedNodeListView = new ListView
            {
                View = View.Details,
                FullRowSelect = false,
                MultiSelect = false,
                HeaderStyle = ColumnHeaderStyle.None,
                Columns = { new ColumnHeader { Width = -2 } },
                SmallImageList = new ImageList(),
                BorderStyle = BorderStyle.None,
                Dock = DockStyle.Fill,
                Name = "resetForLinkedNodesList"
            };

            // On double-click, the Tag of the first selected item, an Action built below, is run
            // through InvokeIfRequired; a click with nothing selected does nothing, and a Tag that
            // is not an Action is dropped by the as-cast.
            resetForLinkedNodeListView.DoubleClick += (listViewObject, _) =>
            {
                if (!(listViewObject is ListView list))
                {
                    return;
                }

                if (list.SelectedItems.Count <= 0)
                {
                    return;
                }

                list.InvokeIfRequired(() =>
                {
                    (list.SelectedItems[0].Tag as Action)?.Invoke();
                });
            };

            // add all linked nodes
            foreach (var resetActionLinkedNode in EnumerateResetActionLinkedNodes(treeNode))
            {
                // add group of linked node
                var module = resetActionLinkedNode.FirstParent(node => node.IsType(DeviceType.PanelModules));
                // There is one ListViewGroup per panel-module ancestor, looked up by Name =
                // InstanceIdKey so later nodes of the same module join it; nodes without such an
                // ancestor stay ungrouped with a null group.
                ListViewGroup group = null;
                if (module != null)
                {
                    var existingGroup = resetForLinkedNodeListView.Groups.OfType<ListViewGroup>()
                        .FirstOrDefault(item => Equals(item.Name, module.InstanceIdKey));
                    if (existingGroup != null)
                    {
                        group = existingGroup;
                    }
                    else
                    {
                        var newGroup = new ListViewGroup(module.m_sDisplayName)
                        {
                            Name = module.InstanceIdKey, Tag = module
                        };
                        group = newGroup;
                        resetForLinkedNodeListView.Groups.Add(newGroup);
                    }
                }

                // add linked node
                var resetForLinkedNodeItem =
                    new ListViewItem(resetActionLinkedNode.m_sDisplayName)
                    {
                        Name = resetActionLinkedNode.InstanceIdKey,
                        Group = group ?? null,
                        IndentCount = 1,
                        Tag = new Action(delegate
                        {
                            // The tree node is selected before TreeViewDoubleClick(null) is called
                            // on the node control fetched from the current environment, so it is
                            // already the selected node when that call runs.
                            Action<TreeView> action = (tree) =>
                            {
                                tree.SelectedNode = resetActionLinkedNode.LinkedTreeNode;
                                var nodeControl = (CGenericNodeControl)_environmentProvider
                                    .GetCurrentEnvironment().GetObject(CEnvironmentClassKeys.NodeControl);
                                nodeControl.TreeViewDoubleClick(null);
                            };

                            var node = resetActionLinkedNode.LinkedTreeNode;
                            // A node with no linked tree node, or whose tree node is not attached
                            // to a TreeView, gives an entry whose double-click does nothing.
                            if (node == null)
                            {
                                return;
                            }

                            var treeView = node.TreeView;
                            if (treeView == null)
                            {
                                return;
                            }

                            // The circular reference between the UI and the Bus to visualize a node's position in
                            // the tree is the weakest point we currently have between both components (The dialog's
                            // event interface is too general to provide type-safe and easy APIs).
                            treeView.Try(action);
                        })
                    };

                // add lsn modules container injected, if not already done
                if (resetActionLinkedNode.IsType(DeviceType.LsnSensors))
                {
                    /* upper/parent node already added */
                }
                else if (resetActionLinkedNode.FirstParent(node => node.IsType(DeviceType.LsnSensors)) != null)
                {
                    // Walks up from the node and pushes every parent, including the sensors
                    // container itself; the loop ends only because the FirstParent check above
                    // guarantees such an ancestor exists.
                    var root = resetActionLinkedNode;
                    var stackParentNodes = new Stack<IConfigurationNode>();
                    do
                    {
                        root = root.Parent();
                        stackParentNodes.Push(root);
                    } while (!root.IsType(DeviceType.LsnSensors));

                    // Popping yields the container first, so indents grow downwards. For example,
                    // with container C, module M and node N, C is added at indent 1 and M at
                    // indent 2, and N ends at indent 3; a second node under M finds C and M
                    // already listed, skips them while still counting levels, and also gets indent
                    // 3.
                    var hierarchyLevel = 1;
                    // indent first level as top elements
                    while (stackParentNodes.Count > 0)
                    {
                        var parent = stackParentNodes.Pop();
                        // Parents already added for an earlier node are not added again, but the
                        // level still advances so the child's indent matches its depth.
                        if (resetForLinkedNodeListView.Items.ContainsKey(parent.InstanceIdKey))
                        {
                            hierarchyLevel++;
                            continue;
                        }

                        // Parent entries reuse the child's group and are shown in bold; their Tag
                        // action mirrors the one above but targets the parent's tree node.
                        var lsnModuleItem = new ListViewItem(parent.m_sDisplayName)
                        {
                            Name = parent.InstanceIdKey,
                            Group = group ?? null,
                            IndentCount = hierarchyLevel++,
                            Font = new Font(resetForLinkedNodeItem.Font, FontStyle.Bold),
                            Tag = new Action(delegate
                            {
                                Action<TreeView> action = (tree) =>
                                {
                                    tree.SelectedNode = parent.LinkedTreeNode;
                                    var nodeControl = (CGenericNodeControl)_environmentProvider
                                        .GetCurrentEnvironment().GetObject(CEnvironmentClassKeys.NodeControl);
                                    nodeControl.TreeViewDoubleClick(null);
                                };

                                var node = parent.LinkedTreeNode;
                                if (node == null)
                                {
                                    return;
                                }

                                var treeView = node.TreeView;
                                if (treeView == null)
                                {
                                    return;
                                }

                                // The circular reference between the UI and the Bus to visualize a node's position in
                                // the tree is the weakest point we currently have between both components (The dialog's
                                // event interface is too general to provide type-safe and easy APIs).
                                treeView.Try(action);
                            })
                        };

                        resetForLinkedNodeListView.Items.Add(lsnModuleItem);
                    }

                    // The linked node sits one level below its deepest parent; a node that is
                    // itself the sensors container, or has no such ancestor, keeps IndentCount 1.
                    resetForLinkedNodeItem.IndentCount = hierarchyLevel;
                }

                // Items are added in sorted order, so parent entries inserted just before a node
                // appear directly above their first child.
                resetForLinkedNodeListView.Items.Add(resetForLinkedNodeItem);
            }

            /*
             * Layout groupbox with linked nodes
             */
            var controls = dialog.ControlsOf<GroupBoxExtended>(MaxListHeight).ToArray();

            // Position and width come from the existing group boxes; Min and Max throw
            // InvalidOperationException if ControlsOf returns none.
            var topReference = controls.Min(item => item.Top);
            var leftReference = controls.Min(item => item.Left);
            var maxWidth = controls.Max(item => item.Width);

            // autosize list (ListView.AutoSize does not work ...)
            var heightForResetLinks =
                (resetForLinkedNodeListView.Items.Count + resetForLinkedNodeListView.Groups.Count + 1) *
                DefaultListItemHeight;
            // The height counts every item and every group header plus one extra row, clamped to
            // 96 through 300. For example, 5 items and 2 groups give 8 times 26 = 208; 2 items and
            // no group give 78, raised to 96; 12 items and 1 group give 364, cut to 300. A
            // negative reference position falls back to the margin.
            var resetForLinkedNodes = new GroupBoxExtended
            {
                Text = Message.ResetActionFor,
                Top = (topReference < 0) ? DefaultMargin : topReference,
                Left = (leftReference < 0) ? DefaultMargin : leftReference,
                Height = (heightForResetLinks > MaxListHeight) ? MaxListHeight :
                    (heightForResetLinks < MinimumListHeight) ? MinimumListHeight : heightForResetLinks,
                Width = maxWidth,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Controls = { resetForLinkedNodeListView },
                Name = "resetForLinkedNodesContainer"
            };
            // Records the box's starting position in DefaultLocation, the same property
            // RepositionControls shifts for the group boxes already in the dialog.
            resetForLinkedNodes.DefaultLocation = resetForLinkedNodes.Location;

            /*
             * Shifting other elements
             * Note: Apparently we need to shift the other controls after adding the new controls to fit into canvas.
             */
            RepositionControls(dialog, resetForLinkedNodes.Height + DefaultMargin * 2);

            /*
             * Disable normal behaviour
             */
            DisableControls(dialog, treeNode);

            // Shifting and disabling ran before this Add, so the new box, not yet among the
            // dialog's controls, is neither moved nor disabled. The dialog then grows by the same
            // amount the controls moved, for example 208 + 6 = 214 pixels.
            dialog.Controls.Add(resetForLinkedNodes);
            dialog.Height += resetForLinkedNodes.Height + DefaultMargin * 2;
        }

        /// <summary>
        /// Keeps only nodes visible for interactions and orders them by four keys: the Slot of the
        /// nearest self-or-ancestor that has one, the Port of the nearest DeviceNodeName.LsnBus
        /// device, the ComAdr of the nearest sensors container, and then the node's own Port. A
        /// missing ancestor counts as 0, and because LINQ ordering is stable, full ties keep their
        /// enumeration order.
        /// </summary>
        private static IConfigurationNode[] EnumerateResetActionLinkedNodes(IConfigurationNode treeNode)
        {
            // sort with no special sort-routine (runtime will do it for us)
            var ordered = treeNode.EnumerateResetActionLinkedNodes()
                // filter out all non-visible for interaction
                .Where(node => node.VisibleForInteractions)
                // sort by hierarchical properties
                .OrderBy(
                    node => node.SelfOrFirstParent(n => n.HasProperty(DevicePropertyName.Slot))?.GetPropertyValueAsInteger(DevicePropertyName.Slot) ?? 0
                    ).ThenBy(
                    node => node.SelfOrFirstParent(n => n.IsDevice(DeviceNodeName.LsnBus))?.GetPropertyValueAsInteger(DevicePropertyName.Port) ?? 0
                    ).ThenBy(
                    node => node.SelfOrFirstParent(n => n.IsType(DeviceType.LsnSensors))?.GetPropertyValueAsInteger(DevicePropertyName.ComAdr) ?? 0
                ).ThenBy(
                    node => node.GetPropertyValueAsInteger(DevicePropertyName.Port) // console numbering
                );

            return ordered.ToArray();
        }

        /// <summary>
        /// Moves every control returned by ControlsOf&lt;Control&gt;(1) down by the given amount,
        /// working on a ToArray snapshot. For group boxes, a stored DefaultLocation moves by the
        /// same amount so it stays aligned with the new Top.
        /// </summary>
        private static void RepositionControls(CNodeDialog dialog, int heightForResetLinks)
        {
            foreach (var item in dialog.ControlsOf<Control>(1).ToArray())
            {
                item.Top += heightForResetLinks;
                var groupBoxExtended = item as GroupBoxExtended;
                if (groupBoxExtended == null)
                {
                    continue;
                }

                if (groupBoxExtended.DefaultLocation != null)
                {
                    groupBoxExtended.DefaultLocation = new Point(
                        groupBoxExtended.DefaultLocation.Value.X,
                        groupBoxExtended.DefaultLocation.Value.Y + heightForResetLinks);
                }
            }
        }

        /// <summary>
        /// Disables each control from ControlsOf&lt;Control&gt;(1) and then applies exceptions: the
        /// combo's selected item text is set to the translation of "88006", the help button is
        /// re-enabled, and the reset-mode group is enabled only for the three auxiliary-power
        /// device names. Any of these controls that FirstControl does not find is skipped.
        /// </summary>
        private void DisableControls(CNodeDialog dialog, IConfigurationNode treeNode)
        {
            foreach (var item in dialog.ControlsOf<Control>(1).ToArray())
            {
                item.Enabled = false;
            }

            /*
             * Disable controls with custom logic
             */
            var comboBoxActionExtended = dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr20010", MaxListHeight);
            if (comboBoxActionExtended == null)
            {
                // ignore
            }
            else
            {
                comboBoxActionExtended.Try(item => item.SelectedExtendedItem.Text = _translation.GetString("88006"));
            }

            var helpButton = dialog.FirstControl<Button>("m_obtn_help", MaxListHeight);
            if (helpButton == null)
            {
                // ignore
            }
            else
            {
                helpButton.Try(item => item.Enabled = true);
            }

            var resetModeForAux =
                dialog.FirstControl<GroupBoxExtended>("m_ogrp_rr20003", MaxListHeight);
            if (resetModeForAux == null)
            {
                return;
            }

            // enable for aux-power only 
            resetModeForAux.Try(item => item.Enabled = treeNode.IsAnyDevice(DeviceNodeName.Auxpower,
                DeviceNodeName.AuxpowerBcmb, DeviceNodeName.BatteryAuxpower));
        }
    }
}
