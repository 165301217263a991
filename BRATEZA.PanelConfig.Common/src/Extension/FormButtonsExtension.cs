using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.Extension
{
    /// <summary>
    /// The OK and Cancel strip of our plain dialogs, docked at the bottom below the content added
    /// before it; the buttons are the form's accept and cancel buttons.
    /// </summary>
    public static class FormButtonsExtension
    {
        /// <returns>The OK button</returns>
        public static Button AddOkCancelButtons(this Form oForm)
        {
            var oButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var oCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var oOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            oButtons.Controls.Add(oCancel);
            oButtons.Controls.Add(oOk);
            oForm.Controls.Add(oButtons);
            oForm.AcceptButton = oOk;
            oForm.CancelButton = oCancel;
            return oOk;
        }
    }
}
