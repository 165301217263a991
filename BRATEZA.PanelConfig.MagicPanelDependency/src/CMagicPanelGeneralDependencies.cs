/*
 * Extends the shared dependency logic with a panel-specific ordering of configuration tree nodes.
 * The constructor takes a helper singleton, the dependency manager held by the environment, and a
 * new network checker. The common resources object is only created the first time it is read.
 * CompareCTreeNodeObjects orders two nodes by an SI number, then a sub number, then optionally a
 * physical port number, and finally by display name. Each of these numbers comes from a node
 * property whose name is a localized resource string.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using Ixdalin.ST.RPS.CrossCutting;
using Localization;
using Ixdalin.BT.RPS.Domain;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CMagicPanelGeneralDependencies : CGeneralDependencies
    {
        private CCommonlyUsedResources m_oCommonlyUsedResources;
        private CMagicPanelSpecificHelperClass m_oHelperClass;
        private CNetworkChecks m_oNetworkCheck;
        private CDependencyManager m_oDependencyManager;

        public CCommonlyUsedResources CommonlyUsedResources
        {
            get
            {
                // Fetched from the environment on first read and cached, so later reads reuse the
                // same instance.
                if (m_oCommonlyUsedResources == null)
                {
                    m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
                }

                return m_oCommonlyUsedResources;
            }
        }

        public CMagicPanelGeneralDependencies(IEnvironment oEnv) : base(oEnv)
        {
            m_oHelperClass = CMagicPanelSpecificHelperClass.Instance;
            // The cast assumes the environment stores a CDependencyManager under this key; any
            // other type throws InvalidCastException here.
            m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            m_oNetworkCheck = new CNetworkChecks(m_oEnv);
        }
        
        /// <summary>
        /// Returns the difference of the two nodes' values for the named property after int
        /// conversion, so it is negative when oX is smaller; for example, 3 and 7 give -4.
        /// </summary>
        public int CompareIntValues(IConfigurationNode oX, IConfigurationNode oY, string sPropertyName)
        {
            int iXValue = CBasicHelperClass.ConvertToInt(oX.GetPropertyValue(sPropertyName));
            int iYValue = CBasicHelperClass.ConvertToInt(oY.GetPropertyValue(sPropertyName));
            return iXValue - iYValue;
        }

        /// <summary>
        /// The result follows comparer sign rules. bCompareDone is set true only when the SI, sub
        /// or port step decides the order. It is left untouched when the display name decides or
        /// when every key ties.
        /// </summary>
        public override int CompareCTreeNodeObjects(IConfigurationNode oX, IConfigurationNode oY, ref bool bCompareDone)
        {
            int iComparisonResult = 0;
            int iXSINumber = GetSiNumber(oX);
            int iYSINumber = GetSiNumber(oY);
            int iXSubNumber;
            int iYSubNumber;

            // A sub number is read only for a non-zero SI number; SI 0 forces sub 0. A node with
            // no SI property gets -1, so it still reads its sub number and sorts before nodes with
            // SI 0 or higher.
            if (iXSINumber == 0)
            {
                iXSubNumber = 0;
            }
            else
            {
                iXSubNumber = GetSubNumber(oX);
            }
            if (iYSINumber == 0)
            {
                iYSubNumber = 0;
            }
            else
            {
                iYSubNumber = GetSubNumber(oY);
            }
            // For example, SI 4 against SI 2 gives 2, so oX sorts after oY and the later keys are
            // skipped.
            iComparisonResult = iXSINumber - iYSINumber;
            if (iComparisonResult == 0)
            {
                iComparisonResult = iXSubNumber - iYSubNumber;
                if (iComparisonResult == 0)
                {
                    // Ports are compared only when the global flag is on and both nodes have a
                    // port property. If either node returns -1, this step is skipped and the tie
                    // passes to the name.
                    if (CTreeNodeComparator.UsePhysicalAdrToSort)
                    {
                        int iXPortNumber = GetComAdrPortNo(oX);
                        int iYPortNumber = GetComAdrPortNo(oY);
                        if ((iXPortNumber != -1) && (iYPortNumber != -1))
                        {
                          iComparisonResult = iXPortNumber - iYPortNumber;
                          if(iComparisonResult != 0)
                            bCompareDone = true;
                        }
                    }
                }
                else
                {
                    bCompareDone = true;
                }
            }
            else
            {
                bCompareDone = true;
            }
            if (iComparisonResult == 0)
            {
                // A case-insensitive comparison of display names breaks any remaining tie without
                // setting bCompareDone.
                iComparisonResult = String.Compare(oX.m_oDefaultNode.m_sDefaultDisplayName, oY.m_oDefaultNode.m_sDefaultDisplayName, true);
            }
            return iComparisonResult;
        }

        /// <summary>
        /// Tries three property names in a fixed order and returns the first one found, as an int;
        /// -1 means none of them exists.
        /// </summary>
        private int GetSiNumber(IConfigurationNode oTreeNode)
        {
            string sNetAccessIpPortResourceMessage = m_oEnv.GetResource(20005);
            string sComPortNoResourceMessage = m_oEnv.GetResource(20008);
            string sIpAddressResourceMessage = m_oEnv.GetResource(69403);
            if (oTreeNode.GetPropertyPosition(sNetAccessIpPortResourceMessage) != -1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sNetAccessIpPortResourceMessage));
            }
            else if (oTreeNode.GetPropertyPosition(sComPortNoResourceMessage) != -1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sComPortNoResourceMessage));
            }
            else if (oTreeNode.GetPropertyPosition(sIpAddressResourceMessage) != -1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sIpAddressResourceMessage));
            }
            return -1;
        }

        /// <summary>
        /// Returns 0 when the node lacks the sub-number property, the same value that is forced for
        /// SI 0.
        /// </summary>
        private int GetSubNumber(IConfigurationNode oTreeNode)
        {
            string sNetAccessPortNoResourceMessage = m_oEnv.GetResource(20012);
            if (oTreeNode.GetPropertyPosition(sNetAccessPortNoResourceMessage) != -1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sNetAccessPortNoResourceMessage));
            }

            return 0;
        }
        
        /// <summary>
        /// Checks the COM port property before the IP port property; -1 means neither is present,
        /// which the comparison treats as having no port.
        /// </summary>
        private int GetComAdrPortNo(IConfigurationNode oTreeNode)
        {
            String sComAdrPortNoResourceMessage = m_oEnv.GetResource(20011);
            String sIPAdrPortNoResourceMessage = m_oEnv.GetResource(20016);
            if (oTreeNode.GetPropertyPosition(sComAdrPortNoResourceMessage) != -1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sComAdrPortNoResourceMessage));
            }
            else if (oTreeNode.GetPropertyPosition(sIPAdrPortNoResourceMessage) != -1)
            {
                return CBasicHelperClass.ConvertToInt(oTreeNode.GetPropertyValue(sIPAdrPortNoResourceMessage));
            }

            return -1;
        }

        /// <summary>
        /// Adds no panel-specific behaviour and simply defers to the base login handling.
        /// </summary>
        public override bool OnPhysicalConnectionLogin(IConfigurationNode oPanel)
        {
            return base.OnPhysicalConnectionLogin(oPanel);
        }

    }
}
