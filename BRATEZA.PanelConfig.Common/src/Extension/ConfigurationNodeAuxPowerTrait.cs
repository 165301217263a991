/*
 * Supplies standby and alarm current figures for a configuration node that is an auxiliary power
 * device. IsSupported is true only for a non-null source node of the Auxpower or AuxpowerBcmb
 * device kind. GetIStandby and GetIAlarm both read the node's CurrentConsumption property as
 * milliamps, returning zero when the logical address is not configured or the value is not
 * positive. CalculateIStandby and CalculateIAlarm add to that the currents of descendants whose
 * own aux power trait is supported.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.Units;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Extension
{
	internal sealed class ConfigurationNodeAuxPowerTrait : ConfigurationNodePowerTraitBase, IConfigurationNodeAuxPowerTrait, IConfigurationNodePowerTrait, IConfigurationNodeTrait
	{
		private readonly IConfigurationNode _source;

		public override bool IsSupported
		{
			get
			{
				QueryExpressionBoolean<IConfigurationNode> isAuxPowerDevice;
				if (_source == null)
				{
					isAuxPowerDevice = null;
				}
				else
				{
					isAuxPowerDevice = NodeDomainExtension.IsAnyDevice(_source, new DeviceNodeName[]
					{
						DeviceNodeName.Auxpower,
						DeviceNodeName.AuxpowerBcmb
					});
				}
				// A null source leaves the query expression null, so the property returns false
				// instead of converting it.
				return (object)isAuxPowerDevice != null && (bool)isAuxPowerDevice;
			}
		}

		public ConfigurationNodeAuxPowerTrait(IConfigurationNode source)
		{
			this._source = source;
		}

		public override ElectricCurrent GetIStandby()
		{
			// An unconfigured logical address counts as drawing no current.
			if (!this._source.Traits.LogicalAddress.IsConfigured)
			{
				return ElectricCurrent.Zero();
			}
			// The fallback of -1 fails the positive check, so it and any zero or negative reading
			// give zero current. A reading of 12.5 gives 12.5 mA.
			double propertyValueAsDouble = this._source.GetPropertyValueAsDouble(DevicePropertyName.CurrentConsumption, -1.0);
			if (propertyValueAsDouble > 0.0)
			{
				return ElectricCurrent.FromMilliamp(propertyValueAsDouble);
			}
			return ElectricCurrent.Zero();
		}

		public override ElectricCurrent GetIAlarm()
		{
			if (!this._source.Traits.LogicalAddress.IsConfigured)
			{
				return ElectricCurrent.Zero();
			}
			// Reads the same CurrentConsumption property as GetIStandby, so the alarm and standby
			// figures for this device are equal.
			double propertyValueAsDouble = this._source.GetPropertyValueAsDouble(DevicePropertyName.CurrentConsumption, -1.0);
			if (propertyValueAsDouble > 0.0)
			{
				return ElectricCurrent.FromMilliamp(propertyValueAsDouble);
			}
			return ElectricCurrent.Zero();
		}

		public override ElectricCurrent CalculateIStandby()
		{
			// Descendants are filtered by their own trait, so nodes that are not aux power devices
			// add nothing. Each matching descendant adds its own GetIStandby value to this node's
			// value.
			return this.GetIStandby() + 
				this._source.Descendants((IConfigurationNode child) => child.Traits.AuxPower.IsSupported).Sum((IConfigurationNode child) => child.Traits.AuxPower.GetIStandby());
		}

		public override ElectricCurrent CalculateIAlarm()
		{
			// Built the same way as CalculateIStandby, summing the alarm figures of this node and
			// of each matching descendant.
			return this.GetIAlarm() + 
				this._source.Descendants((IConfigurationNode child) => child.Traits.AuxPower.IsSupported).Sum((IConfigurationNode child) => child.Traits.AuxPower.GetIAlarm());
		}
	}
}
