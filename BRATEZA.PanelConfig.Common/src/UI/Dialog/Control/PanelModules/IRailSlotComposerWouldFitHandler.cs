/*
 * Checks whether a module would fit at a given slot in the composer.
 */
namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules;


public interface IRailSlotComposerWouldFitHandler
{
    ActionPermission WouldFit(RailSlotComposer composer, PanelModuleDto module, int slot);
}
