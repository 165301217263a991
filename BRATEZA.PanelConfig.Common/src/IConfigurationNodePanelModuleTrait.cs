/*
 * A trait that exposes a settable integer slot for a panel module.
 */
namespace BRATEZA.PanelConfig.Common {
	public interface IConfigurationNodePanelModuleTrait : IConfigurationNodeTrait {
		int Slot { get; set; }
	}
}
