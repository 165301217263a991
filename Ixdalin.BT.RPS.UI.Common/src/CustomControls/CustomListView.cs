/*
 * A ListView subclass with no members of its own, giving styles and templates a distinct type to
 * target.
 */
namespace Ixdalin.BT.RPS.UI.Common.CustomControls
{
    using System.Windows.Controls;

    public class CustomListView : ListView
    {
    }
}
