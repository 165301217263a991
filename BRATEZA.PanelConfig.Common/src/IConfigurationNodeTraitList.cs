/*
 * Collects one accessor per trait kind, reached through IConfigurationNode.Traits. Accessors such
 * as Panel, PanelModule and LogicalAddress return traits that extend IConfigurationNodeTrait, so
 * they expose IsSupported.
 */
namespace BRATEZA.PanelConfig.Common {
	public interface IConfigurationNodeTraitList {
		IConfigurationNodeEnergyZoneElementTrait EnergyZoneElement { get; }

		IConfigurationNodeEnergyZonePowerTrait EnergyZonePower { get; }

		IConfigurationNodeRailPowerTrait RailPower { get; }

		IConfigurationNodeLsnPowerTrait LsnPower { get; }

		IConfigurationNodeAuxPowerTrait AuxPower { get; }

		IConfigurationNodeLogicalAddressTrait LogicalAddress { get; }

		IConfigurationNodePanelModuleTrait PanelModule { get; }

		IConfigurationNodePanelTrait Panel { get; }
	}
}
