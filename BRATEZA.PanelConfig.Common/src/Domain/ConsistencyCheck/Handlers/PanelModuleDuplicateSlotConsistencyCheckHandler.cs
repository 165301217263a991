/*
 * Reports modules that share a slot on a panel, but only when the duplicates would not fit in the
 * panel's spare module capacity. Modules are grouped by slot to find collisions. The network limit
 * for panel modules, minus the number of distinct slots in use, gives the free capacity. When the
 * extra modules exceed it, each colliding slot gets one fatal item on its first module, naming the
 * modules it collides with.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Handlers
{
    public class PanelModuleDuplicateSlotConsistencyCheckHandler : IConsistencyCheckHandler
    {
        /// <summary>
        /// Supplies the panel-module limit that decides whether duplicates are tolerated.
        /// </summary>
        private readonly IConfigurationLimitsApi _configurationLimitsApi;

        public PanelModuleDuplicateSlotConsistencyCheckHandler(IConfigurationLimitsApi configurationLimitsApi)
        {
            _configurationLimitsApi = configurationLimitsApi;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(
            ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            // A node whose Panel trait says it is not a panel yields nothing.
            if (node?.Traits.Panel.IsPanel == false)
            {
                yield break;
            }

            // Only modules whose PanelModule trait reports support are counted, both for
            // collisions and for occupied slots.
            var modules = node.Children(configurationNode => configurationNode.Traits.PanelModule.IsSupported).ToArray();
            var groups = modules
                .GroupBy(configurationNode => configurationNode.Traits.PanelModule.Slot)
                .Where(group => group.Count() > 1)
                .ToArray();

            if (groups.Length == 0)
            {
                yield break;
            }

            // determine if duplicated modules can be hosted with other panel modules
            int moduleNetworkLimit = _configurationLimitsApi.NetworkLimitOf(DeviceType.PanelModules, node);
            // Counts distinct occupied slots, so three modules on one slot count as one.
            int currentNumberOfDevices = modules.GroupBy(configurationNode => configurationNode.Traits.PanelModule.Slot).Count();
            // Each group adds its size minus one; for example, slot 3 with three modules and slot
            // 5 with two modules give 2 + 1 = 3 extra modules.
            int totalNumberOfDuplicates = groups.Sum(nodes => nodes.Count() - 1);

            // Example: limit 10 with 7 occupied slots gives 3 free. With 3 or fewer duplicates, 3 <= 3, so
            // nothing is reported. With 4 or more duplicates, 4 > 3, so errors are reported.
            int maxNumberOfDevicesUsed = moduleNetworkLimit - currentNumberOfDevices;
            if (totalNumberOfDuplicates <= maxNumberOfDevicesUsed)
            {
                yield break;
            }

            foreach (var group in groups)
            {
                var firstItem = group.First();
                // One item per colliding slot, on the module listed first in its group; the rest
                // of the group is joined with commas into the "collides with" part.
                yield return new ConsistencyCheckOutputItem(
                    consistencyCheckSession,
                    ConsistencyCheckOutputItem.ItemLevel.Fatal,
                    Ixdalin.ST.RPS.CrossCutting.StringExtension.FormatWith(
                        Localization.Message.XIsConfiguredOnSlotYAndItCollidesWithZ,
                        firstItem.GetCtnOrDeviceName(),
                        group.Key,
                        $"{string.Join(", ", group.Skip(1).Select(item => item.GetCtnOrDeviceName()))}"),
                    firstItem);
            }
        }
    }
}
