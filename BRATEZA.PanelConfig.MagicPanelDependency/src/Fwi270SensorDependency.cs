/*
 * Keeps port numbering of sensor nodes consistent after each tree edit. Each override covers one
 * edit: copy, move, addition, deletion, and the hooks before copy and before move. Every override
 * runs the base hook first, keeps its result, then calls the static reorder helper, which
 * Fwi270Dependency also uses. The helper asks DeviceFwi270Logic to renumber ports and then
 * refreshes the display name of each device it reports as changed.
 */
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Device;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  internal class Fwi270SensorDependency : CSensorDependency
  {
    public Fwi270SensorDependency(IEnvironment Env)
      : base(Env)
    {
    }

    public override bool OnCopy(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
    {
      bool flag = base.OnCopy(oCopiedNode, oCopiedTreeNode);
      Fwi270SensorDependency.ReorderPortPropertyOnGatewayDevices(oCopiedNode, (CSensorDependency) this);
      return flag;
    }

    public override bool OnMove(IConfigurationNode oMovedNode, TreeNode oMovedTreeNode)
    {
      bool flag = base.OnMove(oMovedNode, oMovedTreeNode);
      Fwi270SensorDependency.ReorderPortPropertyOnGatewayDevices(oMovedNode, (CSensorDependency) this);
      return flag;
    }

    public override bool OnAfterDeletion(IConfigurationNode oParentCTreeNode)
    {
      // The deleted node is gone by now, so the reorder starts from the parent it was removed
      // from.
      bool flag = base.OnAfterDeletion(oParentCTreeNode);
      Fwi270SensorDependency.ReorderPortPropertyOnGatewayDevices(oParentCTreeNode, (CSensorDependency) this);
      return flag;
    }

    public override bool OnAfterAddition(
      IConfigurationNode oNewAddedNode,
      TreeNode oNewAddedTreeNode,
      DragDropEffects oDragDropEffects)
    {
      bool flag = base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
      Fwi270SensorDependency.ReorderPortPropertyOnGatewayDevices(oNewAddedNode, (CSensorDependency) this);
      return flag;
    }

    public override bool OnBeforeCopy(
      IConfigurationNode oOriginalNode,
      IConfigurationNode oCopyBelow,
      IConfigurationNode oCopiedNode,
      ref int iIndex)
    {
      // The base hook may adjust iIndex through the ref before the reorder runs on the copied
      // node.
      bool flag = base.OnBeforeCopy(oOriginalNode, oCopyBelow, oCopiedNode, ref iIndex);
      Fwi270SensorDependency.ReorderPortPropertyOnGatewayDevices(oCopiedNode, (CSensorDependency) this);
      return flag;
    }

    public override bool OnBeforeMove(
      IConfigurationNode oMovedNode,
      IConfigurationNode oNewParent,
      ref int iIndex)
    {
      bool flag = base.OnBeforeMove(oMovedNode, oNewParent, ref iIndex);
      Fwi270SensorDependency.ReorderPortPropertyOnGatewayDevices(oMovedNode, (CSensorDependency) this);
      return flag;
    }

    internal static void ReorderPortPropertyOnGatewayDevices(
      IConfigurationNode deviceNode,
      CSensorDependency sensorDependency)
    {
      // Only the devices returned as reordered have their display names updated, each through its
      // own linked tree node.
      foreach (IConfigurationNode reorderedDevice in DeviceFwi270Logic.ReorderPortPropertyOnGatewayDevices(deviceNode))
        sensorDependency.UpdateDisplayNameOfNode(reorderedDevice, reorderedDevice.LinkedTreeNode);
    }
  }
}
