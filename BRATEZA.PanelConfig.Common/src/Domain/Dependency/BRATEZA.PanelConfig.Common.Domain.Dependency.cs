/*
 * Result codes for logical address allocation: success, or the configured node maximum was
 * reached.
 */
namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

public enum LogicalAddressResult
{
    Success = 0,
    ReachedMaximumConfiguredNodes = 1
}
