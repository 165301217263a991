/*
 * A trait that exposes energy-zone data: an active flag, battery controller nodes as an array, and
 * an index.
 */
namespace BRATEZA.PanelConfig.Common
{
	public interface IConfigurationNodeEnergyZoneElementTrait : IConfigurationNodeTrait
	{
		bool IsEnergyZoneActive { get; }

		IConfigurationNode[] GetEnergyZoneBatteryControllers();

		int GetEnergyZoneIndex();
	}
}
