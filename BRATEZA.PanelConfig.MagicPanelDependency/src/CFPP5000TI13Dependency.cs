using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// <para>Description		: This file contains the class CFPP5000TI13Dependency.</para>
    /// </summary>
    internal class CFPP5000TI13Dependency : CSensorDependency
    {
        private CCommonlyUsedResources m_oCommonlyUsedResources = null;

        /// <summary>
        /// Constructor of CFPP5000TI13Dependency
        /// </summary>
        /// <param name="oEnv">EnvironmentClass object</param>
        public CFPP5000TI13Dependency(CEnvironmentClass oEnv)
            : base(oEnv)
        {
            m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(this.m_oEnv);
            // The base constructor may already have set the addition object; it is fetched from
            // the environment only when still null.
            if (m_oAddition == null)
                m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
        }

        #region Addition Dependency
        /// <summary>
        /// Clears the Si number on the battery node while placing TI-13
        /// </summary>
        /// <param name="oNewAddedNode">CTreeNode of added node.</param>
        /// <param name="oNewAddedTreeNode">View node of added node.</param> 
        /// <param name="oDragDropEffects">DragDrop Effeact for Move</param>
        /// <returns>True or False</returns>
        public override bool OnAfterAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            // The base dependency runs first, and its result is what this method returns; the
            // reset below does not change it.
            bool flag = base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);

            // The battery node is looked up by its port property being "2"; when no such node
            // exists nothing is reset and the base result is returned unchanged.
            CTreeNode oPanelNode = oNewAddedNode.GetNode("BATTERY", CommonlyUsedResources.Port, "2");
            if (oPanelNode != null)
            {
                // Setting the Si number to "0" is followed by a display name refresh so the tree
                // shows the cleared value.
                oPanelNode.SetPropertyValue(CommonlyUsedResources.SiNumber, "0");
                DependencyManager.UpdateDisplayNameOfNode(oPanelNode, oPanelNode.LinkedTreeNode);
            }

            return flag;
        }
        #endregion

        #region Copy & Paste Dependency

        /// <summary>
        /// Clears the Si number on the battery node and deletes connected lines while copying TI-13
        /// </summary>
        /// <param name="oCopiedNode">CTreeNode of added node.</param>
        /// <param name="oCopiedTreeNode">View node of added node.</param> 
        /// <returns>True or False</returns>
        public override bool OnCopyOfMainNode(CTreeNode oCopiedNode, TreeNode oCopiedTreeNode)
        {
            bool isDependencySuccessful = base.OnCopyOfMainNode(oCopiedNode, oCopiedTreeNode);
            CTreeNode oPanelNode = oCopiedNode.GetNode("BATTERY", CommonlyUsedResources.Port, "2");
            if (oPanelNode != null)
            {
                oPanelNode.SetPropertyValue(CommonlyUsedResources.SiNumber, "0");
                DependencyManager.UpdateDisplayNameOfNode(oPanelNode, oPanelNode.LinkedTreeNode);
            }

            List<CTreeNode> oConnectedLineList = new List<CTreeNode>();
            // Connected lines are collected first and deleted afterwards, so the tree is not
            // changed while it is being searched.
            m_oHelperClass.GetAllOfSpecificName(oConnectedLineList, oCopiedNode, "CONNECTED_LINE", true);
            if (oConnectedLineList.Count > 0)
            {
                CDeletion oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);

                foreach (var oConnectedLine in oConnectedLineList)
                {
                    if (oConnectedLine != null)
                    {
                        try
                        {
                            // Any exception from the deletion dependencies is swallowed so that
                            // one failing line does not stop the remaining lines from being
                            // removed.
                            NodeControl.CallAllDeletionDependencies(oConnectedLine, oConnectedLine.LinkedTreeNode);
                        }
                        catch (Exception)
                        {
                        }

                        // Forced deletion runs even when the dependency callbacks above threw, so
                        // a copied module never keeps its connected lines.
                        oDeletion.ForcedDeleteNode(oConnectedLine, oConnectedLine.LinkedTreeNode);
                    }
                }
            }

            return (isDependencySuccessful);
        }
        #endregion

        #region Save Depedency

        /// <summary>
        /// Sets aux power value In module 63482 and 63483 resource
        /// </summary>
        /// <param name="oCurrentNode">CTreeNode of added node.</param>
        /// <param name="oCurrentTreeNode">View node of added node.</param> 
        /// <returns>True or False</returns>
        public override bool OnSave(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            bool flag = base.OnSave(oCurrentNode, oCurrentTreeNode);
            
            // This is required because in panel 2.7 onwards aux power will not get copied from base control panel.
            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                List<CTreeNode> oNodeList = new List<CTreeNode>();
                
                // The search passes false where the connected-line search passes true; the two
                // searches differ only in that flag and the name they match.
                m_oHelperClass.GetAllOfSpecificName(oNodeList, oCurrentNode, "AUXPOWER_BCMB", false);

                foreach (CTreeNode oAuxPowerNode in oNodeList)
                {
                    // Only port "1" feeds resource 63482; every other port value, including an
                    // empty or missing one, writes resource 63483, so with several such ports the
                    // last one in list order wins.
                    if (oAuxPowerNode.GetPropertyValue(CommonlyUsedResources.Port) == "1")
                    {
                        // The value is read from each aux power node under resource 90917 and
                        // written onto the module node itself.
                        oCurrentNode.SetPropertyValue(this.m_oEnv.GetResource(63482), oAuxPowerNode.GetPropertyValue(this.m_oEnv.GetResource(90917)));
                    }
                    else
                    {
                        oCurrentNode.SetPropertyValue(this.m_oEnv.GetResource(63483), oAuxPowerNode.GetPropertyValue(this.m_oEnv.GetResource(90917)));
                    }
                }
            }
            
            return flag;
        }
        #endregion
    }
}
