/*
 * When a node handled by this dependency is added, ten child button nodes are created under it,
 * each stamped with one sub-number from a fixed list built once in the constructor. When the
 * node's SiNumber property changes, the new value is copied into every existing sub-node before
 * the base class processes the update. Both hooks return the base class's result; the addition
 * hook calls the base first, the update hook last.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CLogicalFBFDependency : CSingleLogicalClassDependency
    {
        /// <summary>
        /// Holds the ten sub-number strings in the order their children are inserted; filled by the
        /// constructor and read by index in OnAfterAddition.
        /// </summary>
        private ArrayList m_oArrayList;
        private CCommonlyUsedResources m_oCommonResources;

        public CLogicalFBFDependency(IEnvironment oEnv)
            : base(oEnv)
        {
            m_oArrayList = new ArrayList();
            m_oCommonResources = CCommonlyUsedResources.GetInstance(m_oEnv);

            // Must run before OnAfterAddition, which reads this list at indexes 0 through 9.
            GetButtonNodesProperties(m_oArrayList);
        }

        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            bool bRetVal = base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode,
                                                oDragDropEffects);

            // The bound of 10 matches the ten entries added in GetButtonNodesProperties; changing
            // one without the other either indexes past the list's end or leaves entries unused.
            for (int i = 0; i < 10; i++)
            {
                // Creating the button node from the default nodes table of the Environment
                IConfigurationNode objButtonNode =
                            m_oEnv.NodeCreator.CreateNode(m_oEnv.m_oDefaultNodesTable["FBF_LEDORBUTTON"]);

                // Child i gets entry i, so the first child gets "2" and the last gets "112".
                objButtonNode.SetPropertyValue(m_oCommonResources.SubNumber, m_oArrayList[i].ToString());

                // Use the CAddition object to create the node and add it to the tree
                m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

                // pass false here to disable the duplication of tree node from created
                // tree node being created here.
                m_oAddition.AddNodes(oNewAddedNode, oNewAddedNode.LinkedTreeNode,
                                     objButtonNode, i, DragDropEffects.None, false);
            }
            return bRetVal;
        }

        private void GetButtonNodesProperties(ArrayList oListToAdd)
        {
            oListToAdd.Add("2");
            oListToAdd.Add("4");
            oListToAdd.Add("6");
            oListToAdd.Add("7");
            oListToAdd.Add("100");
            oListToAdd.Add("101");
            oListToAdd.Add("103");
            oListToAdd.Add("107");
            oListToAdd.Add("110");
            oListToAdd.Add("112");
        }

        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode,
                                                  TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            int iSiIndex = oCurrentNode.GetPropertyPosition(m_oCommonResources.SiNumber);
            string strNewValue = oCurrentNode.GetPropertyValue(m_oCommonResources.SiNumber);
            
            // Compares against the old value at the same property position; if the SiNumber is
            // unchanged, the sub-nodes are left alone.
            if (oOldProperties[iSiIndex].ToString() != strNewValue)
            {
                // Each sub-node is treated as a CExportableSi and given the parent's new SiNumber,
                // keeping the children in step with the parent.
                foreach (IConfigurationNode objNode in oCurrentNode.m_oSubNodes)
                {
                    ((CExportableSi)objNode).SetPropertyValue(m_oCommonResources.SiNumber, strNewValue);
                }
            }
            return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
        }
    }
}
