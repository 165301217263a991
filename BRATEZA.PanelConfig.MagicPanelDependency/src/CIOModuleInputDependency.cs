/*
 * Covers IO module inputs on top of the sensor dependency. The Panel 2.0 variant sets the SI type
 * from the input's usage type before the base property update runs. For the two LSNI input port
 * kinds, it also extends the tooltip with the input type, the end-of-line resistance state and,
 * for voltage inputs, the activation voltages.
 */
using System.Windows.Forms;
using System.Collections;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CIOModuleInputDependency:CSensorDependency
	{
		public CIOModuleInputDependency(IEnvironment Env) : base(Env)
		{
		}
	}

	public class CIOModuleInputDependency_Panel_2_0 : CIOModuleInputDependency
	{
		/// <summary>
		/// Holds the usage type read during the most recent property update.
		/// </summary>
		private string m_sUsageType;

		public CIOModuleInputDependency_Panel_2_0(IEnvironment Env) : base(Env)
		{
		}

		public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, 
			TreeNode oCurrentTreeNode,
			ArrayList oOldProperties)
		{
			// MP_SI_INPUT is the default, so any usage type other than supervisory, trouble or
			// fire keeps the input SI type.
			string sNewSiType = "MP_SI_INPUT";
			m_sUsageType =  m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20059),oCurrentNode);
			if (m_sUsageType == "MP_UT_SUPERVISORY" ||
				m_sUsageType == "MP_UT_TROUBLE" ||
				m_sUsageType == "MP_UT_FIRE")
			{
				sNewSiType = "MP_SI_POINT";
			}
			else if (m_sUsageType == "MP_SI_INPUT")
			{
				sNewSiType = "MP_SI_INPUT";
			}

			// The SI type is set before the base update, so the base update works with the new
			// type.
			oCurrentNode.SetPropertyValue(CommonlyUsedResources.SiType, sNewSiType);
    
			return base.OnUpdateOfProperties(oCurrentNode, 
				oCurrentTreeNode,
				oOldProperties);
		}

		public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
		{
            return base.OnBeforeAddition(oNewAddedNode);
		}

		public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
		{
			bool oResult = false;
            oResult = base.OnUpdateOfToolTip(oCurrentNode);
            
            // Only these two port names get the extra tooltip lines. Every other node keeps the
            // base tooltip.
            if(oCurrentNode.GetNodeName() == "LSNI_IN8R1_PORT" ||
               oCurrentNode.GetNodeName() == "LSNI_IN2_PORT")
            {
                string currentToolTip = oCurrentNode.m_sToolTip;
                string EOLResistanceRequiredPropertyName = m_oEnv.GetResource(30167);
                string InputTypePropertyName = m_oEnv.GetResource(30166);
                string InputSimulationPropertyName = m_oEnv.GetResource(30170);
                string MinVoltageToActivatePropertyName = m_oEnv.GetResource(30169);
                string MaxVoltageToActivatePropertyName = m_oEnv.GetResource(30168);
                
                string inputType = m_oHelperClass.GetSaveValue(InputTypePropertyName, oCurrentNode);
                string inputSimulation = m_oHelperClass.GetSaveValue(InputSimulationPropertyName, oCurrentNode);
                string EOLResistanceRequired = m_oHelperClass.GetSaveValue(EOLResistanceRequiredPropertyName, oCurrentNode);
                string displayInputType = "";
                string displayEOLResistanceRequired = "";

                string displayMinVoltageToActivate = oCurrentNode.GetPropertyValue(MinVoltageToActivatePropertyName);
                string displayMaxVoltageToActivate = oCurrentNode.GetPropertyValue(MaxVoltageToActivatePropertyName);

                // Resistance inputs choose their text by simulation: ST_NO uses resource 81793,
                // and any other value uses 81794. Every non-resistance input uses 81795. Each
                // branch has its own pair of texts for end-of-line resistance ST_YES versus any
                // other value.
                if (inputType == "RESISTANCE")
                {
                    if (inputSimulation == "ST_NO")
                    {
                        displayInputType = m_oEnv.GetResource(81793);
                        
                        if(EOLResistanceRequired == "ST_YES")
                        {
                            displayEOLResistanceRequired = m_oEnv.GetResource(81789);
                        }
                        else
                        {
                            displayEOLResistanceRequired = m_oEnv.GetResource(81788);
                        }
                    }
                    else 
                    {
                        displayInputType = m_oEnv.GetResource(81794);

                        if(EOLResistanceRequired == "ST_YES")
                        {
                            displayEOLResistanceRequired = m_oEnv.GetResource(81790);
                        }
                        else
                        {
                            displayEOLResistanceRequired = m_oEnv.GetResource(81788);
                        }
                    }
                }
                else
                {
                    displayInputType = m_oEnv.GetResource(81795);

                    if(EOLResistanceRequired == "ST_YES")
                    {
                        displayEOLResistanceRequired = m_oEnv.GetResource(81792);
                    }
                    else
                    {
                        displayEOLResistanceRequired = m_oEnv.GetResource(81791);
                    }
                }

                // The labelled lines are added straight after the base tooltip. Example: a VOLTAGE
                // input with ST_YES gets the 81795 type text, the 81792 resistance text, then the
                // minimum and maximum voltage lines.
                currentToolTip = currentToolTip + m_oEnv.GetResource(81776) + " : " + displayInputType;
                currentToolTip = currentToolTip + "\n" + m_oEnv.GetResource(81778) + " : " + displayEOLResistanceRequired;

                // Only inputs whose type is exactly "VOLTAGE" show the voltage lines. Resistance
                // inputs never show them.
                if(inputType == "VOLTAGE")
                {
                    currentToolTip = currentToolTip + "\n" + m_oEnv.GetResource(81779) + " : " + oCurrentNode.GetPropertyValue(MinVoltageToActivatePropertyName);
                    currentToolTip = currentToolTip + "\n" + m_oEnv.GetResource(81780) + " : " + oCurrentNode.GetPropertyValue(MaxVoltageToActivatePropertyName);

                }

                oCurrentNode.m_sToolTip = currentToolTip;
                
            }
			return oResult;
		}
    }
}
