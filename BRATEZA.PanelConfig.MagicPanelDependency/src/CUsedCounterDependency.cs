using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CUsedCounterDependency : CNodeDependency
	{

		public CUsedCounterDependency(IEnvironment oEnv) : base(oEnv)
		{
		}

		
		// ++++++++++++++++++++++++++
		// ++	Selects the NETWORK node and deletes all imported counters
		// ++	below the given imports node
		// ++ returns:  void
		// ++++++++++++++++++++++++++
		public void DeleteAllImportedCounters(IConfigurationNode oImportsAdmin, bool bConfigDumpMode)
		{
			CTreeNodeImportedCounter oImportedCounter;

			CExtendedHelperClass.SetSelectedTreeNode(oImportsAdmin, "NETWORK", true);

			// Delete alle Imported counters
			if (oImportsAdmin.m_oSubNodes != null)
			{
				// Each pass takes index 0 and DeleteNode is expected to remove it from
				// m_oSubNodes; if it does not, this loop never ends.
				while (oImportsAdmin.m_oSubNodes.Count > 0)
				{
					// The cast throws InvalidCastException if any subnode is not an imported
					// counter, and nothing here catches it.
					oImportedCounter = (CTreeNodeImportedCounter) oImportsAdmin.m_oSubNodes[0];
					if (oImportedCounter.ImportedFrom != null)
					{
						oImportedCounter.ImportedFrom.DelinkImportedCounter(oImportedCounter);
					}

					// The two-way link to the counterpart is cleared only in config dump mode; the
					// counterpart node itself is kept.
					if (bConfigDumpMode && oImportedCounter.LinkedNode != null)
					{
						oImportedCounter.LinkedNode.LinkedNode = null;
						oImportedCounter.LinkedNode = null;
					}

					NodeControl.DeleteNode(oImportedCounter);
				}
			}

		}
		// end of method



		public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{

			try
			{
				// Variable Deklaration 
				CTreeNodeImportedCounter oImportedCounter = (CTreeNodeImportedCounter) oNodeToBeDeleted;

				//-------------------
				// It is a must to be done because exported counter treenode does not save the imported counter link
				// For that reason we have to set the "LinkedNode" property of "oImportedCounter" to null if not null
				// ---------------
				if (oImportedCounter.ImportedFrom != null)
				{
					// The exported counter does not save its link to this imported counter, so it
					// must be unlinked here.
					oImportedCounter.ImportedFrom.DelinkImportedCounter(oImportedCounter);			
				}

				// Unlike the bulk delete, deleting a single node also deletes its linked
				// counterpart, after first breaking the back link.
				if (oImportedCounter.LinkedNode != null)
				{
					oImportedCounter.LinkedNode.LinkedNode = null;					
					NodeControl.DeleteNode(oImportedCounter.LinkedNode);
					oImportedCounter.LinkedNode = null;					
				}
			}
			catch (Exception)
			{				
			}

			return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
		}

		public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
			
		}
		// end of method

		public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
		{
			bool bResult = base.OnUpdateOfToolTip(oCurrentNode);

			CTreeNodeImportedCounter oImportedCounter = (CTreeNodeImportedCounter) oCurrentNode;
			CTreeNodeExportedCounter oExportedCounter = null;
			CTreeNodeCounter oNodeLinkedCounter = null;
			// The tooltip is empty when there is no source counter or the source has no linked
			// counter.
			string sToolTip = "";


			oExportedCounter = oImportedCounter.ImportedFrom as CTreeNodeExportedCounter;
			if (oExportedCounter != null)
			{
				oNodeLinkedCounter = oExportedCounter.LinkedNode as CTreeNodeCounter;
				if (oNodeLinkedCounter != null)
				{
					sToolTip = oNodeLinkedCounter.ToString();					
				}
			}


			oCurrentNode.m_sToolTip = sToolTip;
			

			return bResult;
		}

	}
}
