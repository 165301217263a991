using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    /// The plain (secondary) button of the dialogs: flat, white, blue text and border.
    /// </summary>
    public class ButtonBasic : ButtonExtended
    {
        public ButtonBasic()
        {
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.White;
            ForeColor = Color.FromArgb(0, 123, 192);
            FlatAppearance.BorderColor = Color.FromArgb(0, 123, 192);
        }
    }
}
