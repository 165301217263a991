using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Works out which network nodes share a network line with the physically connected node, directly
    /// or through other such nodes, and so need a reboot.
    /// </summary>
    public class CConfigurationTopology
    {
        private string m_sPhysicallyConnectedFrom = "";
        private string m_sPhysicallyConnectedTo = "";
        private string m_sInterfaceNum;
        private string m_sNetLineNumber;
        private ArrayList m_oRebootList;
        private ArrayList m_oConnectedList;
        private ArrayList m_oNodesList;
        private IConfigurationNode m_oPhysicalConnectedNode;
        private IEnvironment m_oEnv;

        /// <summary>
        /// constructor initialise the class object variables
        /// </summary>
        /// <param name="oEnv"></param>
        public CConfigurationTopology(IEnvironment oEnv)
        {
            m_oEnv = oEnv;

            // Property names used to read interface number and net line number, taken from
            // resources so they match the node property labels.
            m_sInterfaceNum = m_oEnv.GetResource(70057);
            m_sNetLineNumber = m_oEnv.GetResource(70058);

            m_oConnectedList = new ArrayList();
            m_oRebootList = new ArrayList();
            m_oNodesList = new ArrayList();
        }

        /// <summary>
        /// fill the logical network line numbers for the physically connected(PC) interface 
        /// and other(cross network) interface
        /// </summary>
        /// <param name="oConnectedNode"></param>
        private void GetInterfaces(IConfigurationNode oConnectedNode)
        {
            // Only the first NET_INTERFACES child is read; interface "1" sets the From line and
            // any other interface sets the To line, so with several other interfaces the last one
            // wins.
            if (oConnectedNode != null)
            {
                foreach (IConfigurationNode oChildNode in oConnectedNode.m_oSubNodes)
                {
                    if (oChildNode.GetNodeName() == "NET_INTERFACES")
                    {
                        foreach (IConfigurationNode oSubChildNode in oChildNode.m_oSubNodes)
                        {
                            if (oSubChildNode.GetNodeName() == "NET_INTERFACE")
                            {
                                if (oSubChildNode.GetPropertyValue(m_sInterfaceNum) == "1")
                                {
                                    m_sPhysicallyConnectedFrom = oSubChildNode.GetPropertyValue(m_sNetLineNumber);
                                }
                                else
                                {
                                    m_sPhysicallyConnectedTo = oSubChildNode.GetPropertyValue(m_sNetLineNumber);
                                }
                            }
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// add all the nodes having the same line number as the current interfaces to the reboot list
        /// </summary>
        /// <param name="oSearchNode"></param>
        private void FillRebootNodesList(CTreeNodeNetwork oSearchNode)
        {
            // Connected list is rebuilt per call, but the reboot list accumulates across calls.
            m_oConnectedList.Clear();

            foreach (CTreeNodeNetwork oNode in m_oNodesList)
            {
                foreach (IConfigurationNode oChildNode in ((CTreeNode)oNode).m_oSubNodes)
                {
                    if (oChildNode.GetNodeName() == "NET_INTERFACES")
                    {
                        foreach (IConfigurationNode oSubChildNode in oChildNode.m_oSubNodes)
                        {
                            if (oSubChildNode.GetNodeName() == "NET_INTERFACE")
                            {
                                // A line value of "0" never matches, so unassigned interfaces do
                                // not join nodes together.
                                if (((oSubChildNode.GetPropertyValue(m_sNetLineNumber) == m_sPhysicallyConnectedFrom)
                                    && m_sPhysicallyConnectedFrom != "0")
                                    || ((oSubChildNode.GetPropertyValue(m_sNetLineNumber) == m_sPhysicallyConnectedTo)
                                    && m_sPhysicallyConnectedTo != "0"))
                                {
                                    if (!m_oConnectedList.Contains(oNode))
                                    {
                                        m_oConnectedList.Add(oNode);

                                        // Reference comparison keeps the physically connected node
                                        // out here; it is appended once at the end instead.
                                        if (!m_oRebootList.Contains(oNode)
                                            && ((object)m_oPhysicalConnectedNode != (object)oNode))
                                        {
                                            m_oRebootList.Add(oNode);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// get all nodes which are to be rebooted in the network for logical connected node
        /// </summary>
        /// <param name="oPhysicalConnectedNode"></param>
        /// <returns>ArrayList of CTreeNodeNetwork</returns>
        public ArrayList GetConfigurationTopology(IConfigurationNode oPhysicalConnectedNode)
        {
            try
            {
                bool bFirst = true;

                if (oPhysicalConnectedNode != null)
                {
                    m_oPhysicalConnectedNode = oPhysicalConnectedNode;
                    // Loads the lines of the connected node first; they are read again after the
                    // sibling scan so the first pass of the later loop uses them.
                    GetInterfaces(oPhysicalConnectedNode);
                    IConfigurationNode oParentNode = oPhysicalConnectedNode.m_oParent;

                    if (oParentNode != null)
                    {
                        // Every sibling must be a CTreeNodeNetwork or the cast throws and null is
                        // returned.
                        foreach (CTreeNodeNetwork oTempNode in oParentNode.m_oSubNodes)
                        {
                            m_sPhysicallyConnectedFrom = "0";
                            m_sPhysicallyConnectedTo = "0";
                            GetInterfaces(oTempNode);

                            // Line values here are those just read from the sibling, or "0"
                            // where the sibling has no such interface.
                            if (m_sPhysicallyConnectedFrom != "0"
                                && m_sPhysicallyConnectedTo != "0")
                            {
                                m_oNodesList.Add(oTempNode);
                            }
                        }

                        m_sPhysicallyConnectedFrom = "0";
                        m_sPhysicallyConnectedTo = "0";
                        GetInterfaces(oPhysicalConnectedNode);

                        foreach (CTreeNodeNetwork oNodesInTree in m_oNodesList)
                        {
                            if (!m_oRebootList.Contains(oNodesInTree))
                            {
                                if (bFirst)
                                {
                                    bFirst = false;
                                }
                                else
                                {
                                    GetInterfaces(oNodesInTree);
                                }

                                if (((CTreeNode)oNodesInTree).GetNodeName() == "NETWORK")
                                {
                                    FillRebootNodesList(oNodesInTree);
                                }

                                // The list can grow while looping, so newly added nodes are also
                                // walked.
                                for (int i = 0; i < m_oRebootList.Count; i++)
                                {
                                    CTreeNodeNetwork oTemp = (CTreeNodeNetwork)m_oRebootList[i];
                                    GetInterfaces(oTemp);
                                    FillRebootNodesList(oTemp);
                                }
                            }
                        }
                        // Added last so the physically connected node is always the final entry
                        // when a parent exists.
                        m_oRebootList.Add(m_oPhysicalConnectedNode);
                    }
                    return m_oRebootList;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
