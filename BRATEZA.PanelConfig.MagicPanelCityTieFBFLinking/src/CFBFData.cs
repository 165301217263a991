/*
 * Holds the city-tie link settings of one configuration node and finds that node's two LED and two
 * button sub-nodes by their sub-number. The constructor fills those references once: a node named
 * "FAT" searches its own visible and non-visible sub-nodes, and any other node searches the
 * logical node's sub-nodes. CityTieAddress reads and writes one property on m_oNode, and
 * AllCityTies and NoCityTie test or set that same property to fixed wildcard strings. GetButtons
 * hands out the local buttons, or, for an imported node, the matching imported buttons in the
 * source network.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelCityTieFBFLinking 
{
	public class CFBFData : BRATEZA.PanelConfig.MagicPanelCityTieFBFLinking.CCityTieData
	{
	
		// local members
		private IConfigurationNode m_oLed1;
		private IConfigurationNode m_oLed2;
		private IConfigurationNode m_oButton1;
		private IConfigurationNode m_oButton2;
        /// <summary>
        /// Starts empty and is never filled here, so its contents come only from callers through
        /// the setter.
        /// </summary>
        private ArrayList m_oConnectedCityTies;
		
	
		public CFBFData(IConfigurationNode oNodeInQuestion, IConfigurationNode oNetworkNode, CCommonlyUsedResources oCommonResources) : 
			base(oNodeInQuestion, oNetworkNode, oCommonResources)
		{
			m_oLed1 = null;
			m_oLed2 = null;
			m_oButton1 = null;
			m_oButton2 = null;
            m_oConnectedCityTies = new ArrayList();

            // The name check is exact and case-sensitive, so any other spelling takes the
            // logical-node path.
            if (oNodeInQuestion.GetNodeName() == "FAT")
            {
                GetButtonsAndLedsForFAT(oNodeInQuestion);
            }
            else
            {
                GetButtonsAndLeds();
            }
		}

		// generic properties of the visual type

		public string CityTieAddress
		{
			get
			{
				// A missing node yields "NOT_FOUND" on read, but the setter writes to m_oNode with
				// no such check.
				string strRet = "NOT_FOUND";

				if (m_oNode != null)
				{
					strRet = m_oNode.GetPropertyValue(m_oCommonResources.CityTieAddress);
				}

				return strRet;
			}
			set
			{
				m_oNode.SetPropertyValue(m_oCommonResources.CityTieAddress, value);
			}
		}


		// return the physical leds on fbf

		public IConfigurationNode LEDNode1
		{
			get
			{
				return m_oLed1;
			}
		}
		public IConfigurationNode LEDNode2
		{
			get
			{
				return m_oLed2;
			}
		}


		/// <summary>
		/// AllCityTies and NoCityTie compare the same address to different strings, so at most one
		/// can be true, and the last true assignment wins.
		/// </summary>
		public bool AllCityTies
		{
			get
			{
				return (CityTieAddress == "MP_SI_CITYTIE.*.*");
			}
			set
			{

				// Setting false does nothing, so the address is never cleared through this
				// property.
				if (value == true)
				{
					CityTieAddress = "MP_SI_CITYTIE.*.*";
				}
			}
		}


		public bool NoCityTie
		{
			get
			{
				return (CityTieAddress == "MP_SI_INVALID.*.*");
			}
			set
			{

				if (value == true)
				{
					CityTieAddress = "MP_SI_INVALID.*.*";
				}
			}
		}
        public ArrayList ConnectedCityTies
        {
            get
            {
                return m_oConnectedCityTies;
            }
            set
            {
                m_oConnectedCityTies = value;
            }
        }

		/// <summary>
		/// Sub-numbers "100" and "101" pick the LEDs and "6" and "7" pick the buttons. If two
		/// sub-nodes share a number, the later one wins, and a number that is not found leaves its
		/// field null.
		/// </summary>
		private void GetButtonsAndLeds()
		{
            if (this.LogicalNode != null)
            {
                foreach (IConfigurationNode oSubSi in m_oLogicalNode.m_oSubNodes)
                {
                    string strSubSiNumber = oSubSi.GetPropertyValue(m_oCommonResources.SubNumber);

                    // get led 1

                    if (strSubSiNumber == "100")
                    {
                        m_oLed1 = oSubSi;
                    }
                    else
                        // get led 2
                        if (strSubSiNumber == "101")
                    {
                        m_oLed2 = oSubSi;
                    }
                    else
                        // get big button 1
                        if (strSubSiNumber == "6")
                    {
                        m_oButton1 = oSubSi;
                    }
                    else
                        // get big button 2
                        if (strSubSiNumber == "7")
                    {
                        m_oButton2 = oSubSi;
                    }
                }
            }
        }

        private void GetButtonsAndLedsForFAT(IConfigurationNode oNodeInQuestion)
        {
            if (oNodeInQuestion != null)
            {
                foreach (IConfigurationNode oSubSi in oNodeInQuestion.m_oSubNodes)
                {
                    string strSubSiNumber = oSubSi.GetPropertyValue(m_oCommonResources.SubNumber);

                    // get led 1

                    if (strSubSiNumber == "100")
                    {
                        m_oLed1 = oSubSi;
                    }
                    else
                        // get led 2
                        if (strSubSiNumber == "101")
                    {
                        m_oLed2 = oSubSi;
                    }
                    else
                        // get button 1
                        if (strSubSiNumber == "6")
                    {
                        m_oButton1 = oSubSi;
                    }
                    else
                        // get button 2
                        if (strSubSiNumber == "7")
                    {
                        m_oButton2 = oSubSi;
                    }
                }

                // The non-visible sub-nodes are scanned second, so a match here replaces a visible
                // sub-node with the same number.
                foreach (IConfigurationNode oSubNodeSi in oNodeInQuestion.m_oNonVisibleSubNodes)
                {
                    string strSubNodeSiNumber = oSubNodeSi.GetPropertyValue(m_oCommonResources.SubNumber);

                    if (strSubNodeSiNumber == "100")
                    {
                        m_oLed1 = oSubNodeSi;
                    }
                    else if (strSubNodeSiNumber == "101")
                    {
                        m_oLed2 = oSubNodeSi;
                    }
                    else
                        // get button 1
                        if (strSubNodeSiNumber == "6")
                    {
                        m_oButton1 = oSubNodeSi;
                    }
                    else
                        // get button 2
                        if (strSubNodeSiNumber == "7")
                    {
                        m_oButton2 = oSubNodeSi;
                    }
                }
            }
        }

        /// <summary>
        /// Callers should pass button1 and button2 in as null. The loop fills and stops on these
        /// references, so a value that is not matched keeps whatever came in.
        /// </summary>
        public void GetButtons(ref IConfigurationNode button1, ref IConfigurationNode button2, IConfigurationNode physicalCityTieNode)
        {
            if (physicalCityTieNode is CImportedSi)
            {
                // Finds the network tree node that the imported node came from, so that its used
                // SIs can be searched.
                CTreeNodeNetwork networkNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(((CImportedSi)physicalCityTieNode).ImportedFrom, "NETWORK", true);
                List<IConfigurationNode> buttons = new List<IConfigurationNode>();
                // The exported nodes linked to the local buttons are the keys that the imported
                // buttons are matched against.
                CExportedSi exportedButton1 = ((CExportableSi)m_oButton1).LinkedNode as CExportedSi;
                CExportedSi exportedButton2 = ((CExportableSi)m_oButton2).LinkedNode as CExportedSi;

                // Collects the used SIs of both types, "MP_SI_FBF" and "MP_SI_FAT", into one list,
                // so either kind can supply the matching buttons.
                m_oHelper.GetAllOfSpecificProperty(buttons, networkNode.UsedSisAdmin, "USED_SI",
                                               m_oCommonResources.SiType, "MP_SI_FBF", false, false);
                m_oHelper.GetAllOfSpecificProperty(buttons, networkNode.UsedSisAdmin, "USED_SI",
                                               m_oCommonResources.SiType, "MP_SI_FAT", false, false);

                foreach (CImportedSi button in buttons)
                {
                    if (button.ImportedFrom == exportedButton1)
                    {
                        button1 = button;
                    }
                    else if (button.ImportedFrom == exportedButton2)
                    {
                        button2 = button;
                    }
                    // Stops once both are set. For example, if button1 came in non-null, the loop
                    // ends as soon as button2 matches.
                    if (button1 != null && button2 != null)
                    {
                        break;
                    }
                }                
            }
            else
            {
                // A node that was not imported uses its own buttons, which may be null if the
                // constructor found no sub-node "6" or "7".
                button1 = m_oButton1;
                button2 = m_oButton2;
            }
        }
    }
}
