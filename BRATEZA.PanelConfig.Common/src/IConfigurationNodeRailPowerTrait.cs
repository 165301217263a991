namespace BRATEZA.PanelConfig.Common {
	/// <summary>
	/// Power trait of a node that draws current from the Rail supply; the currents come from
	/// <see cref="IConfigurationNodePowerTrait"/>.
	/// </summary>
	public interface IConfigurationNodeRailPowerTrait : IConfigurationNodePowerTrait {
	}
}
