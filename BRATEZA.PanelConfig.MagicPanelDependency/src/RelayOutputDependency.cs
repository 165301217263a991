/*
 * Keeps the relay outputs of an Flm430I4R2 device in step after a property change, but only once
 * the base update succeeds. The FeedbackDelay of the changed output is copied to its RelayOutput
 * siblings unless a fire extinguisher type is involved. Each Flm430Input sibling then reruns its
 * compute dependency with "UPD".
 */
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class RelayOutputDependency : CStatusNodeDependency
    {
        public RelayOutputDependency(IEnvironment Env) : base(Env)
        {
        }

        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode,
            System.Collections.ArrayList oOldProperties)
        {
            if (!base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties))
            {
                return false;
            }

            if (oCurrentNode.Parent().IsDevice(DeviceNodeName.Flm430I4R2))
            {
                // The copy is skipped when either the changed node or the parent's first
                // RelayOutput child has SiType MpSiFireExtinguisher.
                if ((SecurityItemType)oCurrentNode.GetPropertyRaw(DevicePropertyName.SiType) !=
                    SecurityItemType.MpSiFireExtinguisher &&
                    (SecurityItemType)oCurrentNode.Parent().FirstChildOf(DeviceNodeName.RelayOutput)
                    .GetPropertyRaw(DevicePropertyName.SiType) != SecurityItemType.MpSiFireExtinguisher)
                {
                    foreach (var node in oCurrentNode.Siblings(node => node.IsDevice(DeviceNodeName.RelayOutput)))
                    {
                        node.SetPropertyValue(DevicePropertyName.FeedbackDelay,
                            oCurrentNode.GetPropertyValue(DevicePropertyName.FeedbackDelay));
                    }
                }

                // This runs whether or not the delay was copied, on every property change of such
                // a device.
                foreach (var node in oCurrentNode.Siblings(node => node.IsDevice(DeviceNodeName.Flm430Input)))
                {
                    m_oEnv.DependencyManager.GetDependencyObject(node).ExecuteComputeDependency(node, "UPD");
                }
            }

            return true;
        }
    }
}
