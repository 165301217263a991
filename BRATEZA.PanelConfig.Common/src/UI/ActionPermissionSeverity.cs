/*
 * Action permission severities with explicit values, rising from None (0) to Alert (4).
 */
namespace BRATEZA.PanelConfig.Common.UI;

public enum ActionPermissionSeverity
{
    None = 0,

    Info = 1,

    Success = 2,

    Warning = 3,

    Alert = 4
}
