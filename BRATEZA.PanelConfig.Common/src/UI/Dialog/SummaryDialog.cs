using System;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;

namespace BRATEZA.PanelConfig.Common.UI.Dialog
{
    /// <summary>
    /// The closing report of an operation: its message, an OK button and a second button that runs the follow-up
    /// action (e.g. open the file's folder) and closes.
    /// </summary>
    public class SummaryDialog : Form
    {
        /// <summary>
        /// <paramref name="details"/>, when given, is shown below the message.
        /// </summary>
        public SummaryDialog(string title, string message, string okText, string actionText, Action action, string details = null)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(420, 150);
            var text = string.IsNullOrEmpty(details) ? message : message + Environment.NewLine + details;
            var okButton = new ButtonPrimary { Text = okText, DialogResult = DialogResult.OK, Location = new Point(254, 100), Size = new Size(150, 35) };
            var actionButton = new ButtonBasic { Text = actionText, Location = new Point(90, 100), Size = new Size(150, 35) };
            actionButton.Click += (sender, args) =>
            {
                action?.Invoke();
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(new TopSupergraphic());
            Controls.Add(new Label { Text = text, Location = new Point(16, 30), Size = new Size(388, 60) });
            Controls.Add(actionButton);
            Controls.Add(okButton);
            AcceptButton = okButton;
        }
    }
}
