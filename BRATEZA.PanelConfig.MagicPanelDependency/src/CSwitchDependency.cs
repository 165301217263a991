/*
 * Keeps the environment's shared switch list in step with the configuration tree by hooking the
 * node load, add and delete events on top of the base dependency behaviour. Each hook calls the
 * base method first, does its own work regardless of the base result, and returns that result. On
 * load, the node's sub-node count is written into a property. On addition, the node is wrapped in
 * a drawing element, its sub-nodes are registered as ports and the element joins the list. On
 * deletion, that element is found and removed.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CSwitchDependency : CNodeDependency
    {
		#region Constructors
	    public CSwitchDependency(IEnvironment oEnv) : base(oEnv)
        {
        }
		#endregion Constructors
		
		#region Public Method
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            bool bSuccess = base.OnLoadFromSavedFile(oCurrentNode);
            // Stores the sub-node count as text in the property named by environment resource
            // 91419.
            oCurrentNode.SetPropertyValue(m_oEnv.GetResource(91419), oCurrentNode.m_iNoOfSubNodes.ToString());
            return bSuccess;
        }
        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            bool bSuccess = base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
            CDrawingElement oSwitch= new CDrawingElement(m_oEnv, oNewAddedNode);
            // Add all ports
            if(oNewAddedNode.m_iNoOfSubNodes > 0)
            {
                foreach (IConfigurationNode oPort in oNewAddedNode.m_oSubNodes)
                {
                    // Ports are keyed by their portNumber value, and a repeated number is skipped
                    // so the first sub-node wins. For example, ports numbered 1, 2, 2 give two
                    // entries.
                    if (!oSwitch.Ports.ContainsKey (oPort.GetPropertyValue("portNumber")))
                    {
                        oSwitch.Ports.Add(oPort.GetPropertyValue("portNumber"), new CPort(m_oEnv, oSwitch, oPort));
                    }
                }
            }
            m_oEnv.SwitchList.Add(oSwitch);
            return bSuccess;
        }
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            bool bSuccess = base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
	        // Casting both sides to object forces a reference comparison, so only the element
	        // built for this exact node instance matches.
	        CDrawingElement oExistingSwitch = m_oEnv.SwitchList.Find(
                p => (object)p.PanelNode == (object)oNodeToBeDeleted);

            if (oExistingSwitch != null)
            {
                if (m_oEnv.SwitchList.Contains(oExistingSwitch))
                {
                    m_oEnv.SwitchList.Remove(oExistingSwitch);
                }
            }

            return bSuccess;
        }
		#endregion Public Method
    }
}
