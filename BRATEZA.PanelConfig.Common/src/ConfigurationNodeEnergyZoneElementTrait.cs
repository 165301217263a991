/*
 * Resolves the energy-zone data for a panel node or for a node inside a panel module: whether it
 * takes part, which battery controller modules serve it, and its zone index. Energy-zone handling
 * counts as active only when the panel at or above the node has at least one Fpe8000BcmModule
 * child, and every member checks that first. A panel node searches its own children for BCM
 * modules in the zone's allowed slots. Any other node finds its enclosing module, asks the
 * IEnergyZone for that module's BCM slot, and searches the module's siblings.
 */
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// 实现IConfigurationNodeEnergyZoneElement的接口功能
    /// </summary>
    internal sealed class ConfigurationNodeEnergyZoneElementTrait : IConfigurationNodeEnergyZoneElementTrait
    {
        private readonly IConfigurationNode _source;
        private readonly BRATEZA.PanelConfig.Common.Domain.IEnergyZone _energyZone;

        public bool IsSupported
        {
            get
            {
                bool isPanelNode = _source.IsDevice(DeviceNodeName.Panel);
                // This is an ancestor-or-self search, so any node nested inside a PanelModules
                // node qualifies, not only the module itself.
                IConfigurationNode panelModuleNode = _source.SelfOrFirstParent(node => node.IsType(BRATEZA.PanelConfig.Common.Domain.Data.DeviceType.PanelModules));
                return (isPanelNode || panelModuleNode != null) && IsEnergyZoneActive;
            }
        }

        /// <inheritdoc cref="IConfigurationNodeEnergyZoneElementTrait.IsEnergyZoneActive"/>
        public bool IsEnergyZoneActive => _source.SelfOrFirstParent(DeviceNodeName.Panel).ChildrenOf(DeviceNodeName.Fpe8000BcmModule).Length > 0;

        public ConfigurationNodeEnergyZoneElementTrait(IConfigurationNode source, BRATEZA.PanelConfig.Common.Domain.IEnergyZone energyZone)
        {
            _source = source;
            _energyZone = energyZone;
        }

        public IConfigurationNode[] GetEnergyZoneBatteryControllers()
        {
            if (!IsEnergyZoneActive)
            {
                // An empty array rather than null lets callers enumerate the result without a
                // check.
                return Array.Empty<IConfigurationNode>();
            }

            if (_source.IsDevice(DeviceNodeName.Panel))
            {
                // Both conditions must hold: a BCM module in a disallowed slot, or another device
                // in an allowed slot, is skipped.
                return _source.Children(child => _energyZone.AllowedBatteryControllerSlots.Contains(child.Traits.PanelModule.Slot) && child.IsDevice(DeviceNodeName.Fpe8000BcmModule)).ToArray();
            }

            IConfigurationNode module = _source.SelfOrFirstParent(node => node.IsType(BRATEZA.PanelConfig.Common.Domain.Data.DeviceType.PanelModules));
            int bcmModuleSlot = _energyZone.GetBatteryControllerModuleSlot(module);
            // The BCM shares the module's parent, so the search runs over the module's siblings;
            // it can return several matches if more than one BCM sits in that slot.
            return module.Parent().Children(child => child.Traits.PanelModule.Slot == bcmModuleSlot && child.IsDevice(DeviceNodeName.Fpe8000BcmModule)).ToArray();
        }

        /// <inheritdoc cref="IConfigurationNodeEnergyZoneElementTrait.GetEnergyZoneIndex"/>
        public int GetEnergyZoneIndex()
        {
            // Unlike IsSupported, only a node that is itself of type PanelModules gets an index;
            // nodes nested below it return 0.
            if (!IsEnergyZoneActive || !_source.IsType(BRATEZA.PanelConfig.Common.Domain.Data.DeviceType.PanelModules))
            {
                return 0;
            }

            return _energyZone.GetEnergyZoneIndex(_source);
        }
    }
}
