/*
 * A power trait for standby and alarm currents; the nested CurrentTypeEnum lets GetI and
 * CalculateI select either current through one method, next to the per-current methods.
 */
using Ixdalin.ST.RPS.CrossCutting.Units;

namespace BRATEZA.PanelConfig.Common {
	public interface IConfigurationNodePowerTrait : IConfigurationNodeTrait {
		public enum CurrentTypeEnum {
			IStandby,
			IAlarm
		}

		ElectricCurrent GetI (CurrentTypeEnum type);

		ElectricCurrent GetIStandby ();

		ElectricCurrent GetIAlarm ();

		ElectricCurrent CalculateI (CurrentTypeEnum type);

		ElectricCurrent CalculateIStandby ();

		ElectricCurrent CalculateIAlarm ();
	}
}
