/*
 * Makes a HVAC node deletion mark the related siblings for validation. The linked node comes from
 * OnDoubleClick. Every node under the linked node's parent whose siren and strobe values both
 * match the linked node's gets IncludeNodeInAllValidationChecks set. The base deletion then runs
 * with m_bSingle set to false.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CHVACNodeDependency : CSingleLogicalClassDependency
    {
        public CHVACNodeDependency(IEnvironment Env):base(Env)
        {
        }
        
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted,TreeNode oTreeNodeToBeDeleted)
        {
            List<IConfigurationNode> osubnodes=new List<IConfigurationNode>();
            IConfigurationNode oLinkedNode;
            IConfigurationNode oSibling;
            string sSingleClassName=null;
            string sSirenName=m_oEnv.GetResource(20005);
            string sStrobeName=m_oEnv.GetResource(20010);
            oLinkedNode=OnDoubleClick(oNodeToBeDeleted,ref sSingleClassName);
            // With no linked node the list stays empty and no siblings are marked.
            if(oLinkedNode!=null)
            {
            osubnodes=oLinkedNode.m_oParent.m_oSubNodes;
            }
            foreach(IConfigurationNode oTempNode in osubnodes)
            {
                oSibling=oTempNode;
                // The sibling list includes the linked node itself, so the linked node is always
                // marked too.
                if((oSibling.GetPropertyValue(sSirenName)==oLinkedNode.GetPropertyValue(sSirenName)) && (oSibling.GetPropertyValue(sStrobeName)==oLinkedNode.GetPropertyValue(sStrobeName)))
                    oSibling.IncludeNodeInAllValidationChecks=true;
               
            }
            // m_bSingle is false only while the base deletion runs, and is set back to true
            // afterwards.
            this.m_bSingle=false;
            bool deleted =base.OnDeletion(oNodeToBeDeleted,oTreeNodeToBeDeleted);
            this.m_bSingle=true;
            
            return deleted;
        }
    }
}
