/*
 * Decides whether a module may be inserted into a given composer slot.
 */
namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules;


public interface IRailSlotComposerCanInsertHandler
{
    ActionPermission CanInsert(RailSlotComposer composer, PanelModuleDto module, int slot);
}
