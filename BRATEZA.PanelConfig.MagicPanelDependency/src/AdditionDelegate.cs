/*
 * Callback type taking parent and sub tree nodes, a drag-drop effect, and duplicate, count and
 * label options; returns a bool.
 */
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public delegate bool AdditionDelegate(TreeNode oParentNode, TreeNode oSubNode, DragDropEffects oDrDgEffect, bool bDup, int iNumofTimes, bool isLabelReq);
}
