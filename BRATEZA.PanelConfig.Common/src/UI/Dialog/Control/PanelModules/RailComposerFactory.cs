/*
 * Builds a RailSlotComposer for one panel node and connects its insert, remove, move and replace
 * callbacks to the configuration tree, so that edits on the rail become node additions, deletions
 * and slot changes. The factory keeps the injected handler arrays and passes them to every
 * composer it creates. Each Create call fetches the addition, deletion and node-control objects
 * from the current environment, and the callbacks capture them. After changing the tree, each of
 * the four callbacks recomputes energy zones through TriggerEnergyZonesChanged and marks the
 * configuration as changed. A before-delete handler on the tree dispatcher reports deletions made
 * outside the composer, and it is unregistered when the composer is disposed.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Units;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules
{
    [RegisterAs(typeof(IRailComposerFactory))]
    internal sealed class RailComposerFactory : IRailComposerFactory
    {
        private readonly IEnvironmentProvider _environmentProvider;

        private readonly IConfigurationLimitsApi _configurationLimitsApi;

        private readonly IEnergyZone _energyZone;

        private readonly IConfigurationTreeEventDispatcher _configurationTreeEventDispatcher;

        /// <summary>
        /// The rule-handler arrays are shared by every composer this factory creates. They are
        /// never null after construction.
        /// </summary>
        private readonly IRailSlotComposerCanInsertHandler[] _canInsertHandlers;

        private readonly IRailSlotComposerCanMoveHandler[] _canMoveHandlers;

        private readonly IRailSlotComposerCanRemoveHandler[] _canRemoveHandlers;

        private readonly IRailSlotComposerCanReplaceHandler[] _canReplaceHandlers;

        private readonly IRailSlotComposerWouldFitHandler[] _wouldFitHandlers;

        private readonly IRailSlotComposerPostValidateHandler[] _postValidateHandlers;

        public RailComposerFactory(IEnvironmentProvider environmentProvider, IConfigurationLimitsApi configurationLimitsApi, IEnergyZone energyZone, IConfigurationTreeEventDispatcher configurationTreeEventDispatcher, IRailSlotComposerCanInsertHandler[] canInsertHandlers, IRailSlotComposerCanMoveHandler[] canMoveHandlers, IRailSlotComposerCanRemoveHandler[] canRemoveHandlers, IRailSlotComposerCanReplaceHandler[] canReplaceHandlers, IRailSlotComposerWouldFitHandler[] wouldFitHandlers, IRailSlotComposerPostValidateHandler[] postValidateHandlers)
        {
            _environmentProvider = environmentProvider;
            _configurationLimitsApi = configurationLimitsApi;
            _energyZone = energyZone;
            _configurationTreeEventDispatcher = configurationTreeEventDispatcher;
            // A null array becomes an empty one, so the composer can loop over handlers without a
            // null check when none are registered.
            _canInsertHandlers = canInsertHandlers ?? Array.Empty<IRailSlotComposerCanInsertHandler>();
            _canMoveHandlers = canMoveHandlers ?? Array.Empty<IRailSlotComposerCanMoveHandler>();
            _canRemoveHandlers = canRemoveHandlers ?? Array.Empty<IRailSlotComposerCanRemoveHandler>();
            _canReplaceHandlers = canReplaceHandlers ?? Array.Empty<IRailSlotComposerCanReplaceHandler>();
            _wouldFitHandlers = wouldFitHandlers ?? Array.Empty<IRailSlotComposerWouldFitHandler>();
            _postValidateHandlers = postValidateHandlers ?? Array.Empty<IRailSlotComposerPostValidateHandler>();
        }

        public RailSlotComposer Create(IConfigurationNode panelNode)
        {
            // These environment objects are resolved once per Create call and then captured by the
            // callbacks below. Later callbacks reuse the same instances and do not fetch them
            // again.
            IEnvironment currentEnvironment = _environmentProvider.GetCurrentEnvironment();
            CAddition addition = (CAddition)currentEnvironment.GetObject(CEnvironmentClassKeys.AdditionObject);
            CDeletion deletion = (CDeletion)currentEnvironment.GetObject(CEnvironmentClassKeys.DeletionObject);
            CGenericNodeControl nodeControl = (CGenericNodeControl)currentEnvironment.GetObject(CEnvironmentClassKeys.NodeControl);
            RailSlotComposer railSlotComposer = new RailSlotComposer(panelNode, _configurationLimitsApi, _canInsertHandlers, _canMoveHandlers, _canRemoveHandlers, _canReplaceHandlers, _wouldFitHandlers, _postValidateHandlers)
            {
                TriggerEnergyZonesChanged = delegate (RailSlotComposer composer)
                {
                    // Zone bounds are tuples whose Item1 is a slot. The zone array is read at
                    // Item1 - 1, so slot 3 reads source2[2]. Power figures come from the
                    // Fpe8000BcmModule child in that same slot. If no such child exists, both
                    // currents are zero.
                    IConfigurationNode[] source = panelNode.ChildrenOf(DeviceNodeName.Fpe8000BcmModule);
                    int[] source2 = _energyZone.GenerateZoneArray(panelNode);
                    composer.EnergyZonesChanged((from tuple in _energyZone.GenerateZoneBounds(panelNode)
                                                 let configurationNode = source.FirstOrDefault((configurationNode2) => configurationNode2.Traits.PanelModule.Slot == tuple.Item1)
                                                 let value = source2[tuple.Item1 - 1]
                                                 let iStandby = configurationNode != null ? configurationNode.Traits.EnergyZonePower.LastCalculatedIStandby : ElectricCurrent.Zero()
                                                 let iNom = configurationNode != null ? configurationNode.Traits.EnergyZonePower.LastCalculatedINom : ElectricCurrent.Zero()
                                                 select new EnergyZonesChangedArgs(tuple.Item1, tuple.Item2, value, iStandby, iNom)).ToArray());
                }
            };
            // Creates the module's node from the default-nodes entry keyed by its device name,
            // with sub-nodes, at the requested slot. The first newly created node is taken to be
            // the module node.
            railSlotComposer.OnInsert.Enqueue(delegate (RailSlotComposer composer, PanelModuleDto moduleDto, int slot)
            {
                ArrayList newlyCreatedNodes = new ArrayList();
                addition.AddNodes(panelNode, panelNode.LinkedTreeNode, currentEnvironment.m_oDefaultNodesTable[(string)moduleDto.DeviceName], 1, createSubNodes: true, slot, ignoreCondition: true, newlyCreatedNodes);
                IConfigurationNode configurationNode = (IConfigurationNode)newlyCreatedNodes[0];
                // The Slot trait is rewritten only if AddNodes placed the node somewhere other
                // than the requested slot. Old properties are populated before the end properties
                // are updated, so the UI is not reloaded.
                if (configurationNode.Traits.PanelModule.Slot != slot)
                {
                    configurationNode.Traits.PanelModule.Slot = slot;
                    currentEnvironment.PopulateEnvironmentOldProperties(configurationNode);
                    nodeControl.UpdateEndPropertiesWithoutReloadUi(DialogResult.OK, configurationNode);
                }
                // Zones are recomputed after the tree changes so that the composer sees the new
                // module's slot and power.
                composer.TriggerEnergyZonesChanged?.Invoke(composer);
                _environmentProvider.MarkConfigurationChangedAs(changed: true);
            });
            // The node to delete is the first child whose Slot trait matches the removed module's
            // slot.
            railSlotComposer.OnRemove.Enqueue(delegate (RailSlotComposer composer, PanelModuleDto moduleDto)
            {
                IConfigurationNode configurationNode = panelNode.FirstChild((IConfigurationNode node) => node.Traits.PanelModule.Slot == moduleDto.Slot);
                deletion.DeleteNode(configurationNode, configurationNode.LinkedTreeNode);
                composer.TriggerEnergyZonesChanged?.Invoke(composer);
                _environmentProvider.MarkConfigurationChangedAs(changed: true);
            });
            // Moves the node found at sourceSlot to the new slot. It then repoints redundancy
            // references from siblings, for example from 2 to 5 when the module moves from slot 2
            // to slot 5.
            railSlotComposer.OnMove.Enqueue(delegate (RailSlotComposer composer, PanelModuleDto _, int slot, int sourceSlot)
            {
                IConfigurationNode configurationNode = panelNode.FirstChild((IConfigurationNode node) => node.Traits.PanelModule.Slot == sourceSlot);
                configurationNode.Traits.PanelModule.Slot = slot;
                currentEnvironment.PopulateEnvironmentOldProperties(configurationNode);
                nodeControl.UpdateEndPropertiesWithoutReloadUi(DialogResult.OK, configurationNode);
                UpdateRedundantPointer(configurationNode, sourceSlot, slot);
                composer.TriggerEnergyZonesChanged?.Invoke(composer);
                _environmentProvider.MarkConfigurationChangedAs(changed: true);
            });
            // Replace swaps two modules' slots rather than deleting either node.
            railSlotComposer.OnReplace.Enqueue(delegate (RailSlotComposer composer, PanelModuleDto sourceModule, int sourceSlot, PanelModuleDto targetModule, int targetSlot)
            {
                // Both nodes are found by slot before either Slot trait is changed. If the second
                // lookup ran after the first assignment, it would find the first node again.
                IConfigurationNode configurationNode = panelNode.FirstChild((IConfigurationNode node) => node.Traits.PanelModule.Slot == sourceSlot);
                IConfigurationNode configurationNode2 = panelNode.FirstChild((IConfigurationNode node) => node.Traits.PanelModule.Slot == targetSlot);
                configurationNode.Traits.PanelModule.Slot = targetSlot;
                configurationNode2.Traits.PanelModule.Slot = sourceSlot;
                currentEnvironment.PopulateEnvironmentOldProperties(configurationNode);
                nodeControl.UpdateEndPropertiesWithoutReloadUi(DialogResult.OK, configurationNode);
                currentEnvironment.PopulateEnvironmentOldProperties(configurationNode2);
                nodeControl.UpdateEndPropertiesWithoutReloadUi(DialogResult.OK, configurationNode2);
                // Siblings naming targetSlot are collected before the first repoint, so that pass
                // does not feed the second one.
                List<IConfigurationNode> pointingAtTarget = configurationNode2.IsType(DeviceType.LsnModules) ? configurationNode2.Siblings((IConfigurationNode sibling) => sibling.GetPropertyValueAsInteger(DevicePropertyName.RedundantModule) == targetSlot).ToList() : new List<IConfigurationNode>();
                // This redirects sibling references from sourceSlot to targetSlot, and then the
                // list collected earlier is pointed at sourceSlot. With source 2 and target 4,
                // siblings naming 2 now name 4, and those that named 4 now name 2.
                UpdateRedundantPointer(configurationNode, sourceSlot, targetSlot);
                foreach (IConfigurationNode item in pointingAtTarget)
                {
                    item.SetPropertyValue(DevicePropertyName.RedundantModule, sourceSlot.ToString());
                }
                composer.TriggerEnergyZonesChanged?.Invoke(composer);
                _environmentProvider.MarkConfigurationChangedAs(changed: true);
            });
            // Catches deletions made in the tree outside the composer. It tells the composer only
            // when the node is a supported panel module whose slot is currently in Modules. Any
            // other deleted node is ignored.
            Action<ConfigurationTreeEventArgs> onBeforeDeleteHandler = delegate (ConfigurationTreeEventArgs args)
            {
                if (args.Node.Traits.PanelModule.IsSupported)
                {
                    PanelModuleDto moduleDto;
                    bool flag = railSlotComposer.Modules.TryGetValue(args.Node.Traits.PanelModule.Slot, out moduleDto);
                    if (flag)
                    {
                        railSlotComposer.NotifyRemove(moduleDto);
                    }
                }
            };
            // The delegate is kept in a local variable so that the same instance can be removed
            // from the dispatcher's list on dispose.
            _configurationTreeEventDispatcher.OnBeforeDeleteHandlers.Add(onBeforeDeleteHandler);
            // This runs when the composer is disposed, so the dispatcher stops holding a handler
            // for a composer that is no longer in use.
            railSlotComposer.OnDisposeListeners.Enqueue(delegate
            {
                _configurationTreeEventDispatcher.OnBeforeDeleteHandlers.Remove(onBeforeDeleteHandler);
            });
            return railSlotComposer;
        }

        /// <summary>
        /// Acts only on LsnModules nodes. Any sibling whose RedundantModule property, read as an
        /// integer, equals sourceSlot has that property rewritten to targetSlot as text. Siblings
        /// referring to any other slot are left unchanged.
        /// </summary>
        private static void UpdateRedundantPointer(IConfigurationNode moduleNode, int sourceSlot, int targetSlot)
        {
            if (!moduleNode.IsType(DeviceType.LsnModules))
            {
                return;
            }
            IEnumerable<IConfigurationNode> enumerable = moduleNode.Siblings((IConfigurationNode sibling) => sibling.GetPropertyValueAsInteger(DevicePropertyName.RedundantModule) == sourceSlot);
            foreach (IConfigurationNode item in enumerable)
            {
                item.SetPropertyValue(DevicePropertyName.RedundantModule, targetSlot.ToString());
            }
        }
    }
}
