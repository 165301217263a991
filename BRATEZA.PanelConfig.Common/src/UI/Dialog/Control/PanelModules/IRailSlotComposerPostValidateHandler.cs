/*
 * Checks the composer as a whole and returns a collection of action permissions.
 */
namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules;


public interface IRailSlotComposerPostValidateHandler
{
    ActionPermissionCollection PostValidate(RailSlotComposer composer);
}
