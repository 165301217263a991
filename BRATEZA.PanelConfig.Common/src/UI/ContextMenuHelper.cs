/*
 * Returns a menu item's Tag as its identifier; a null item gives null, and a non-string Tag makes
 * the cast throw.
 */
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI
{
    internal class ContextMenuHelper
    {
        public static string GetContextMenuIdentifier(MenuItem menuItem)
        {
            return (string)menuItem?.Tag;
        }
    }
}
