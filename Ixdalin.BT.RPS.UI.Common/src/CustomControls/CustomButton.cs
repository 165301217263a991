/*
 * A Button subclass with no members of its own, so it behaves as Button.
 */
using System.Windows.Controls;

namespace Ixdalin.BT.RPS.UI.Common.CustomControls
{
    public class CustomButton : Button
    {
        public CustomButton()
        { }
    }
}
