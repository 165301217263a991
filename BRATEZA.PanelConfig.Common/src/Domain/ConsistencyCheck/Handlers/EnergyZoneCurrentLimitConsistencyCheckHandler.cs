/*
 * Flags an energy zone whose calculated standby current is above its calculated nominal current.
 * The check reports one fatal item, which names the zone by its title and index.
 */
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Handlers
{
    public sealed class EnergyZoneCurrentLimitConsistencyCheckHandler : IConsistencyCheckHandler, IConsistencyCheckListener
    {
        private readonly IEnergyZone _energyZone;

        public EnergyZoneCurrentLimitConsistencyCheckHandler(IEnergyZone energyZone)
        {
            _energyZone = energyZone;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            // Null nodes and nodes whose energy zone power trait is unsupported produce nothing,
            // because the null-conditional chain turns a null node into false.
            if (!(node?.Traits.EnergyZonePower.IsSupported ?? false))
                yield break;

            // Equal currents pass, and only a strictly greater standby value is reported.
            if (node.Traits.EnergyZonePower.CalculateIStandby() > node.Traits.EnergyZonePower.CalculateINom())
                yield return new ConsistencyCheckOutputItem(consistencyCheckSession, 
                    ConsistencyCheckOutputItem.ItemLevel.Fatal, Localization.Message.XPowerConsumptionExceedsTheMaximumLimit.FormatWith($"{_energyZone.Title} {node.Traits.EnergyZoneElement.GetEnergyZoneIndex()}"), node);
        }
    }
}
