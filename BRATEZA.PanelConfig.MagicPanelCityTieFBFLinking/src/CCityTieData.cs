namespace BRATEZA.PanelConfig.MagicPanelCityTieFBFLinking
{
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.MagicPanelDataObjects;
    using BRATEZA.PanelConfig.MagicPanelDependency;

    /// <summary>
    /// This class contains both logical node network and physical node private fields.
    /// Node network can contain Physical SI's and Physical sub-module & private nodes.
    /// If Physical SI's are linked to some logical node - logical private or logical sub module.
    /// </summary>
    public class CCityTieData
    {
        /// <summary>
        /// Node network which contains this FBF or CityTie Devices
        /// </summary>
        protected CTreeNodeNetwork m_oNetwork;

        /// <summary>
        /// Common Resources helper class
        /// </summary>
        protected CCommonlyUsedResources m_oCommonResources;

        /// <summary>
        /// Model Specific helper class refenece
        /// </summary>
        protected CMagicPanelSpecificHelperClass m_oHelper;

        /// <summary>
        /// FBF or CityTie node
        /// </summary>
        protected IConfigurationNode m_oNode;

        /// <summary>
        /// Logical Node
        /// </summary>
        protected IConfigurationNode m_oLogicalNode;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oNodeInQuestion">FBF or CityTie</param>
        /// <param name="oNetworkNode">It could be Logical system network or Physical system network</param>
        /// <param name="oCommonResources">Common helper class</param>
        public CCityTieData(IConfigurationNode oNodeInQuestion, IConfigurationNode oNetworkNode,
            CCommonlyUsedResources oCommonResources)
        {
            // Stays null until LogicalNode is read, and keeps the last found value if a later
            // lookup finds no connected node.
            m_oLogicalNode = null;
            // A network node that is not a CTreeNodeNetwork leaves this null, and NetworkScope
            // then returns "NOT_FOUND".
            m_oNetwork = oNetworkNode as CTreeNodeNetwork;
            m_oCommonResources = oCommonResources;
            m_oHelper = CMagicPanelSpecificHelperClass.Instance;
            m_oNode = oNodeInQuestion;
        }

        /// <summary>
        /// Public accessor to get a new node network
        /// </summary>
        public CTreeNodeNetwork NetworkNode
        {
            get
            {
                return m_oNetwork;
            }
        }

        /// <summary>
        /// Returns scope value of the node for instance note
        /// </summary>
        public string NetworkScope
        {
            get
            {
                string sScope = "NOT_FOUND";
                if (m_oNetwork != null)
                {
                    // Only reached with a network present, so the helper never receives a null
                    // network.
                    sScope = m_oHelper.GetSaveValue(m_oCommonResources.Scope, m_oNetwork);
                }

                return sScope;
            }
        }

        /// <summary>
        /// Returns exportable logical node with which this city tie or FBF is connected directly
        /// </summary>
        public IConfigurationNode LogicalNode
        {
            get
            {
                System.Collections.Generic.List<IConfigurationNode> oConnectedNodesList = new System.Collections.Generic.List<IConfigurationNode>();
                IConfigurationNode oPhysicalNode;
                // For an imported SI the physical node is the node linked to the SI it was
                // imported from.
                if (m_oNode is CImportedSi)
                {
                    oPhysicalNode = ((CExportableSi)(m_oNode as CImportedSi).ImportedFrom).LinkedNode;
                }
                else
                {
                    oPhysicalNode = m_oNode;
                }

                // The connected nodes are looked up from oPhysicalNode, so imported SIs are
                // searched through their resolved physical node.
                CMagicPanelSpecificHelperClass.GetConnectedNodes(oPhysicalNode, oConnectedNodesList, m_oNode.m_oDefaultNode.m_oEnv);
                if (oConnectedNodesList.Count > 0) //It should not be more than one
                {
                    // Only the first connected node is taken, and any others are ignored.
                    m_oLogicalNode = oConnectedNodesList[0];
                }

                // The list is local to this getter, so clearing it does not touch the returned
                // node.
                oConnectedNodesList.Clear();
                return m_oLogicalNode;
            }
        }
    }
}
