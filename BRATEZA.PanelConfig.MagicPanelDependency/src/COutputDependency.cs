/*
 * Prepares output nodes before they are added, treating port numbers up to 3 differently from
 * higher ones. For a higher port, the used-for property gets its default and the object number is
 * set to the first free value among same-name nodes under the panel. For ports up to 3, the object
 * number and label are disabled instead. The battery-backup property is disabled on every new
 * output.
 */
using System;
using System.Collections.Generic;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class COutputDependency : CNodeDependency
    {
        #region Members

        private int m_iMaxPortNumberSwitchable;
        private string m_sPortPropertyName;
        private string m_sUsedForPropertyName;
        private string m_sUsedForDefaultValue;

        private string m_sObjectNumber;
        private string m_sBatteryBackup;
        private string m_sLabel;
        #endregion Members
        #region constructor
        
        public COutputDependency(IEnvironment Env):base(Env)
        {           
            // Highest port number handled as switchable; any higher port takes the other branch in
            // OnBeforeAddition.
            m_iMaxPortNumberSwitchable = 3;
            m_sPortPropertyName = m_oEnv.GetResource(20016);
            m_sUsedForPropertyName = m_oEnv.GetResource(66751);
            m_sUsedForDefaultValue = m_oEnv.GetResource(90174);
            m_sObjectNumber = m_oEnv.GetResource(20005);
            m_sBatteryBackup = m_oEnv.GetResource(66752);
            m_sLabel = m_oEnv.GetResource(20003);
        }
        #endregion
        #region Public methods - START
        /// <summary>
        /// OnBeforeAddition
        /// </summary>
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            List<IConfigurationNode> oAllNodesOfTheSameName = new List<IConfigurationNode>();
            // The base result is ignored; this method always returns true.
            base.OnBeforeAddition(oNewAddedNode);

            IConfigurationNode oPanel;

            string sNonVisualAddressKey = oNewAddedNode.GetPropertyValue(m_sPortPropertyName);
            int iPortNumber;
            try
            {
                // Int32.Parse throws on text that is not a plain integer, so such values fall back
                // to CBasicHelperClass.ConvertToInt.
                iPortNumber = Int32.Parse(sNonVisualAddressKey);
            }
            catch (Exception)
            {
                iPortNumber = CBasicHelperClass.ConvertToInt(sNonVisualAddressKey);               
            }

            //Update 
            int iSwitchPosition = oNewAddedNode.GetPropertyPosition(m_sBatteryBackup);
            oNewAddedNode.SetDisableStatus(iSwitchPosition, true);
            // Example: port "4" exceeds 3 and gets an object number; port "3" does not, so its
            // object number and label are disabled.
            if (iPortNumber > m_iMaxPortNumberSwitchable)
            {
                oNewAddedNode.SetPropertyValue(m_sUsedForPropertyName, m_sUsedForDefaultValue);
                iSwitchPosition = oNewAddedNode.GetPropertyPosition(m_sBatteryBackup);

                oAllNodesOfTheSameName.Clear();
                //Get the main panel
                oPanel = CExtendedHelperClass.SetSelectedTreeNode(oNewAddedNode, "PANEL", true);
                if (oPanel != null)
                {
                    //Get all nodes of this node Name
                    m_oExtdHelperClass.GetAllOfSpecificName(oAllNodesOfTheSameName, oPanel, oNewAddedNode.GetNodeName(), true);
                    //Fill up the number with the first available
                    m_oExtdHelperClass.FillUpWithFirstAvailable(oNewAddedNode, oAllNodesOfTheSameName, m_sObjectNumber, (int)MinMaxDefaultValues.OBJECT_NO_MAX + 1, (int)MinMaxDefaultValues.OBJECT_NO_MIN);
                }
                oAllNodesOfTheSameName.Clear();
                
                
            }
            else
            {
               
                iSwitchPosition = oNewAddedNode.GetPropertyPosition(m_sObjectNumber);
                oNewAddedNode.SetDisableStatus(iSwitchPosition, true);

                iSwitchPosition = oNewAddedNode.GetPropertyPosition(m_sLabel);
                oNewAddedNode.SetDisableStatus(iSwitchPosition, true);


            }
            return true;
        }

        #endregion Public methods - END
    }
}
