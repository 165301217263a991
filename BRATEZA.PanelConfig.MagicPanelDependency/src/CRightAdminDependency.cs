/*
 * Replaces a panel's rights-management LEVEL nodes with nodes read from a rights XML file chosen
 * by environment mode and the panel's country. SetRightsAccordingToCountry builds the path, falls
 * back to the generic file when the country file is missing, and reads the nodes through
 * CXMLReadWrite. It then hands them to UpdateRights. UpdateRights force-deletes the existing LEVEL
 * children and adds the new ones with the progress bar suppressed. It also restores expansion
 * states by position and marks the configuration as changed.
 */
using System;
using System.Linq;
using System.IO;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CRightAdminDependency : CNodeDependency
    {
        #region Private Data Members
        private TreeView m_oTreeView;
        private CDeletion m_oDeletion;
        private CCommonlyUsedResources m_oCommonResources;
        /// <summary>
        /// Returns a path without an extension, and callers append ".xml" or
        /// ".&lt;country&gt;.xml". Standalone mode uses CountrySpecific_48, networked 2.1-and-above
        /// panels use CountrySpecific_59, and other networked panels use CountrySpecific.
        /// </summary>
        private String FileName
        {
            get
            {
                if (!m_oEnv.NetworkedMode)
                {
                    return m_oEnv.m_sDefaultXMLFile + "CountrySpecific_48\\" + "Rights";
                }
                else if (m_oEnv.IsPanel_2_1_And_Above)
                {
                    return m_oEnv.m_sDefaultXMLFile + "CountrySpecific_59\\" + "Rights";
                }
                else
                {
                    return m_oEnv.m_sDefaultXMLFile + "CountrySpecific\\" + "Rights";
                }
            }
        }
        /// <summary>
        /// Filled once in the constructor from environment resources.
        /// </summary>
        private String m_sId = "";
        private String m_sTarget = "";
        private String m_sType = "";
        private String m_sAction = "";
        private String m_sOn = "";
        private String m_sOff = "";
        #endregion


        #region Constructor
        public CRightAdminDependency(IEnvironment oEnv)
            : base(oEnv)
        {
            // The addition, tree view and deletion objects fetched here are reused by every
            // UpdateRights call.
            m_oAddition = m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition;
            this.m_oTreeView = (TreeView)this.m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);
            this.m_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
            m_oCommonResources = CCommonlyUsedResources.GetInstance(oEnv);
            m_sId = m_oEnv.GetResource((Int32)CResourcesKeys.Id);
            m_sTarget = m_oEnv.GetResource((Int32)CResourcesKeys.RightAdmin_Rights_Target);
            m_sType = m_oEnv.GetResource((Int32)CResourcesKeys.RightAdmin_Rights_Type);
            m_sAction = m_oEnv.GetResource((Int32)CResourcesKeys.RightAdmin_Rights_Action);
            m_sOn = m_oEnv.GetResource((Int32)CResourcesKeys.RightAdmin_Rights_On);
            m_sOff = m_oEnv.GetResource((Int32)CResourcesKeys.RightAdmin_Rights_Off);

        }
        #endregion

        #region Implementation of the CNodeDependency
        public override Boolean OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            return base.OnLoadFromSavedFile(oCurrentNode);
        }


        #endregion

        #region Public Methods
        public void SetRightsAccordingToCountry(CTreeNodePanel oPanelNodeInquestion, Boolean bRefreshTreeView, Boolean bRemoteKeyPad)
        {
            IConfigurationNode oRightAdmin = null;
            CXMLReadWrite oXMLReadWrite = m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite) as CXMLReadWrite;
            System.Collections.ArrayList oNodes = new System.Collections.ArrayList();
            // UpdateRights is always called with false for its remote keypad flag here, so new
            // levels go through the addition object and get tree nodes.
            String country = this.m_oExtdHelperClass.GetSaveValue(m_oCommonResources.Country, (IConfigurationNode)oPanelNodeInquestion);
            // For example, country "DE" gives <FileName>.DE.xml, and if that file does not exist,
            // <FileName>.xml is read instead.
            String sFileName = this.FileName + "." + country + ".xml";

            if (!System.IO.File.Exists(sFileName))
            {
                sFileName = this.FileName + ".xml";
            }

            // If the RightsManagement getter throws, the panel is treated as having no rights node
            // and nothing is changed.
            try
            {
                oRightAdmin = oPanelNodeInquestion.RightsManagement;
            }
            catch (Exception)
            {
                oRightAdmin = null;
            }
            if (oRightAdmin != null)
            {
                // If the read fails or yields no nodes, the existing levels are kept as they are.
                if (oXMLReadWrite.ReadSetOfNodes(oRightAdmin, oNodes, sFileName) && (oNodes.Count > 0))
                {
                    UpdateRights(oRightAdmin, oNodes, bRefreshTreeView, false);
                }
            }
        }
        #endregion

        private void UpdateRights(IConfigurationNode oRightsAdmin, System.Collections.ArrayList oLevelsList, Boolean bRefreshTreeView, Boolean bRemoteKeyPad)
        {
            int iIterator = 0;
            Boolean bToShowProgressBar = this.m_oAddition.m_bToShowProgressBar;
            System.Collections.ArrayList arrExpandFlags = new System.Collections.ArrayList();
            IConfigurationNode oLevelNode = null;
            // The tree is only batched when it will be refreshed, and EndUpdate below is guarded
            // by the same condition.
            if (!bRemoteKeyPad && bRefreshTreeView)
            {
                this.m_oTreeView.BeginUpdate();
            }
            // The index only advances past non-LEVEL children, so the loop ends only if
            // ForcedDeleteNode removes the child from oRightsAdmin. For example, with [LEVEL, X,
            // LEVEL], index 0 is deleted, X is then skipped, and the last LEVEL is deleted at
            // index 1.
            while (iIterator < oRightsAdmin.m_iNoOfSubNodes)
            {
                oLevelNode = oRightsAdmin.GetNode(iIterator);
                if (oLevelNode.GetNodeName() == "LEVEL")
                {
                    if (!bRemoteKeyPad && oLevelNode.LinkedTreeNode != null)
                    {
                        // Expansion states are recorded in LEVEL order, and only for levels that
                        // have a tree node.
                        arrExpandFlags.Add(oLevelNode.LinkedTreeNode.IsExpanded);
                    }
                    this.m_oDeletion.ForcedDeleteNode(oLevelNode, oLevelNode.LinkedTreeNode);
                    
                }
                else
                {
                    iIterator++;
                }
            }
            // The progress bar is suppressed for the bulk add, and the saved flag is restored
            // right after.
            this.m_oAddition.m_bToShowProgressBar = false;
            if (bRemoteKeyPad)
            {
                // This path only links data nodes, adding each level and setting its parent, and
                // creates no tree nodes.
                foreach (object oLevelNodeToBeAdded in oLevelsList)
                {
                    oRightsAdmin.AddNode((IConfigurationNode)oLevelNodeToBeAdded);
                    ((IConfigurationNode)oLevelNodeToBeAdded).m_oParent = oRightsAdmin;
                    
                }
            }
            else
            {
                foreach (object oLevelNodeToBeAdded in oLevelsList)
                {
                    // Each level is appended at the current child count, so the file order is
                    // kept.
                    this.m_oAddition.AddNodes(oRightsAdmin, oRightsAdmin.LinkedTreeNode, (IConfigurationNode)oLevelNodeToBeAdded, oRightsAdmin.m_iNoOfSubNodes, DragDropEffects.None, false, false);	
                }
                
                
            }

            this.m_oAddition.m_bToShowProgressBar = bToShowProgressBar;
            if (!bRemoteKeyPad)
            {
                if (bRefreshTreeView)
                {
                    this.m_oTreeView.EndUpdate();

                }
                if (!bRemoteKeyPad & bRefreshTreeView)
                { 
                iIterator = 0;
                // The i-th new LEVEL expands if the i-th recorded flag is true, and levels beyond
                // the recorded count stay collapsed. For example, flags [true, false] with three
                // new levels expand only the first.
                foreach (IConfigurationNode oIddLevelNode in oRightsAdmin.m_oSubNodes)
                {
                    if (oIddLevelNode.GetNodeName() == "LEVEL")
                    {
                        if (iIterator < arrExpandFlags.Count)
                        {
                            if ((Boolean)arrExpandFlags[iIterator])
                            {
                                oIddLevelNode.LinkedTreeNode.Expand();
                            }
                        }
                        iIterator++;	
                    }
                }
                }
            }
            // Reached on every path through UpdateRights, so the configuration counts as modified
            // even if no level was added.
            this.m_oEnv.m_bConfigFileChanged = true;
    }
    }
}
