/*
 * Orders drawing elements for sorting by one numeric key, chosen through static switches: the
 * connected line number on the ETH1 or ETH2 port, or one or two panel-node properties whose names
 * come from environment resources. Setting any switch to true clears the other three, and setting
 * one to false clears only that one, so at most one is on at a time. Compare reads the switches on
 * every call, so every comparator instance follows the same setting. With no switch on, or with a
 * null element, two elements compare equal.
 */
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// This class implements IComparer interface.
    /// </summary>
    public class CDrawingElementComparator : IComparer<CDrawingElement>
    {
        /// <summary>
        /// The four switches are static, so every instance shares them. They are written only
        /// through the properties below, which keep at most one of them true.
        /// </summary>
        private static bool m_bUseRSNToSort = false;

        private static bool m_bUseNetNodeToSort = false;

        /// <summary>
        /// Per-instance environment that turns the ids 70051 to 70053 into property names. Only the
        /// panel-node branches read it; the ETH branches never do.
        /// </summary>
        private IEnvironment m_oEnv;

        private static bool m_bUseEth1ToSort = false;

        private static bool m_bUseEth2ToSort = false;

        /// <summary>
        /// Turns on network-node ordering. Setting it true clears the ETH1, ETH2 and RSN switches;
        /// setting it false leaves them as they were.
        /// </summary>
        public static bool UseNetNodeToSort
        {
            get
            {
                return m_bUseNetNodeToSort;
            }
            set
            {
                m_bUseNetNodeToSort = value;
                if (m_bUseNetNodeToSort)
                {
                    m_bUseEth2ToSort = false;
                    m_bUseRSNToSort = false;
                    m_bUseEth1ToSort = false;
                }
            }
        }


        /// <summary>
        /// Follows the same exclusive pattern: setting it true turns off the other three switches.
        /// </summary>
        public static bool UseEth1ToSort
        {
            get
            {
                return m_bUseEth1ToSort;
            }
            set
            {
                m_bUseEth1ToSort = value;
                if (m_bUseEth1ToSort)
                {
                    m_bUseEth2ToSort = false;
                    m_bUseRSNToSort = false;
                    m_bUseNetNodeToSort = false;
                }
            }
        }

        public static bool UseEth2ToSort
        {
            get
            {
                return m_bUseEth2ToSort;
            }
            set
            {
                m_bUseEth2ToSort = value;
                if (m_bUseEth2ToSort)
                {
                    m_bUseEth1ToSort = false;
                    m_bUseRSNToSort = false;
                    m_bUseNetNodeToSort = false;
                }
            }
        }

        public static bool UseRSNToSort
        {
            get
            {
                return m_bUseRSNToSort;
            }
            set
            {
                m_bUseRSNToSort = value;
                if (m_bUseRSNToSort)
                {
                    m_bUseEth1ToSort = false;
                    m_bUseEth2ToSort = false;
                    m_bUseNetNodeToSort = false;
                }
            }
        }


        /// <summary>
        /// This is the parameterized constructor.
        /// </summary>
        /// <param name="oEnv">It is an environment object.</param>
        public CDrawingElementComparator(IEnvironment oEnv)
        {
            // Stored without a check. It is only dereferenced when the RSN or network-node branch
            // calls GetResource.
            m_oEnv = oEnv;
        }

        /// <summary>
        /// This function is used to compare 2 Drawing elements.
        /// </summary>
        /// <param name="oConnectablePanel1">Drawing element 1.</param>
        /// <param name="oConnectablePanel2">Drawing element 2.</param>
        /// <returns>Returns 1 if first element is greater than second, returns -1 if the first element is smaller than second and returns 0 if both are equal</returns>
        public int Compare(CDrawingElement oConnectablePanel1, CDrawingElement oConnectablePanel2)
        {
            // Stays 0 when either element is null, when no switch is on, or when a panel-node
            // branch finds a null PanelNode, so all such pairs count as equal.
            int iRetValue = 0;
            if (oConnectablePanel1 != null && oConnectablePanel2 != null)
            {
                // The ETH branches read the port dictionary directly and never touch PanelNode, so
                // they can order elements that have no panel node.
                if (m_bUseEth1ToSort)
                {
                    string sEth1Val1 = string.Empty;
                    string sEth1Val2 = string.Empty;
                    int iRetVal = 0;

                    // An element without an ETH1 entry, or with a null entry, keeps the empty
                    // string, which then goes through the same conversion as a real line number.
                    if (oConnectablePanel1.Ports.ContainsKey("ETH1"))
                    {
                        //// ACE Connected line number is mapped in the Port property
                        CPort oETH1Port = oConnectablePanel1.Ports["ETH1"];
                        if (oETH1Port != null)
                            sEth1Val1 = oETH1Port.ConnectedLineNum;
                    }

                    if (oConnectablePanel2.Ports.ContainsKey("ETH1"))
                    {
                        //// ACE Connected line number is mapped in the Port property
                        CPort oETH1Port = oConnectablePanel2.Ports["ETH1"];
                        if (oETH1Port != null)
                            sEth1Val2 = oETH1Port.ConnectedLineNum;
                    }

                    int iEth1Val1 = CBasicHelperClass.ConvertToInt(sEth1Val1);
                    iRetVal = CBasicHelperClass.ConvertToInt(sEth1Val2);
                    // The raw difference is returned, so only its sign matters. If the two line
                    // numbers convert to 3 and 7, the result is -4 and the first element goes
                    // earlier in an ascending sort.
                    iRetValue = iEth1Val1 - iRetVal;
                }
                else if (m_bUseEth2ToSort)
                {
                    string sEth2Val1 = string.Empty;
                    string sEth2Val2 = string.Empty;
                    int iRetVal = 0;

                    if (oConnectablePanel1.Ports.ContainsKey("ETH2"))
                    {
                        //// ACE Connected line number is mapped in the Port property
                        CPort oETH1Port = oConnectablePanel1.Ports["ETH2"];
                        if (oETH1Port != null)
                            sEth2Val1 = oETH1Port.ConnectedLineNum;
                    }

                    if (oConnectablePanel2.Ports.ContainsKey("ETH2"))
                    {
                        //// ACE Connected line number is mapped in the Port property
                        CPort oETH2Port = oConnectablePanel2.Ports["ETH2"];
                        if (oETH2Port != null)
                            sEth2Val2 = oETH2Port.ConnectedLineNum;
                    }

                    // Mirrors the ETH1 branch for the ETH2 port and again returns the difference
                    // of the converted line numbers.
                    int iEth2Val1 = CBasicHelperClass.ConvertToInt(sEth2Val1);
                    iRetVal = CBasicHelperClass.ConvertToInt(sEth2Val2);
                    iRetValue = iEth2Val1 - iRetVal;
                }
                else
                {
                    // Both elements need a PanelNode. If either lacks one, the pair stays equal
                    // even with RSN or network-node sorting switched on.
                    if (oConnectablePanel1.PanelNode != null && oConnectablePanel2.PanelNode != null)
                    {
                        if (m_bUseRSNToSort)
                        {
                            // Each element's property is named by the resource with id 70053, and
                            // the converted values are compared by difference.
                            string sRSN1 = oConnectablePanel1.PanelNode.GetPropertyValue(
                                m_oEnv.GetResource(70053));
                            string sRSN2 = oConnectablePanel2.PanelNode.GetPropertyValue(
                                m_oEnv.GetResource(70053));
                            int iRSN1 = CBasicHelperClass.ConvertToInt(sRSN1);
                            int iRSN2 = CBasicHelperClass.ConvertToInt(sRSN2);
                            iRetValue = iRSN1 - iRSN2;
                        }

                        else if (m_bUseNetNodeToSort)
                        {
                            // Resource 70051 names the node property and 70052 the index property;
                            // each is read from both elements.
                            string sNetNode1 = oConnectablePanel1.PanelNode.GetPropertyValue(
                                m_oEnv.GetResource(70051));
                            string sNetNodeIndex1 = oConnectablePanel1.PanelNode.GetPropertyValue(
                                m_oEnv.GetResource(70052));
                            string sNetNode2 = oConnectablePanel2.PanelNode.GetPropertyValue(
                                m_oEnv.GetResource(70051));
                            string sNetNodeIndex2 = oConnectablePanel2.PanelNode.GetPropertyValue(
                                m_oEnv.GetResource(70052));
                            // Like the other branches, values go through ConvertToInt.
                            int iNetworkNode1 = CBasicHelperClass.ConvertToInt(sNetNode1);
                            int iNetworkIndex1 = CBasicHelperClass.ConvertToInt(sNetNodeIndex1);
                            int iNetworkNode2 = CBasicHelperClass.ConvertToInt(sNetNode2);
                            int iNetworkIndex2 = CBasicHelperClass.ConvertToInt(sNetNodeIndex2);
                            // The node value decides first, and the index breaks ties only between
                            // equal nodes. For example, nodes 2 and 2 with indexes 5 and 1 give 4,
                            // while nodes 1 and 3 give -2 whatever their indexes.
                            if (iNetworkNode1 != iNetworkNode2)
                            {
                                iRetValue = iNetworkNode1 - iNetworkNode2;
                            }
                            else
                            {
                                iRetValue = iNetworkIndex1 - iNetworkIndex2;
                            }
                        }
                    }
                }
            }

            return iRetValue;
        }
    }
}
