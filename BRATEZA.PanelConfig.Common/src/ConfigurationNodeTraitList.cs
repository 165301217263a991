/*
 * Bundles one instance of each configuration-node trait, all wrapping the same node, so callers
 * reach every capability through the node's Traits. All traits are built eagerly in the
 * constructor.
 */
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Calculator;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common
{
    internal sealed class ConfigurationNodeTraitList : IConfigurationNodeTraitList
    {
        public IConfigurationNodeEnergyZoneElementTrait EnergyZoneElement { get; }

        public IConfigurationNodeEnergyZonePowerTrait EnergyZonePower { get; }

        public IConfigurationNodeRailPowerTrait RailPower { get; }

        public IConfigurationNodeLsnPowerTrait LsnPower { get; }

        public IConfigurationNodeAuxPowerTrait AuxPower { get; }

        public IConfigurationNodeLogicalAddressTrait LogicalAddress { get; }

        public IConfigurationNodePanelModuleTrait PanelModule { get; }

        public IConfigurationNodePanelTrait Panel { get; }

        internal ConfigurationNodeTraitList(IConfigurationNode source)
        {
            // Both energy zone traits share the EnergyZone singleton.
            EnergyZoneElement = new ConfigurationNodeEnergyZoneElementTrait(source, EnergyZone.Instance);
            EnergyZonePower = new ConfigurationNodeEnergyZonePowerTrait(source, EnergyZone.Instance);
            // The current calculator is resolved from the service locator once per trait list, at
            // construction.
            RailPower = new ConfigurationNodeRailPowerTrait(source, ServiceLocator.GetService<ICurrentCalculator>());
            LsnPower = new ConfigurationNodeLsnPowerTrait(source);
            AuxPower = new ConfigurationNodeAuxPowerTrait(source);
            LogicalAddress = new ConfigurationNodeLogicalAddressTrait(source);
            PanelModule = new ConfigurationNodePanelModuleTrait(source);
            Panel = new ConfigurationNodePanelTrait(source);
        }
    }
}
