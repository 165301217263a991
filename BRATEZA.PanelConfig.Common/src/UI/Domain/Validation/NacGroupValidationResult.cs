/*
 * Outcome codes for NAC group checks: zero means Success, and each other value names one failure.
 */
namespace BRATEZA.PanelConfig.Common.UI.Domain.Validation;

public enum NacGroupValidationResult
{
    Success = 0,

    IncompatibleNacType = 1,

    DifferentLsnModule = 2,

    MaximumGroupsReached = 3,

    InvalidSecurityItemType = 4
}
