using System;
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;
using System.Collections;

namespace BRATEZA.PanelConfig.MagicPanelDependency {
    // CMPv2.0_7.3 A243  
    /// <summary>
    /// This Class handles Modem Dependencies.
    /// </summary>
    public class CModemDependency : CNodeDependency {
        private string m_sPropertyName;         
        private string m_sATModem;              
        private bool m_bDoNotSetAlternativeSpeed;   

        //CMPv2.0_7.3
        /// <summary>
        /// Property for setting DoNotSetAlternativeSpeed
        /// </summary>
        public bool DoNotSetAlternativeSpeed
        {
            get {return m_bDoNotSetAlternativeSpeed;}
            set {m_bDoNotSetAlternativeSpeed = value;}
        }

        /// <summary>
        /// Constructor
        /// </summary>        
        public CModemDependency(IEnvironment oEnv) : base(oEnv) {            
            m_sPropertyName = oEnv.GetResource(67081);
            // Compared against the display value, so the modem-type property must hold display
            // text for IsATModemUsed to match.
            m_sATModem = m_oEnumList.GetDisplayValue("MT_AT2000ISDN");
            m_bDoNotSetAlternativeSpeed = false;
        }


        /// <summary>
        /// This function is to check if Modem type is selected as AT 2000
        /// </summary>
        /// <param name="oModem">The UART node that we check if Modem type selected is AT 2000 ISDN</param>       
        /// <returns> True if AT 2000 selected </returns>
        public bool IsATModemUsed(IConfigurationNode oModem) {
            try {
                return (oModem.GetPropertyValue(m_sPropertyName) == m_sATModem) ;                   
            }
            catch(Exception) {
                // Any failure while reading the property counts as no AT modem.
                return false;
            }
        }


        /// <summary>
		/// This function makes sure that Alternative speed pulldown changes automatic
		///  when the modem type is changed. If modem connection type is ATBest the 
		/// speed is fixed to 9600.
		/// </summary>
		/// <param name="oCurrentNode">CONFIGNODE that is in DM.</param>
		/// <param name="oCurrentTreeNode">The TREENODE that corresponds to the CURRENTNODE</param>
		/// <param name="oOldProperties">A copy of the properties of the node before update.</param>
        /// <returns></returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            try
            {
                // The old property list is read by index, so its order must match the node's
                // current property order.
                int iProtocolPosition = oCurrentNode.GetPropertyPosition(m_sPropertyName);

                IConfigurationNode oAlternativeSpeedNode = null;

                oAlternativeSpeedNode = oCurrentNode.m_oParent.GetNode("OB_UART");

                // if UART node was added in a configuration previously saved in an earlier version of RPs DB
				// this connection must be null, and should simply be skipped. 
				if(oAlternativeSpeedNode != null)
				{
					//CMPv2.4 Code Changes Start
					if (oCurrentNode.GetPropertyValue(iProtocolPosition) != oOldProperties[iProtocolPosition].ToString())
					{	
						if (this.IsATModemUsed(oCurrentNode))
						{
                            // The AT modem fixes the alternative speed to 9600, and the dependency
                            // manager is then run on the OB_UART node. It receives null old
                            // properties, so that node's rules must handle having no old values.
                            oAlternativeSpeedNode.SetPropertyValue(m_oEnv.GetResource(20073), "9600");
                            base.DependencyManager.OnUpdateOfProperties(oAlternativeSpeedNode,
                                oAlternativeSpeedNode.LinkedTreeNode, null);						
						} //if (IsATModemUsed(oCurrentNode)) 
					}// if(old prots are not equal to oNew)
                }//CMPv2.4 Code Changes End
            }// try
            catch(Exception)
            {
            }// catch(Exception)
            base.OnUpdateOfProperties(oCurrentNode,oCurrentTreeNode, oOldProperties);
            return true; 
        }//public override bool OnUpdateOfProperties(...)
    }// public class CModemDependency : CNodeDependency
}//namespace RAMV.PanelConfig.MagicPanelDependency
