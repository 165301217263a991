using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Dependency for FK100 nodes; availability checks go through the shared sensor counter so
    /// these nodes share the sensor limits.
    /// </summary>
    public class CFK100Dependency : CSensorDependency
    {

        private ArrayList m_oAllNodes;
        CComAdrRelated m_oComAdrRelated;
        string m_sNumberOfDOW1171;
        public CFK100Dependency(IEnvironment Env)
            : base(Env)
        {
            this.m_oAllNodes = new ArrayList(1);
            // Resource 60951 is the name of the property that receives the DOW1171 count on save.
            this.m_sNumberOfDOW1171 = Env.GetResource(60951);
            this.m_oComAdrRelated = null;
        }
        public override int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
        {
            return CSensorCounter.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
        }

        public override int GetAvailableForMove(IConfigurationNode oBelow, IConfigurationNode oMovedOrCopiedNode, IDefaultConfigurationNode oNodeToAdd, DragDropEffects oDragDropEffects)
        {
            return CSensorCounter.GetAvailableForMove(oBelow, oMovedOrCopiedNode, oNodeToAdd, oDragDropEffects);
        }
        /// <summary>
        /// Will add the number of DOW1171's in the node of this type of node.
        /// Needed when creating ModBUS Network.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <returns></returns>
        public override bool OnSave(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            bool bOk = true;
            try
            {
                // Only nodes named exactly FK100 get the count; any other node just falls through
                // to the base save.
                if (oCurrentNode.GetNodeName() != "FK100")
                {
                    //Do Nothing
                }
                else
                {
                    List<IConfigurationNode> oAllNodes = new List<IConfigurationNode>();
                    //Fix for issue#PPTNG03002629-CustomLogic Network lister doesnot show Fk100's added in 2nd network
                    //by adding the parameter bIncludeDeleted = true
                    (this.m_oHelperClass as CBasicHelperClass).GetAllOfSpecificName(oAllNodes, oCurrentNode, "DOW1171", true);
                    // The count is stored as text, e.g. three DOW1171 nodes give "3".
                    oCurrentNode.SetPropertyValue(this.m_sNumberOfDOW1171, oAllNodes.Count.ToString());  
                }   
            }
            catch (Exception)
            { 
            }
            base.OnSave(oCurrentNode, oCurrentTreeNode);
            return bOk;
        }

        /// <summary>
        /// The below code fix the issue #PPTNG03165354- Sensors count gets decreased on 
        /// deleting FK100 from LIST management if another FK100 with DOW1171 is present in the CUSTOM LOGIC.
        /// </summary>
        /// <param name="oParentCTreeNode"></param>
        /// <returns></returns>
        public override bool OnAfterDeletion(IConfigurationNode oParentCTreeNode)
        {
            // The search tries the LSN300 module first and falls back to LSN1500; if neither is
            // found, a null root is passed on.
            IConfigurationNode oRootNode = CExtendedHelperClass.SetSelectedTreeNode(oParentCTreeNode, "LSN300_MODULE", true);

            if (oRootNode == null)
            {
                oRootNode = CExtendedHelperClass.SetSelectedTreeNode(oParentCTreeNode, "LSN1500_MODULE", true);
            }

            // The address helper is fetched lazily on the first deletion and reused after that.
            if (this.m_oComAdrRelated == null) 
                this.m_oComAdrRelated = CComAdrRelated.GetInstance();

            // Addresses are renumbered after the deletion so the remaining nodes keep consecutive
            // communication addresses.
            this.m_oComAdrRelated.UpdateCommunicationAddress(oRootNode, null, this.m_oEnv);

            return true;
        }
         
        public override void Dispose()
        {
            base.Dispose();
            // The address helper is disposed only if a deletion ever created it.
            if (this.m_oComAdrRelated != null)
            {
                this.m_oComAdrRelated.Dispose();
                this.m_oComAdrRelated = null;
            }
            m_oAllNodes.Clear();
            m_oAllNodes = null;
        }
    }
}
