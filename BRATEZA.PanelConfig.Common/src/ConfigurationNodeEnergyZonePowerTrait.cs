/*
 * Computes the standby and nominal currents of an energy zone on a BCM module that sits in one of
 * the zone's allowed battery controller slots. Both calculations first sum the rail-power currents
 * of the sibling modules in the slots the IEnergyZone assigns to this module. They then add a
 * fixed rail current, plus the panel's own current when the module is in slot 1. They add the
 * panel's current again when the panel is redundant and the first allowed-slot sibling is this
 * module. Each result is stored in the matching LastCalculated property, while unsupported nodes
 * return zero and leave that property unchanged.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.Units;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// 实现IConfigurationNodeEnergyZone的接口功能
    /// </summary>
    internal sealed class ConfigurationNodeEnergyZonePowerTrait : IConfigurationNodeEnergyZonePowerTrait
    {
        /// <summary>
        /// Exactly one of these two is added per calculation: the short-rail value in slot 1 and
        /// the long-rail value in any other slot.
        /// </summary>
        private static readonly ElectricCurrent _shortRailINorm = ElectricCurrent.FromMilliamp(2.8);
        private static readonly ElectricCurrent _longRailINorm = ElectricCurrent.FromMilliamp(2.8);

        private readonly IConfigurationNode _source;
        private readonly IEnergyZone _energyZone;

        /// <summary>
        /// Requires a BCM device whose own slot is among the zone's allowed battery controller
        /// slots.
        /// </summary>
        public bool IsSupported => (bool)_source?.IsDevice(DeviceNodeName.Fpe8000BcmModule) && _energyZone.AllowedBatteryControllerSlots.Contains(_source.Traits.PanelModule.Slot);

        /// <inheritdoc cref="IConfigurationNodeEnergyZonePowerTrait"/>
        public ElectricCurrent LastCalculatedIStandby { get; private set; } = ElectricCurrent.Zero();

        /// <inheritdoc cref="IConfigurationNodeEnergyZonePowerTrait"/>
        public ElectricCurrent LastCalculatedINom { get; private set; } = ElectricCurrent.Zero();

        /// <param name="source">当前Json树节点</param>
        /// <param name="energyZone">能量区信息</param>
        public ConfigurationNodeEnergyZonePowerTrait(IConfigurationNode source, IEnergyZone energyZone)
        {
            _source = source;
            _energyZone = energyZone;
        }

        public ElectricCurrent CalculateIStandby()
        {
            if (!IsSupported)
            {
                return ElectricCurrent.Zero();
            }

            int panelSlot = _source.Traits.PanelModule.Slot;
            int[] allowedSlots = _energyZone.EnumerateSlotsOfEnergyZone(_source);
            // Each sibling in a slot of this zone contributes its RailPower.CalculateIStandby
            // result; the module itself is included when its own slot is in the list.
            ElectricCurrent iStandby = _source.Parent().Children(child => allowedSlots.Contains(child.Traits.PanelModule.Slot)).Sum(module => module.Traits.RailPower.CalculateIStandby());
            IConfigurationNode panel = _source.FirstParentOf(DeviceNodeName.Panel);           
            // For a slot 1 module on a redundant panel, when that module is also the first
            // allowed-slot sibling, the panel's standby current is added twice: here and in the
            // redundancy step below.
            if (panelSlot == 1)
            {
                iStandby += panel.Traits.RailPower.GetIStandby();
                iStandby += _shortRailINorm;
            }
            else
            {
                iStandby += _longRailINorm;
            }

            // IsSupported guarantees this module's slot is allowed, and the module is one of its
            // parent's children, so First finds at least one match.
            IConfigurationNode bcmModule = _source.Parent().Children(child => _energyZone.AllowedBatteryControllerSlots.Contains(child.Traits.PanelModule.Slot)).First();
            StandardType? redundancy = panel.GetPropertyValueAsStandardType(DevicePropertyName.Redundancy);
            if (redundancy == StandardType.YesType && bcmModule.Traits.PanelModule.Slot == panelSlot)
            {
                iStandby += panel.Traits.RailPower.GetIStandby();
            }

            // The assignment caches the value in LastCalculatedIStandby and returns it in one
            // step.
            return LastCalculatedIStandby = iStandby;
        }

        public ElectricCurrent CalculateINom()
        {
            if (!IsSupported)
            {
                return ElectricCurrent.Zero();
            }

            IConfigurationNode panel = _source.FirstParentOf(DeviceNodeName.Panel);
            var batteryAlarmTime = panel.GetPropertyValueAsDouble(DevicePropertyName.BatteryStandByTime);
            var batteryStandByTime = panel.GetPropertyValueAsDouble(DevicePropertyName.BatteryAlarmTime);
            // Only batteries with a positive SiNumber count, and their Capacity values are summed
            // and treated as amps; for example, capacities 12 and 24 give 36 A.
            var batteriesSiCap = ElectricCurrent.FromAmp(_source.ChildrenOf(DeviceNodeName.Battery)
                .Where(battery => battery.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0)
                .Sum(battery => battery.GetPropertyValueAsDouble(DevicePropertyName.Capacity)));

            int panelSlot = _source.Traits.PanelModule.Slot;
            int[] allowedSlots = _energyZone.EnumerateSlotsOfEnergyZone(_source);
            // This mirrors the standby sum, using each sibling's CalculateIAlarm instead.
            ElectricCurrent iAlarm = _source.Parent().Children(child => allowedSlots.Contains(child.Traits.PanelModule.Slot)).Sum(module => module.Traits.RailPower.CalculateIAlarm());
            if (panelSlot == 1)
            {
                iAlarm += panel.Traits.RailPower.GetIAlarm();
                iAlarm += _shortRailINorm;
            }
            else
            {
                iAlarm += _longRailINorm;
            }

            IConfigurationNode bcmModule = _source.Parent().Children(child => _energyZone.AllowedBatteryControllerSlots.Contains(child.Traits.PanelModule.Slot)).First();
            StandardType? redundancy = panel.GetPropertyValueAsStandardType(DevicePropertyName.Redundancy);
            if (redundancy == StandardType.YesType && bcmModule.Traits.PanelModule.Slot == panelSlot)
            {
                iAlarm += panel.Traits.RailPower.GetIAlarm();
            }

            // This caps the result: with a capacity sum of 36, the cap is 6 A − 36/18 = 4 A.
            ElectricCurrent maxINom = ElectricCurrent.FromAmp(6) - batteriesSiCap / 18;
            // Example: with a capacity sum of 36 A, iAlarm of 0.5 A, batteryStandByTime of 30 and
            // batteryAlarmTime of 24, the value is (36 − 0.5 × 0.5) / 24 ≈ 1.49 A.
            ElectricCurrent nomCalculatedByAllowedBatteryTime = (batteriesSiCap - iAlarm * (batteryStandByTime / 60)) / batteryAlarmTime;
            // The smaller value wins once both are converted to milliamps: min(1489.6, 4000) gives
            // 1489.6 mA.
            ElectricCurrent INom = ElectricCurrent.FromMilliamp(Math.Min(nomCalculatedByAllowedBatteryTime.Milliampere().Value, maxINom.Milliampere().Value));
            return LastCalculatedINom = INom;
        }
    }
}
