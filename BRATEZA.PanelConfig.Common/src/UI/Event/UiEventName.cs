/*
 * UI event names: Create, Load, Shown and Apply, with implicit values counting from zero.
 */
namespace BRATEZA.PanelConfig.Common.UI.Event;

public enum UiEventName
{
    Create,

    Load,

    Shown,

    Apply,
}
