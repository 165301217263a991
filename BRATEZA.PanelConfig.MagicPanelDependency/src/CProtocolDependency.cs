/*
 * Keeps the PROTOCOL_4A node of a connection in line with its physical connection. A fixed table
 * of property names and values is built once. For a connection on an IO2_S20_MODULE, the protocol
 * becomes a plain default node. Otherwise, an existing protocol is overwritten with the table
 * values, or a new one is created and filled.
 */
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using System.Collections;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CProtocolDependency
    {
        #region Private Members
        private IEnvironment m_oEnv;
        /// <summary>
        /// Maps protocol property names, taken from resources, to the values written by
        /// UpdateProtocolValues; SortedList.Add throws on a duplicate key, so the eight resource
        /// names must differ.
        /// </summary>
        private SortedList m_oProtocolValues;
        #endregion Private Members

#region Constructor
        public CProtocolDependency(IEnvironment Env)
        {
            m_oEnv = Env;
            m_oProtocolValues = new SortedList();
            m_oProtocolValues.Add(m_oEnv.GetResource(60856), 2000);
            m_oProtocolValues.Add(m_oEnv.GetResource(60857), 2000);
            m_oProtocolValues.Add(m_oEnv.GetResource(60858), 400);
            m_oProtocolValues.Add(m_oEnv.GetResource(60859), 6000);
            m_oProtocolValues.Add(m_oEnv.GetResource(60860), 5);
            m_oProtocolValues.Add(m_oEnv.GetResource(60861), 2);
            m_oProtocolValues.Add(m_oEnv.GetResource(60862), 2);
            // The only non-numeric value; every value is written as its ToString text.
            m_oProtocolValues.Add(m_oEnv.GetResource(60863), "ST_YES");
        }      
#endregion Constructor

#region Public method - START
        /// <summary>
        /// Update the Protocol on Add and Delete
        /// </summary>
        public void UpdateProtocolProperties(IConfigurationNode mtsConn, IConfigurationNode newConnPhyNode)
        {
            // Only the name of the physical node's parent decides which branch is taken.
            if (newConnPhyNode.m_oParent.GetNodeName() == "IO2_S20_MODULE")
            {
                IConfigurationNode nodeProtocol = mtsConn.GetNonVisibleNode("PROTOCOL_4A");
                if (nodeProtocol != null && nodeProtocol.GetNodeName() == "PROTOCOL_4A")
                {
                    // The existing protocol is dropped and rebuilt; CreateProtocolForNode skips
                    // the table values for this module type, so both paths here end with a plain
                    // default node.
                    mtsConn.m_oNonVisibleSubNodes.Remove(nodeProtocol);
                    CreateProtocolForNode(mtsConn, newConnPhyNode);
                }
                else
                {
                    IDefaultConfigurationNode oDefaultNode = m_oEnv.m_oDefaultNodesTable["PROTOCOL_4A"];
                    IConfigurationNode oNewNode = m_oEnv.NodeCreator.CreateNode(oDefaultNode);
                    mtsConn.AddNode(oNewNode);
                }
                // Returning here keeps a connection on an IO2_S20_MODULE from getting the table
                // values below.
                return;
            }


            IConfigurationNode oProtocol = mtsConn.GetNonVisibleNode("PROTOCOL_4A");
            // The name is checked again after the lookup before the node is treated as the
            // protocol.
            if (oProtocol != null && oProtocol.GetNodeName() == "PROTOCOL_4A")
            { 
                UpdateProtocolValues(oProtocol);    
            }
            else
            {
                /* Create a new protocol node and update the default values with new one */
                CreateProtocolForNode(mtsConn, newConnPhyNode);
            }
        }

        private void CreateProtocolForNode(IConfigurationNode mtsConn, IConfigurationNode connPhyNode)
        {
            IDefaultConfigurationNode oDefaultNode = m_oEnv.m_oDefaultNodesTable["PROTOCOL_4A"];
            IConfigurationNode oNewNode = m_oEnv.NodeCreator.CreateNode(oDefaultNode);

            // Table values are applied only when the connection is not on an IO2_S20_MODULE; the
            // node is added to the connection either way.
            if (connPhyNode.m_oParent.GetNodeName() != "IO2_S20_MODULE")
            {
                UpdateProtocolValues(oNewNode);    
            }            
            mtsConn.AddNode(oNewNode);
        }
        
        private void UpdateProtocolValues(IConfigurationNode oProtocol)
        {
            // A null node is ignored; otherwise every table entry is written, overwriting any
            // existing value.
            if (oProtocol != null)
            {
                foreach (string sKey in m_oProtocolValues.Keys)
                {
                    oProtocol.SetPropertyValue(sKey, m_oProtocolValues[sKey].ToString());
                }
            }        
        }
#endregion Public method - END
    }    
}
