using System.Drawing;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    /// The main action button of the dialogs: flat, blue with white text.
    /// </summary>
    public class ButtonPrimary : ButtonBasic
    {
        public ButtonPrimary()
        {
            BackColor = Color.FromArgb(0, 142, 207);
            ForeColor = Color.White;
            FlatAppearance.BorderColor = Color.FromArgb(0, 142, 207);
        }
    }
}
