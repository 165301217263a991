/*
 * A trait with a settable redundancy flag and read-only keypad and panel flags.
 */
namespace BRATEZA.PanelConfig.Common {
	public interface IConfigurationNodePanelTrait : IConfigurationNodeTrait {
		bool Redundant { get; set; }

		bool IsKeypad { get; }

		bool IsPanel { get; }
	}
}
