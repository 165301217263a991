/*
 * Decides before loading whether more than one network node is collected for the first
 * configuration node. The constructor keeps the node list and creates a CNetworkChecks;
 * HasMultipleNodes has it fill the lazily created NetworkList, then counts the entries.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.MagicPanelMergeFunctionality
{
    public class CPreLoadChecks : CMagicPanelMergeFunctionalityBaseClass
    {
        #region Variables

        protected List<IConfigurationNode> m_oNodeList;
        private List<IConfigurationNode> m_oNetworkList = null;
        protected CNetworkChecks m_oNetworkChecks;

        #endregion

        #region Properties

        public List<IConfigurationNode> NetworkList
        {
            get
            {
                if (m_oNetworkList == null)
                {
                    m_oNetworkList = new List<IConfigurationNode>();
                }
                return m_oNetworkList;
            }
        }

        #endregion

        #region Public Methods

        public CPreLoadChecks(IEnvironment oEnv, List<IConfigurationNode> oNodeList)
            : base(oEnv)
        {
            m_oNodeList = oNodeList;
            m_oNetworkChecks = new CNetworkChecks(oEnv);
        }

        public bool HasMultipleNodes()
        {
            // An empty node list throws here; NetworkList is never cleared, so repeated calls pass
            // in earlier results.
            m_oNetworkChecks.GetAllNetworkNodes(NetworkList, m_oNodeList[0]);
            // True for two or more entries, false for zero or one.
            return (NetworkList.Count > 1);
        }

        #endregion
    }
}
