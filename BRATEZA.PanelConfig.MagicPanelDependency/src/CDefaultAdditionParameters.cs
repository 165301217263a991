/*
 * Sets the ppNoOfTimes default property on a default configuration node, picked by the name of a
 * newly added node, so that the default node's count matches the added node. The caller may pass
 * the default node to change. If it passes null, the method looks the node up by a fixed key in
 * the environment's default-node table. Added nodes with any other name leave everything
 * unchanged.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CDefaultAdditionParameters
    {
        /// <summary>
        /// Stays null when the constructor gets a null environment, so any later branch that needs
        /// a table lookup would throw.
        /// </summary>
        private IEnvironment m_oEnv;

        public CDefaultAdditionParameters(IEnvironment oEnv)
        {
            if (oEnv != null)
            {
                m_oEnv = oEnv;
            }
        }

        /// <summary>
        /// The name check on the reference node lets a caller-supplied node of an unrelated kind
        /// pass through untouched. For example, adding LSNI_OUT8IN2 with a null oToAdd sets
        /// LSNI_IN8R1_PORT's ppNoOfTimes to "2", while adding LSNI_IN1 sets it to "1".
        /// </summary>
        public void SetDefaultAdditionParameters(IConfigurationNode oNewAddedNode, IDefaultConfigurationNode oToAdd)
        {
            IDefaultConfigurationNode oReferenceNode = oToAdd;

            #region LSN

            // As in the branches below, a null reference falls back to the default port node.
            if (oNewAddedNode.GetNodeName() == "LSNI_IN8R1")
            {
                if (oReferenceNode == null)
                {
                    oReferenceNode = m_oEnv.m_oDefaultNodesTable["LSNI_IN8R1_PORT"];
                }
                if (oReferenceNode.m_sNodeName == "LSNI_IN8R1_PORT")
                {
                    oReferenceNode.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, "8");
                }
                
            }
            else if (oNewAddedNode.GetNodeName() == "LSNI_OUT8IN2")
            {
                if (oReferenceNode == null)
                {
                    oReferenceNode = m_oEnv.m_oDefaultNodesTable["LSNI_IN8R1_PORT"];
                }
                if (oReferenceNode.m_sNodeName == "LSNI_IN8R1_PORT")
                {
                    oReferenceNode.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, "2");
                }
                
            }
            else if (oNewAddedNode.GetNodeName() == "LSNI_IN1")
            {
                if (oReferenceNode == null)
                {
                    oReferenceNode = m_oEnv.m_oDefaultNodesTable["LSNI_IN8R1_PORT"];
                }
                if (oReferenceNode.m_sNodeName == "LSNI_IN8R1_PORT")
                {
                    oReferenceNode.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, "1");
                }
            }
            #endregion

            #region IOModules
            else if (oNewAddedNode.GetNodeName() == "IO2_S20_MODULE")
            {
                // Both IO module names fall back to the S20 default node; they differ only in the
                // count written, "2" or "1".
                if (oReferenceNode == null)
                {
                    oReferenceNode = m_oEnv.m_oDefaultNodesTable["S20"];
                }
                if (oReferenceNode.m_sNodeName == "S20")
                {
                    oReferenceNode.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, "2");
                }
            }
            else if (oNewAddedNode.GetNodeName() == "IO_MODULE_S20")
            {
                if (oReferenceNode == null)
                {
                    oReferenceNode = m_oEnv.m_oDefaultNodesTable["S20"];
                }
                if (oReferenceNode.m_sNodeName == "S20")
                {
                    oReferenceNode.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, "1");
                }
            }

            #endregion
            else if (oNewAddedNode.GetNodeName() == "LSNI_OUT1_IN1")
            {
                // Unlike the other branches, a supplied reference is updated only if it is one of
                // two node kinds, and only that one node changes.
                if (oReferenceNode != null)
                {
                    if (oReferenceNode.m_sNodeName == "LSNI_IN8R1_PORT")
                    {
                        oReferenceNode.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, "1");
                    }
                    if (oReferenceNode.m_sNodeName == "SWITCHPOINT")
                    {
                        oReferenceNode.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, "1");
                    }
                }
                else
                {
                    // With no reference given, both the LSNI_IN8R1_PORT and SWITCHPOINT defaults
                    // are set to "1", one after the other.
                    oReferenceNode = m_oEnv.m_oDefaultNodesTable["LSNI_IN8R1_PORT"];
                    oReferenceNode.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, "1");

                    oReferenceNode = m_oEnv.m_oDefaultNodesTable["SWITCHPOINT"];
                    oReferenceNode.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, "1");
                }
            }
        }

    }
}
