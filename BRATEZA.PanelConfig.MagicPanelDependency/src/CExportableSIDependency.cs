/*
 * Decides whether a security item is exportable by checking its type against a list of permitted
 * types built once in the constructor. The list comes from a resource chosen by panel version. Two
 * overloads test either a live node's property value or the default value declared for a node
 * name.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CExportableSIDependency : CNodeDependency
    {
        private ArrayList m_oSiTypeList;
        private String m_sPermittedSiTypes;
        private String m_sSiTypeProperty;
        private CEnumsTranslater m_oEnumsTranslator;

        public CExportableSIDependency(IEnvironment oEnv)
            : base(oEnv)
        {
            m_oSiTypeList = new ArrayList();
            m_sSiTypeProperty = m_oEnv.GetResource(20010);
            if (m_oEnv.IsPanel_2_5_And_Above)
            {
                m_sPermittedSiTypes = m_oEnv.GetResource(91227);                
            }
            else
            {
                m_sPermittedSiTypes = m_oEnv.GetResource(91177);
            }
            m_oEnumsTranslator = new CEnumsTranslater(m_oEnv);

            // Only the part before the first ';' is used, split on ','; for example, a resource
            // reading A,B;C yields a list of A and B.
            foreach (String sType in (m_sPermittedSiTypes.Split(';')[0]).Split(','))
            {
                m_oSiTypeList.Add(sType);
            }
        }
        public bool IsExportableSecurityItem(IConfigurationNode oNode)
        {
            bool bRetValue = false;
            String sTypeValue = oNode.GetPropertyValue(m_sSiTypeProperty);

            // The NOT_FOUND value is rejected explicitly; any other value must match a permitted
            // type exactly.
            if (sTypeValue != "NOT_FOUND" && m_oSiTypeList.Contains(sTypeValue))
            {
                bRetValue = true;
            }
            return bRetValue;
        }
        public bool IsExportableSecurityItem(string sNodeName)
        {
            bool bRetValue = false;
            string sTypeValue = "";
            IDefaultConfigurationNode oDefaultNode = null;

            // Unknown node names, and default nodes without the type property, return false.
            if (m_oEnv.m_oDefaultNodesTable.ContainsKey(sNodeName))
            {
                oDefaultNode = m_oEnv.m_oDefaultNodesTable[sNodeName];

                if (oDefaultNode.m_oPropertyNames != null && oDefaultNode.m_oPropertyNames.Contains(m_sSiTypeProperty))
                {
                    CPropertyModifiers oEnums = oDefaultNode.GetDefaultPropertyModifier(m_sSiTypeProperty);
                    // The default value is read from m_oProperties at the same index as the
                    // property name, so the two lists must stay aligned.
                    int iIndex = oDefaultNode.m_oPropertyNames.IndexOf(m_sSiTypeProperty);
                    sTypeValue = oDefaultNode.m_oProperties[iIndex] as string;

                    // Enum-typed defaults are passed through TranslateEnums before the list
                    // lookup.
                    if (oEnums.EnumSpecified)
                    {
                        sTypeValue = m_oEnumsTranslator.TranslateEnums(sTypeValue, oEnums.Enum, false);
                    }

                    if (m_oSiTypeList.Contains(sTypeValue))
                    {
                        bRetValue = true;
                    }
                }
            }
            return bRetValue;
        }
    }
}
