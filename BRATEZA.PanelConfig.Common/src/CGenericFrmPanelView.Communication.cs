using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// What the panel communication (031's message processors) reaches on the editor's window: its menu
    /// entries by text, its tool-bar buttons by button tag, and the label that shows the connection state.
    /// </summary>
    public partial class CGenericFrmPanelView
    {
        /// <summary>
        /// The connection state shown on the window (cleared once a panel has rebooted).
        /// </summary>
        public Label m_olblConnectionInfo = new Label { AutoSize = true };

        /// <summary>
        /// The menu entry of the window's main menu (at any depth) with the given text; null if none.
        /// </summary>
        public MenuItem FindMenuItem(string sText)
        {
            return Menu == null ? null : FindMenuItem(Menu.MenuItems, sText);
        }

        /// <summary>
        /// The tool-bar button of the window with the given button tag; null if none.
        /// </summary>
        public ToolStripButton FindToolStripButton(string sTag)
        {
            return FindToolStripButton(Controls, sTag);
        }

        private static MenuItem FindMenuItem(Menu.MenuItemCollection oItems, string sText)
        {
            foreach (MenuItem oItem in oItems)
            {
                MenuItem oFound = oItem.Text == sText ? oItem : FindMenuItem(oItem.MenuItems, sText);
                if (oFound != null)
                {
                    return oFound;
                }
            }

            return null;
        }

        private static ToolStripButton FindToolStripButton(Control.ControlCollection oControls, string sTag)
        {
            foreach (Control oControl in oControls)
            {
                if (oControl is ToolStrip oToolStrip)
                {
                    foreach (ToolStripItem oItem in oToolStrip.Items)
                    {
                        if (oItem is ToolStripButton oButton && Equals(oButton.Tag, sTag))
                        {
                            return oButton;
                        }
                    }
                }

                ToolStripButton oFound = FindToolStripButton(oControl.Controls, sTag);
                if (oFound != null)
                {
                    return oFound;
                }
            }

            return null;
        }
    }
}
