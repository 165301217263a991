/*
 * Handles configuration events for a sensor node whose city tie address property (resource 60909)
 * holds MP_SI_CITYTIE.*.*, MP_SI_INVALID.*.*, or a dotted address that CFBFCityTieHelper resolves
 * to a physical node. Copying a node resets its address to the invalid value. In networked mode, a
 * property update that changes the address or the SI number goes through UpdateProperties. That
 * method exports or imports city ties and button settings, or removes button export, depending on
 * the kind of address and on whether the physical node lies in the same network. Tooltip updates
 * compare the address's SI number with the panel's city ties and show either the mapped physical
 * node or an invalid-address text.
 */
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;
using System.Collections;
using System;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CFBF100Dependency : CSensorDependency
    {
        #region Variables

        private readonly CFBFCityTieHelper m_oFBFHelper;

        private readonly CEnumsTranslater m_oEnumsTranslator;

        private readonly CCommonlyUsedResources m_oCommonResources;

        private readonly string m_sCityTieAddressProp;

        #endregion


        #region methods

        public CFBF100Dependency(IEnvironment oEnv)
            : base(oEnv)
        {
            m_oFBFHelper = new CFBFCityTieHelper(m_oEnv);
            m_oEnumsTranslator = new CEnumsTranslater(m_oEnv);
            m_oCommonResources = CCommonlyUsedResources.GetInstance(m_oEnv);
            m_sCityTieAddressProp = m_oEnv.GetResource(60909);
        }

        public override bool OnCopy(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
        {

            // The copy starts with the invalid address so it does not keep the original node's
            // city tie mapping; the base copy runs afterwards.
            oCopiedNode.SetPropertyValue(m_oEnv.GetResource(60909), "MP_SI_INVALID.*.*");
            return base.OnCopy(oCopiedNode, oCopiedTreeNode);

        }

        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            // Base handling runs first and its result is returned unchanged; the city tie work
            // below only happens in networked mode.
            bool bUpdate = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

            if (m_oEnv.NetworkedMode == true)
            {
                // retrieve the current address
                string sNewAddress = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(60909));
                // get the old address
                string sOldAddress = oOldProperties[oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(60909))].ToString();

                // get the current si number from current node
                var sNewSINumber = oCurrentNode.GetPropertyValue(CommonlyUsedResources.SiNumber);
                // get the previous si number
                if (oOldProperties[oCurrentNode.GetPropertyPosition(CommonlyUsedResources.SiNumber)].ToString() != sNewSINumber)
                {
                    // update si buttons export/import, when the si number changed
                    UpdateProperties(oCurrentNode, sNewAddress, sOldAddress);
                }

                if (sNewAddress != sOldAddress)
                {
                    // Update properties
                    UpdateProperties(oCurrentNode, sNewAddress, sOldAddress);
                }
            }


            return bUpdate;
        }

        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            // retrieve address prop
            base.OnUpdateOfToolTip(oCurrentNode);
            var bAddressChanged = false;

            var sAddress = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(60909));
            string sToolTipText = "";
            // The second dot-separated segment is taken as the SI number; for MP_SI_CITYTIE.*.*
            // this gives *.
            var sSiNumber = sAddress.Split('.')[1];
            if (sAddress != "MP_SI_CITYTIE.*.*" && sAddress != "MP_SI_INVALID.*.*")
            {
                //Get the node pointing to cityties
                var oNetworkNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK", true) as CTreeNodeNetwork;
                var oListOfCityTies = new List<IConfigurationNode>();
                var cityTies = oNetworkNode.PanelNode.GetNodeNameList("CITYTIE");
                var ctie = oNetworkNode.PanelNode.GetNodeNameList("CTie");
                // Candidates are the used-SI entries whose SiType is MP_SI_CITYTIE, plus the
                // panel's CITYTIE and CTie nodes.
                m_oHelperClass.GetAllOfSpecificProperty(oListOfCityTies, oNetworkNode.UsedSisAdmin, "USED_SI", m_oCommonResources.SiType, "MP_SI_CITYTIE", false, false);
                if (cityTies != null && cityTies.Count > 0)
                {
                    oListOfCityTies.AddRange(cityTies);
                }
                if (ctie != null && ctie.Count > 0)
                {
                    oListOfCityTies.AddRange(ctie);
                }
                //find out the city tie object
                IConfigurationNode oPhysicalNodeInMapping = m_oFBFHelper.GetPhysicalNode(sAddress, oNetworkNode);
                //check every city tie in the map 
                foreach (var tieObject in oListOfCityTies)
                {
                    //if matching,stop searching from current node
                    if (tieObject.GetPropertyValue(m_oCommonResources.SiNumber) == sSiNumber)
                    {
                        bAddressChanged = false;
                        break;
                    }

                    //Address didnt match city tie controlled by panel,change the tool tip here
                    bAddressChanged = true;
                }
                //no city ties found in the panel
                if (oListOfCityTies.Count == 0)
                {
                    bAddressChanged = true;
                }

                //Display the parent node info when a conflict occurs while copying an address
                CTreeNode.ShowParentInfoInDisplayName = true;
                CTreeNode.ShowNodeInfoInDisplayName = true;
                // With no matching city tie, the tooltip uses resource 80909, the same text shown
                // for the invalid address.
                if (bAddressChanged)
                {
                    sToolTipText = m_oEnv.GetResource(80908) + " : " + m_oEnv.GetResource(80909);
                    oCurrentNode.m_sToolTip = sToolTipText;
                }
                else
                {
                    // Display flow logic symbol as tooltip
                    if (oPhysicalNodeInMapping != null)
                    {
                        sToolTipText = m_oEnv.GetResource(80908) + " : " + oPhysicalNodeInMapping.ToString();
                        oCurrentNode.m_sToolTip = sToolTipText;
                    }
                }

                CTreeNode.ShowParentInfoInDisplayName = false;
                CTreeNode.ShowNodeInfoInDisplayName = false;
            }

            // The two special addresses skip the search above and get fixed tooltip texts.
            if (sAddress == "MP_SI_CITYTIE.*.*")
            {
                sToolTipText = m_oEnv.GetResource(80908) + " : " + m_oEnv.GetResource(80910);
                oCurrentNode.m_sToolTip = sToolTipText;
            }
            else if (sAddress == "MP_SI_INVALID.*.*")
            {
                //The present address is invalid
                sToolTipText = m_oEnv.GetResource(80908) + " : " + m_oEnv.GetResource(80909);
                oCurrentNode.m_sToolTip = sToolTipText;
             }

            // Always reports true, whatever the base call returned.
            return true;
        }

        /// <summary>
        /// Handles three kinds of address: the not-tied value exports or imports all city ties and
        /// the buttons, a valid address compares networks, and the invalid value removes button
        /// export.
        /// </summary>
        private void UpdateProperties(IConfigurationNode oCurrentNode, string sNewAddress, string sOldAddress)
        {


            var sNoCitytie = "MP_SI_CITYTIE.*.*";
            //  New address is Not tied
            if (sNewAddress == sNoCitytie)
            {
                // MP-SI-CTie data mapping with siobject.
                m_oFBFHelper.ExportImportAllCityTies(oCurrentNode);
                m_oFBFHelper.ExportImportButtons(oCurrentNode, sNewAddress, sOldAddress);
            }
            else
                if (sNewAddress != "MP_SI_INVALID.*.*")
            {
                // Valid address
                //retrieve the node pointing to network node
                CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK", true);
                //retrieve the node objects where the Vsi mapping is returned
                CExportableSi oPhysicalNode = m_oFBFHelper.GetPhysicalNode(sNewAddress, oNetworkNode);

                // If the address resolves to no physical node, nothing is exported or removed.
                if (oPhysicalNode != null)
                {
                    CTreeNodeNetwork oPhysicalNodeScope = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oPhysicalNode, "NETWORK", true);

                    // Button settings are exported or imported only when the physical node sits
                    // under a different NETWORK node than the current one; within the same
                    // network, any button export is removed.
                    if (oNetworkNode == oPhysicalNodeScope)
                    {
                        // same network, no button export needed
                        m_oFBFHelper.RemoveButtonExport(oCurrentNode);
                    }
                    else
                    {
                        // Call export/import of button configuration Settings
                        m_oFBFHelper.ExportImportButtons(oCurrentNode, sNewAddress, sOldAddress);
                    }

                }
            }

            // if address is invalid
            if (sNewAddress == "MP_SI_INVALID.*.*")
            {
                m_oFBFHelper.RemoveButtonExport(oCurrentNode);
            }

        }
        #endregion
    }
}
