/*
 * Collects the display nodes for one panel by handing only the FAT data's panel in question,
 * wrapped in a one-element list, to a CMPPDataFilter. The filter is built from the same
 * environment and FAT data, and it sorts the result into the caller's lists.
 */
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelMPP
{
    public class CMPPDataCollection
    {
        private CMPPDataFilter      m_oMPPDataCollection;
        private IEnvironment        m_oEnv;
        private CFATData           m_oFatData;
    
        public CMPPDataCollection ( IEnvironment Env, CFATData oFatData)
        {
            m_oEnv = Env;
            m_oFatData = oFatData;
            m_oMPPDataCollection= new CMPPDataFilter(Env,oFatData);
        }

        /// <summary>
        /// The caller supplies both lists. They are filled by FilterNodes and not cleared here.
        /// </summary>
        public void GetAllNoedsForMPPDisplay ( ArrayList oAllValidNodes,ArrayList oAllErrorNodes)
        {
            ArrayList oNode = new ArrayList();
            oNode.Add(m_oFatData.PanelInQuestion);
            m_oMPPDataCollection.FilterNodes(oNode,oAllValidNodes,oAllErrorNodes);
        }
    }
}
