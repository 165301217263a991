using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// create the class for the common integer textbox
    /// </summary>
    public class IntegerTextBox : TextBox
    {
        #region Public component(s)

        /// <summary>
        /// create the constructor for the common integer textbox
        /// </summary>
        public IntegerTextBox()
        {
            // base context menu
            base.ContextMenu = m_osDummy;

            // call the event for integer key press 
            this.KeyPress += new KeyPressEventHandler(IntegerTextBox_KeyPress);
        }

        /// <summary>
        /// implements context menu
        /// </summary>
        public override ContextMenu ContextMenu
        {
            // Returns the single empty menu that every instance shares, so a right-click shows no
            // edit menu.
            get
            {
                return base.ContextMenu;
            }

            // Assignments are ignored, so the empty menu set in the constructor cannot be replaced
            // by the designer or by callers.
            set
            {
                // do not modify
            }
        }

        #endregion

        #region Private component(s)

        /// <summary>
        /// Object context menu
        /// </summary>
        private static readonly ContextMenu m_osDummy = new ContextMenu();

        /// <summary>
        /// it handles the key press for the integer key
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">force key press</param>
        private void IntegerTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // check the numeric input for the textbox 
            // check for backspace
            if (char.IsNumber(e.KeyChar) == false && e.KeyChar != (char)Keys.Back)
            {
                // mark handled as true
                e.Handled = true;
            }
        }

        #endregion
    }
}
