/*
 * Keeps an in-memory map from start slot to panel module for one panel rail and applies insert,
 * move, swap and remove edits to it. Each edit first runs a Can* check that joins built-in
 * slot-geometry rules (CanFit, WouldFit) with the handler delegates given to the constructor. When
 * that check does not allow the edit, nothing changes. After a successful edit, the map and
 * slave-slot links are updated and the matching listener queue is invoked. PostValidate then
 * rebuilds Errors from every post-validate handler and publishes it through OnErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using Localization;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Extension;
using Message = Localization.Message;
using DeviceType = BRATEZA.PanelConfig.Common.Domain.Data.DeviceType;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules
{
    public sealed class RailSlotComposer : IDisposable
    {
        /// <summary>
        /// Keyed by each module's start Slot, so a multi-slot module has one entry; use ModuleAt to
        /// find which module covers a given slot.
        /// </summary>
        public IDictionary<int, PanelModuleDto> Modules { get; } = new Dictionary<int, PanelModuleDto>();

        private readonly IConfigurationLimitsApi _limitsApi;

        private readonly IConfigurationNode _panelNode;

        public Action<RailSlotComposer> TriggerEnergyZonesChanged { get; set; }

        /// <summary>
        /// Larger of the panel-module network limit and the highest module slot on the node (0 when
        /// there are none). IncrementWhile applies to that slot value only. Its predicate is false
        /// at 0, 2, 6, 10 and every later value leaving 2 when divided by 4, which are the last
        /// slots of the groups WouldFit uses.
        /// </summary>
        public int MaxSlot => Math.Max(
            _limitsApi.NetworkLimitOf(DeviceType.PanelModules, _panelNode),
            _panelNode.Children(node => node.IsType(DeviceType.PanelModules))
                .Select(node => node.Traits.PanelModule.Slot)
                .DefaultIfEmpty()
                .Max()
               .IncrementWhile(slot => slot < 3 && slot % 2 != 0 || slot > 2 && slot % 4 != 2, 1));

        /// <summary>
        /// Replaced as a whole by EnergyZonesChanged; while empty, the zone order post-validator
        /// has nothing to check.
        /// </summary>
        public EnergyZonesChangedArgs[] EnergyZoneBounds { get; private set; } = Array.Empty<EnergyZonesChangedArgs>();

        /// <summary>
        /// Holds only the latest PostValidate result, since each run builds a fresh collection
        /// instead of adding to this one.
        /// </summary>
        public ActionPermissionCollection Errors { get; private set; } = new ActionPermissionCollection();

        #region Event

        /// <summary>
        /// This class only enumerates these queues, so each registered action runs on every
        /// matching event, in registration order.
        /// </summary>
        public Queue<Action<RailSlotComposer, PanelModuleDto>> OnSetup { get; } =
            new Queue<Action<RailSlotComposer, PanelModuleDto>>();

        public Queue<Action<RailSlotComposer, PanelModuleDto, int>> OnInsert { get; } =
            new Queue<Action<RailSlotComposer, PanelModuleDto, int>>();

        public Queue<Action<RailSlotComposer, PanelModuleDto, int, int>> OnMove { get; } =
            new Queue<Action<RailSlotComposer, PanelModuleDto, int, int>>();

        public Queue<Action<RailSlotComposer, PanelModuleDto, int, PanelModuleDto, int>> OnReplace { get; } =
            new Queue<Action<RailSlotComposer, PanelModuleDto, int, PanelModuleDto, int>>();

        public Queue<Action<RailSlotComposer, PanelModuleDto>> OnRemove { get; } =
            new Queue<Action<RailSlotComposer, PanelModuleDto>>();

        public Queue<Action<RailSlotComposer, PanelModuleDto>> OnNotifyRemove { get; } =
            new Queue<Action<RailSlotComposer, PanelModuleDto>>();

        public Queue<Action<RailSlotComposer, ActionPermissionCollection>> OnErrors { get; } =
            new Queue<Action<RailSlotComposer, ActionPermissionCollection>>();

        public Queue<Action<RailSlotComposer, EnergyZonesChangedArgs[]>> EnergyZonesChangedListeners { get; } =
            new Queue<Action<RailSlotComposer, EnergyZonesChangedArgs[]>>();

        public Queue<Action<RailSlotComposer>> OnDisposeListeners { get; } =
            new Queue<Action<RailSlotComposer>>();

        #endregion

        #region Validate

        /// <summary>
        /// Each Can* method collects one result from every handler in its queue rather than
        /// stopping at the first refusal.
        /// </summary>
        private Queue<Func<RailSlotComposer, PanelModuleDto, int, ActionPermission>> CanInsertHandlers { get; }
            = new Queue<Func<RailSlotComposer, PanelModuleDto, int, ActionPermission>>();

        private Queue<Func<RailSlotComposer, PanelModuleDto, int, ActionPermission>> CanMoveHandlers { get; }
            = new Queue<Func<RailSlotComposer, PanelModuleDto, int, ActionPermission>>();

        private Queue<Func<RailSlotComposer, PanelModuleDto, PanelModuleDto, ActionPermission>> CanReplaceHandlers
        {
            get;
        } = new Queue<Func<RailSlotComposer, PanelModuleDto, PanelModuleDto, ActionPermission>>();

        private Queue<Func<RailSlotComposer, PanelModuleDto, ActionPermission>> CanRemoveHandlers { get; }
            = new Queue<Func<RailSlotComposer, PanelModuleDto, ActionPermission>>();

        private Queue<Func<RailSlotComposer, PanelModuleDto, int, ActionPermission>> WouldFitHandlers { get; }
            = new Queue<Func<RailSlotComposer, PanelModuleDto, int, ActionPermission>>();

        private Queue<Func<RailSlotComposer, ActionPermissionCollection>> PostValidateHandlers { get; }
            = new Queue<Func<RailSlotComposer, ActionPermissionCollection>>();

        #endregion

        /// <summary>
        /// Each handler array becomes method-group delegates queued in array order, which fixes the
        /// order of their results; a null array throws in its foreach.
        /// </summary>
        public RailSlotComposer(
            IConfigurationNode panelNode,
            IConfigurationLimitsApi limitsApi,
            IRailSlotComposerCanInsertHandler[] canInsertHandlers,
            IRailSlotComposerCanMoveHandler[] canMoveHandlers,
            IRailSlotComposerCanRemoveHandler[] canRemoveHandlers,
            IRailSlotComposerCanReplaceHandler[] canReplaceHandlers,
            IRailSlotComposerWouldFitHandler[] wouldFitHandlers,
            IRailSlotComposerPostValidateHandler[] postValidateHandlers)
        {
            _limitsApi = limitsApi;
            _panelNode = panelNode;

            foreach (IRailSlotComposerCanInsertHandler canInsertHandler in canInsertHandlers)
            {
                CanInsertHandlers.Enqueue(canInsertHandler.CanInsert);
            }

            foreach (IRailSlotComposerCanMoveHandler canMoveHandler in canMoveHandlers)
            {
                CanMoveHandlers.Enqueue(canMoveHandler.CanMove);
            }

            foreach (IRailSlotComposerCanRemoveHandler canRemoveHandler in canRemoveHandlers)
            {
                CanRemoveHandlers.Enqueue(canRemoveHandler.CanRemove);
            }

            foreach (IRailSlotComposerCanReplaceHandler canReplaceHandler in canReplaceHandlers)
            {
                CanReplaceHandlers.Enqueue(canReplaceHandler.CanReplace);
            }

            foreach (IRailSlotComposerWouldFitHandler wouldFitHandler in wouldFitHandlers)
            {
                WouldFitHandlers.Enqueue(wouldFitHandler.WouldFit);
            }

            foreach (IRailSlotComposerPostValidateHandler postValidateHandler in postValidateHandlers)
            {
                PostValidateHandlers.Enqueue(postValidateHandler.PostValidate);
            }
        }


        /// <summary>
        /// Only notifies dispose listeners; the module map and all queues are left untouched.
        /// </summary>
        public void Dispose()
        {
            foreach (Action<RailSlotComposer> listener in OnDisposeListeners)
            {
                listener.Invoke(this);
            }
        }

        /// <summary>
        /// Matches with UsesSlot rather than the dictionary key, so a slot inside a multi-slot
        /// module returns that module; null when nothing covers the slot.
        /// </summary>
        public PanelModuleDto ModuleAt(int slot) => Modules.Values.FirstOrDefault(dto => dto.UsesSlot(slot));

        /// <summary>
        /// Loads existing modules without any Can* check; Dictionary.Add throws if two share a
        /// start slot. OnSetup runs per module, PostValidate once at the end.
        /// </summary>
        public void SetupModules(PanelModuleDto[] modules)
        {
            foreach (PanelModuleDto moduleDto in modules)
            {
                Modules.Add(moduleDto.Slot, moduleDto);

                foreach (Action<RailSlotComposer, PanelModuleDto> listener in OnSetup)
                {
                    listener.Invoke(this, moduleDto);
                }
            }

            PostValidate();
        }

        public void Insert(int slot, PanelModuleDto moduleDto)
        {
            if (!CanInsert(slot, moduleDto))
            {
                return;
            }

            // Slot is set before the Add so the key and the DTO agree; Add throws if the key is
            // already taken.
            moduleDto.Slot = slot;

            Modules.Add(slot, moduleDto);

            foreach (Action<RailSlotComposer, PanelModuleDto, int> listener in OnInsert)
            {
                listener.Invoke(this, moduleDto, slot);
            }

            PostValidate();
        }

        public void Move(int slot, PanelModuleDto moduleDto)
        {
            if (!CanMove(slot, moduleDto))
            {
                return;
            }

            // The old key is removed first, so the map never holds the module under two slots.
            // Modules slaved to the old slot are then repointed to the new one. Listeners get the
            // new slot, then the old one.
            int oldSlot = moduleDto.Slot;

            Modules.Remove(oldSlot);

            moduleDto.Slot = slot;

            Modules.Add(slot, moduleDto);

            UpdateSlaveSlot(oldSlot, slot);

            foreach (Action<RailSlotComposer, PanelModuleDto, int, int> listener in OnMove)
            {
                listener.Invoke(this, moduleDto, slot, oldSlot);
            }

            PostValidate();
        }

        /// <summary>
        /// Swaps places: moduleDto takes slot and the module covering slot takes moduleDto's former
        /// slot. Example: A at 3 and B at 5, Replace(3, B) leaves B at 3 and A at 5. Modules slaved
        /// to 3 then point at 5, and those slaved to 5 point at 3.
        /// </summary>
        public void Replace(int slot, PanelModuleDto moduleDto)
        {
            if (!CanReplace(slot, moduleDto))
            {
                return;
            }

            PanelModuleDto module = ModuleAt(slot);

            if (module == null)
            {
                return;
            }

            int moduleDtoASlot = module.Slot;
            int moduleDtoBSlot = moduleDto.Slot;

            // Slave groups are captured before any slot changes, because once the slots move the
            // two groups can no longer be told apart.
            PanelModuleDto[] moduleDtoAs = Modules.Values.Where(dto => dto.SlaveSlot == moduleDtoASlot).ToArray();

            PanelModuleDto[] moduleDtoBs = Modules.Values.Where(dto => dto.SlaveSlot == moduleDtoBSlot).ToArray();

            // Both entries go before either is re-added; adding first would collide with the other
            // module's key and make Dictionary.Add throw.
            Modules.Remove(moduleDtoASlot);
            Modules.Remove(moduleDtoBSlot);

            moduleDto.Slot = slot;
            module.Slot = moduleDtoBSlot;

            Modules.Add(module.Slot, module);
            Modules.Add(moduleDto.Slot, moduleDto);

            foreach (PanelModuleDto moduleDtoA in moduleDtoAs)
            {
                moduleDtoA.SlaveSlot = moduleDtoBSlot;
            }

            foreach (PanelModuleDto moduleDtoB in moduleDtoBs)
            {
                moduleDtoB.SlaveSlot = moduleDtoASlot;
            }

            foreach (Action<RailSlotComposer, PanelModuleDto, int, PanelModuleDto, int> listener in OnReplace)
            {
                listener.Invoke(this, module, moduleDtoASlot, moduleDto, moduleDtoBSlot);
            }

            PostValidate();
        }

        public void Remove(PanelModuleDto moduleDto)
        {
            if (!CanRemove(moduleDto))
            {
                return;
            }

            Modules.Remove(moduleDto.Slot);

            // Modules slaved to the removed slot get SlaveSlot 0 (default), which
            // UpdateSlaveSlot's filter treats as unlinked.
            UpdateSlaveSlot(moduleDto.Slot, default);

            foreach (Action<RailSlotComposer, PanelModuleDto> listener in OnRemove)
            {
                listener.Invoke(this, moduleDto);
            }

            PostValidate();
        }

        /// <summary>
        /// Unlike Remove, this runs no CanRemove check and reports through OnNotifyRemove. A module
        /// whose slot key is absent is ignored, with no listener call and no revalidation.
        /// </summary>
        public void NotifyRemove(PanelModuleDto moduleDto)
        {
            if (!Modules.Remove(moduleDto.Slot))
            {
                return;
            }

            UpdateSlaveSlot(moduleDto.Slot, default);

            foreach (Action<RailSlotComposer, PanelModuleDto> listener in OnNotifyRemove)
            {
                listener.Invoke(this, moduleDto);
            }

            PostValidate();
        }

        public void EnergyZonesChanged(EnergyZonesChangedArgs[] energyZoneBounds)
        {
            // Bounds are stored before listeners and PostValidate run, so both see the new zones.
            EnergyZoneBounds = energyZoneBounds;

            foreach (Action<RailSlotComposer, EnergyZonesChangedArgs[]> listener in EnergyZonesChangedListeners)
            {
                listener.Invoke(this, energyZoneBounds);
            }

            PostValidate();
        }
        
        /// <summary>
        /// Concatenates every post-validate handler's result for the current state. Errors is then
        /// replaced, and OnErrors listeners receive that same collection.
        /// </summary>
        private void PostValidate()
        {
            ActionPermissionCollection errors = new ActionPermissionCollection();

            foreach (Func<RailSlotComposer, ActionPermissionCollection> postValidateHandler in PostValidateHandlers)
            {
                ActionPermissionCollection validationResult = postValidateHandler.Invoke(this);

                errors.AddRange(validationResult);
            }

            Errors = errors;

            foreach (Action<RailSlotComposer, ActionPermissionCollection> onError in OnErrors)
            {
                onError.Invoke(this, Errors);
            }
        }

        /// <summary>
        /// Gathers fit, capacity and handler results together, so one call can report several
        /// problems. Capacity counts as used up when the limits API reports fewer than 1 module of
        /// this device left on the panel.
        /// </summary>
        public ActionPermissionCollection CanInsert(int slot, PanelModuleDto moduleDto)
        {
            ActionPermissionCollection errors = new ActionPermissionCollection();

            errors.AddRange(CanFit(slot, moduleDto));

            if (_limitsApi.GetAvailablePanelModule(moduleDto.DeviceName, _panelNode) < 1)
            {
                errors.Add(ActionPermission.Alert(Message.ModuleXHasReachedMaxCapacity.FormatWith(moduleDto.DeviceName)));
            }

            return errors.AddRange(CanInsertHandlers.Select(canInsertHandler => canInsertHandler.Invoke(this, moduleDto, slot)));
        }

        public ActionPermissionCollection CanMove(int slot, PanelModuleDto moduleDto)
        {
            ActionPermissionCollection errors = new ActionPermissionCollection();

            errors.AddRange(CanFit(slot, moduleDto));

            errors.AddRange(CanMoveHandlers.Select(canMoveHandler => canMoveHandler.Invoke(this, moduleDto, slot)));

            return errors;
        }

        /// <summary>
        /// The built-in rule passes only a swap of two single-slot modules at different slots; its
        /// message names the target if it is multi-slot, else the source. Each module is also
        /// checked with WouldFit at the other's slot before the replace handlers run.
        /// </summary>
        public ActionPermissionCollection CanReplace(int slot, PanelModuleDto sourceModuleDto)
        {
            ActionPermissionCollection errors = new ActionPermissionCollection();

            PanelModuleDto targetModuleDto = ModuleAt(slot);

            // No module covers slot, so an empty collection is returned without running any
            // handler.
            if (targetModuleDto == null)
            {
                return errors;
            }

            if (slot == sourceModuleDto.Slot ||
                targetModuleDto.SlotSize != 1 ||
                sourceModuleDto.SlotSize != 1)
            {
                errors.Add(ActionPermission.Alert(Message.ReplaceIsNotAllowedForModuleX.FormatWith(
                    targetModuleDto.SlotSize != 1 ? targetModuleDto.DeviceName : sourceModuleDto.DeviceName
                )));
            }

            return errors
                .AddRange(WouldFit(sourceModuleDto.Slot, targetModuleDto))
                .AddRange(WouldFit(targetModuleDto.Slot, sourceModuleDto))
                .AddRange(CanReplaceHandlers.Select(canReplaceHandler =>
                    canReplaceHandler.Invoke(this, sourceModuleDto, targetModuleDto)));
        }

        /// <summary>
        /// Relies only on the remove handlers; with none registered, the result is empty.
        /// </summary>
        public ActionPermissionCollection CanRemove(PanelModuleDto dto) =>
            new ActionPermissionCollection(CanRemoveHandlers.Select(canRemoveHandler =>
                canRemoveHandler.Invoke(this, dto)));

        /// <summary>
        /// Repoints every module whose SlaveSlot equals sourceSlot. The &gt; 0 test keeps unlinked
        /// modules from matching when sourceSlot is 0.
        /// </summary>
        private void UpdateSlaveSlot(int sourceSlot, int targetSlot)
        {
            foreach (PanelModuleDto slaveDto in Modules.Values.Where(dto => dto.SlaveSlot > 0 && dto.SlaveSlot == sourceSlot))
            {
                slaveDto.SlaveSlot = targetSlot;
            }
        }

        /// <summary>
        /// Checks occupancy three ways: the start key itself, the nearest other module start at or
        /// below slot, and other module starts inside the span this module would take. Skipping
        /// moduleDto by reference keeps a module from colliding with itself during CanMove.
        /// </summary>
        private ActionPermissionCollection CanFit(int slot, PanelModuleDto moduleDto)
        {
            ActionPermissionCollection errors = new ActionPermissionCollection();

            if (Modules.ContainsKey(slot))
            {
                errors.Add(ActionPermission.Alert(Message.SlotAlreadyOccupied));
            }

            // Walks downward and stops at the first other module start found, whether or not it
            // covers slot.
            for (int bSlot = slot; bSlot > 0; bSlot--)
            {
                if (!Modules.TryGetValue(bSlot, out PanelModuleDto panelModuleDto) ||
                    ReferenceEquals(panelModuleDto, moduleDto))
                {
                    continue;
                }

                if (!panelModuleDto.UsedSlots().Contains(slot))
                {
                    break;
                }

                errors.Add(ActionPermission.Alert(Message.SlotAlreadyOccupied));

                break;
            }

            // For SlotSize 3 at slot 7, this checks for module starts at 8 and 9.
            for (int aSlot = slot + 1; aSlot < slot + moduleDto.SlotSize; aSlot++)
            {
                if (!Modules.TryGetValue(aSlot, out PanelModuleDto panelModuleDto) ||
                    ReferenceEquals(panelModuleDto, moduleDto))
                {
                    continue;
                }

                if (!panelModuleDto.UsedSlots().Contains(aSlot))
                {
                    break;
                }

                errors.Add(ActionPermission.Alert(Message.ModuleNeedsXContinuousFreeSlots.FormatWith(moduleDto.SlotSize)));
                
                break;
            }

            return errors.AddRange(WouldFit(slot, moduleDto));
        }

        private ActionPermissionCollection WouldFit(int slot, PanelModuleDto moduleDto)
        {
            ActionPermissionCollection errors = new ActionPermissionCollection();

            // Single-slot modules skip the geometry rules and only run the fit handlers.
            if (moduleDto.SlotSize <= 1)
            {
                return errors.AddRange(WouldFitHandlers.Select(func => func.Invoke(this, moduleDto, slot)));
            }

            // Multi-slot modules never start at 2 and never exceed 4 slots; at slot 1, only size 2
            // is allowed.
            if (slot == 2 || slot == 1 && moduleDto.SlotSize > 2 || moduleDto.SlotSize > 4)
            {
                errors.Add(ActionPermission.Alert(Message.ModuleNeedsXContinuousFreeSlots.FormatWith(moduleDto.SlotSize)));
            }

            // free is the room left in the four-slot groups 3-6, 7-10 and so on. Slot 3 gives 4,
            // slot 4 gives 3 and slot 5 gives 2. Slot 6 gives 5, a value that always fails, so no
            // multi-slot module starts on a group's last slot. Slot 1 gives 6 because C# % keeps
            // the sign of -1.
            int free = 4 - (slot - 2) % 4 + 1;

            if (free == 5 || free < moduleDto.SlotSize)
            {
                errors.Add(ActionPermission.Alert(Message.ModuleNeedsXContinuousFreeSlots.FormatWith(moduleDto.SlotSize)));
            }

            return errors.AddRange(WouldFitHandlers.Select(func => func.Invoke(this, moduleDto, slot)));
        }

        /// <summary>
        /// Same limits query that CanInsert compares against 1.
        /// </summary>
        public int GetAvailableModuleCount(PanelModuleDto panelModuleDto)
        {
            return _limitsApi.GetAvailablePanelModule(panelModuleDto.DeviceName, _panelNode);
        }
    }
}
