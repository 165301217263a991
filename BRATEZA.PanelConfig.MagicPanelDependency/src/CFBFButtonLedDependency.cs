using System;
using System.Collections.Generic;
using System.Windows.Forms;


using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;



namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Class to handle dependencies of Fittable and Actuatable LED.
	/// </summary>
	public class CFBFButtonLedDependency : CExportableSIDependency
	{
		/// <summary>
		/// Handler for common resources of panel configurator.
		/// </summary>
		private CCommonlyUsedResources m_oResources;
        /// <summary>
        /// This Reference has been added for export.
        /// </summary>
        private CMagicPanelSpecificHelperClass m_oHelper;
        /// <summary>
        /// Helper Class to do replication
        /// </summary>
        private CReplicationOfMiscSis m_oReplicationHelper;

        /// <summary>
        /// FBF Helper class to handle additional actions
        /// </summary>
        private CFBFCityTieHelper m_oFBFHelper;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="oEnv">The Environment</param>
        public CFBFButtonLedDependency(IEnvironment oEnv)
			: base(oEnv)
		{
			m_oResources = CCommonlyUsedResources.GetInstance(m_oEnv);

            m_oHelper = CMagicPanelSpecificHelperClass.Instance;
            m_oReplicationHelper = new CReplicationOfMiscSis(m_oEnv);
            m_oFBFHelper = new CFBFCityTieHelper(m_oEnv);
		}

		#region Overriden Methods
		/// <summary>
		/// Override Method for , update DisplayName
		/// </summary>
		/// <param name="oCurrentNode">Reference of the node</param>
		/// <param name="oCurrentTreeNode">Reference of the node for which the name is being updated</param>
		/// <returns>true if it has taken any action</returns>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			string sData = string.Empty;
			string sSubNumber = oCurrentNode.GetPropertyValue(m_oResources.SubNumber);

			// Sub-numbers 0 to 7 are named Button and higher ones LED. The displayed number is the
			// raw property text, so an unparsable value still appears as typed.
			if (CBasicHelperClass.ConvertToInt(sSubNumber) <= 7)
			{
				sData = "Button";
			}
			else
			{
				sData = "LED";
			}

			// FAT entries are named Button up to sub-number 11, overriding the LED name the
			// general rule gives for 8 to 11. For example, FAT sub-number 9 shows as "Button - 9",
			// while the same number on an FBF entry shows as "LED - 9".
			if (oCurrentNode.GetNodeName() == "FAT_LEDORBUTTON" 
				&& CBasicHelperClass.ConvertToInt(sSubNumber) <= 11)
			{
				sData = "Button";
			}

			oCurrentNode.m_sDisplayName = sData + " - " + sSubNumber;

			return base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);			
		}

		/// <summary>
		/// Override Method to get the count of availablity of Fittable LED
		/// </summary>
		/// <param name="oBelow">Reference of the eariier Node</param>
		/// <param name="oNodeToAdd">Reference of the Node which will be added newly after this node</param>
		/// <param name="oAllNodesOfTheSameType">Reference of all the nodes of same type</param>
		/// <param name="oAllNodesOfTheSameName">Reference of all the nodes with same name</param>
		/// <param name="oAlreadyAddedNodes">Reference of nodes which are already added previously</param>
		/// <returns>count of nodes available to add new nodes after the oBelow node</returns>
		public override int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, System.Collections.ArrayList oAlreadyAddedNodes)
        {
            int iAvail = int.MinValue;
            if (oBelow.GetNodeName() == "FBF_LEDORBUTTON" || oBelow.GetNodeName() == "FAT_LEDORBUTTON")
            {

                int iSubNumber = CBasicHelperClass.ConvertToInt(oBelow.GetPropertyValue(m_oEnv.GetResource(20012)));
                // Only sub-numbers 100 and 101 leave the result at int.MinValue; any other
                // sub-number under an LED or button node gives 0 available slots, so nothing can
                // be added after it.
                if (iSubNumber < 100 || iSubNumber > 101)
                {
                    iAvail = 0;
                }
            }
            else
            {
                iAvail = int.MinValue;
            }

            return iAvail;
        }

		/// <summary>
		/// Override Method to do work on Loading EQ from XML file
		/// </summary>
		/// <param name="oCurrentNode">Reference of the node which is getting loaded</param>
        /// <returns>False if is any loading error in between</returns>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
		{
            IConfigurationNode oParent = oCurrentNode.m_oParent;
            // A loaded entry takes over the SI number of its owning item. This runs before the
            // type check below, so the check sees the inherited number.
            oCurrentNode.SetPropertyValue(m_oResources.SiNumber, oParent.GetPropertyValue(m_oResources.SiNumber));

            try
            {
                CTreeNodePanel oTheSelectedNode = null;

                // A failing lookup or type check during load is swallowed, so one entry cannot
                // stop the file from loading and the base load handler is always reached.
                oTheSelectedNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "PANEL", true);

                if (oTheSelectedNode != null)
                {
                    oTheSelectedNode.CheckForSiType(oCurrentNode, string.Empty, string.Empty, true, false, true);
               }
            }
            catch (Exception)
            {
            }
			return base.OnLoadFromSavedFile(oCurrentNode);
		}

		/// <summary>
		/// Method to do actions, if the new Node is being added to panel
		/// </summary>
		/// <param name="oNewAddedNode">Reference of newly added node</param>
		/// <param name="oNewAddedTreeNode">Reference of the tree node</param>
		/// <returns>true, if it has done any work, false, if there is any error in process</returns>
        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            IConfigurationNode oParent = oNewAddedNode.m_oParent;
            // A newly added entry takes over the SI number of its owning item. The parent is
            // expected to be set, otherwise this dereference fails.
            oNewAddedNode.SetPropertyValue(m_oResources.SiNumber, oParent.GetPropertyValue(m_oResources.SiNumber));

            return base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
        }

		/// <summary>
		/// Method to do additional actions, if the new Node is added to panel
		/// </summary>
		/// <param name="oNewAddedNode">Reference of newly added node</param>
		/// <param name="oNewAddedTreeNode">Reference of the tree node</param>
		/// <param name="oDragDropEffects">DropEffects, if additional are done by dragging and dropping</param>
		/// <returns>true, if it has done any work, false, if there is any error in process</returns>
        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            // The base result is ignored and true is always returned.
            base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);

            // Only FAT entries on panels of version 2.17 and above refresh the panel's type checks
            // after addition.
            if (m_oEnv.IsPanel_2_17_And_Above)
            {
                if (oNewAddedNode.GetNodeName() == "FAT_LEDORBUTTON")
                {
                    CTreeNodePanel oTheSelectedNode = CExtendedHelperClass.SetSelectedTreeNode(oNewAddedNode, "PANEL", true) as CTreeNodePanel;
                    if (oTheSelectedNode != null)
                    {
                        oTheSelectedNode.CheckForSiType(oNewAddedNode, string.Empty, string.Empty, true, false, true);
                    }
                }
            }

            return true;
        }

		/// <summary>
		/// Method to do actions , if this node is being deleted
		/// </summary>
		/// <param name="oNodeToBeDeleted">Reference of the node to be deleted</param>
		/// <param name="oTreeNodeToBeDeleted">Reference of the tree node to be deleted</param>
		/// <returns>true, if  it has taken any value action , false , if the operation is aborted</returns>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            // The panel tree node is looked up before the exported link is deleted, so the type
            // check below runs against the panel the deleted entry belonged to.
            CTreeNodePanel oTheSelectedNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, "PANEL", true);

            if (m_oEnv.NetworkedMode)
            {
                // The cast to CExportableSi throws for a node of any other type, which aborts the
                // deletion before the base handler runs.
                CExportedSi oExportedSi = ((CExportableSi)oNodeToBeDeleted).LinkedNode as CExportedSi;
                if (oExportedSi != null)
                {
                    // In networked mode the linked exported entry is removed together with this
                    // one, so no exported entry outlives its source.
                    NodeControl.DeleteNode(oExportedSi);
                }
            }

            try
            {
                // This runs outside the networked check, so the type check is refreshed on every
                // deletion. Any failure, including a null panel node, is swallowed so the base
                // deletion still runs.
                oTheSelectedNode.CheckForSiType(oNodeToBeDeleted, string.Empty, string.Empty, false, true, true);
            }
            catch (Exception)
            {
            }

            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }
		#endregion
	}
}
