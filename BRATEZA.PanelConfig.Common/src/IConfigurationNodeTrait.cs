/*
 * The base contract for node traits, whose only member is the IsSupported flag.
 */
namespace BRATEZA.PanelConfig.Common {
	public interface IConfigurationNodeTrait {
		bool IsSupported { get; }
	}
}
