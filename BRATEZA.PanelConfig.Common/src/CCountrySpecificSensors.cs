using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.UTIL;
using Ixdalin.HistoryViewer.Data;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Class to handle Country specific Sensors
    /// </summary>
    public class CCountrySpecificSensors
    {
        private SensorCountryType m_oCountrySelected;
        private CExtendedHelperClass m_oExtHelperClass;

        //resource strings for dropdown options
        private IEnvironment m_oEnv;
        private string m_sNoFilter;         //No Filter
        private string m_sENSensor;         //EN Sensor
        private string m_sULSensor;         //UL Sensor

        /// <summary>
        /// The three option labels are read once here, so a later change of resource language does
        /// not reach this instance.
        /// </summary>
        public CCountrySpecificSensors(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
            m_oExtHelperClass = new CExtendedHelperClass();
            m_sNoFilter = m_oEnv.GetResource(93681);
            m_sENSensor = m_oEnv.GetResource(93682);
            m_sULSensor = m_oEnv.GetResource(93683);
            m_oCountrySelected = SensorCountryType.NotDefined;
        }

        /// <summary>
        /// The list is filtered in place, and the caller's list loses the rejected nodes. The
        /// country is saved before the early return, so it is kept even for a null or empty list.
        /// </summary>
        public void FilterSensorList(List<IDefaultConfigurationNode> oSensorList, SensorCountryType oCountryTypeSelected, bool bSaveSelectedCountry)
        {
            if(bSaveSelectedCountry)
            {
                m_oCountrySelected = oCountryTypeSelected;
            }
            // None and ENandULSensor mean no filtering, so the list is returned untouched.
            if(oSensorList == null || oSensorList.Count == 0 || oCountryTypeSelected == SensorCountryType.None ||
                oCountryTypeSelected == SensorCountryType.ENandULSensor)
            {
                return;
            }
            for(int i = 0; i < oSensorList.Count; i++)
            {
                IDefaultConfigurationNode oNode = oSensorList[i];
                if(!IsSensorPossible(oNode, oCountryTypeSelected))
                {
                    //filter condition not met, remove node from the list
                    oSensorList.RemoveAt(i);
                    // RemoveAt shifts later items down by one, so the index steps back to recheck
                    // this slot. Without it, every item that directly follows a removed one would
                    // be skipped.
                    i--;
                }
            }
        }

        public bool IsSensorPossible(IDefaultConfigurationNode oNodeInQuestion, SensorCountryType oCountryTypeSelected)
        {
            bool bULType = false;
            bool bENType = false;
            if(m_oEnv.IsPanel_2_7_And_Above)
            {
                // On 2.7 and later panels the standard flags come from the "MP_SI_ANY" LSN device.
                // A node with no LSN devices counts as both EN and UL, so it passes every filter.
                if(oNodeInQuestion.LSNDevices.Count > 0)
                {
                    bULType = oNodeInQuestion.LSNDevices["MP_SI_ANY"].UL;
                    bENType = oNodeInQuestion.LSNDevices["MP_SI_ANY"].EN;
                }
                else
                {
                    bULType = true;
                    bENType = true;
                }
            }
            else
            {
                bULType = oNodeInQuestion.IsType("UL_SENSOR");
                bENType = oNodeInQuestion.IsType("EN_SENSOR");
            }
            if(oCountryTypeSelected == SensorCountryType.None || oCountryTypeSelected == SensorCountryType.ENandULSensor)
            {   //filter is no filter so far it as passed on to the caller
                return true;
            }
            // Only sensors marked for exactly one standard can be filtered out. Those marked for
            // both or for neither always stay visible.
            if((!bULType && !bENType) || (bULType && bENType))
            {
                //both UL and EN true, or both false => show on list
                return true;
            }
            else if(oCountryTypeSelected == SensorCountryType.ULSensor && !bULType)
            {
                //UL filter but node is not UL type
                return false;
            }
            else if(oCountryTypeSelected == SensorCountryType.ENSensor && !bENType)
            {
                //EN filter but node is not EN type
                return false;
            }
            return true;
        }

        public void PopulateComboBox(ComboBox oCmbBox, IConfigurationNode oCurrentNode)
        {
            if(oCmbBox == null)
            {
                return;
            }
            string sCountryCode = "";
            IConfigurationNode oTempComboNode = null;
            // The country is worked out from the panel only once and then cached. Later calls
            // reuse it until ClearSelectedCountry resets it to NotDefined.
            if(m_oCountrySelected == SensorCountryType.NotDefined)
            {
                //the filter is not defined, go for the panel node
                if(oCurrentNode != null)
                {
                    //go to the panel node first
                    oTempComboNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "PANEL", true);
                }
                else if(m_oEnv.m_oSubNodes.Count > 0)
                {
                    //if currentnode not specified, assume this is for a new node selection
                    oTempComboNode = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oSubNodes[0], "PANEL", false);
                }
                if(oTempComboNode != null)
                {
                    //panel node not null
                    //get the country code saved for this panel
                    sCountryCode = m_oExtHelperClass.GetSaveValue(m_oEnv.GetResource(20004), oTempComboNode);
                }
                // EN is the default whenever no panel node or no saved country code is found. Only
                // an exact "US" code switches to UL.
                m_oCountrySelected = SensorCountryType.ENSensor;
                if(sCountryCode == "US")
                {
                    m_oCountrySelected = SensorCountryType.ULSensor;
                }
            }
            //populate the combo box
            oCmbBox.BeginUpdate();
            oCmbBox.Items.Clear();
            CComboBoxItemsClass oItem = new CComboBoxItemsClass(m_sNoFilter, SensorCountryType.None);
            oCmbBox.Items.Add(oItem);
            oItem = new CComboBoxItemsClass(m_sENSensor, SensorCountryType.ENSensor);
            oCmbBox.Items.Add(oItem);
            oItem = new CComboBoxItemsClass(m_sULSensor, SensorCountryType.ULSensor);
            oCmbBox.Items.Add(oItem);
            oCmbBox.EndUpdate();
            // Every item's SaveObject must be a SensorCountryType for this cast. A cached
            // ENandULSensor matches none of the three items, so the box is left with no selection.
            foreach(CComboBoxItemsClass oItemSelector in oCmbBox.Items)
            {
                if((SensorCountryType)oItemSelector.SaveObject == m_oCountrySelected)
                {
                    oCmbBox.SelectedItem = oItemSelector;
                    break;
                }
            }
            // Compact panels at 2.5 and above show the derived filter but keep the user from
            // changing it.
            if(m_oEnv.IsCompactFirePanel_2_5_And_Above)
            {
                oCmbBox.Enabled = false;
            }
        }

        /// <summary>
        /// The next PopulateComboBox call derives the country from the panel again.
        /// </summary>
        public void ClearSelectedCountry()
        {
            m_oCountrySelected = SensorCountryType.NotDefined;
        }
    }
}
