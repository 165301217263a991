/*
 * Applies device rules to a communication interface node and its children. After an addition or a
 * copy, the battery child on port 2 gets SI number 0, is locked against editing and has its label
 * refreshed. After loading from file, that battery is only locked again. A copy also force-deletes
 * every connected-line descendant. On save, for account version 2.7 and above, each AuxpowerBcmb
 * child's creeping-short value is copied onto the parent. Every hook runs the base implementation
 * first and returns its result.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    internal class FPP5000CommunicationInterfaceDependency : CSensorDependency
    {
        private readonly IDomainContextProvider _domainContextProvider;
        public FPP5000CommunicationInterfaceDependency(IEnvironment oEnv, IDomainContextProvider domainContextProvider) : base(oEnv)
        {
            _domainContextProvider = domainContextProvider;
            // Keeps an addition object the base constructor may already have set, otherwise
            // fetches it from the environment.
            m_oAddition = m_oAddition ?? (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
        }

        public override bool OnAfterAddition(IConfigurationNode newAddedNode, TreeNode newAddedTreeNode, DragDropEffects dragDropEffects)
        {
            var result = base.OnAfterAddition(newAddedNode, newAddedTreeNode, dragDropEffects);
            // Only the first battery child whose Port reads 2 is changed; batteries on other ports
            // stay editable.
            var node = newAddedNode .ChildrenOf(DeviceNodeName.Battery).FirstOrDefault(a => a.GetPropertyValueAsInteger(DevicePropertyName.Port) == 2);
            if (node is null)
            {
                return result;
            }
            node.SetPropertyValue(DevicePropertyName.SiNumber, "0");
            node.PreventEdit = true;

            // Refreshes the tree label so the new SI number shows at once.
            DependencyManager.UpdateDisplayNameOfNode(node, node.LinkedTreeNode);
            return result;
        }

        public override bool OnCopyOfMainNode(IConfigurationNode copiedNode, TreeNode copiedTreeNode)
        {
            var result = base.OnCopyOfMainNode(copiedNode, copiedTreeNode);
            var batteryNode = copiedNode.ChildrenOf(DeviceNodeName.Battery).FirstOrDefault(a => a.GetPropertyValueAsInteger(DevicePropertyName.Port) == 2);
            if(batteryNode != null)
            {
                batteryNode.SetPropertyValue(DevicePropertyName.SiNumber, "0");
                batteryNode.PreventEdit = true;
                DependencyManager.UpdateDisplayNameOfNode(batteryNode, batteryNode.LinkedTreeNode);
            }
            var communicationLines = copiedNode.DescendantsOf(DeviceNodeName.ConnectedLine);
            var deletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
            foreach (var communicationLine in communicationLines)
            {
                // Deletion dependencies run before the forced delete, while the line is still in
                // the tree.
                NodeControl.CallAllDeletionDependencies(communicationLine, communicationLine.LinkedTreeNode);
                deletion.ForcedDeleteNode(communicationLine, communicationLine.LinkedTreeNode);
            }
            return result;
        }

        public override bool OnSave(IConfigurationNode currentNode, TreeNode currentTreeNode)
        {
            var result = base.OnSave(currentNode, currentTreeNode);
            // Older account versions skip the property copy below.
            if (_domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version2Iteration7))
            {
                return result;
            }

            foreach (IConfigurationNode BCMB in currentNode.ChildrenOf(DeviceNodeName.AuxpowerBcmb))
            {
                string powerOutCreep1Max = BCMB.GetPropertyValue(DevicePropertyName.CreepingShort);
                // Port "1" maps to POut1Creep1Max, any other port string to POut2Creep1Max. If two
                // children report the same port, the later child's value overwrites the earlier
                // one.
                var varName = BCMB.GetPropertyValue(DevicePropertyName.Port) == "1" ? DevicePropertyName.POut1Creep1Max : DevicePropertyName.POut2Creep1Max;
                currentNode.SetPropertyValue(varName, powerOutCreep1Max);
            }

            return result;
        }

        public override bool OnLoadFromSavedFile(IConfigurationNode currentNode)
        {
            var result = base.OnLoadFromSavedFile(currentNode);
            var node = currentNode.ChildrenOf(DeviceNodeName.Battery).FirstOrDefault(a => a.GetPropertyValueAsInteger(DevicePropertyName.Port) == 2);
            if (node != null)
            {
                // Only the edit lock is restored here; the SI number is left as loaded.
                node.PreventEdit = true;
            }
            return result;
        }
    }
}
