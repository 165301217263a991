using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Class CGroundFaultDependency
    /// </summary>
    public class CGroundFaultDependency : CGroundDependency
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CGroundFaultDependency"/> class.
        /// </summary>
        /// <param name="Env">The env.</param>
        public CGroundFaultDependency(IEnvironment Env)
            : base(Env)
        {
            // Makes hidden ground-fault nodes count in uniqueness checks, which enables the
            // TI13_BCMB renumbering in the base class.
            m_bIncludeNonVisibleNodesInChecks = true;
        }

        /// <summary>
        /// Assigns the label.
        /// </summary>
        /// <param name="oNewAddedNode">The o new added node.</param>
        private void AssignLabel(IConfigurationNode oNewAddedNode)
        {
            IConfigurationNode oParentNode = oNewAddedNode.m_oParent;
            // Labels are set only under LSN1500_MODULE, with separate texts for visible and hidden
            // nodes.
            if (oParentNode != null && oParentNode.GetNodeName() == "LSN1500_MODULE")
            {
                var No = "";

                if (oNewAddedNode.Visible)
                    No = m_oEnv.GetResource(87551);
                else
                    No = m_oEnv.GetResource(87552);

                oNewAddedNode.SetPropertyValue(m_oEnv.GetResource(20003), No);
            }
        }


        /// <summary>
        /// Resets the Si number when the sub number is 4
        /// </summary>
        public void ReSetSiNumber(IConfigurationNode oNodeInQuestion)
        {
            var iSub = 0;
            int iSi;
            try
            {
                // Parse failure falls back to ConvertToInt, which accepts values int.Parse
                // rejects.
                iSi = int.Parse(oNodeInQuestion.GetPropertyValue(m_oEnv.GetResource(20005)));
            }
            catch (Exception)
            {
                iSi = CBasicHelperClass.ConvertToInt(oNodeInQuestion.GetPropertyValue(m_oEnv.GetResource(20005)));
            }
            try
            {
                iSub = int.Parse(oNodeInQuestion.GetPropertyValue(m_oEnv.GetResource(20016)));
            }
            catch (Exception)
            {
                iSub = CBasicHelperClass.ConvertToInt(oNodeInQuestion.GetPropertyValue(m_oEnv.GetResource(20016)));
            }

            // Sub number 4 forces SiNumber "0"; the file is marked changed only when a value was
            // actually altered.
            if (iSub == 4 && iSi != 0)
            {
                oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20005), "0");
                m_oEnv.m_bConfigFileChanged = true;
            }
        }

        /// <summary>
        /// Called on load from saved file.
        /// </summary>
        /// <param name="oCurrentNode">The o current node.</param>
        /// <returns>System.Boolean.</returns>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
             base.OnLoadFromSavedFile(oCurrentNode);
            // Runs after base load so loaded data is corrected and flagged as changed.
            ReSetSiNumber(oCurrentNode);

            return true;
        }



        /// <summary>
        /// Called when [before addition].
        /// </summary>
        /// <param name="oNewAddedNode">The o new added node.</param>
        /// <returns>System.Boolean.</returns>
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            base.OnBeforeAddition(oNewAddedNode);
            // Reset before labelling; base results are ignored and the method always returns true.
            ReSetSiNumber(oNewAddedNode);
            AssignLabel(oNewAddedNode);

            return true;
        }


        /// <summary>
        /// Called when [addition].
        /// </summary>
        /// <param name="oNewAddedNode">The o new added node.</param>
        /// <param name="oNewAddedTreeNode">The o new added tree node.</param>
        /// <returns>System.Boolean.</returns>
        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            base.OnAddition(oNewAddedNode, oNewAddedTreeNode);

            return true;
        }
    }
}
