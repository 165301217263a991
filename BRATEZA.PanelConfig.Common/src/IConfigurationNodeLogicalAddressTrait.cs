/*
 * A trait that gives a logical address Value, plus configured and sub-address flags.
 */
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.Common {
	public interface IConfigurationNodeLogicalAddressTrait : IConfigurationNodeTrait {
		bool IsConfigured { get; }

		bool HasSubAddress { get; }

		LogicalAddress Value { get; }
	}
}
