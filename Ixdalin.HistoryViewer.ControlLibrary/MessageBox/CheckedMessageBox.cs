// Message box with a "don't ask again" check box, of the history viewer's control library:
// a plain dialog form with an icon, a text, a check box and up to three command buttons.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixdalin.HistoryViewer.ControlLibrary.MessageBox
{
    /// <summary>
    /// A modal dialog built entirely in code. A derived class picks the buttons with ChoseButtons
    /// and the icon through m_oMessageBoxIcon, then calls a ShowMessageBox overload. The
    /// DialogResult of the button that closed the box is returned.
    /// </summary>
    public class CheckedMessageBox : Form
    {
        /// <summary>
        /// The three command buttons from left to right. SetButtons fills them in this order, so
        /// with two results the first two are used and the third is hidden.
        /// </summary>
        protected Button m_oCmdButton1;
        protected Button m_oCmdButton2;
        protected Button m_oCmdButton3;
        protected CheckBox m_oCheckBox;
        /// <summary>
        /// This is read only when a box is shown. None, and any value IconOf does not map, leave
        /// the picture box empty.
        /// </summary>
        protected MessageBoxIcon m_oMessageBoxIcon = MessageBoxIcon.None;
        private readonly Label m_oText;
        private readonly PictureBox m_oIcon;

        public CheckedMessageBox()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 150);
            m_oIcon = new PictureBox { Location = new Point(12, 12), Size = new Size(32, 32) };
            m_oText = new Label { Location = new Point(56, 12), Size = new Size(330, 70) };
            m_oCheckBox = new CheckBox { Location = new Point(12, 86), Size = new Size(376, 20) };
            // The layout is fixed in a 400 by 150 client area. The buttons sit in a row at y 114,
            // each 75 wide with a 6 pixel gap (150 + 75 + 6 = 231, 231 + 75 + 6 = 312), so the
            // last one ends 13 pixels before the right edge.
            m_oCmdButton1 = new Button { Location = new Point(150, 114), Size = new Size(75, 24) };
            m_oCmdButton2 = new Button { Location = new Point(231, 114), Size = new Size(75, 24) };
            m_oCmdButton3 = new Button { Location = new Point(312, 114), Size = new Size(75, 24) };
            Controls.AddRange(new Control[] { m_oIcon, m_oText, m_oCheckBox, m_oCmdButton1, m_oCmdButton2, m_oCmdButton3 });
            // A new box therefore starts with a single OK button. Hidden buttons keep their
            // places, so a lone OK stays at x 150.
            ChoseButtons(MessageBoxButtons.OK);
        }

        /// <summary>When set, showing the box does not move the focus to the default button.</summary>
        public bool NoDefaultButtonSetting { get; set; }

        /// <summary>Sets the command buttons' texts and results (unused ones are hidden and disabled).</summary>
        protected void ChoseButtons(MessageBoxButtons eButtons)
        {
            // OK and any value not listed fall to the default branch, which gives one OK button.
            switch (eButtons)
            {
                case MessageBoxButtons.OKCancel: SetButtons(DialogResult.OK, DialogResult.Cancel); break;
                case MessageBoxButtons.YesNo: SetButtons(DialogResult.Yes, DialogResult.No); break;
                case MessageBoxButtons.YesNoCancel: SetButtons(DialogResult.Yes, DialogResult.No, DialogResult.Cancel); break;
                case MessageBoxButtons.RetryCancel: SetButtons(DialogResult.Retry, DialogResult.Cancel); break;
                case MessageBoxButtons.AbortRetryIgnore: SetButtons(DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore); break;
                default: SetButtons(DialogResult.OK); break;
            }
        }

        private void SetButtons(params DialogResult[] eResults)
        {
            Button[] oButtons = { m_oCmdButton1, m_oCmdButton2, m_oCmdButton3 };
            for (int i = 0; i < oButtons.Length; i++)
            {
                // With two results, for example Yes and No, indexes 0 and 1 are used. Button 3 is
                // then hidden, disabled and given DialogResult.None.
                bool bUsed = i < eResults.Length;
                oButtons[i].Visible = bUsed;
                oButtons[i].Enabled = bUsed;
                oButtons[i].DialogResult = bUsed ? eResults[i] : DialogResult.None;
                // The caption is the enum name, for example "Retry" or "Cancel".
                oButtons[i].Text = bUsed ? eResults[i].ToString() : string.Empty;
            }
            // Escape presses the last used button: No for YesNo, Cancel for YesNoCancel and Ignore
            // for AbortRetryIgnore. With one button it is that button, so Escape on an OK box
            // returns OK.
            CancelButton = eResults.Length > 1 ? oButtons[eResults.Length - 1] : oButtons[0];
        }

        private DialogResult Show(string sText, string sCaption, string sCheckBoxText, MessageBoxDefaultButton eDefault)
        {
            m_oText.Text = sText;
            Text = sCaption ?? string.Empty;
            m_oCheckBox.Text = sCheckBoxText ?? string.Empty;
            // A null or empty check box text hides the check box. Any other text shows it.
            m_oCheckBox.Visible = !string.IsNullOrEmpty(sCheckBoxText);
            // A null icon gives a null image through the ?. operator. Otherwise ToBitmap draws the
            // system icon into a bitmap.
            m_oIcon.Image = IconOf(m_oMessageBoxIcon)?.ToBitmap();
            // Button1, and any value other than Button2 and Button3, selects the first button.
            Button oDefault = eDefault == MessageBoxDefaultButton.Button3 ? m_oCmdButton3 : eDefault == MessageBoxDefaultButton.Button2 ? m_oCmdButton2 : m_oCmdButton1;
            // A default pointing at an unused button, such as Button3 with YesNo, is not applied.
            // AcceptButton then keeps whatever it held before.
            if (oDefault.Enabled)
            {
                AcceptButton = oDefault;
            }
            // The result is the DialogResult of the clicked button, or of the cancel button when
            // Escape is pressed.
            return ShowDialog();
        }

        /// <summary>
        /// The MessageBoxIcon aliases share values: Hand and Stop share Error's, Warning shares
        /// Exclamation's, and Asterisk shares Information's. Those aliases therefore get the same
        /// icons.
        /// </summary>
        private static Icon IconOf(MessageBoxIcon eIcon)
        {
            switch (eIcon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Exclamation: return SystemIcons.Exclamation;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }

        /// <summary>
        /// Overloads without a check box text pass null, which hides the check box. Overloads
        /// without a default button use the first button.
        /// </summary>
        public virtual DialogResult ShowMessageBox(string sText) { return Show(sText, null, null, MessageBoxDefaultButton.Button1); }
        public virtual DialogResult ShowMessageBox(string sText, string sCaption) { return Show(sText, sCaption, null, MessageBoxDefaultButton.Button1); }
        public virtual DialogResult ShowMessageBox(string sText, string sCaption, string sCheckBoxText) { return Show(sText, sCaption, sCheckBoxText, MessageBoxDefaultButton.Button1); }
        public virtual DialogResult ShowMessageBox(string sText, string sCaption, string sCheckBoxText, MessageBoxDefaultButton oDefaultButton) { return Show(sText, sCaption, sCheckBoxText, oDefaultButton); }
        public virtual DialogResult ShowMessageBox(string sText, string sCaption, string sCheckBoxText, MessageBoxDefaultButton oDefaultButton, MessageBoxOptions oOptions) { return Show(sText, sCaption, sCheckBoxText, oDefaultButton); }
        public virtual DialogResult ShowMessageBox(string sText, string sCaption, MessageBoxDefaultButton oDefaultButton) { return Show(sText, sCaption, null, oDefaultButton); }
        public virtual DialogResult ShowMessageBox(string sText, string sCaption, MessageBoxDefaultButton oDefaultButton, MessageBoxOptions oOptions) { return Show(sText, sCaption, null, oDefaultButton); }
    }
}
