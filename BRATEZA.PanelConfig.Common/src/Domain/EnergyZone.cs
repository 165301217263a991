using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;

using System.Linq;
using System;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain
{
    public sealed class EnergyZone : IEnergyZone
    {
        /// <summary>
        /// Each pair gives the first and last slot of a zone, e.g. (3, 6) covers slots 3 to 6. Only
        /// the first slot of each pair is read in the code shown.
        /// </summary>
        public (int, int)[] ZoneBounds { get; } =
        {
                // Zone bounds are based on BCMC (panel)
                // First value is a starting slot number, second one is last (can be only one element).
                // 0-index should always equals '1'
                (1, 2),
                (3, 6),
                (7, 10),
                (11, 14),
                (15, 18),
                (19, 22),
                (23, 26),
                (27, 30),
                (31, 34),
                (35, 38),
                (39, 42),
                (43, 46)
            };
        public static IEnergyZone Instance { get; } = new EnergyZone();
        public EnergyZone()
        {
            // A BCM counts as a zone leader only in one of these starting slots: 1, 3, 7, …, 43.
            AllowedBatteryControllerSlots = ZoneBounds.Select(item => item.Item1).ToArray(); // Getting only starting slot of each energy zone
        }
        /// <summary>
        /// Returns the name of the Energy Zone.
        /// </summary>
        public string Title => "Energy Zone";
        /// <summary>
        /// BatteryController slot for each energy zone.
        /// </summary>
        public int[] AllowedBatteryControllerSlots { get; }

        /// <summary>
        /// Returns the complete title of the Energy Zone.
        /// </summary>
        /// <param name="energyZoneIndex">Index of the Energy Zone, used to append to the title text.</param>
        public string GetTitle(int energyZoneIndex)
        {
            return string.Format("{0} {1}", Title, energyZoneIndex);
        }

        /// <summary>
        /// Returns the first BCM module slot of the Energy Zone.
        /// </summary>
        /// <param name="module">Module used to determine the Energy Zone.</param>
        public int GetBatteryControllerModuleSlot(IConfigurationNode module)
        {
            int slotIndex = module.Traits.PanelModule.Slot;
            int[] moduleEnergyZones = GenerateZoneArray(module);
            // Slot is 1-based, and the zone array is indexed from slot 1 at position 0.
            int energyZoneIndex = moduleEnergyZones[slotIndex - 1];

            // The first slot with the same zone index is the start of that zone, e.g. slot 9 in
            // zone 2 starting at slot 7 gives 7.
            for (int i = 0; i < moduleEnergyZones.Length; i++)
            {
                if (moduleEnergyZones[i] == energyZoneIndex)
                {
                    return i + 1;
                }
            }

            // -1 is returned only when no slot shares the zone index.
            return -1;
        }

        /// <summary>
        /// Returns the slots of each module in the Energy Zone.
        /// </summary>
        /// <param name="module">Module used to determine the Energy Zone.</param>
        public int[] EnumerateSlotsOfEnergyZone(IConfigurationNode module)
        {
            int slotIndex = module.Traits.PanelModule.Slot;
            int[] moduleEnergyZones = GenerateZoneArray(module);
            int energyZoneIndex = moduleEnergyZones[slotIndex - 1];
            List<int> zoneSlots = new List<int>();
            for (int i = 0; i < moduleEnergyZones.Length; i++)
            {
                if (moduleEnergyZones[i] == energyZoneIndex)
                {
                    zoneSlots.Add(i + 1);
                }
            }

            return zoneSlots.ToArray();
        }

        /// <summary>
        /// Returns the index of the Energy Zone.
        /// </summary>
        /// <param name="module">Module used to determine the Energy Zone.</param>
        public int GetEnergyZoneIndex(IConfigurationNode module)
        {
            int slotIndex = module.Traits.PanelModule.Slot;
            int[] moduleEnergyZones = GenerateZoneArray(module);
            return moduleEnergyZones[slotIndex - 1];
        }

        /// <summary>
        /// Generates an array with the Energy Zone index for each slot.
        /// </summary>
        /// <param name="moduleOrPanel">Module or Panel used to determine the Energy Zone.</param>
        public int[] GenerateZoneArray(IConfigurationNode moduleOrPanel)
        {
            IConfigurationNode configurationNode = moduleOrPanel.SelfOrFirstParent(DeviceNodeName.Panel);
            // The highest occupied slot; FirstOrDefault gives 0 when the panel has no modules.
            int lastPhysicalSlot = configurationNode.Children(child => child.IsType(DeviceType.PanelModules))
                                                 .OrderByDescending(child => child.Traits.PanelModule.Slot)
                                                 .Select(child => child.Traits.PanelModule.Slot)
                                                 .FirstOrDefault();
            // The panel has no modules
            if (lastPhysicalSlot == 0)
            {
                // 46 is the fixed slot count; -1 marks a slot with no zone.
                return Enumerable.Repeat(-1, 46).ToArray();
            }

            var bcmSlots = configurationNode
                .ChildrenOf(DeviceNodeName.Fpe8000BcmModule)
                .Where(bcm => AllowedBatteryControllerSlots.Contains(bcm.Traits.PanelModule.Slot))
                .ToArray();

            // Slots before the first qualifying BCM keep zone index 0, so no zone is assigned to
            // them.
            int energyZoneIndex = 0;

            int[] modulesArray = new int[46];
            for (int i = 1; i <= modulesArray.Length; i++)
            {
                if (i > lastPhysicalSlot)
                {
                    modulesArray[i - 1] = -1;
                    continue;
                }

                // Each qualifying BCM starts a new zone that continues up to the next one.
                if (bcmSlots.Any(bcm => bcm.Traits.PanelModule.Slot == i))
                {
                    energyZoneIndex++;
                }

                modulesArray[i - 1] = energyZoneIndex;

                // The last zone is padded to its full width. A last slot of 1 also fills slot 2. A
                // last slot above 2 fills up to just before the next slot where i % 4 == 3, e.g.
                // last slot 8 fills 9 and 10. Slots past that stay -1.
                if (i == lastPhysicalSlot)
                {
                    if (i < 2)
                    {
                        modulesArray[++i - 1] = energyZoneIndex;
                    }
                    else if (i > 2)
                    {
                        for (++i; i % 4 != 3; i++)
                        {
                            modulesArray[i - 1] = energyZoneIndex;
                        }

                        // Step back one so the outer loop's increment moves to the first unfilled
                        // slot.
                        --i;
                    }
                }
            }

            return modulesArray;
        }

        /// <summary>
        /// Generates bounds for energy zones.
        /// </summary>
        /// <param name="moduleOrPanel">Panel or one of its module</param>
        /// <returns>Array of tuples. First element of the tuple is a starting slot number,
        /// second one is a last slot number</returns>
        public (int, int)[] GenerateZoneBounds(IConfigurationNode moduleOrPanel)
        {
            // Note:
            // Returns empty array in case there is no BCM modules in a panel.
            // Since starting slot can not be lower than 1, empty array indicates that zone has not been generated yet.

            int[] zoneIndexes = GenerateZoneArray(moduleOrPanel);
            // BCM slots collection is empty
            if (zoneIndexes.All(zoneIndex => zoneIndex < 1))
            {
                return Array.Empty<(int, int)>();
            }
            List<(int, int)> results = new List<(int, int)>();

            int start = -1;
            int lastZone = -1;

            for (int i = 0; i < zoneIndexes.Length; i++)
            {
                // A change in zone index ends the current run, and the slot index i is that run's
                // last 1-based slot.
                if (lastZone != zoneIndexes[i])
                {
                    // Ending slot number of completed zone. Does not add result when new zone hasn't started yet (i = 0)
                    if (lastZone > -1) { results.Add((start, i)); }
                    // Neither the start nor the end of a zone is -1. End of generating array.
                    if (zoneIndexes[i] < 0) { break; }

                    // Start of new zone
                    start = i + 1;
                    // Zone 0 before the first BCM also opens a run, so a zone-0 range is added
                    // when it ends.
                    lastZone = zoneIndexes[i];
                }
                // Upper bound reached
                if (i == zoneIndexes.Length - 1 && zoneIndexes[i] > 0)
                {
                    // The final zone reaches slot 46, so it is closed here because no later change
                    // will end it.
                    results.Add((start, i + 1));
                }
            }
            return results.ToArray();
        }
    }
}
