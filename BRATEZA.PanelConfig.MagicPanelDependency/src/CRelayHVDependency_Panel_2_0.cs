/*
 * Relay node dependency that adds two behaviours on top of CStatusNodeDependency. When a node is
 * loaded from a saved file, it is left out of all validation checks if its panel type is HVAC and
 * its function key is 2, and included otherwise. Its tooltip is rebuilt from the node's
 * properties, with extra lines chosen by the panel type's saved value and by whether the parent
 * node is named RLHVI.
 */
using BRATEZA.PanelConfig.Common;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CRelayHVDependency_Panel_2_0 : CStatusNodeDependency
	{
		#region PrivateConstants

		/// <summary>
		/// Function key value compared with the node's property text in OnLoadFromSavedFile.
		/// </summary>
		private const string Two = "2";

		#endregion
		public CRelayHVDependency_Panel_2_0(IEnvironment Env) : base(Env)
		{
		}

		/// <summary>
		/// Method to update the node state on every load from file
		/// </summary>
		/// <param name="oCurrentNode">reference to the node that has to be activated/deactivated</param>
		/// <returns>true on success false on failure </returns>
		public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
		{
			// The base work runs first and its result is returned unchanged; the validation flag
			// set below does not affect it.
			bool bReturn = base.OnLoadFromSavedFile(oCurrentNode);

			string sSelectPanelTypeNode = m_oEnv.GetResource(20010);
            string sFunctionKey         = m_oEnv.GetResource(20016); //Ixdalin.UI.Hardcoding.ID=KeyId
            string sHVAC                = m_oEnumList.GetDisplayValue("MP_SI_HVAC");
            string sSelectPanelType     = oCurrentNode.GetPropertyValue(sSelectPanelTypeNode);//Ixdalin.UI.Hardcoding
            string sFunction_Key        = oCurrentNode.GetPropertyValue(sFunctionKey);

            // The property may hold either the translated HVAC text or the raw key, so both forms
            // are accepted.
            if (sSelectPanelType == sHVAC || sSelectPanelType == "MP_SI_HVAC")//Ixdalin.UI.Hardcoding
            {
                if (sFunction_Key == Two)
                {
                    oCurrentNode.IncludeNodeInAllValidationChecks = false;
                    return bReturn;
                }
            }

            // Set explicitly in every other case, so a node excluded earlier is included again
            // once its values no longer match.
            oCurrentNode.IncludeNodeInAllValidationChecks = true;
			return bReturn;
		}

		/// <summary>
		/// Mehtod to update the tooltip to display the value on collapsed node
		/// </summary>
		/// <param name="oCurrentNode">reference to the node whose tooltip has to be updated</param>
		/// <returns>true on sucess false on failure</returns>
		public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
		{
			bool bReturn = false;
			string sToolTipString = string.Empty;

			CEnumsTranslater oTranslater = new CEnumsTranslater(m_oEnv);
			
			string sSelectPanelTypeNodeName = m_oEnv.GetResource(20010);
            string sOverallMode             = m_oEnv.GetResource(62554); //Ixdalin.UI.Hardcoding.ID=KeyId
            string sNac1                    = m_oEnv.GetResource(62555); //Ixdalin.UI.Hardcoding.ID=KeyId
            string sNac1Pattern             = m_oEnv.GetResource(62556); //Ixdalin.UI.Hardcoding.ID=KeyId
            string sNac2                    = m_oEnv.GetResource(62557); //Ixdalin.UI.Hardcoding.ID=KeyId
            string sSelectNAC               = m_oEnv.GetResource(20015); //Ixdalin.UI.Hardcoding.ID=KeyId
            string sNAC1_DURATION_FR        = m_oEnv.GetResource(62551); //Ixdalin.UI.Hardcoding.ID=KeyId
            string sHVACType                = m_oEnv.GetResource(69501);
            string sSelectPanelType         = m_oEnv.GetResource(20006);
            string sDisplayTemplate         = m_oEnv.GetResource(89501);

			// The base call comes before the string is built, so the assignment at the end sets
			// m_sToolTip regardless of what the base did with it.
			bReturn = base.OnUpdateOfToolTip(oCurrentNode);

			// The panel type is read as its saved value for the comparisons below, while the
			// header line shows the property's displayed value.
			string sPanelType = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(sSelectPanelTypeNodeName, oCurrentNode);
			string sSelectedOverallMode	 	= oCurrentNode.GetPropertyValue(sOverallMode);
			string sSelectedNac1			= oCurrentNode.GetPropertyValue(sNac1);
			string sSelectedNac1Pattern		= oCurrentNode.GetPropertyValue(sNac1Pattern);
			string sSelectedNac2			= oCurrentNode.GetPropertyValue(sNac2);
			string sSelectedNacDevice		= oCurrentNode.GetPropertyValue(sSelectNAC);
			string sSelectedNac1DurFastRate	= oCurrentNode.GetPropertyValue(sNAC1_DURATION_FR);

            sToolTipString = m_oEnv.GetResource(40154) + " : " + oCurrentNode.GetPropertyValue(sSelectPanelTypeNodeName) + "\n";
            sToolTipString += "---------------------------\n";

			sToolTipString += m_oEnv.GetResource(82553)+" : "+sSelectedOverallMode +"\n" +
						m_oEnv.GetResource(82554) + " : " + sSelectedNac1;
            
            // NAC panel types add the pattern and NAC2 lines here and the fast-rate duration line
            // after the separator.
            if (sPanelType == "MP_SI_NAC")//Ixdalin.UI.Hardcoding
            {
                sToolTipString += "\n" + m_oEnv.GetResource(82555) + " : " + sSelectedNac1Pattern + "\n" +
                                  m_oEnv.GetResource(82556) + " : " + sSelectedNac2;
            }

            sToolTipString += "\n---------------------------\n";

            if (sPanelType == "MP_SI_NAC")//Ixdalin.UI.Hardcoding
            {
                sToolTipString += m_oEnv.GetResource(40057) + " : " + sSelectedNac1DurFastRate + "\n";
            }
            if (sPanelType == "MP_SI_HVAC")//Ixdalin.UI.Hardcoding
            {
                // For HVAC, the text in sDisplayTemplate, first taken from resource 89501, is
                // replaced by two resources joined with a slash. It is shown only in the RLHVI
                // branch below.
                sDisplayTemplate = m_oEnv.GetResource(83106) + "/" + m_oEnv.GetResource(83107);
                sToolTipString += m_oEnv.GetResource(81803) + " : " +
                    oCurrentNode.GetPropertyValue(sSelectPanelType) + "\n";
            }
            if (oCurrentNode.m_oParent.GetNodeName() == "RLHVI")//Ixdalin.UI.Hardcoding
            {
                // Under an RLHVI parent the value is a saved value translated by CEnumsTranslater;
                // other parents show the HVAC type property as it stands.
                string sRelayHVAC = oTranslater.TranslateEnums(((CBasicHelperClass)m_oHelperClass).
                    GetSaveValue(m_oEnv.GetResource(69512), oCurrentNode), (m_oEnv.GetResource(91107)), true);
                sToolTipString += m_oEnv.GetResource(40040) + " " + sDisplayTemplate + " : " + sRelayHVAC;
            }
            else
            {
                sToolTipString += m_oEnv.GetResource(40040) + " : " + oCurrentNode.GetPropertyValue(sHVACType);
            }

            sToolTipString += "\n" + m_oEnv.GetResource(40091) + " : " + sSelectedNacDevice;
            
 			oCurrentNode.m_sToolTip = sToolTipString;

			return bReturn;
		}
	}
}
