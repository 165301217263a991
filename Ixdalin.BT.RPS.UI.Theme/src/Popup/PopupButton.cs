/*
 * Describes a popup button: the result it reports and whether it is primary.
 */
namespace Ixdalin.BT.RPS.UI.Theme.Popup
{
    public class PopupButton
    {
        public PopupDialog.Result Result { get; internal set; }

        public bool IsPrimary { get; internal set; }
    }
}
