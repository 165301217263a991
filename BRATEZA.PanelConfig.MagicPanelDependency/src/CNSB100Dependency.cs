/*
 * Keeps the physical address stored on the RAS child of an NSB node in step with the node's
 * relays. On save, the address is copied from the first child node. After a change to the
 * main-relay property, it is copied from the first NSB_RELAY whose position is 1. Both paths write
 * the same RAS property (resource 62466) and ignore any exception.
 */
using BRATEZA.PanelConfig.Common;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// NSB Dependency
    /// </summary>
    public class CNSB100Dependency : CSensorDependency
    {
        #region constructor

        /// <summary>
        /// CNSB100Dependency
        /// </summary>
        public CNSB100Dependency(IEnvironment Env)
            : base(Env)
        {
        }
        #endregion 
        /// <summary>
        /// OnSave
        /// </summary>
        public override bool OnSave(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // Any failure while copying the address is ignored, so saving is never blocked here;
            // base.OnSave below runs in every case and its result is returned.
            try
            { 
                // The SPI is taken by position, not by name: whatever child sits at index 0
                // supplies the address.
                IConfigurationNode oSPI = oCurrentNode.GetNode(0);               
                IConfigurationNode oRAS = oCurrentNode.GetNode("RAS");

                // Both nodes must exist; if either is missing, the RAS address is left as it was.
                if (oSPI != null && oRAS != null)
                {
                    string sAddress = CMagicPanelSpecificHelperClass.GetPhysicalAddress(oSPI, m_oEnv);

                    oRAS.SetPropertyValue(m_oEnv.GetResource(62466), sAddress);
                }
            }
            catch (Exception)
            {
                //Ignore exception if anything is wrong.
            }
            return base.OnSave(oCurrentNode, oCurrentTreeNode);
        }

        /// <summary>
        /// OnUpdateOfProperties
        /// </summary>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            bool bReturnVal = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            
            // The RAS update only runs when the base handling accepted the change; a false result
            // is passed straight back.
            if (bReturnVal)
            {
                try
                {
                    int iMainRelay = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20011));
                    // Acts only when the main-relay property exists (position not -1) and its new
                    // value differs from the entry at the same index in oOldProperties, e.g. old
                    // "1" and new "2".
                    if ((-1 != iMainRelay) && (oCurrentNode.GetPropertyValue(iMainRelay) != oOldProperties[iMainRelay].ToString()))
                    {
                        IConfigurationNode oRAS = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "RAS",false);
                        if (oRAS != null)
                        {
                            IConfigurationNode oMainControlRelay = null;
                            List<IConfigurationNode> oNSB_RELAYList = new List<IConfigurationNode>();
                            // Collects the NSB_RELAY nodes below the current node; the loop keeps
                            // the first one whose position property equals "1", and if none
                            // matches the RAS address is not touched.
                            m_oHelperClass.GetAllOfSpecificName(oNSB_RELAYList, oCurrentNode, "NSB_RELAY", false);
                            foreach (IConfigurationNode oRelay in oNSB_RELAYList)
                            {
                                IConfigurationNode oNSBRelay = oRelay;
                                if (oNSBRelay.GetPropertyValue(m_oEnv.GetResource(20016)) == (1).ToString())
                                {
                                    oMainControlRelay = oNSBRelay;
                                    break;
                                }
                            }

                            if (oMainControlRelay != null)
                            {
                                string sAddress = CMagicPanelSpecificHelperClass.GetPhysicalAddress(oMainControlRelay, m_oEnv);

                                oRAS.SetPropertyValue(m_oEnv.GetResource(62466), sAddress);
                            }
                        }
                    }          
                }
                catch
                {
                    //Ignore exception if anything is wrong.
                }
            }
            return bReturnVal;
        }
 
    }
}
