/*
 * Shows a popup model as a dialog and completes the returned task with the popup's result.
 */
namespace Ixdalin.BT.RPS.UI.Common.Popup
{
    using System.Threading.Tasks;

    public interface IPopupManager
    {
        Task<PopupDialog.Result> ShowDialog(IPopupModel popup);
    }
}
