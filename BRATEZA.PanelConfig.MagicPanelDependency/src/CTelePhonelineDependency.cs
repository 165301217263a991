using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// This is the TelePhonelineDependency Dependency Class. It handles all the requests passed  
    /// </summary>
    public class CTelePhonelineDependency : CModemDependency
    {

        #region Declarations

        private string m_sIPPresent;
        private string m_sisIPEnum;

        public int RemoteConnectionSubNumber
        {
            get
            {
                return 3;
            }
        }


        #endregion

        #region Constructor
        /// <summary>
        /// Constructor - initializes a new instance of this class.
        /// </summary>
        /// <param name="oEnv">
        /// Collection of pointers to multiple objects.
        /// </param>
        public CTelePhonelineDependency(IEnvironment oEnv) : base(oEnv)
        {
            this.m_sIPPresent = this.m_oEnv.GetResource(91453);
            this.m_sisIPEnum = this.m_oEnumList.GetDisplayValue("ST_YES");
        }
        #endregion

        #region VisibleCheck
        /// <summary>
        /// Should be called in OnBeforeAddition and OnLoadFromSavedFile function to hide the unwanted node which is inappropriate
        /// </summary>
        /// <param name="oCurrentNode">
        /// Currently selected node.
        /// </param>
        /// <param name="bLoadCheck">
        /// Checks whether the node is currently selected or loaded from the saved file.
        /// </param>
        public void VisibleCheck(IConfigurationNode oCurrentNode, bool bLoadCheck)
        {
            IConfigurationNode oCurrentNodeParent = oCurrentNode.m_oParent;

            if (oCurrentNodeParent != null)
            {
                if (oCurrentNodeParent.IsEqualTo(this.m_sIPPresent, this.m_sisIPEnum, true) && IsRemoteConnection(oCurrentNodeParent))
                {
                    if (!bLoadCheck)
                    {
                        oCurrentNode.m_oDefaultNode.Visible = false;
                    }
                    oCurrentNode.Visible = false;
                }
                else
                {
                    if (!bLoadCheck)
                    {
                        oCurrentNode.m_oDefaultNode.Visible = true;
                    }
                    oCurrentNode.Visible = true;
                }
            }
        }
        #endregion

        #region OnLoadFromSavedFile
        /// <summary>
        /// This function will be fired when a file is loaded or created 
        /// </summary>
        /// <param name="oCurrentNode">
        /// Currently selected node.
        /// </param>
        /// <returns>
        /// True if the function passes successfully else false.
        /// </returns>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            IConfigurationNode oParent = oCurrentNode.m_oParent;

            VisibleCheck(oCurrentNode, true);

            // A hidden line is moved to index 0 of its parent and unlinked from the tree, so no
            // stale tree node points back to it.
            if (!oCurrentNode.Visible && oParent != null)
            {
                oParent.m_oSubNodes.Remove(oCurrentNode);
                oParent.AddNode(oCurrentNode, 0);

                if (oParent.LinkedTreeNode != null && oCurrentNode.LinkedTreeNode != null)
                {
                    if (oParent.LinkedTreeNode.Nodes.Contains(oCurrentNode.LinkedTreeNode))
                    {
                        oParent.RemoveUiNode(oCurrentNode);

                        oCurrentNode.LinkedTreeNode.Tag = null;
                        oCurrentNode.LinkedTreeNode = null;
                    }
                }
            }
            return base.OnLoadFromSavedFile(oCurrentNode);
        }
        #endregion

        #region OnBeforeAddition
        /// <summary>
        /// This is the fired when a TPL / Modem is added to the tree
        /// </summary>
        /// <param name="oNewAddedNode">
        /// Newly added node.
        /// </param>
        /// <returns>
        /// True if the function passes successfully else false.
        /// </returns>
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            VisibleCheck(oNewAddedNode, false);
            return base.OnBeforeAddition(oNewAddedNode);
        }
        #endregion

        #region GetSubNumber

        /// <summary>
        /// Gets the SubNumber of the system based on input node.
        /// </summary>
        /// <param name="oCurrentNode">
        /// Currently selected node.
        /// </param>
        /// <returns>
        /// returns the sub number of the node.
        /// </returns>
        private int GetSubNumber(IConfigurationNode oCurrentNode)
        {
            int iSubNumber = 0;
            string sSubNumberProperty = m_oEnv.GetResource(20012);
            string sSubNumberValue = "";
            sSubNumberValue = oCurrentNode.GetPropertyValue(sSubNumberProperty);

            try
            {
                iSubNumber = int.Parse(sSubNumberValue);
            }
            catch (System.Exception)
            {
                iSubNumber = CBasicHelperClass.ConvertToInt(sSubNumberValue);
            }
            return iSubNumber;
        }

        /// <summary>
        /// Only a TRANSFER node with sub number 3 counts as a remote connection.
        /// </summary>
        public bool IsRemoteConnection(IConfigurationNode oCurrentNode)
        {
            bool bIsRemoteConnection = false;

            if (oCurrentNode.GetNodeName() == "TRANSFER")
            {
                bIsRemoteConnection = (GetSubNumber(oCurrentNode) == RemoteConnectionSubNumber);
            }
            return bIsRemoteConnection;
        }

        #endregion
    }
}
