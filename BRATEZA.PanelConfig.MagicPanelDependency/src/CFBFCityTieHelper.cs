/*
 * Keeps city ties and the two FBF buttons linked across the networks under one parent. A city tie
 * or button is exported from its own network and imported into another, and the saved Scope (GROUP
 * or NETWORK) decides which networks are searched and how exports are marked. An FBF stores an
 * address of the form MP_SI_CITYTIE.<number>.0, the wildcard MP_SI_CITYTIE.*.*, or
 * MP_SI_INVALID.*.* once cleared. GetPhysicalNode turns such an address back into the physical
 * city tie, directly or through an import in the network's used-SI admin, and most other methods
 * build on it and on GetImportedNode to decide what to export, import or delete. The remaining
 * methods undo these links on deletion or report whether a shared point may be deleted. All
 * changes go through the replication helper, node control and dependency manager gathered in the
 * constructor.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Keeps only references fetched in the constructor; each method reads and changes the
    /// configuration nodes passed to it, so its effects show on those nodes at once.
    /// </summary>
    public class CFBFCityTieHelper
    {
        /// <summary>
        /// Environment used to fetch the shared controller objects and the numbered resources that
        /// serve here as property names and as a sub-type value to compare against.
        /// </summary>
        private IEnvironment m_oEnv;
        private CMagicPanelSpecificHelperClass m_oHelper;
        private CCommonlyUsedResources m_oCommonResources;
        /// <summary>
        /// Its own replication helper built over the same environment; every export, import, scope
        /// refresh and replication count in this class goes through it.
        /// </summary>
        private CReplicationOfMiscSis m_oReplicationHelper;
        /// <summary>
        /// Fetched with as, so a different type stored under this key leaves it null instead of
        /// throwing in the constructor; all deletions here go through it.
        /// </summary>
        private CGenericNodeControl m_oNodeControl;
        private CAddition m_oAddition;
        private CDeletion m_oDeletion;
        private CDependencyManager m_oDependencyManager;
        private CDerivedCounters m_oDerivedCountersDependency;
        /// <summary>
        /// Read only in GetButtons, where hidden sub nodes of a matching FBF are searched as well
        /// while this flag is off.
        /// </summary>
        private readonly IShowLedForMtsFbfFeatureFlag _showLedForMtsFbfFeatureFlag;

        /// <summary>
        /// Uses an ordinal, case-sensitive comparison with "GROUP", so an empty, lower-case or any
        /// other saved scope counts as not group.
        /// </summary>
        private bool IsNetworkScopeGroup(CTreeNodeNetwork oNetwork)
        {
            bool bIsScopeGroup = false;
            if (m_oHelper.GetSaveValue(m_oCommonResources.Scope, oNetwork) == "GROUP")
            {
                bIsScopeGroup = true;
            }
            else
            {
                bIsScopeGroup = false;
            }

            return bIsScopeGroup;
        }
        /// <summary>
        /// Scans the export's ExportedTo list in order and returns the first import whose enclosing
        /// network equals oCurrentNetwork under ==, or null when none does; an export with no
        /// imports gives null at once.
        /// </summary>
        private CImportedSi GetImportedNodeInCurrentNetwork(CExportedSi oExportedCityTie, CTreeNodeNetwork oCurrentNetwork)
        {
            string sScope = m_oHelper.GetSaveValue(m_oCommonResources.Scope, oCurrentNetwork);
            CImportedSi oImportedNode = null;
            for (int iIndex = 0; iIndex < oExportedCityTie.ExportedToCount; iIndex++)
            {
                CImportedSi oTmpImportedNode = oExportedCityTie.GetExportedTo(iIndex);
                CTreeNodeNetwork oTmpImportedNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oTmpImportedNode, "NETWORK", true);
                if (oTmpImportedNetwork == oCurrentNetwork)
                {
                    oImportedNode = oTmpImportedNode;
                    break;
                }
            }
            return oImportedNode;
        }
        /// <summary>
        /// The dependency manager must be fetched before the derived-counter lookup, which is made
        /// through it. Direct casts throw InvalidCastException if the environment holds another
        /// type under a key.
        /// </summary>
        public CFBFCityTieHelper(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
            m_oHelper = CMagicPanelSpecificHelperClass.Instance;
            m_oCommonResources = CCommonlyUsedResources.GetInstance(m_oEnv);
            m_oReplicationHelper = new CReplicationOfMiscSis(m_oEnv);
            m_oNodeControl = m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl) as CGenericNodeControl;
            m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
            m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            m_oDerivedCountersDependency = (CDerivedCounters)m_oDependencyManager.GetDependencyObject("DEVCOUNTER");
            m_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
            // GetButtons dereferences this flag, so the service must be available from the locator
            // when the helper is built.
            _showLedForMtsFbfFeatureFlag = ServiceLocator.GetService<IShowLedForMtsFbfFeatureFlag>();
        }

        /// <summary>
        /// Returns the address an FBF should store for a chosen city tie and, through
        /// oActualNodeToConsider, the node that address refers to. In the same network that is the
        /// city tie and its own number; across networks the city tie is exported if needed, its
        /// export is brought to a compatible scope, it is imported into the FBF's network, and the
        /// import's number is used.
        /// </summary>
        public string GetAssignedCityTieToSave(CExportableSi oCityTieNode, IConfigurationNode oCurrentFBFNode, ref IConfigurationNode oActualNodeToConsider)
        {
            // Default address from the physical city tie's number: SiNumber 5 gives
            // "MP_SI_CITYTIE.5.0". It is returned unchanged when both nodes share a network or
            // when no import can be found.
            string sAssignedCityTie = "MP_SI_CITYTIE." + oCityTieNode.GetPropertyValue(m_oCommonResources.SiNumber) + ".0";

            // Both nodes are resolved to their enclosing network node so the two networks can be
            // compared directly.
            CTreeNodeNetwork oCurrentFBFNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentFBFNode, "NETWORK", true);
            CTreeNodeNetwork oCurrentCityTieNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCityTieNode, "NETWORK", true);

            if (oCurrentFBFNetwork != oCurrentCityTieNetwork)
            {
                // First sharing of this city tie: the export is marked group exactly when the
                // FBF's network has GROUP scope, and it is imported straight away only if ExportSi
                // actually set LinkedNode.
                if(oCityTieNode.LinkedNode == null)
                {
                    m_oReplicationHelper.ExportSi(oCityTieNode, IsNetworkScopeGroup(oCurrentFBFNetwork));

                    if (oCityTieNode.LinkedNode != null)
                    {
                        m_oReplicationHelper.ImportSi((CExportedSi)oCityTieNode.LinkedNode, oCurrentFBFNetwork, true);
                    }
                }

                CExportedSi oExportedNode = (CExportedSi)oCityTieNode.LinkedNode;

                string sExportedCityTieScope = oExportedNode.GetPropertyValue(m_oCommonResources.Scope);
                string sFBFScope = m_oHelper.GetSaveValue(m_oCommonResources.Scope, oCurrentFBFNetwork);

                // An export with GROUP scope facing an FBF network of another scope is set to
                // NETWORK, and its properties, tree image and display name are refreshed so the
                // tree matches. A NETWORK export facing a GROUP network is left alone.
                if (sExportedCityTieScope != sFBFScope)
                {
                    if (sExportedCityTieScope == "GROUP")
                    {
                        oExportedNode.SetPropertyValue(m_oCommonResources.Scope, "NETWORK");

                        m_oReplicationHelper.UpdatedPropertiesInExportedNode(oExportedNode, true);

                        m_oReplicationHelper.UpdateTreeViewImage(oCityTieNode, false);

                        m_oDependencyManager.UpdateDisplayNameOfNode(oExportedNode, oExportedNode.LinkedTreeNode);
                    }

                    // Read again from the city tie after the refresh, so the lookup below uses
                    // whatever LinkedNode holds now.
                    oExportedNode = (CExportedSi)oCityTieNode.LinkedNode;
                }

                CImportedSi oImportedNode = null;

                // An existing import is looked up first so a second import into the same network
                // is not made; ImportSi runs only when none is found, and the lookup is then
                // repeated. Example: city tie 5 in network A, FBF in network B, new import
                // numbered 17 gives "MP_SI_CITYTIE.17.0".
                oImportedNode = GetImportedNodeInCurrentNetwork(oExportedNode, oCurrentFBFNetwork);

                if(oImportedNode == null)
                {
                    m_oReplicationHelper.ImportSi(oExportedNode, oCurrentFBFNetwork, true);

                    oImportedNode = GetImportedNodeInCurrentNetwork(oExportedNode, oCurrentFBFNetwork);
                }

                // If the import still cannot be found, oActualNodeToConsider keeps the caller's
                // value and the address keeps the physical number.
                if (oImportedNode != null)
                {
                    oActualNodeToConsider = oImportedNode;
                    sAssignedCityTie = "MP_SI_CITYTIE." + oImportedNode.GetPropertyValue(m_oCommonResources.SiNumber) + ".0";
                }
            }
            else
            {
                // Same network: no export or import is needed and the physical city tie is the
                // node the address refers to.
                oActualNodeToConsider = oCityTieNode;
            }

            return sAssignedCityTie;
        }

        /// <summary>
        /// Resolves an address to a physical city tie: first in oCurrentNetwork's own panel, then
        /// through a city-tie import in that network's used-SI admin back to its source. Only the
        /// segment after the first dot counts: "MP_SI_CITYTIE.12.0" gives "12", while any address
        /// with "*" there, such as the wildcard or MP_SI_INVALID.*.*, gives null.
        /// </summary>
        public CExportableSi GetPhysicalNode(string sImportedSiAddress, CTreeNodeNetwork oCurrentNetwork)
        {
            if (string.IsNullOrWhiteSpace(sImportedSiAddress))
            {
                return null;
            }

            string sCompleteAddress = sImportedSiAddress;
            string[] arrElements = sCompleteAddress.Split('.');
            // Callers must pass an address containing at least one dot; the segment after the
            // first dot is the SI number as text.
            string sSiNr = arrElements[1];

            List<IConfigurationNode> allSis = new List<IConfigurationNode>();
            CExportableSi oExportedSi = null;

            List<IConfigurationNode> allNodesOfSpecifiedType = new List<IConfigurationNode>();
            // The local panel's city ties are searched first, so a local city tie wins over an
            // imported one carrying the same number.
            CBasicHelperClass.GetAllOfSpecificType(allNodesOfSpecifiedType, oCurrentNetwork.PanelNode, "CITYTIE", true);

            CImportedSi oCutEntryInSisAdmin = null;
            CExportedSi oLinkedElement = null;

            if (sSiNr != "*")
            {
                if (allNodesOfSpecifiedType != null)
                {
                    foreach (CExportableSi oExpoSi in allNodesOfSpecifiedType)
                    {
                        // Numbers are compared as strings, so "05" does not match "5"; the first
                        // matching city tie is taken.
                        if (oExpoSi.GetPropertyValue(m_oCommonResources.SiNumber) == sSiNr)
                        {
                            oExportedSi = oExpoSi;
                            break;
                        }
                    }
                }

                if (oExportedSi == null)
                {
                    // Fallback: from admin entries with this number, take the first whose SiType
                    // is MP_SI_CITYTIE, follow ImportedFrom to its export and then LinkedNode to
                    // the physical city tie. If any step is missing the result stays null.
                    m_oHelper.GetAllNoddeOfSpecificPropValue(allSis, oCurrentNetwork.UsedSisAdmin, m_oCommonResources.SiNumber, sSiNr, true);
                    foreach (CImportedSi oSiNode in allSis)
                    {
                        if (oSiNode.GetPropertyValue(m_oCommonResources.SiType) == "MP_SI_CITYTIE")
                        {
                            oCutEntryInSisAdmin = oSiNode;
                            break;
                        }
                    }

                    if (oCutEntryInSisAdmin != null)
                    {
                        oLinkedElement = oCutEntryInSisAdmin.ImportedFrom;

                        if (oLinkedElement != null)
                        {
                            oExportedSi = oLinkedElement.LinkedNode;
                        }
                    }
                }
            }

            return oExportedSi;
        }

        /// <summary>
        /// Makes the city ties from GetAllCityTies usable in the FBF's network and returns the
        /// nodes the FBF may refer to: city ties of its own network as they are, and imports into
        /// its network for all others. City ties whose number does not convert to a value above
        /// zero are skipped in both cases.
        /// </summary>
        public ArrayList ExportImportAllCityTies(IConfigurationNode oCurrentFBFNode)
        {
            CTreeNodeNetwork oCurrentFBFNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentFBFNode, "NETWORK", true);
            // The FBF network's scope decides which city ties GetAllCityTies returns and whether
            // new exports are marked group.
            bool bFBFNetworkIsGroup = IsNetworkScopeGroup(oCurrentFBFNetwork);

            ArrayList oActualNodesToConsider = new ArrayList();
            ArrayList oNodesToBeImportedFrom = new ArrayList();

            if (bFBFNetworkIsGroup)
            {
                List<IConfigurationNode> allCityTies = new List<IConfigurationNode>();
                GetAllCityTies(allCityTies, oCurrentFBFNode);

                foreach (CExportableSi oCityTieNode in allCityTies)
                {
					CTreeNodeNetwork oCityTieNetwork = CExtendedHelperClass.SetSelectedTreeNode(oCityTieNode, "NETWORK", true) as CTreeNodeNetwork;
					int iCityTieSiNr = CBasicHelperClass.ConvertToInt(oCityTieNode.GetPropertyValue(m_oCommonResources.SiNumber));

					// A remote city tie gets a group export if it has none and its export is
					// queued for import; an already existing export keeps its scope in this
					// branch. Local ones are added to the result directly.
					if (oCityTieNetwork != oCurrentFBFNetwork && iCityTieSiNr > 0)
                    {
                        if (oCityTieNode.LinkedNode == null)
                        {
                            m_oReplicationHelper.ExportSi(oCityTieNode, true);
                        }

                        oNodesToBeImportedFrom.Add(oCityTieNode.LinkedNode);
                    }
                    else if (oCityTieNetwork == oCurrentFBFNetwork && iCityTieSiNr > 0)
                    {
                        oActualNodesToConsider.Add(oCityTieNode);
                    }
                }
            }
            else
            {
                List<IConfigurationNode> allCityTies = new List<IConfigurationNode>();
                GetAllCityTies(allCityTies, oCurrentFBFNode);

                foreach (CExportableSi oCityTieNode in allCityTies)
                {
					CTreeNodeNetwork oCityTieNetwork = CExtendedHelperClass.SetSelectedTreeNode(oCityTieNode, "NETWORK", true) as CTreeNodeNetwork;
					int iCityTieSiNr = CBasicHelperClass.ConvertToInt(oCityTieNode.GetPropertyValue(m_oCommonResources.SiNumber));

					// Outside a group, new exports are not marked group, and an existing export
					// that is exported to a group is set to NETWORK and refreshed, as in
					// GetAssignedCityTieToSave.
					if (oCityTieNetwork != oCurrentFBFNetwork && iCityTieSiNr > 0)
                    {
                        if (oCityTieNode.LinkedNode == null)
                        {
                            m_oReplicationHelper.ExportSi(oCityTieNode, false);
                        }
                        else
                        {
                            CExportedSi oLinkedCityTie = oCityTieNode.LinkedNode as CExportedSi;

                            if (m_oReplicationHelper.IsExportedToGroup(oCityTieNode))
                            {
                                oLinkedCityTie.SetPropertyValue(m_oCommonResources.Scope, "NETWORK");

                                m_oReplicationHelper.UpdatedPropertiesInExportedNode(oLinkedCityTie, true);

                                m_oReplicationHelper.UpdateTreeViewImage(oCityTieNode, false);

                                m_oDependencyManager.UpdateDisplayNameOfNode(oLinkedCityTie, oLinkedCityTie.LinkedTreeNode);
                            }
                        }

                        oNodesToBeImportedFrom.Add(oCityTieNode.LinkedNode);
                    }
                    else if (oCityTieNetwork == oCurrentFBFNetwork && iCityTieSiNr > 0)
                    {
                        oActualNodesToConsider.Add(oCityTieNode);
                    }
                }
            }

            // Second pass, run only after every export exists: an export with no imports is
            // imported at once; otherwise it is imported only if IsImportedIn reports it absent
            // from this network, else the existing import is reused instead of duplicated.
            foreach (CExportedSi oExportedNode in oNodesToBeImportedFrom)
            {
                CImportedSi oImportedNode = null;
                if (oExportedNode.ExportedToCount > 0)
                {
                    if (!m_oReplicationHelper.IsImportedIn(oExportedNode, oCurrentFBFNetwork))
                    {
                        m_oReplicationHelper.ImportSi(oExportedNode, oCurrentFBFNetwork, ref oImportedNode, true);
                    }
                    else
                    {
                        oImportedNode = GetImportedNode(oExportedNode, oCurrentFBFNetwork);
                    }
                }
                else
                {
                    m_oReplicationHelper.ImportSi(oExportedNode, oCurrentFBFNetwork, ref oImportedNode, true);
                }

                // ImportSi may hand back no import; that city tie then adds nothing to the result.
                if(oImportedNode != null)
                {
                    oActualNodesToConsider.Add(oImportedNode);
                }
            }

            return oActualNodesToConsider;
        }

        /// <summary>
        /// Finds the buttons among the logical FBF's visible sub nodes: SubNumber "6" goes to
        /// oButton1, "7" to oButton2. The refs are written only on a match, so values passed in
        /// survive when nothing matches and can end the search early; callers pass null. A null
        /// logical FBF leaves both untouched.
        /// </summary>
        public void GetButtons(IConfigurationNode oLogicalFBF, ref CExportableSi oButton1, ref CExportableSi oButton2)
        {
            if (oLogicalFBF != null)
            {
                foreach (CExportableSi oSubNode in oLogicalFBF.m_oSubNodes)
                {
                    if (oSubNode.IsEqualTo(m_oCommonResources.SubNumber, "6", true))
                    {
                        oButton1 = oSubNode;
                    }
                    if (oSubNode.IsEqualTo(m_oCommonResources.SubNumber, "7", true))
                    {
                        oButton2 = oSubNode;
                    }

                    // The loop ends once both are set; until then a later sub node with the same
                    // number replaces an earlier one.
                    if (oButton1 != null && oButton2 != null)
                    {
                        break;
                    }
                }

                // Hidden sub nodes are searched only while the flag is off, the FBF's sub type
                // equals the value of resource 60912, and it has more than two hidden sub nodes. A
                // match there replaces the visible result; if both were already set, the loop
                // returns after its first hidden node, so only that node can replace one.
                if (!_showLedForMtsFbfFeatureFlag.IsFeatureEnabled
                    && CElementRelatedHelper.GetSaveValue(oLogicalFBF, m_oCommonResources.SubType) == m_oEnv.GetResource(60912) && oLogicalFBF.m_oNonVisibleSubNodes.Count > 2)
                {
                    foreach (IConfigurationNode oNode in oLogicalFBF.m_oNonVisibleSubNodes)
                    {
                        CExportableSi oExportedSi = oNode as CExportableSi;

                        if (oNode.IsEqualTo(m_oCommonResources.SubNumber, "6", true))
                        {
                            oButton1 = oExportedSi;
                        }

                        if (oNode.IsEqualTo(m_oCommonResources.SubNumber, "7", true))
                        {
                            oButton2 = oExportedSi;
                        }

                        if (oButton1 != null && oButton2 != null)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search as the private lookup, but a null export returns null instead of failing;
        /// ExportImportButtons passes LinkedNode as CExportedSi here, which can be null.
        /// </summary>
        public CImportedSi GetImportedNode(CExportedSi oExportedButton, CTreeNodeNetwork oImportedNetwork)
        {
            CImportedSi oImportedNode = null;

            if (oExportedButton != null)
            {
                for (int iIndex = 0; iIndex < oExportedButton.ExportedToCount; iIndex++)
                {
                    CImportedSi oCurrentImportedNode = oExportedButton.GetExportedTo(iIndex);
                    CTreeNodeNetwork oCurrentImportedNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentImportedNode, "NETWORK", true);
                    if (oImportedNetwork == oCurrentImportedNetwork)
                    {
                        oImportedNode = oCurrentImportedNode;
                        break;
                    }
                }
            }
            return oImportedNode;
        }

        /// <summary>
        /// Fills oAllCityTies with the physical city ties visible from oCurrentNode's network; the
        /// list is cleared first. With GROUP scope only networks under the same parent with the
        /// same NetGroup and fewer replicated items than MAX_REPLICATED_ITEMS count; with any other
        /// scope every network under the parent does.
        /// </summary>
        public void GetAllCityTies(List<IConfigurationNode> oAllCityTies, IConfigurationNode oCurrentNode)
        {
            string sNetGroup = "";

            CTreeNodeNetwork oCurrentNetwork = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK", true) as CTreeNodeNetwork;
            IConfigurationNode oRoot = oCurrentNetwork.m_oParent;

            // NetGroup values are compared through ToString, so groups match when their text forms
            // are equal.
            sNetGroup = oCurrentNetwork.NetGroup.ToString();

            if (m_oHelper.GetSaveValue(m_oCommonResources.Scope, oCurrentNetwork) == "GROUP")
            {
                oAllCityTies.Clear();

                foreach (CTreeNodeNetwork oNetwork in oRoot.m_oSubNodes)
                {
                    if (oNetwork.NetGroup.ToString() == sNetGroup
                        && m_oReplicationHelper.GetReplicatedItemsCount(oNetwork) < CReplicationOfMiscSis.MAX_REPLICATED_ITEMS)
                    {
                        List<IConfigurationNode> allNodesOfSpecifiedType = new List<IConfigurationNode>();
                        CBasicHelperClass.GetAllOfSpecificType(allNodesOfSpecifiedType, oNetwork.PanelNode, "CITYTIE", true);

                        if (m_oEnv.IsPanel_2_8_And_Above)
                        {
                            // On 2.8 and above the type-based result is thrown away and replaced
                            // by a property search with resource 91421 and "ST_NO", so only those
                            // results reach the list.
                            allNodesOfSpecifiedType.Clear();

                            m_oHelper.GetAllOfSpecificProperty(allNodesOfSpecifiedType, oNetwork.PanelNode, "CITYTIE", m_oEnv.GetResource(91421), "ST_NO", true, true);
                        }

                        if (allNodesOfSpecifiedType != null && allNodesOfSpecifiedType.Count > 0)
                        {
                            oAllCityTies.AddRange(allNodesOfSpecifiedType);
                        }
                    }
                }
            }
            else
            {
                oAllCityTies.Clear();

                foreach (CTreeNodeNetwork oNetwork in oRoot.m_oSubNodes)
                {
                    List<IConfigurationNode> allNodesOfSpecifiedType = new List<IConfigurationNode>();
                    CBasicHelperClass.GetAllOfSpecificType(allNodesOfSpecifiedType, oNetwork.PanelNode, "CITYTIE", true);

                    if (allNodesOfSpecifiedType != null && allNodesOfSpecifiedType.Count > 0)
                    {
                        oAllCityTies.AddRange(allNodesOfSpecifiedType);
                    }
                }
            }
        }

        /// <summary>
        /// Appends to oAllFBFs, without clearing it, every FBF100 node on the panels from
        /// GetAllPanelNodes whose address is the wildcard and whose network can reach the city
        /// tie's network. Example: city tie in a GROUP network, FBF in another GROUP network,
        /// added; FBF in a NETWORK network, also added.
        /// </summary>
        public void GetAllFBFsConnectedToAllCityTies(IConfigurationNode oCurrentCityTie, ArrayList oAllFBFs)
        {
            List<IConfigurationNode> oAllPanelNodes = new List<IConfigurationNode>();
            List<IConfigurationNode> oAllFBFLogicalNodes = new List<IConfigurationNode>();
            string sScope = "";

            CTreeNodeNetwork oConnectedNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentCityTie, "NETWORK", true);
            CNetworkChecks oNetworkChecks = new CNetworkChecks(m_oEnv);
            sScope = m_oHelper.GetSaveValue(m_oCommonResources.Scope, oConnectedNetwork);

            oNetworkChecks.GetAllPanelNodes(oAllPanelNodes, oCurrentCityTie);

            foreach (CTreeNodePanel oPanelNode in oAllPanelNodes)
            {
                oPanelNode.GetNodeNameList("FBF100", oAllFBFLogicalNodes);

                // The shared list is consumed from the front until empty, so it starts empty again
                // when the next panel fills it.
                while (oAllFBFLogicalNodes.Count > 0)
                {
                    IConfigurationNode oCurrentFBFNode = oAllFBFLogicalNodes[0];
                    IConfigurationNode oCurrentNetwork = CExtendedHelperClass.SetSelectedTreeNode(oCurrentFBFNode, "NETWORK", true);

                    if (oCurrentFBFNode.GetPropertyValue(m_oEnv.GetResource(60909)) == "MP_SI_CITYTIE.*.*")
                    {
                        if (oCurrentNetwork == oConnectedNetwork)
                        {
                            oAllFBFs.Add(oCurrentFBFNode);
                        }
                        else
                        {
                            string sCurrentNetworkScope = m_oHelper.GetSaveValue(m_oCommonResources.Scope, oCurrentNetwork);

                            // A remote FBF is left out only when the two scopes differ and neither
                            // is NETWORK, for example GROUP against an empty saved scope.
                            if (sCurrentNetworkScope == sScope || sScope == "NETWORK"
                                || sCurrentNetworkScope == "NETWORK")
                            {
                                oAllFBFs.Add(oCurrentFBFNode);
                            }
                        }
                    }

                    oAllFBFLogicalNodes.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Same walk, but splits the FBFs: wildcard FBFs go to oAllFBFs, and FBFs whose address
        /// resolves through GetPhysicalNode to oCurrentCityTie go to oAllFBFsWithCityTie, both
        /// under the same scope rule. Because of the else-if an FBF lands in at most one list, and
        /// neither list is cleared.
        /// </summary>
        public void GetAllFBFsConnectedToAllCityTies(IConfigurationNode oCurrentCityTie, ArrayList oAllFBFs, ArrayList oAllFBFsWithCityTie)
        {
            List<IConfigurationNode> oAllPanelNodes = new List<IConfigurationNode>();
            List<IConfigurationNode> oAllFBFLogicalNodes = new List<IConfigurationNode>();
            string sScope = "";

            CTreeNodeNetwork oNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentCityTie, "NETWORK", true);
            CNetworkChecks oNetworkChecks = new CNetworkChecks(m_oEnv);
            sScope = m_oHelper.GetSaveValue(m_oCommonResources.Scope, oNetwork);

            oNetworkChecks.GetAllPanelNodes(oAllPanelNodes, oCurrentCityTie);

            foreach (CTreeNodePanel oPanelNode in oAllPanelNodes)
            {
                oPanelNode.GetNodeNameList("FBF100", oAllFBFLogicalNodes);

                while (oAllFBFLogicalNodes.Count > 0)
                {
                    IConfigurationNode oCurrentFBFNode = oAllFBFLogicalNodes[0];
                    IConfigurationNode oCurrentFBFNetwork = CExtendedHelperClass.SetSelectedTreeNode(oCurrentFBFNode, "NETWORK", true);
                    string sCityTieAssigned = oCurrentFBFNode.GetPropertyValue(m_oEnv.GetResource(60909));
                    // The address is resolved against the panel's network, not the point's.
                    IConfigurationNode oCityTiePhysicalNode = GetPhysicalNode(sCityTieAssigned, (CTreeNodeNetwork)oCurrentFBFNetwork);

                    if (sCityTieAssigned == "MP_SI_CITYTIE.*.*")
                    {
                        if (oCurrentFBFNetwork == oNetwork)
                        {
                            oAllFBFs.Add(oCurrentFBFNode);
                        }
                        else
                        {
                            string sCurrentNetworkScope = m_oHelper.GetSaveValue(m_oCommonResources.Scope, oCurrentFBFNetwork);

                            if (sCurrentNetworkScope == sScope || sScope == "NETWORK"
                                || sCurrentNetworkScope == "NETWORK")
                            {
                                oAllFBFs.Add(oCurrentFBFNode);
                            }
                        }
                    }
                    else if (oCurrentCityTie == oCityTiePhysicalNode)
                    {
                        if (oCurrentFBFNetwork == oNetwork)
                        {
                            oAllFBFsWithCityTie.Add(oCurrentFBFNode);
                        }
                        else
                        {
                            string sCurrentNetworkScope = m_oHelper.GetSaveValue(m_oCommonResources.Scope, oCurrentFBFNetwork);

                            if (sCurrentNetworkScope == sScope || sScope == "NETWORK"
                                || sCurrentNetworkScope == "NETWORK")
                            {
                                oAllFBFsWithCityTie.Add(oCurrentFBFNode);
                            }
                        }
                    }

                    oAllFBFLogicalNodes.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Brings the FBF's two buttons in line with its new address in three steps whose order
        /// matters: drop button imports from networks no longer served, make sure both buttons are
        /// exported, then import them where needed. The import step reads LinkedNode, which the
        /// export step sets.
        /// </summary>
        public void ExportImportButtons(IConfigurationNode oPhysicalFBFNode, string sNewAddress, string sOldAddress)
        {
            IConfigurationNode oLogicalFBF = null;
            List<IConfigurationNode> oConnectedNodes = new List<IConfigurationNode>();

            CMagicPanelSpecificHelperClass.GetConnectedNodes(oPhysicalFBFNode, oConnectedNodes, m_oEnv);

            string sCityTieAssigned = "MP_SI_CITYTIE.*.*";

            CExportableSi oButton1 = null;
            CExportableSi oButton2 = null;

            CTreeNodeNetwork oCurrentNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oPhysicalFBFNode, "NETWORK", true);
            bool bFBFNetworkIsGroup = IsNetworkScopeGroup(oCurrentNetwork);

            if (oConnectedNodes.Count > 0)
            {
                // Only the first connected node is used as the logical FBF.
                oLogicalFBF = oConnectedNodes[0];
                GetButtons(oLogicalFBF, ref oButton1, ref oButton2);

                // Cleanup runs only when the address really changed; passing MP_SI_INVALID.*.* as
                // the old address skips it, as CheckAndUpdateCityTie does.
                if (sOldAddress != sNewAddress && sOldAddress != "MP_SI_INVALID.*.*")
                {
                    ArrayList allNetworksToConsider = new ArrayList();

                    CTreeNodeNetwork oNetworkOnWhichCityTieExists = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(GetPhysicalNode(sNewAddress, oCurrentNetwork), "NETWORK", true);

                    // Every sibling network except the one holding the new city tie loses its
                    // imports of both buttons.
                    foreach (CTreeNodeNetwork oNetwork in oCurrentNetwork.m_oParent.m_oSubNodes)
                    {
                        if (oNetwork != oNetworkOnWhichCityTieExists)
                        {
                            CImportedSi existingSwitchButton = null;
                            existingSwitchButton = GetImportedNode(oButton1.LinkedNode as CExportedSi, oNetwork);

                            if (existingSwitchButton != null)
                            {
                                m_oNodeControl.DeleteNode(existingSwitchButton);
                            }

                            CImportedSi existingStatusButton = null;
                            existingStatusButton = GetImportedNode(oButton2.LinkedNode as CExportedSi, oNetwork);

                            if (existingStatusButton != null)
                            {
                                m_oNodeControl.DeleteNode(existingStatusButton);
                            }
                        }
                    }
                }
                // Wildcard: a button without export is exported, marked group when the FBF's
                // network is GROUP; an existing export in a non-group network has the property
                // named by resource 70055 set to NETWORK and is refreshed. Existing exports in a
                // GROUP network keep their scope.
                if (sNewAddress == sCityTieAssigned)
                {
                    if (oButton1.LinkedNode == null)
                    {
                        m_oReplicationHelper.ExportSi(oButton1, bFBFNetworkIsGroup);
                    }
                    else
                    {
                        if (!bFBFNetworkIsGroup)
                        {
                            CExportedSi oExportedSi = oButton1.LinkedNode as CExportedSi;
                            oExportedSi.SetPropertyValue(m_oEnv.GetResource(70055), "NETWORK");
                            m_oReplicationHelper.UpdatedPropertiesInExportedNode(oExportedSi.LinkedNode, true);
                            m_oReplicationHelper.UpdateTreeViewImage(oExportedSi.LinkedNode, true);
                            m_oDependencyManager.UpdateDisplayNameOfNode(oExportedSi, oExportedSi.LinkedTreeNode);
                        }
                    }

                    if (oButton2.LinkedNode == null)
                    {
                        m_oReplicationHelper.ExportSi(oButton2, bFBFNetworkIsGroup);
                    }
                    else
                    {
                        if (!bFBFNetworkIsGroup)
                        {
                            CExportedSi oExportedSi = oButton2.LinkedNode as CExportedSi;
                            oExportedSi.SetPropertyValue(m_oEnv.GetResource(70055), "NETWORK");
                            m_oReplicationHelper.UpdatedPropertiesInExportedNode(oExportedSi.LinkedNode, true);
                            m_oReplicationHelper.UpdateTreeViewImage(oExportedSi.LinkedNode, true);
                            m_oDependencyManager.UpdateDisplayNameOfNode(oExportedSi, oExportedSi.LinkedTreeNode);
                        }
                    }
                }
                else
                {
                    // Specific city tie: buttons are exported only when that city tie lives in
                    // another network; an unresolved address or a city tie in the same network
                    // leaves them as they are.
                    CExportableSi oConnectedCityTie = GetPhysicalNode(sNewAddress, oCurrentNetwork);
                    if (oConnectedCityTie != null)
                    {
                        CTreeNodeNetwork oConnectedNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oConnectedCityTie, "NETWORK", true);

                        if (oCurrentNetwork != oConnectedNetwork)
                        {
                            if (oButton1.LinkedNode == null)
                            {
                                m_oReplicationHelper.ExportSi(oButton1, bFBFNetworkIsGroup);
                            }

                            if (oButton2.LinkedNode == null)
                            {
                                m_oReplicationHelper.ExportSi(oButton2, bFBFNetworkIsGroup);
                            }
                        }
                    }
                }

                // The city-tie imports used by the FBF's network; in the wildcard case their
                // source networks are the import targets for the buttons.
                List<IConfigurationNode> allAdminNodes = new List<IConfigurationNode>();

                m_oHelper.GetAllOfSpecificProperty(allAdminNodes, oCurrentNetwork.UsedSisAdmin, "USED_SI",
                    m_oCommonResources.SiType, "MP_SI_CITYTIE", false, false);

                if (sNewAddress == sCityTieAssigned)
                {
                    // For each such import with a source, both buttons are imported into the
                    // source city tie's network unless IsImportedIn reports them there already.
                    foreach (CImportedSi oImportedSwitch in allAdminNodes)
                    {
                        if (oImportedSwitch.ImportedFrom != null)
                        {
                            CTreeNodeNetwork oTmpExportedNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(((CExportedSi)oImportedSwitch.ImportedFrom).LinkedNode, "NETWORK", true);
                            if (!m_oReplicationHelper.IsImportedIn(oButton1.LinkedNode as CExportedSi, oTmpExportedNetwork, true))
                            {
                                m_oReplicationHelper.ImportSi(oButton1.LinkedNode as CExportedSi, oTmpExportedNetwork, true);
                            }
                            if (!m_oReplicationHelper.IsImportedIn(oButton2.LinkedNode as CExportedSi, oTmpExportedNetwork, true))
                            {
                                m_oReplicationHelper.ImportSi(oButton2.LinkedNode as CExportedSi, oTmpExportedNetwork, true);
                            }
                        }
                    }
                }
                else
                {
                    // Specific city tie: the buttons go only into that city tie's network, and
                    // only when it differs from the FBF's.
                    CExportableSi oConnectedCityTie = GetPhysicalNode(sNewAddress, oCurrentNetwork);
                    if (oConnectedCityTie != null)
                    {
                        CTreeNodeNetwork oConnectedNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oConnectedCityTie, "NETWORK", true);

                        if (oCurrentNetwork != oConnectedNetwork)
                        {
                            if (!m_oReplicationHelper.IsImportedIn(oButton1.LinkedNode as CExportedSi, oConnectedNetwork, true))
                            {
                                m_oReplicationHelper.ImportSi(oButton1.LinkedNode as CExportedSi, oConnectedNetwork, true);
                            }
                            if (!m_oReplicationHelper.IsImportedIn(oButton2.LinkedNode as CExportedSi, oConnectedNetwork, true))
                            {
                                m_oReplicationHelper.ImportSi(oButton2.LinkedNode as CExportedSi, oConnectedNetwork, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the export nodes of both buttons of the logical FBF connected to this physical
        /// FBF. With no connected node GetButtons receives null and nothing is deleted; a button
        /// without an export is skipped.
        /// </summary>
        public void RemoveButtonExport(IConfigurationNode oPhysicalFBFNode)
        {
            IConfigurationNode oLogicalFBF = null;
            List<IConfigurationNode> oConnectedNodes = new List<IConfigurationNode>();

            CMagicPanelSpecificHelperClass.GetConnectedNodes(oPhysicalFBFNode, oConnectedNodes, m_oEnv);

            CExportableSi oButton1 = null;
            CExportableSi oButton2 = null;

            if (oConnectedNodes.Count > 0)
            {
                oLogicalFBF = oConnectedNodes[0];
            }

            GetButtons(oLogicalFBF, ref oButton1, ref oButton2);

            if (oButton1 != null && oButton1.LinkedNode != null)
            {
                m_oNodeControl.DeleteNode(oButton1.LinkedNode);
            }

            if (oButton2 != null && oButton2.LinkedNode != null)
            {
                m_oNodeControl.DeleteNode(oButton2.LinkedNode);
            }
        }

        /// <summary>
        /// Deletes every RULE_STATE_BLOCK node found under the logical node connected to this
        /// physical node; no connected node means nothing happens.
        /// </summary>
        public void RemoveButtonRules(IConfigurationNode PhysicalFATNode)
        {
            IConfigurationNode LogicalFATNode = CMagicPanelSpecificHelperClass.GetConnectedLogicalOrPhysicalNode(
                PhysicalFATNode, m_oEnv);

            if (LogicalFATNode != null)
            {
                List<IConfigurationNode> allSubNodes = new List<IConfigurationNode>();
                m_oHelper.GetAllOfSpecificName(allSubNodes, LogicalFATNode, "RULE_STATE_BLOCK", true, true);

                if (allSubNodes != null)
                {
                    foreach (IConfigurationNode oRuleNode in allSubNodes)
                    {
                        m_oNodeControl.DeleteNode(oRuleNode);
                    }
                }
            }
        }

        /// <summary>
        /// Runs before a city tie, physical or imported, is removed. FBFs whose address depends on
        /// it get MP_SI_INVALID.*.* and lose their button exports, and wildcard FBF buttons
        /// imported here are deleted when this city tie was their last reason to be there. All
        /// lookups start from the physical city tie's network.
        /// </summary>
        public void CheckAndDeleteFBF(IConfigurationNode oCityTieToBeDeleted)
        {
            IConfigurationNode oCityTieExported;

            // An import is traced back to its physical city tie; a physical city tie is used as it
            // is.
            if (oCityTieToBeDeleted is CImportedSi)
            {
                oCityTieExported = ((CExportableSi)((CImportedSi)oCityTieToBeDeleted).ImportedFrom).LinkedNode;
            }
            else
            {
                oCityTieExported = oCityTieToBeDeleted;
            }

            CTreeNodeNetwork oCityTieNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCityTieToBeDeleted, "NETWORK", true);
            CTreeNodeNetwork oCurrentNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCityTieExported, "NETWORK", true);
            string sCityTieAssigned = "MP_SI_CITYTIE.*.*";

            List<IConfigurationNode> allButtons = new List<IConfigurationNode>();
            // Imported FBF buttons in the physical city tie's network. The loop steps by two,
            // taking entries i and i+1 as the two buttons of one FBF, so the admin entries are
            // expected in such pairs.
            m_oHelper.GetAllOfSpecificProperty(allButtons, oCurrentNetwork.UsedSisAdmin, "USED_SI",
                m_oCommonResources.SiType, "MP_SI_FBF", false, false);

            for (int iIndex = 0; iIndex < allButtons.Count; iIndex += 2)
            {
                CImportedSi oConnectedButton = allButtons[iIndex] as CImportedSi;

                // From the button import to its source export, then its LinkedNode (the physical
                // button), its parent (the physical FBF) and the first node connected to that,
                // whose address is read.
                IConfigurationNode oConnectedFBFNode = ((CExportableSi)oConnectedButton.ImportedFrom).LinkedNode.m_oParent;
                List<IConfigurationNode> oConnectedNodes = new List<IConfigurationNode>();
                CMagicPanelSpecificHelperClass.GetConnectedNodes(oConnectedFBFNode, oConnectedNodes, m_oEnv);
                IConfigurationNode oConnectedFBFNetwork = oConnectedNodes[0];

                CTreeNodeNetwork oTmpConnectedCityTieNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oConnectedFBFNetwork, "NETWORK", true);
                string sConnectedCityTieAssigned = oConnectedFBFNetwork.GetPropertyValue(m_oEnv.GetResource(60909));
                IConfigurationNode oTmpConnectedCityTie = GetPhysicalNode(sConnectedCityTieAssigned, oTmpConnectedCityTieNetwork);
                if (oTmpConnectedCityTie is CExportableSi)
                {
                    // Deleting a physical city tie invalidates only FBFs whose address resolves to
                    // it. Deleting an import invalidates every FBF in the import's network whose
                    // address resolves to any city tie.
                    if (!(oCityTieToBeDeleted is CImportedSi))
                    {
                        if (oTmpConnectedCityTie == oCityTieExported)
                        {
                            // The invalid address has "*" as its number segment, so
                            // GetPhysicalNode resolves it to null afterwards.
                            oConnectedFBFNetwork.SetPropertyValue(m_oEnv.GetResource(60909), "MP_SI_INVALID.*.*");
                            RemoveButtonExport(oConnectedFBFNetwork);
                        }
                    }
                    else if (oCityTieNetwork == oTmpConnectedCityTieNetwork)
                    {
                        oConnectedFBFNetwork.SetPropertyValue(m_oEnv.GetResource(60909), "MP_SI_INVALID.*.*");
                        RemoveButtonExport(oConnectedFBFNetwork);
                    }
                }

                // Only wildcard FBFs reach this part.
                if (sConnectedCityTieAssigned == sCityTieAssigned)
                {
                    int iImportedCount = oConnectedButton.ImportedFrom.ExportedToCount;
                    List<IConfigurationNode> allCityTieNodes = new List<IConfigurationNode>();
                    CBasicHelperClass.GetAllOfSpecificType(allCityTieNodes, oCurrentNetwork.PanelNode, "CITYTIE", true);

                    // Walks backwards so removing an entry does not skip the next one; the city
                    // tie being deleted and those numbered "0" are dropped.
                    for (int iIndex1 = allCityTieNodes.Count - 1; iIndex1 >= 0; iIndex1--)
                    {
                        IConfigurationNode oCityTieNode = allCityTieNodes[iIndex1];
                        if ((oCityTieNode == oCityTieExported) || (oCityTieNode.GetPropertyValue(m_oCommonResources.SiNumber) == "0"))
                        {
                            allCityTieNodes.Remove(oCityTieNode);
                        }
                    }

                    // Deletion is considered when no other city tie remains on the panel or the
                    // button's export has exactly one import.
                    if (allCityTieNodes.Count == 0 || iImportedCount == 1)
                    {
                        List<IConfigurationNode> allExportedCityTieNodes = new List<IConfigurationNode>();
                        m_oHelper.GetAllOfSpecificProperty(allExportedCityTieNodes, oCurrentNetwork.ReplicatedSisAdmin,
                            "REPLICATED_SI", m_oCommonResources.SiType, "MP_SI_CITYTIE", false, false);

                        // Only when the network exports exactly one city tie: the button pair is
                        // deleted if one of that export's imports is the node being deleted and
                        // lies in the FBF's network.
                        if (allExportedCityTieNodes.Count == 1)
                        {
                            foreach (CExportedSi oExportedSi in allExportedCityTieNodes)
                            {
                                for (int iIndex1 = 0; iIndex1 < oExportedSi.ExportedToCount; iIndex1++)
                                {
                                    CImportedSi oImportedBy = oExportedSi.GetExportedTo(iIndex1);
                                    CTreeNodeNetwork oImportedBySiNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oImportedBy, "NETWORK", true);
                                    if ((oImportedBy == oCityTieToBeDeleted) && (oImportedBySiNetwork == oTmpConnectedCityTieNetwork))
                                    {
                                        m_oNodeControl.DeleteNode(oConnectedButton);
                                        m_oNodeControl.DeleteNode(allButtons[iIndex + 1]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-runs the export and import of all city ties and buttons for every wildcard FBF that
        /// can reach this city tie. The old address MP_SI_INVALID.*.* skips the stale-import
        /// cleanup. Each collected FBF must be a CExportableSi, or the foreach cast throws.
        /// </summary>
        public void CheckAndUpdateCityTie(IConfigurationNode oPhysicalCityTie)
        {
            string sCityTieAssigned = "MP_SI_CITYTIE.*.*";

            ArrayList oAllFBFNodes = new ArrayList();
            GetAllFBFsConnectedToAllCityTies(oPhysicalCityTie, oAllFBFNodes);

            foreach (CExportableSi oFBFNode in oAllFBFNodes)
            {
                ExportImportAllCityTies(oFBFNode);
                ExportImportButtons(oFBFNode, sCityTieAssigned, "MP_SI_INVALID.*.*");
            }
        }

        /// <summary>
        /// Imports are judged by IsImportDeletable. An exported city tie is deletable unless one of
        /// its imports is not, and one with no imports always is. An exported MP_SI_FBF never is.
        /// Exports of other types and any other node always are.
        /// </summary>
        public bool IsImportExportDeletable(IConfigurationNode oNodeToBeDeleted)
        {
            bool bIsDeletable = true;

            string sSiType = oNodeToBeDeleted.GetPropertyValue(m_oCommonResources.SiType);

            if (oNodeToBeDeleted is CImportedSi)
            {
                bIsDeletable = IsImportDeletable(oNodeToBeDeleted);
            }
            else if (oNodeToBeDeleted is CExportedSi)
            {
                CExportedSi exportNode = (CExportedSi)oNodeToBeDeleted;

                if (sSiType == "MP_SI_CITYTIE")
                {
                    if (exportNode.ExportedToCount > 0)
                    {
                        for (int iIndex = 0; iIndex < exportNode.ExportedToCount; iIndex++)
                        {
                            CImportedSi importNode = exportNode.GetExportedTo(iIndex);
                            if (!IsImportDeletable(importNode))
                            {
                                bIsDeletable = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        bIsDeletable = true;
                    }
                }

                if (sSiType == "MP_SI_FBF")
                {
                    bIsDeletable = false;
                }
            }
            else
            {
                bIsDeletable = true;
            }

            return bIsDeletable;
        }

        /// <summary>
        /// Deletable when the point is not shared, or when none of its imports is in
        /// use. A share with zero targets counts as deletable.
        /// </summary>
        public bool IsCityTieDeletable(CExportableSi oPhysicalCityTie)
        {
            bool bIsDeletable = false;
            CExportedSi oExportedCityTie = null;
            try
            {
                // Any exception while reading LinkedNode is swallowed and treated as no export,
                // which makes the city tie deletable.
                oExportedCityTie = oPhysicalCityTie.LinkedNode as CExportedSi;
            }
            catch
            {

            }

            if (oExportedCityTie == null)
            {
                bIsDeletable = true;
            }
            else
            {
                bIsDeletable = true;
                // Each import is checked with IsImportDeletable, and the first blocking one stops
                // the loop.
                for (int iIndex = 0; iIndex < oExportedCityTie.ExportedToCount; iIndex++)
                {
                    CImportedSi oImportNode = oExportedCityTie.GetExportedTo(iIndex);
                    if (!IsImportDeletable(oImportNode))
                    {
                        bIsDeletable = false;
                        break;
                    }
                }
            }

            return bIsDeletable;
        }

        /// <summary>
        /// An import with no source is deletable. A city-tie import is blocked when any FBF100
        /// board on its network's panel stores its LocalID as address or stores the wildcard; an
        /// FBF import is never deletable, and other types are.
        /// </summary>
        private bool IsImportDeletable(IConfigurationNode oNodeToBeDeleted)
        {
            bool bIsDeletable = true;
            if ((oNodeToBeDeleted as CImportedSi).ImportedFrom != null)
            {
                CTreeNodeNetwork oNetwork = CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, "NETWORK", true) as CTreeNodeNetwork;
                string sSiType = oNodeToBeDeleted.GetPropertyValue(m_oCommonResources.SiType);

                if (sSiType == "MP_SI_CITYTIE")
                {
                    List<IConfigurationNode> connectedBoards = oNetwork.PanelNode.GetNodeNameList("FBF100");
                    string sLocalID = oNodeToBeDeleted.GetPropertyValue(m_oCommonResources.LocalID);

                    if (connectedBoards != null)
                    {
                        foreach (IConfigurationNode oBoard in connectedBoards)
                        {
                            string sCityTieAssigned = oBoard.GetPropertyValue(m_oEnv.GetResource(60909));

                            // Example: an import whose LocalID is "MP_SI_CITYTIE.17.0" is blocked
                            // while any board on the panel stores that same text.
                            if (sLocalID == sCityTieAssigned)
                            {
                                bIsDeletable = false;
                                break;
                            }

                            // A single wildcard board on the panel blocks every imported city tie
                            // there, whatever the others store.
                            if (sCityTieAssigned == "MP_SI_CITYTIE.*.*")
                            {
                                bIsDeletable = false;
                                break;
                            }
                        }
                    }
                }
                else if (sSiType == "MP_SI_FBF")
                {
                    bIsDeletable = false;
                }
            }

            return bIsDeletable;
        }
    }
}
