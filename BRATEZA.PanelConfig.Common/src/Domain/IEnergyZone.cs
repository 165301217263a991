using System;
namespace BRATEZA.PanelConfig.Common.Domain
{
	/// <summary>
	/// Wrapper around IConfigurationNode to work with energy zone facet
	/// </summary>
	public interface IEnergyZone
	{
		/// <summary>
		/// Energy zone dimension Title (Ex: "Voltage", "LSN".. )
		/// </summary>
		string Title { get; }
		/// <summary>
		/// Defined energy zone bounds {start index; last index}
		/// </summary>
		(int start, int end)[] ZoneBounds { get; }
		/// <summary>
		/// Available slots numbers for a battery controller module which are bound to this energy zone configuration 
		/// </summary>
		int[] AllowedBatteryControllerSlots { get; }
		/// <summary>
		/// Return Energy zone title for specified energy zone index
		/// </summary>
		/// <param name="energyZoneIndex">Energy zone index</param>
		/// <returns></returns>
		string GetTitle(int energyZoneIndex);
		/// <summary>
		/// Return slot number for battery controller module
		/// </summary>
		/// <param name="module">Energy zone module for which to take battery controller slot number</param>
		/// <returns>Battery controller slot number</returns>
		int GetBatteryControllerModuleSlot(IConfigurationNode module);
		/// <summary>
		/// Enumerate slots(duplicates) for Energy zone configured on provided module
		/// </summary>
		/// <param name="module">Module to enumerate</param>
		/// <returns>Array of slots</returns>
		int[] EnumerateSlotsOfEnergyZone(IConfigurationNode module);
		/// <summary>
		/// Return energy zone index for a module
		/// </summary>
		/// <param name="module">Module to process</param>
		int GetEnergyZoneIndex(IConfigurationNode module);

		/// <summary>
		/// Generate undefined energy zone values array for all slots on provided module/panel
		/// </summary>
		/// <param name="moduleOrPanel">Module/panel to process</param>
		int[] GenerateZoneArray(IConfigurationNode moduleOrPanel);

		/// <summary>
		/// Generate undefined energy zone bounds for all slots on provided module/panel
		/// </summary>
		/// <param name="moduleOrPanel">Module/panel to process</param>
		/// <returns></returns>
		(int, int)[] GenerateZoneBounds(IConfigurationNode moduleOrPanel);
	}
}
