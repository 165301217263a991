/*
 * Builds per-network lists of city-tie and FBF data from a node's sub-networks, and links each FBF
 * to the city ties it addresses. For each sub-network that has a panel node, imported city-tie SIs
 * and local CITYTIE and CTie nodes are wrapped as CCityTieData. FBF nodes are then wrapped as
 * CFBFData and resolved against that network's city ties through GetConnectedCityTieNode. Results
 * go into two SortedLists keyed by NodeNameForKey, and IsFBFPresent records whether any FBF was
 * found. StartDataCollection reads FBF100 nodes, while StartDataCollectionForModule clears both
 * lists, reads FAT nodes and merges networks that share a key.
 */
namespace BRATEZA.PanelConfig.MagicPanelCityTieFBFLinking
{
    using System.Collections;
    using System.Collections.Generic;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.MagicPanelDataObjects;
    using BRATEZA.PanelConfig.MagicPanelDependency;

    /// <summary>
    /// Contains all FBF and CityTie data collection for physical and logical nodes
    /// It can also have configuration file created outside
    /// </summary>
    public class CFBFCityTieDataCollection
    {
        /// <summary>
        /// Environment given at construction; it is used to get the common resources instance and
        /// to look up the property that holds an FBF's connected city-tie address.
        /// </summary>
        private IEnvironment m_oEnv;
        /// <summary>
        /// CityTie List
        /// </summary>
        private System.Collections.SortedList m_oCityTieList;

        /// <summary>
        /// FBF List
        /// </summary>
        private System.Collections.SortedList m_oFBFList;

        /// <summary>
        /// MagicPanel Specific Helper class
        /// </summary>
        private CMagicPanelSpecificHelperClass m_oHelper;

        /// <summary>
        /// MagicPanel Common Resources Helper class
        /// </summary>
        private CCommonlyUsedResources m_oCommonResources;

        /// <summary>
        /// FBF present flag
        /// </summary>
        private bool m_bFBFPresent;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oEnv">Environment instance</param>
        public CFBFCityTieDataCollection(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
            // Both lists map a network's NodeNameForKey to an ArrayList. This one holds
            // CCityTieData objects and the FBF list holds CFBFData objects; SortedList keeps the
            // keys in sorted order.
            m_oCityTieList = new System.Collections.SortedList();
            m_oFBFList = new System.Collections.SortedList();
            m_oHelper = CMagicPanelSpecificHelperClass.Instance;
            m_oCommonResources = CCommonlyUsedResources.GetInstance(m_oEnv);
            m_bFBFPresent = false;
        }

        /// <summary>
        /// Public accesor to get FBF list. It returns sorted list
        /// </summary>
        public System.Collections.SortedList FBFList
        {
            get
            {
                // Returns the live list rather than a copy, so callers see, and can change, the
                // collected data directly.
                return m_oFBFList;
            }
        }

        /// <summary>
        /// Public accesor to get CityTie list. It returns sorted list
        /// </summary>
        public System.Collections.SortedList CityTieList
        {
            get
            {
                return m_oCityTieList;
            }
        }

        /// <summary>
        /// Returns true if FBF Present else false
        /// </summary>
        public bool IsFBFPresent
        {
            get
            {
                // The flag is only ever set to true during collection and neither collection
                // method resets it, so it reports whether any FBF was found since construction.
                return m_bFBFPresent;
            }
        }

        /// <summary>
        /// Collects all fbf and citytie from the node networks
        /// </summary>
        /// <param name="nodes">Node collections</param>
        public void StartDataCollection(IConfigurationNode nodes)
        {
            // Every sub-node must be a CTreeNodeNetwork, because foreach casts each element and
            // throws InvalidCastException otherwise. Networks without a panel node are skipped and
            // get no key in either list.
            foreach (CTreeNodeNetwork oNode in nodes.m_oSubNodes)
            {
                if (oNode.PanelNode != null)
                {
                    ArrayList oFBFCommonList = new ArrayList();
                    ArrayList oCityTieCommonList = new ArrayList();
                    // Holds the SI nodes themselves rather than their CCityTieData wrappers; it is
                    // the list that FBF addresses are matched against.
                    ArrayList oExportableSiCommonList = new ArrayList();

                    //Add imported Si here
                    List<IConfigurationNode> oImportedList = new List<IConfigurationNode>();
                    // Imported SIs of city-tie type are taken from the network's used-SI admin
                    // node. They are added without the SI number check that is applied to the
                    // local nodes below.
                    m_oHelper.GetAllOfSpecificProperty(oImportedList, oNode.UsedSisAdmin, "USED_SI",
                        m_oCommonResources.SiType, "MP_SI_CITYTIE", false, false);
                    foreach (CImportedSi oImportedSi in oImportedList)
                    {
                        // The owning network is passed so each CCityTieData can later report that
                        // network's scope value.
                        CCityTieData oData = new CCityTieData(oImportedSi, oNode, m_oCommonResources);
                        oCityTieCommonList.Add(oData);
                        oExportableSiCommonList.Add(oImportedSi);
                    }

                    List<IConfigurationNode> oCityTies = oNode.PanelNode.GetNodeNameList("CITYTIE");
                    if (oCityTies != null)
                    {
                        foreach (CExportableSi oCity in oCityTies)
                        {
                            // Only nodes whose SI number converts to a value above zero are
                            // collected; any other node is skipped entirely.
                            if (CBasicHelperClass.ConvertToInt(oCity.GetPropertyValue(m_oCommonResources.SiNumber)) > 0)
                            {
                                CCityTieData oData = new CCityTieData(oCity, oNode, m_oCommonResources);
                                oCityTieCommonList.Add(oData);
                                oExportableSiCommonList.Add(oCity);
                            }
                        }
                    }

                    // Nodes named CTie are handled exactly like CITYTIE nodes, so both names end
                    // up in the same lists.
                    List<IConfigurationNode> oCTies = oNode.PanelNode.GetNodeNameList("CTie");
                    if (oCTies != null)
                    {
                        foreach (CExportableSi oCity in oCTies)
                        {
                            if (CBasicHelperClass.ConvertToInt(oCity.GetPropertyValue(m_oCommonResources.SiNumber)) > 0)
                            {
                                CCityTieData oData = new CCityTieData(oCity, oNode, m_oCommonResources);
                                oCityTieCommonList.Add(oData);
                                oExportableSiCommonList.Add(oCity);
                            }
                        }
                    }

                    List<IConfigurationNode> oFBF = new List<IConfigurationNode>();
                    oFBF = oNode.PanelNode.GetNodeNameList("FBF100");
                    if (oFBF != null)
                    {
                        foreach (CExportableSi oCity in oFBF)
                        {
                            if (CBasicHelperClass.ConvertToInt(oCity.GetPropertyValue(m_oCommonResources.SiNumber)) > 0)
                            {
                                // All city-tie nodes are gathered before this loop because the
                                // FBF's address is resolved against oExportableSiCommonList, which
                                // must already be complete here.
                                string sConnectedCtyAdd = oCity.GetPropertyValue(m_oEnv.GetResource(60909));
                                CFBFData oData = new CFBFData(oCity, oNode, m_oCommonResources);
                                // The wildcard address links the FBF to every city tie of this
                                // network by sharing the same list instance. The invalid address
                                // leaves ConnectedCityTies unassigned. Any other address yields a
                                // list of zero or one matching node.
                                if (sConnectedCtyAdd == "MP_SI_CITYTIE.*.*")
                                    oData.ConnectedCityTies = oExportableSiCommonList;
                                else if (sConnectedCtyAdd != "MP_SI_INVALID.*.*")
                                {
                                    ArrayList oSiList = new ArrayList();
                                    IConfigurationNode oSi = GetConnectedCityTieNode(sConnectedCtyAdd, oExportableSiCommonList);
                                    if (oSi != null)
                                        oSiList.Add(oSi);
                                    oData.ConnectedCityTies = oSiList;
                                }
                                oFBFCommonList.Add(oData);
                            }
                        }
                    }

                    // Set when this network has at least one FBF with a positive SI number, even
                    // if none of its city-tie addresses resolved.
                    if (oFBFCommonList.Count > 0) m_bFBFPresent = true;

                    // SortedList.Add throws ArgumentException when the key already exists.
                    // NodeNameForKey must therefore differ between sub-networks, and a second call
                    // with the same networks throws, since this method does not clear the lists
                    // first.
                    m_oCityTieList.Add(oNode.NodeNameForKey, oCityTieCommonList);
                    m_oFBFList.Add(oNode.NodeNameForKey, oFBFCommonList);
                }
            }
        }

        /// <summary>
        /// Collects data from the solved configuration file
        /// </summary>
        /// <param name="Nodes">Node collection</param>
        public void StartDataCollectionForModule(IConfigurationNode Nodes)
        {
            // Clearing first lets this method run again on the same instance; the FBF flag is not
            // cleared.
            m_oCityTieList.Clear();
            m_oFBFList.Clear();
            foreach (CTreeNodeNetwork CurrentNode in Nodes.m_oSubNodes)
            {

                if (CurrentNode.PanelNode != null)
                {
                    ArrayList oFBFCommonList = new ArrayList();
                    ArrayList oCityTieCommonList = new ArrayList();
                    ArrayList oExportableSiCommonList = new ArrayList();

                    //Add imported Si here
                    List<IConfigurationNode> oImportedList = new List<IConfigurationNode>();
                    m_oHelper.GetAllOfSpecificProperty(oImportedList, CurrentNode.UsedSisAdmin, "USED_SI",
                        m_oCommonResources.SiType, "MP_SI_CITYTIE", false, false);
                    foreach (CImportedSi oImportedSi in oImportedList)
                    {
                        CCityTieData oData = new CCityTieData(oImportedSi, CurrentNode, m_oCommonResources);
                        oCityTieCommonList.Add(oData);
                        oExportableSiCommonList.Add(oImportedSi);
                    }

                    List<IConfigurationNode> oCityTies = CurrentNode.PanelNode.GetNodeNameList("CITYTIE");
                    if (oCityTies != null)
                    {
                        foreach (CExportableSi oCity in oCityTies)
                        {
                            if (CBasicHelperClass.ConvertToInt(oCity.GetPropertyValue(m_oCommonResources.SiNumber)) > 0)
                            {
                                CCityTieData oData = new CCityTieData(oCity, CurrentNode, m_oCommonResources);
                                oCityTieCommonList.Add(oData);
                                oExportableSiCommonList.Add(oCity);
                            }
                        }
                    }

                    List<IConfigurationNode> oCTies = CurrentNode.PanelNode.GetNodeNameList("CTie");
                    if (oCTies != null)
                    {
                        foreach (CExportableSi oCity in oCTies)
                        {
                            if (CBasicHelperClass.ConvertToInt(oCity.GetPropertyValue(m_oCommonResources.SiNumber)) > 0)
                            {
                                CCityTieData oData = new CCityTieData(oCity, CurrentNode, m_oCommonResources);
                                oCityTieCommonList.Add(oData);
                                oExportableSiCommonList.Add(oCity);
                            }
                        }
                    }

                    List<IConfigurationNode> oFBF = new List<IConfigurationNode>();
                    // This variant collects FAT nodes as FBFs and iterates them as
                    // IConfigurationNode, without the CExportableSi cast used for FBF100 nodes.
                    oFBF = CurrentNode.PanelNode.GetNodeNameList("FAT");
                    if (oFBF != null)
                    {
                        foreach (IConfigurationNode oCity in oFBF)
                        {
                            if (CBasicHelperClass.ConvertToInt(oCity.GetPropertyValue(m_oCommonResources.SiNumber)) > 0)
                            {
                                string sConnectedCtyAdd = oCity.GetPropertyValue(m_oEnv.GetResource(60909));
                                CFBFData oData = new CFBFData(oCity, CurrentNode, m_oCommonResources);
                                if (sConnectedCtyAdd == "MP_SI_CITYTIE.*.*")
                                    oData.ConnectedCityTies = oExportableSiCommonList;
                                else if (sConnectedCtyAdd != "MP_SI_INVALID.*.*")
                                {
                                    ArrayList oSiList = new ArrayList();
                                    // Lookup uses only this network's SIs, so an FBF is not linked
                                    // to city ties of another network later merged under the same
                                    // key.
                                    IConfigurationNode oSi = GetConnectedCityTieNode(sConnectedCtyAdd, oExportableSiCommonList);
                                    if (oSi != null)
                                        oSiList.Add(oSi);
                                    oData.ConnectedCityTies = oSiList;
                                }
                                oFBFCommonList.Add(oData);
                            }
                        }
                    }

                    if (oFBFCommonList.Count > 0) m_bFBFPresent = true;

                    //Modules have their key as NodeNameForKey, private nodes have their GUID,
                    //here we need to combine all private node configuration in single module under NodeNameForKey
                    if (!m_oCityTieList.ContainsKey(CurrentNode.NodeNameForKey))
                        m_oCityTieList.Add(CurrentNode.NodeNameForKey, oCityTieCommonList);
                    else
                        ((ArrayList)m_oCityTieList[CurrentNode.NodeNameForKey]).AddRange(oCityTieCommonList);
                    // Later networks sharing a key are merged into the first network's lists.
                    if (!m_oFBFList.ContainsKey(CurrentNode.NodeNameForKey))
                        m_oFBFList.Add(CurrentNode.NodeNameForKey, oFBFCommonList);
                    else
                        ((ArrayList)m_oFBFList[CurrentNode.NodeNameForKey]).AddRange(oFBFCommonList);
                }
            }
        }

        /// <summary>
        /// Gets CityTie connected to the FBF by its address
        /// </summary>
        /// <param name="sAddress">Address</param>
        /// <param name="oCityTiesList">CityTiesList</param>
        /// <returns>CityTie Node</returns>
        private IConfigurationNode GetConnectedCityTieNode(string sAddress, ArrayList oCityTiesList)
        {
            IConfigurationNode oReturn = null;
            foreach (IConfigurationNode oNode in oCityTiesList)
            {
                // The SI number is compared as the raw property string, not as a converted
                // integer.
                string sNodeNo = oNode.GetPropertyValue(m_oCommonResources.SiNumber);
                string sAdd = "";
                try
                {
                    // The second dot-separated segment is the SI number to match; for example,
                    // "MP_SI_CITYTIE.5.*" gives "5". A null address, or one without a dot, throws
                    // inside the try and leaves sAdd empty.
                    sAdd = sAddress.Split('.')[1];
                }
                catch
                {
                }
                // This is a plain string comparison, so "05" does not match "5". The first match
                // wins and ends the search, and null is returned when nothing matches.
                if (sNodeNo == sAdd)
                {
                    oReturn = oNode;
                    break;
                }

            }
            return oReturn;
        }
    }
}
