/*
 * Builds the import admin node's tooltip from its children's sub-node counts, and removes every
 * imported SI below an admin node. When a configuration is dumped, it first breaks each SI's link,
 * export and trigger references.
 */
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
   public class CImportAdminDependency:CNodeDependency
   {
       public CImportAdminDependency(IEnvironment oEnv) : base(oEnv)
        {
        }

		public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
		{
			bool oResult=false;
			oResult=base.OnUpdateOfToolTip(oCurrentNode);
            string sToolTip="";
            // Each child with sub-nodes adds a line such as "Name(3)". Children without sub-nodes
            // add nothing, and the result replaces the base tooltip.
            foreach(IConfigurationNode oCurrentExportNode in oCurrentNode.m_oSubNodes)
            {
                if(oCurrentExportNode.m_oSubNodes!=null && oCurrentExportNode.m_oSubNodes.Count>0)
                    sToolTip=sToolTip+oCurrentExportNode.m_sDisplayName+"("+oCurrentExportNode.m_oSubNodes.Count.ToString()+")"+"\n";
            }
            oCurrentNode.m_sToolTip=sToolTip;
			return oResult;
        }

		public void DeletedAllImportedSIs(IConfigurationNode oImportedSiAdmin,bool bConfigDump)
		{
			// Always takes the first child. The loop ends only when DeleteNode lowers the admin's
			// sub-node count, and every child must be a CImportedSi or the cast throws.
			while(oImportedSiAdmin.m_iNoOfSubNodes>0)
			{
                CImportedSi oCurrentSiNode = (CImportedSi)oImportedSiAdmin.GetNode(0);
				if (bConfigDump==true)
				{
					// The link is cleared on both sides, so the linked node no longer points back
					// to the deleted SI.
					if (oCurrentSiNode.LinkedNode!=null)
					{
						oCurrentSiNode.LinkedNode.LinkedNode=null;
						oCurrentSiNode.LinkedNode=null;
					}
					if (oCurrentSiNode.ImportedFrom!=null)
					{
						oCurrentSiNode.ImportedFrom.RemoveExport(oCurrentSiNode);
					}

					oCurrentSiNode.DumpAllUsedTriggers();
				}
			    NodeControl.DeleteNode(oCurrentSiNode);
			}
		}

    }
}
