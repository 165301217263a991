/*
 * Links a FAT module with a redundant partner FAT module, using one redundancy property on both
 * nodes that holds the partner's resource-20005 value, with "0" meaning no partner. The
 * constructor resolves the property names from resources and finds the PANEL node from the FAT
 * node; the other methods read these fields. GetRedundantMtsConnection finds the partner among the
 * FAT's siblings, and GetRedundantConnectedNode uses that partner to find the panel RS232 port it
 * is connected with. CreateRedundantMtsConnection and RemoveRedundantMtsConnection write the link
 * on both sides. UpdateTransmissionAndProtocolProperties copies transmission, protocol 4A and FAT
 * UART settings onto the partner.
 */
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    using BRATEZA.PanelConfig.Common;
    using System.Collections.Generic;

    public class CMTSDependency
    {

        /// <summary>
        /// PANEL node found from the FAT node in the constructor; when it is null,
        /// GetRedundantConnectedNode returns null.
        /// </summary>
        private IConfigurationNode m_oPanel;
        private IConfigurationNode m_oFATNode;
        private IEnvironment m_oEnv;
        private CAddition AdditionObject
        {
            get
            {
                return (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
            }
        }
        private string m_sConnectedWithProperty = "";
        /// <summary>
        /// Name of the redundancy property, read from resources in the constructor; every link,
        /// unlink and check in this class reads or writes it.
        /// </summary>
        private string m_sRedundantSiNumber = "";

        public CMTSDependency(IEnvironment oEnv, IConfigurationNode oFatNode)
        {
            CExtendedHelperClass obj = new CExtendedHelperClass();
            m_oEnv = oEnv;
            m_oFATNode = oFatNode;
            m_sConnectedWithProperty = m_oEnv.GetResource(20065);
            m_sRedundantSiNumber = m_oEnv.GetResource(60866);
            m_oPanel = CExtendedHelperClass.SetSelectedTreeNode(oFatNode, "PANEL", true);
        }
        /// <summary>
        /// This function retrieves PrimaryMtsConnection of FAT module
        /// </summary>
        /// <returns>orimary MtsConnection </returns>
        public IConfigurationNode GetPrimaryMtsConnection()
        {
            return m_oFATNode.GetNonVisibleNode("MTS_CONNECTION");
        }

        /// <summary>
        /// This function retrieves previously connected Redundant Mts Connection
        /// </summary>
        /// <returns>Mts Connection connected as Redundant Mts Connection</returns>
        public IConfigurationNode GetRedundantConnectedNode()
        {
            IConfigurationNode oRes = null;
            IConfigurationNode oMts = GetRedundantMtsConnection();
            List<IConfigurationNode> oRS232s = new List<IConfigurationNode>();
            string sRS232Key = "";
            string sStatusKey = "";
            string sNumberKey = "";
            string sRS232FunctionKey = "";
            string sCMSTextKey = "";
            // A partner FAT and a panel node are both needed, otherwise the result stays null.
            if (null != oMts && null != m_oPanel)
            {
                int iMTSConnectedWithPos;
                // The column position of the partner's connected-with property is found once,
                // before the loop, and reused for each port.
                iMTSConnectedWithPos = oMts.GetPropertyPosition(m_oEnv.GetResource(20065));
                CMagicPanelSpecificHelperClass oMPHelper = CMagicPanelSpecificHelperClass.Instance;
                CBasicHelperClass.GetAllOfSpecificType(oRS232s, m_oPanel, "RS232_PORT_TYPE", true);
                foreach (IConfigurationNode oRS in oRS232s)
                {
                    // Reset for each port because GetDisplayName fills these through ref
                    // parameters, which could otherwise keep values from the previous port.
                    sRS232Key = "";
                    sStatusKey = "";
                    sNumberKey = "";
                    sRS232FunctionKey = "";
                    sCMSTextKey = "";
                    oMPHelper.GetDisplayName(oRS, ref sRS232Key, ref sStatusKey, ref sNumberKey, ref sRS232FunctionKey, ref sCMSTextKey);
                    // The first port whose CMS text matches the partner's connected-with value is
                    // returned, and any later matches are ignored.
                    if (oMts.IsEqualTo(iMTSConnectedWithPos, sCMSTextKey, true))
                    {
                        oRes = oRS;
                        break;
                    }
                }
                oRS232s.Clear();
            }
            return oRes;
        }
        /// <summary>
        /// Get the redundant MtsConnection
        /// </summary>
        /// <returns>MTS connection</returns>
        public IConfigurationNode GetRedundantMtsConnection()
        {
            IConfigurationNode oRes = null;
            // "0" marks a FAT with no partner, so no search is made.
            if (m_oFATNode.GetPropertyValue(m_sRedundantSiNumber) == "0")
            {
                return oRes;
            }
            // Only siblings under the same parent are searched, and the first FAT whose
            // resource-20005 value equals this FAT's redundancy value is returned; null if there
            // is none.
            foreach (IConfigurationNode oModule in m_oFATNode.m_oParent.m_oSubNodes)
            {
                if (oModule.GetNodeName() == "FAT"
                    && oModule.GetPropertyValue(m_oEnv.GetResource(20005)) == m_oFATNode.GetPropertyValue(m_sRedundantSiNumber))
                {
                    oRes = oModule;
                    break;
                }
            }
            return oRes;
        }
        /// <summary>
        /// Create Redundant Mts Connection
        /// </summary>
        /// <param name="oRednNode"></param>
        public void CreateRedundantMtsConnection(IConfigurationNode oRednNode)
        {
            // Each side stores the other's resource-20005 value, for example a FAT with 3 and a
            // partner with 7 end up holding 7 and 3 respectively.
            m_oFATNode.SetPropertyValue(m_sRedundantSiNumber, oRednNode.GetPropertyValue(m_oEnv.GetResource(20005)));
            oRednNode.SetPropertyValue(m_sRedundantSiNumber, m_oFATNode.GetPropertyValue(m_oEnv.GetResource(20005)));
        }
        /// <summary>
        /// Removes Redundant Mts Connection mutually between two Fat modules
        /// </summary>
        /// <param name="oRedundantNode">Redundant module</param>
        /// <returns>True if remove successful, else False</returns>
        public bool RemoveRedundantMtsConnection(IConfigurationNode oRedundantNode)
        {
            bool bResult = false;
            // When a partner is given, its write result replaces this one, so the returned value
            // then reflects only the partner's write.
            bResult = m_oFATNode.SetPropertyValue(m_sRedundantSiNumber, "0");
            if (null != oRedundantNode)
            {
                bResult = oRedundantNode.SetPropertyValue(m_sRedundantSiNumber, "0");
            }
            return bResult;
        }
        /// <summary>
        /// This function helps to find whether the given MtsConnection is 
        /// Redundant or primary
        /// </summary>
        /// <param name="oMtsConn"></param>
        /// <returns>returns true if oMtsConn is Redundant MtsConnection, if false oMtsConn is Primary MtsConnection</returns>
        public bool IsRedundantConnection(IConfigurationNode oMtsConn)
        {
            IConfigurationNode oNode = GetPrimaryMtsConnection();
            // This is a reference comparison, so any node other than this FAT's own MTS_CONNECTION
            // instance, null included, counts as redundant.
            return (object)oMtsConn != (object)oNode;
        }
        /// <summary>
        /// This function helps to find whether selected FAT module has redundant
        /// Connection or not
        /// </summary>
        /// <returns>True if the FAT has Redundant connection, else False</returns>
        public bool HasRedundantConnection()
        {
            // Any value other than "0", an empty string included, counts as having a partner.
            if (m_oFATNode.GetPropertyValue(m_sRedundantSiNumber) != "0")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// This method copies transmission table and protocol 4A properties from primary node to redundant node
        /// </summary>
        /// <param name="oRedundantNode"></param>
        public void UpdateTransmissionAndProtocolProperties(IConfigurationNode oRedundantNode)
        {
            foreach (IConfigurationNode oSubNode in m_oFATNode.m_oNonVisibleSubNodes)
            {
                // Every property of the transmission table is copied by name onto the partner's
                // table.
                if (oSubNode.GetNodeName() == "TRANSMISSION_TABLE")
                {
                    IConfigurationNode oRedundantTransmissionNode = oRedundantNode.GetNonVisibleNode("TRANSMISSION_TABLE");
                    foreach (string sPropKey in oSubNode.GetPropertyNames())
                    {
                        oRedundantTransmissionNode.SetPropertyValue(sPropKey, oSubNode.GetPropertyValue(sPropKey));
                    }
                }
                else if (oSubNode.GetNodeName() == "MTS_CONNECTION")
                {
                    IConfigurationNode oRedundantMTSConnection = oRedundantNode.GetNonVisibleNode("MTS_CONNECTION");
                    IConfigurationNode oRedundantPotocol4A = oRedundantMTSConnection.GetNonVisibleNode("PROTOCOL_4A");

                    
                    IConfigurationNode oProtocol4A = oSubNode.GetNonVisibleNode("PROTOCOL_4A");
                    // Protocol 4A and FAT UART are copied only when this FAT's MTS connection has
                    // a protocol 4A node.
                    if (oProtocol4A != null)
                    {
                        foreach (string sPropKey in oProtocol4A.GetPropertyNames())
                        {
                            oRedundantPotocol4A.SetPropertyValue(sPropKey, oProtocol4A.GetPropertyValue(sPropKey));
                        }

                        //COPY ONLY FAT_UART
                        IConfigurationNode oFatUart = oSubNode.GetNonVisibleNode("FAT_UART");
                        IConfigurationNode oRedundantFatUart = oRedundantMTSConnection.GetNonVisibleNode("FAT_UART");
                        // FAT UART is copied only when both sides have one; the property named by
                        // resource 67071 keeps the partner's own value.
                        if (oFatUart != null && oRedundantFatUart != null)
                        {
                            foreach (string sPropKey in oFatUart.GetPropertyNames())
                            {
                                if (sPropKey != m_oEnv.GetResource(67071))
                                    oRedundantFatUart.SetPropertyValue(sPropKey, oFatUart.GetPropertyValue(sPropKey));
                            }
                        }
                    }
                }
            }
        }
    }
}
