/*
 * Strips characters from a text box after each text change by keeping only characters whose code
 * is between 32 and 7999, or is 8, 1, 3 or 22, then writes the filtered string back into Text.
 */
using System;
using System.ComponentModel;

using BRATEZA.PanelConfig;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    public class LabelTextBox : TextBoxExtended
    {
        private IContainer components;

        public LabelTextBox()
        {
            InitializeComponent();
            this.TextChanged += new EventHandler(LabelTextBox_TextChanged);                        
        }

        private void LabelTextBox_TextChanged(object sender, EventArgs e)
        {
            string temp = this.Text;
            string remValue = string.Empty;

            if (temp != string.Empty)
            {
                char[] arrOfChars = temp.ToCharArray();

                foreach (char c in arrOfChars)
                {
                    // The && binds tighter than ||, so the range test is one alternative and each
                    // listed code is another. For example, "a\tb" (tab is code 9) becomes "ab".
                    if (Convert.ToInt32(c) > 31 && Convert.ToInt32(c) < 8000 || c == 8 || Convert.ToInt32(c) == 01 || Convert.ToInt32(c) == 03 || Convert.ToInt32(c) == 22)
                    {
                        remValue += c.ToString();
                    }
                }

                // Assigning Text here raises TextChanged again. That second pass finds nothing
                // left to remove.
                this.Text = remValue;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows.Forms.Designer

        private void InitializeComponent()
        {         
            this.components = new Container();
        }

        #endregion Windows.Forms.Designer
    }
}
