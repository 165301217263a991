/*
 * An energy-zone power trait that pairs standby and nominal current each with a Calculate method
 * and a LastCalculated getter.
 */
using Ixdalin.ST.RPS.CrossCutting.Units;

namespace BRATEZA.PanelConfig.Common {
	public interface IConfigurationNodeEnergyZonePowerTrait : IConfigurationNodeTrait {
		ElectricCurrent LastCalculatedIStandby { get; }

		ElectricCurrent LastCalculatedINom { get; }

		ElectricCurrent CalculateIStandby ();

		ElectricCurrent CalculateINom ();
	}
}
