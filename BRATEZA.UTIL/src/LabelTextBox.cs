using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
    /// <summary>
    /// create the class for the label text box
    /// </summary>
    public class LabelTextBox : TextBox
    {
        #region Public component(s)
        /// <summary>
        /// create the contructor for the common text box for the labels
        /// </summary>
        public LabelTextBox()
        {
            // Creates the components container that Dispose releases.
            InitializeComponent();

            // call the event for text change
            this.TextChanged += new EventHandler(LabelTextBox_TextChanged);
        }

        #endregion

        #region Private component(s)

        /// <summary>
        /// container for the components of the label text box
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Method of type system component for the label textbox
        /// </summary>
        /// <param name="sender">Common sender argument</param>
        /// <param name="SourceArguments">Source arguments for the label text box</param>
        private void LabelTextBox_TextChanged(object sender, EventArgs SourceArguments)
        {
            // get the text from the label text box
            string sStr = this.Text.ToString();
            // The result is built one character at a time. Empty text is left untouched.
            string reStr = string.Empty;

            // read more than zero characters
            if (sStr != "")
            {
                // Characters with codes 32 to 7999 are kept, plus backspace and codes 1, 3 and 22.
                // Everything else is dropped, such as tab, carriage return, line feed and codes
                // 8000 and above. For example, "a\tb" becomes "ab".
                foreach (char d in sStr.ToCharArray())
                {
                    // if input is printable or an allowed control character
                    if (Convert.ToInt32(d) > 31 && Convert.ToInt32(d) < 8000 ||
                        (d == '\b' || Convert.ToInt32(d) == 1 || Convert.ToInt32(d) == 3 || Convert.ToInt32(d) == 22))
                    {
                        // add to the result text
                        reStr += d;
                    }
                }

                // assign the value
                this.Text = reStr;
            }
        }

        /// <summary>
        /// release the components of the label text box
        /// </summary>
        /// <param name="disposing">true to release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // Always runs, so the base TextBox releases its handle even when components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// initialize the components of the label text box
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
