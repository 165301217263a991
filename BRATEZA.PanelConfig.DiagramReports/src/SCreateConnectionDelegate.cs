/*
 * Declares a void callback signature taking two CTreeNode values and two integer indices.
 */
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.DiagramReports
{
    public delegate void SCreateConnectionDelegate(CTreeNode oConnectedFrom, CTreeNode oConnectedTo, int FromIndex, int ToIndex);
}
