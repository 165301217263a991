/*
 * Decides whether a module may be removed from the composer.
 */
namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules;


public interface IRailSlotComposerCanRemoveHandler
{
    ActionPermission CanRemove(RailSlotComposer composer, PanelModuleDto module);
}
