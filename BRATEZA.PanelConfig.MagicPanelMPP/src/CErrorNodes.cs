/*
 * Holds one configuration node together with an error code, an optional data record and an
 * optional conflicting node. The constructor starts with NoError and null data and conflicts, and
 * callers assign those later through the setters. SiNumber reads a number from the node, and which
 * property it reads depends on the type of the node's default node.
 */
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelMPP
{
    public class CErrorNodes
    {
        private MPPErrorCodes m_oErrorCode;
        private CMelderpruefplan m_oData;
        private IConfigurationNode m_oNodeInQuestion;
        private IEnvironment m_oEnv;
        private IConfigurationNode m_oConflicts;

        public MPPErrorCodes ErrorCode
        {
            get
            {
                return m_oErrorCode;
            }
            set
            {
                m_oErrorCode = value;
            }
        }

        public CMelderpruefplan MelderpruefplanData
        {
            get
            {
                return m_oData;
            }
            set
            {
                m_oData = value;
            }
        }

        public IConfigurationNode NodeInQuestion
        {
            get
            {
                return m_oNodeInQuestion;
            }
        }

        /// <summary>
        /// The property name comes from a resource: 20008 when the default node is of type
        /// "PANELMODULES", 20005 otherwise. The property's value is then converted to int.
        /// m_oNodeInQuestion and its m_oDefaultNode must be non-null, or this getter throws.
        /// </summary>
        public int SiNumber
        {
            get
            {
                string strResource = "";

                if (m_oNodeInQuestion.m_oDefaultNode.IsType("PANELMODULES"))
                {
                    strResource = m_oEnv.GetResource ( 20008 );
                }
                else
                {
                    strResource = m_oEnv.GetResource ( 20005 );
                }
				
                return CBasicHelperClass.ConvertToInt ( m_oNodeInQuestion.GetPropertyValue ( strResource ) );
            }
        }

        public IConfigurationNode Conflicts
        {
            get
            {
                return m_oConflicts;
            }
            set
            {
                m_oConflicts = value;
            }
        }

        /// <summary>
        /// NodeInQuestion has no setter, so the node and environment chosen here stay fixed for the
        /// object's lifetime.
        /// </summary>
        public CErrorNodes(IConfigurationNode oNodeInQuestion, IEnvironment oEnv)
        {
            m_oData = null;
            m_oNodeInQuestion = oNodeInQuestion;
            m_oErrorCode = MPPErrorCodes.NoError;
            m_oEnv = oEnv;
            m_oConflicts = null;
        }
    }
}
