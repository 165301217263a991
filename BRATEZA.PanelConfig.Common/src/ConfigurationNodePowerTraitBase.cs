/*
 * Base for power traits: subclasses supply the node's own standby and alarm currents and their
 * aggregated totals. GetI and CalculateI select one of these by CurrentTypeEnum. GetI maps to the
 * node's own Get value and CalculateI to the Calculate total.
 */
using Ixdalin.ST.RPS.CrossCutting.Units;
using System;

namespace BRATEZA.PanelConfig.Common
{
    /// <inheritdoc />
    internal abstract class ConfigurationNodePowerTraitBase : IConfigurationNodePowerTrait
    {
        /// <inheritdoc />
        public abstract bool IsSupported { get; }

        /// <inheritdoc />
        public abstract ElectricCurrent GetIStandby();

        /// <inheritdoc />
        public abstract ElectricCurrent GetIAlarm();

        /// <inheritdoc />
        public abstract ElectricCurrent CalculateIStandby();

        /// <inheritdoc />
        public abstract ElectricCurrent CalculateIAlarm();

        /// <inheritdoc />
        public ElectricCurrent GetI(IConfigurationNodePowerTrait.CurrentTypeEnum type)
        {
            switch (type)
            {
                case IConfigurationNodePowerTrait.CurrentTypeEnum.IStandby:
                    return GetIStandby();
                case IConfigurationNodePowerTrait.CurrentTypeEnum.IAlarm:
                    return GetIAlarm();
                default:
                    // Any other value, such as an undefined integer cast to the enum, throws
                    // instead of returning a default current.
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <inheritdoc />
        public ElectricCurrent CalculateI(IConfigurationNodePowerTrait.CurrentTypeEnum type)
        {
            switch (type)
            {
                case IConfigurationNodePowerTrait.CurrentTypeEnum.IStandby:
                    return CalculateIStandby();
                case IConfigurationNodePowerTrait.CurrentTypeEnum.IAlarm:
                    return CalculateIAlarm();
                default:
                    // This uses the same rule as GetI, so both dispatchers accept exactly the same
                    // two enum members.
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
