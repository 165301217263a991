/*
 * One button of a popup, with its result and whether it is primary; only this assembly sets them.
 */
namespace Ixdalin.BT.RPS.UI.Common.Popup
{
    public class PopupButton
    {
        public PopupDialog.Result Result { get; internal set; }
        public bool IsPrimary { get; internal set; }
    }
}
