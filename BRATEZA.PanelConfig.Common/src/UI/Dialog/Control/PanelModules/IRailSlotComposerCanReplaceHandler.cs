/*
 * Judges replacing one module with another in the composer, and returns an ActionPermission.
 */
namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules;


public interface IRailSlotComposerCanReplaceHandler
{
    ActionPermission CanReplace(RailSlotComposer composer, PanelModuleDto sourceModule, PanelModuleDto targetModule);
}
