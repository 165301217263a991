/*
 * Decides whether a module may be moved to a given composer slot.
 */
namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules;


public interface IRailSlotComposerCanMoveHandler
{
    ActionPermission CanMove(RailSlotComposer composer, PanelModuleDto module, int slot);
}
