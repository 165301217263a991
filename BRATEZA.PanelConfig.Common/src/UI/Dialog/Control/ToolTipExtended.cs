using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    /// The tool tip of the extended controls (helper and password-reveal icons).
    /// </summary>
    public class ToolTipExtended : ToolTip
    {
    }
}
