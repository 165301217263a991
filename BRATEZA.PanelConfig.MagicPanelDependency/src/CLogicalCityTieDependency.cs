/*
 * Keeps a logical city tie node in step with the nodes it is connected to. On addition in
 * networked mode, the first connected node is checked and updated through CFBFCityTieHelper before
 * the base addition runs. After addition, on panels flagged 2.8 and above, all children of the new
 * node are deleted when the first connected node's 0x1651d saved value is ST_YES. On deletion, the
 * first assigned node found by GetAssignedAndFreeNodes is passed to
 * CCitytieDependency.GetUsingFBFs before the base deletion.
 */
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    using BRATEZA.PanelConfig.Common;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class CLogicalCityTieDependency : CSingleLogicalClassDependency
    {
        private CCommonlyUsedResources m_oCommon;

        public CLogicalCityTieDependency(IEnvironment Env) : base(Env)
        {
            this.m_oCommon = CCommonlyUsedResources.GetInstance(this.m_oEnv);
        }

        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            // Only networked mode triggers the city tie update, and only the first connected node
            // is handled.
            if (this.m_oEnv.NetworkedMode)
            {
                List<IConfigurationNode> linkedNodes = new List<IConfigurationNode>();
                CMagicPanelSpecificHelperClass.GetConnectedNodes(oNewAddedNode, linkedNodes, this.m_oEnv);
                if (linkedNodes.Count > 0)
                {
                    IConfigurationNode currentNodeToBeWorkedUpon = linkedNodes[0];
                    new CFBFCityTieHelper(this.m_oEnv).CheckAndUpdateCityTie(currentNodeToBeWorkedUpon);
                }
            }
            return base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
        }

        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            // The base handling runs before any children are removed, and its result is returned.
            bool flag = base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
            if (this.m_oEnv.IsPanel_2_8_And_Above)
            {
                List<IConfigurationNode> linkedNodes = new List<IConfigurationNode>();
                CMagicPanelSpecificHelperClass.GetConnectedNodes(oNewAddedNode, linkedNodes, this.m_oEnv);
                if (linkedNodes.Count > 0)
                {
                    IConfigurationNode node = linkedNodes[0];
                    string resource = this.m_oEnv.GetResource(0x1651d);
                    if (((CBasicHelperClass) this.m_oHelperClass).GetSaveValue(resource, node) == "ST_YES")
                    {
                        IConfigurationNode node2 = oNewAddedNode;
                        CDeletion objectFromEnvironment = this.m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion;
                        // Deletes from the last child to the first so that each removal does not
                        // shift the index of a child not yet visited; with three children, indexes
                        // 2, 1 and 0 are deleted in that order.
                        for (int i = node2.m_iNoOfSubNodes - 1; i >= 0; i--)
                        {
                            IConfigurationNode oNodeToBeDeleted = node2.m_oSubNodes[i];
                            objectFromEnvironment.DeleteNode(oNodeToBeDeleted, oNodeToBeDeleted.LinkedTreeNode);
                        }
                    }
                }
            }
            return flag;
        }

        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            List<IConfigurationNode> oAssignedVektor = new List<IConfigurationNode>();
            List<IConfigurationNode> list2 = new List<IConfigurationNode>();
            IConfigurationNode currentNode = null;
            CCitytieDependency citytieDependency = new CCitytieDependency(this.m_oEnv);
            GetAssignedAndFreeNodes(oAssignedVektor, list2, oNodeToBeDeleted);
            // Only the first assigned node is used, and nothing is called when the list is empty
            // or holds null.
            if (oAssignedVektor.Count > 0)
            {
                currentNode = oAssignedVektor[0];
                if (currentNode != null)
                {
                    citytieDependency.GetUsingFBFs(currentNode, null, null, true, true);
                }
            }
            // The base deletion always runs, and its result is ignored; this method always returns
            // true.
            base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
            return true;
        }
    }
}
