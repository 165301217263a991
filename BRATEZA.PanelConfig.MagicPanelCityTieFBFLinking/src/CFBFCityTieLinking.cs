/*
 * Links FBF buttons and LEDs to the city ties they are connected to, for every panel in the parent
 * group of the given network node. The data collection object supplies, per panel key, the FBF
 * data and their connected city ties. For each city tie found, the code creates or reuses
 * counters, sum counters and rule nodes in the panel's counter admin, the logical city tie and the
 * LEDs. Panel UIs that must be loaded for this are loaded first and unloaded again afterwards,
 * with m_oLoadedPanels shared between the two passes. DelinkFBFCityTie and
 * DeleteCounterDependentRules remove such counters and rules by their number being above 60000.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.MagicPanelCityTieFBFLinking
{
    /// <summary>
    /// One instance serves one network node. The link methods refill the FBF and city-tie lists on
    /// each call, so they can be called again on the same instance; m_oLoadedPanels carries state
    /// between the first and last pass of each call.
    /// </summary>
    public class CFBFCityTieLinking
    {
        #region Class Level Variable Deceleration
        /// <summary>
        /// Environment used for service objects, resource strings, default node templates and panel
        /// version flags.
        /// </summary>
        private IEnvironment _mEnv;
        /// <summary>
        /// Assigned from the data collection on each link call; no method shown here reads it.
        /// </summary>
        private SortedList m_oCityTieList;
        /// <summary>
        /// Keyed by a panel's NodeNameForKey; each value is an ArrayList of CFBFData for that
        /// panel.
        /// </summary>
        private SortedList m_oFBFList;
        private CMagicPanelSpecificHelperClass m_oHelper;
        private CCommonlyUsedResources m_oCommonResources;
        /// <summary>
        /// Gathers the FBF and city-tie data; its StartDataCollection or
        /// StartDataCollectionForModule must run before FBFList, CityTieList or IsFBFPresent are
        /// read.
        /// </summary>
        private CFBFCityTieDataCollection m_oDataCollection;
        /// <summary>
        /// The link methods work on this node's parent group, while DeleteCounterDependentRules
        /// walks down from this node.
        /// </summary>
        private IConfigurationNode _mNetwork;
        private CAddition m_oAddition;
        private CDeletion m_oDeletion;
        private CDependencyManager m_oDependencyManager;
        private CGenericNodeControl m_oNodeControl;
        /// <summary>
        /// Keys of panels whose UI was already loaded before linking started, so the last pass
        /// leaves those loaded and unloads only the ones it loaded itself.
        /// </summary>
        private ArrayList m_oLoadedPanels;
        #endregion
        #region Constructors
        /// <summary>
        /// Fetches the shared addition, deletion, dependency and node-control objects from the
        /// environment. The explicit casts throw if the environment returns an object of another
        /// type.
        /// </summary>
        public CFBFCityTieLinking(IEnvironment env, IConfigurationNode networkNode)
        {
            _mEnv = env;
            m_oHelper = CMagicPanelSpecificHelperClass.Instance;
            m_oCommonResources = CCommonlyUsedResources.GetInstance(_mEnv);
            m_oDataCollection = new CFBFCityTieDataCollection(_mEnv);
            m_oLoadedPanels = new ArrayList();
            // These four objects are used by every create and delete step below, so they are
            // fetched once here.
            m_oAddition = (CAddition)_mEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
            m_oDependencyManager = (CDependencyManager)_mEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            m_oDeletion = (CDeletion)_mEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
            m_oNodeControl = (CGenericNodeControl)_mEnv.GetObject(CEnvironmentClassKeys.NodeControl);
            _mNetwork = networkNode;
        }

        #endregion
        #region Methods - public
        /// <summary>
        /// Runs four passes over the sub-nodes of the network's parent: load needed panel UIs, link
        /// every FBF datum to its city ties, sort each panel's counters, then unload the panels
        /// loaded in the first pass.
        /// </summary>
        public void LinkFBFCityTie()
        {
            IConfigurationNode phyGroupNode = _mNetwork.m_oParent;
            // Must run before the lists and IsFBFPresent are read below, because they are filled
            // by this call.
            m_oDataCollection.StartDataCollection(phyGroupNode);
            m_oCityTieList = m_oDataCollection.CityTieList;
            m_oFBFList = m_oDataCollection.FBFList;
            // Suspends tree view redrawing while many nodes are added; the finally block ends the
            // update even if linking throws.
            m_oNodeControl.PanelView_TreeView.BeginUpdate();
            try
            {
                // When any FBF data exists, panels without a loaded UI are loaded so their nodes
                // can be edited. Panels already loaded are recorded so the last pass does not
                // unload them.
                foreach (CTreeNodeNetwork panel in phyGroupNode.m_oSubNodes)
                {
                    if (m_oDataCollection.IsFBFPresent && panel.PanelNode != null)
                    {
                        if (!panel.PanelNode.IsUILoaded)
                            m_oNodeControl.LoadUnloadNetwork(panel.PanelNode, true,false);
                        else
                            m_oLoadedPanels.Add(panel.NodeNameForKey);
                    }
                }
                // Only panels with a PanelNode and an entry in the FBF list are linked; others are
                // passed over.
                foreach (CTreeNodeNetwork panelNode in phyGroupNode.m_oSubNodes)
                {
                    if(panelNode.PanelNode!=null)
                    {
                        string PanelKey = panelNode.NodeNameForKey;
                        if(m_oFBFList.ContainsKey(PanelKey))
                        {
                            //Now we have to link all FBF one by one of this particular panel
                            foreach(CFBFData FbfDatum in m_oFBFList[PanelKey] as ArrayList)
                            {
                                ArrayList arrConnectedCityTie = new ArrayList();
                                arrConnectedCityTie = FbfDatum.ConnectedCityTies;

                                // With one connected city tie, a failed lookup below ends work on
                                // this FBF datum via continue. With several, each city tie is
                                // handled on its own and continue only skips that city tie.
                                if(arrConnectedCityTie.Count==1)
                                {
                                    CExportableSi ConnectedCityTie=null;
                                    // An imported city tie is resolved to the node linked to its
                                    // export source. The cast to CExportableSi throws if
                                    // ImportedFrom holds another type, and a null ImportedFrom
                                    // leaves ConnectedCityTie null, so nothing is linked.
                                    if (arrConnectedCityTie[0] is CImportedSi )
                                    {
                                        CImportedSi importCityTie = arrConnectedCityTie[0] as CImportedSi;

                                        if (importCityTie.ImportedFrom != null)
                                        {
                                            ConnectedCityTie = ((CExportableSi)importCityTie.ImportedFrom).LinkedNode;
                                        }
                                    }
                                    else
                                    {
                                        ConnectedCityTie = arrConnectedCityTie[0] as CExportableSi;
                                    }
                                    if (ConnectedCityTie != null)
                                    {
                                        IConfigurationNode importedCityTie = null;
                                        List<IConfigurationNode> listImportedCityTie = new List<IConfigurationNode>();
                                        // Fills the list with the nodes connected to the city tie;
                                        // only the first one is used as the logical city tie that
                                        // receives the rules.
                                        CMagicPanelSpecificHelperClass.GetConnectedNodes(ConnectedCityTie, listImportedCityTie, _mEnv);

                                        // An empty list makes indexing throw, and the empty catch
                                        // swallows that, leaving importedCityTie null; the link
                                        // is then skipped.
                                        try
                                        {
                                            importedCityTie = listImportedCityTie[0];
                                        }
                                        catch
                                        {
                                        }
                                        if (importedCityTie == null)
                                            continue;
                                        // The result is cast with as, so a node of another type
                                        // gives a null network.
                                        CTreeNodeNetwork importedNetwork = CExtendedHelperClass.SetSelectedTreeNode(importedCityTie,
                                                                                    "NETWORK", true) as CTreeNodeNetwork;
                                        // The unresolved list entry, which may be the imported
                                        // node, is passed as the connected city tie; it selects
                                        // the buttons and is the subject of the city-tie counters.
                                        AddRulesAndCountersForButtons(FbfDatum, importedNetwork, importedCityTie, arrConnectedCityTie[0] as IConfigurationNode);
                                    }
                                }
                                else if(arrConnectedCityTie.Count>1)
                                {
                                    // Same handling as the single case, repeated for each
                                    // connected city tie of this FBF datum.
                                    foreach(IConfigurationNode ConnectedCityTieNode in arrConnectedCityTie)
                                    {
                                        CExportableSi ConnectedCityTie=null;
                                        if (ConnectedCityTieNode is CImportedSi)
                                        {
                                            CImportedSi importCityTie = ConnectedCityTieNode as CImportedSi;

                                            if (importCityTie.ImportedFrom != null)
                                            {
                                                ConnectedCityTie = ((CExportableSi)importCityTie.ImportedFrom).LinkedNode;
                                            }
                                        }
                                        else
                                        {
                                            ConnectedCityTie = ConnectedCityTieNode as CExportableSi;
                                        }

                                        if (ConnectedCityTie != null)
                                        {
                                            IConfigurationNode importedCityTie = null;
                                            List<IConfigurationNode> listImportedCityTie = new List<IConfigurationNode>();
                                            CMagicPanelSpecificHelperClass.GetConnectedNodes(ConnectedCityTie, listImportedCityTie, _mEnv);
                                            try
                                            {
                                                importedCityTie = listImportedCityTie[0];
                                            }
                                            catch
                                            {
                                            }
                                            if (importedCityTie == null)
                                                continue;
                                            CTreeNodeNetwork importedNetwork = CExtendedHelperClass.SetSelectedTreeNode(importedCityTie,
                                                                                    "NETWORK", true) as CTreeNodeNetwork;
                                            AddRulesAndCountersForButtons(FbfDatum, importedNetwork, importedCityTie, ConnectedCityTieNode);
                                        }                                        
                                    }
                                }                                                           
                            }
                        }
                    }
                }
                //Sorting of Hidden counters for all panels
                foreach (CTreeNodeNetwork panelNode in phyGroupNode.m_oSubNodes)
                {
                    // Sorting runs after all linking so counters added to the end of each counter
                    // admin by the passes above take their sorted place.
                    if (panelNode.PanelNode != null && panelNode.PanelNode.CounterAdminNode != null)
                    {
                        SortHiddenCounters(panelNode.PanelNode.CounterAdminNode);
                    }
                }

                // Unloads each panel that is loaded now but was not in m_oLoadedPanels, i.e. one
                // loaded by the first pass. For a panel that was loaded before, its key is
                // removed, so the list is emptied again for the next call. Example: A loaded
                // before, B loaded by the first pass; A is kept and removed from the list, B is
                // unloaded.
                foreach (CTreeNodeNetwork panel in phyGroupNode.m_oSubNodes)
                {
                    if (m_oDataCollection.IsFBFPresent && panel.PanelNode != null)
                    {
                        if (panel.PanelNode.IsUILoaded && !m_oLoadedPanels.Contains(panel.NodeNameForKey))
                            m_oNodeControl.LoadUnloadNetwork(panel.PanelNode, false, false);
                        else
                            m_oLoadedPanels.Remove(panel.NodeNameForKey);
                    }
                }
            }
            finally
            {
                m_oNodeControl.PanelView_TreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Module variant of LinkFBFCityTie. It collects data with StartDataCollectionForModule
        /// and, like the other variant, skips a city tie that has no connected node instead of
        /// passing null on.
        /// </summary>
        public void LinkFBFModuleCityTie()
        {
            IConfigurationNode phyGroupNode = _mNetwork.m_oParent;
            // Only the data collection step differs from LinkFBFCityTie; the load, sort and unload
            // passes are the same.
            m_oDataCollection.StartDataCollectionForModule(phyGroupNode);
            m_oCityTieList = m_oDataCollection.CityTieList;
            m_oFBFList = m_oDataCollection.FBFList;
            m_oNodeControl.PanelView_TreeView.BeginUpdate();
            try
            {
                foreach (CTreeNodeNetwork panel in phyGroupNode.m_oSubNodes)
                {
                    if (m_oDataCollection.IsFBFPresent && panel.PanelNode != null)
                    {
                        if (!panel.PanelNode.IsUILoaded)
                            m_oNodeControl.LoadUnloadNetwork(panel.PanelNode, true, false);
                        else
                            m_oLoadedPanels.Add(panel.NodeNameForKey);
                    }
                }
                foreach (CTreeNodeNetwork panelNode in phyGroupNode.m_oSubNodes)
                {
                    if(panelNode.PanelNode!=null)
                    {
                        string PanelKey = panelNode.NodeNameForKey;
                        if (m_oFBFList.ContainsKey(PanelKey))
                        {
                            //Now we have to link all FBF one by one of this particular panel
                            foreach (CFBFData FbfDatum in m_oFBFList[PanelKey] as ArrayList)
                            {
                                ArrayList arrConnectedCityTie = new ArrayList();
                                arrConnectedCityTie = FbfDatum.ConnectedCityTies;

                                if (arrConnectedCityTie.Count == 1)
                                {
                                    CExportableSi ConnectedCityTie = null;
                                    // Treats the entry as imported only when it is a CImportedSi
                                    // with a non-null ImportedFrom. Otherwise it falls back to a
                                    // direct CExportableSi cast, so an imported node with no
                                    // source is still tried as an exportable node.
                                    CImportedSi importCityTie = arrConnectedCityTie[0] as CImportedSi;
                                    if (importCityTie != null && importCityTie.ImportedFrom!=null)
                                    {
                                        if (importCityTie.ImportedFrom != null)
                                        {
                                            ConnectedCityTie = ((CExportableSi)importCityTie.ImportedFrom).LinkedNode;
                                        }
                                    }
                                    else
                                    {
                                        ConnectedCityTie = arrConnectedCityTie[0] as CExportableSi;
                                    }
                                    if (ConnectedCityTie != null)
                                    {
                                        List<IConfigurationNode> listImportedCityTie = new List<IConfigurationNode>();
                                        CMagicPanelSpecificHelperClass.GetConnectedNodes(ConnectedCityTie, listImportedCityTie, _mEnv);
                                        // FirstOrDefault returns null on an empty list, so the
                                        // null check below skips the link without an exception.
                                        IConfigurationNode importedCityTie = listImportedCityTie.FirstOrDefault();
                                        if (importedCityTie != null)
                                        {
                                            CTreeNodeNetwork importedNetwork = CExtendedHelperClass.SetSelectedTreeNode(importedCityTie, "NETWORK", true) as CTreeNodeNetwork;
                                            AddRulesAndCountersForButtons(FbfDatum, importedNetwork, importedCityTie, arrConnectedCityTie[0] as IConfigurationNode);
                                        }
                                    }
                                }
                                else if (arrConnectedCityTie.Count > 1)
                                {
                                    foreach (IConfigurationNode ConnectedCityTieNode in arrConnectedCityTie)
                                    {
                                        CExportableSi ConnectedCityTie = null;
                                        // Same resolution rule as the single case, applied to each
                                        // connected city tie in turn.
                                        CImportedSi importCityTie = ConnectedCityTieNode as CImportedSi;

                                        if (importCityTie != null && importCityTie.ImportedFrom != null)
                                        {
                                            if (importCityTie.ImportedFrom != null)
                                            {
                                                ConnectedCityTie = ((CExportableSi)importCityTie.ImportedFrom).LinkedNode;
                                            }
                                        }
                                        else
                                        {
                                            ConnectedCityTie = ConnectedCityTieNode as CExportableSi;
                                        }

                                        if (ConnectedCityTie != null)
                                        {
                                            List<IConfigurationNode> listImportedCityTie = new List<IConfigurationNode>();
                                            CMagicPanelSpecificHelperClass.GetConnectedNodes(ConnectedCityTie, listImportedCityTie, _mEnv);
                                            IConfigurationNode importedCityTie = listImportedCityTie.FirstOrDefault();
                                            if (importedCityTie != null)
                                            {
                                                CTreeNodeNetwork importedNetwork = CExtendedHelperClass.SetSelectedTreeNode(importedCityTie, "NETWORK", true) as CTreeNodeNetwork;
                                                AddRulesAndCountersForButtons(FbfDatum, importedNetwork, importedCityTie, ConnectedCityTieNode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //Sorting of Hidden counters for all panels
                foreach (CTreeNodeNetwork panelNode in phyGroupNode.m_oSubNodes)
                {
                    if (panelNode.PanelNode != null && panelNode.PanelNode.CounterAdminNode != null)
                    {
                        SortHiddenCounters(panelNode.PanelNode.CounterAdminNode);
                    }
                }

                foreach (CTreeNodeNetwork panel in phyGroupNode.m_oSubNodes)
                {
                    if (m_oDataCollection.IsFBFPresent && panel.PanelNode != null)
                    {
                        if (panel.PanelNode.IsUILoaded && !m_oLoadedPanels.Contains(panel.NodeNameForKey))
                            m_oNodeControl.LoadUnloadNetwork(panel.PanelNode, false, false);
                        else
                            m_oLoadedPanels.Remove(panel.NodeNameForKey);
                    }
                }
            }
            finally
            {
                m_oNodeControl.PanelView_TreeView.EndUpdate();
            }
        }
        #endregion
        #region methods - private


        /// <summary>
        /// Returns the given sum counter unchanged when one exists. Otherwise it adds a DEVCOUNTER
        /// to the counter admin, gives it a free number, sets its derived-from list to the counter
        /// to assign, and builds the two event rules on the logical city tie. Rules are therefore
        /// only created together with a new sum counter, so repeated linking does not add them
        /// twice.
        /// </summary>
        private IConfigurationNode CreateSumCounterAndRulesForButtons(IConfigurationNode oCounterAdminNode,IConfigurationNode oLogicalCityTie,
            IConfigurationNode oCounterToAssign, IConfigurationNode oSumCounterToAdd,string sActivation)
        {
            if (oSumCounterToAdd != null)
                return oSumCounterToAdd as CTreeNodeCounter;

            ArrayList arrCounterToAssign = new ArrayList();
            List<IConfigurationNode> arrCounterAdmin = new List<IConfigurationNode>();
            CDependencyManager oDependencyManager = (CDependencyManager)_mEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            IDefaultConfigurationNode oDefaultNode = _mEnv.m_oDefaultNodesTable["DEVCOUNTER"];

            // Existing counters are gathered before the new one is added, so the numbering step
            // below sees every number already in use.
            CBasicHelperClass.GetAllOfSpecificType(arrCounterAdmin, oCounterAdminNode, "COUNTERS", false, true);

            ArrayList arrSumCountertoAdd = new ArrayList();
            m_oAddition.AddNodes(oCounterAdminNode, oCounterAdminNode.LinkedTreeNode,
                                oDefaultNode, 1, true, oCounterAdminNode.m_iNoOfSubNodes, false, arrSumCountertoAdd);
            
            // AddNodes adds one node and puts it into this list; its first entry is the new sum
            // counter.
            oSumCounterToAdd = arrSumCountertoAdd[0] as CTreeNodeCounter;

            CDerivedCounters oDerivedCounter = (CDerivedCounters)oDependencyManager.GetDependencyObject(oSumCounterToAdd);
            try
            {
                // If the counter cannot be converted to a node ID, the error is logged and the sum
                // counter gets an empty derived-from list; the later AddRemoveCounterToSumCounter
                // call adds the ID again.
                arrCounterToAssign.Add(oDerivedCounter.ConvertToNodeID(oCounterToAssign));
            }
            catch (Exception ex)
            {
                CExceptionLogger.WriteException("Error while creating Sum Counters for FBF LED Rules", ex, true);
            }
            m_oHelper.FillUpWithFirstAvailable(oSumCounterToAdd, arrCounterAdmin,
                                                                m_oCommonResources.SiNumber, int.MaxValue, 60001);
            string sDerivedFromCounters = _mEnv.GetResource(67803);
            oSumCounterToAdd.SetMultiplePropertyValues(sDerivedFromCounters, arrCounterToAssign);
            oDependencyManager.UpdateDisplayNameOfNode(oSumCounterToAdd, oSumCounterToAdd.LinkedTreeNode);
            
            // Passes the new sum counter so both rules trigger on its number.
            CreateRulesForButton(oSumCounterToAdd, oLogicalCityTie, sActivation);

            return oSumCounterToAdd as CTreeNodeCounter;
        }
        /// <summary>
        /// Builds two RULE_EVENT nodes on the logical city tie: the first fires on the sum counter
        /// with condition GT, the second with LT_EQ, each with one trigger and one action. Both
        /// trigger comparison values are set to the sum counter's own SI number.
        /// </summary>
        private void CreateRulesForButton(IConfigurationNode sumCounter, IConfigurationNode logicalCityTie, string activation)
        {
            IDefaultConfigurationNode defaultEvent = _mEnv.m_oDefaultNodesTable["RULE_EVENT"];
            string sSiNumber = _mEnv.GetResource(64556);
            string sAction = _mEnv.GetResource(20091);
            IConfigurationNode eventRule1 = _mEnv.NodeCreator.CreateNode(defaultEvent);
            IConfigurationNode eventRule2 = _mEnv.NodeCreator.CreateNode(defaultEvent);

            IDefaultConfigurationNode defaultTriggerCounter = _mEnv.m_oDefaultNodesTable["TRIGGER_COUNTER"];
            IConfigurationNode triggerRule1AnswerTrue = _mEnv.NodeCreator.CreateNode(defaultTriggerCounter);
            triggerRule1AnswerTrue.SetPropertyValue(sSiNumber, sumCounter.GetPropertyValue(m_oCommonResources.SiNumber));
            triggerRule1AnswerTrue.SetPropertyValue(_mEnv.GetResource(64559), "GT"); //Create Condition as GT
            triggerRule1AnswerTrue.SetPropertyValue(_mEnv.GetResource(64613), sumCounter.GetPropertyValue(m_oCommonResources.SiNumber));
            eventRule1.AddNode(triggerRule1AnswerTrue);

            IConfigurationNode triggerRule2AnswerTrue = _mEnv.NodeCreator.CreateNode(defaultTriggerCounter);
            triggerRule2AnswerTrue.SetPropertyValue(sSiNumber, sumCounter.GetPropertyValue(m_oCommonResources.SiNumber));
            triggerRule2AnswerTrue.SetPropertyValue(_mEnv.GetResource(64559), "LT_EQ"); //Create Condition as LT_EQ
            triggerRule2AnswerTrue.SetPropertyValue(_mEnv.GetResource(64613), sumCounter.GetPropertyValue(m_oCommonResources.SiNumber));
            eventRule2.AddNode(triggerRule2AnswerTrue);

            IDefaultConfigurationNode Action = _mEnv.m_oDefaultNodesTable["CITYTIE_ACTION"];
            IConfigurationNode rule1ActionTrue = _mEnv.NodeCreator.CreateNode(Action);
            IConfigurationNode rule2ActionTrue = _mEnv.NodeCreator.CreateNode(Action);

            
            // Any activation other than MP_ACT_SWITCHON gives both rules a GENERAL_ADMINISTRATION
            // action carrying that activation. For example, MP_CMD_BYPASS_BY_FBF puts that command
            // on both rules. MP_ACT_SWITCHON gives city tie actions that switch on in the first
            // rule and off in the second.
            if (activation != "MP_ACT_SWITCHON")
            {

                Action = _mEnv.m_oDefaultNodesTable["GENERAL_ADMINISTRATION"];
                rule1ActionTrue = _mEnv.NodeCreator.CreateNode(Action);
                rule2ActionTrue = _mEnv.NodeCreator.CreateNode(Action);
                rule1ActionTrue.SetPropertyValue(sAction, activation);
                rule2ActionTrue.SetPropertyValue(sAction, activation);




            }
            else
            {
                Action = _mEnv.m_oDefaultNodesTable["CITYTIE_ACTION"];
                rule1ActionTrue = _mEnv.NodeCreator.CreateNode(Action);
                rule2ActionTrue = _mEnv.NodeCreator.CreateNode(Action);
                rule1ActionTrue.SetPropertyValue(sAction, "MP_ACT_SWITCHON");
                rule2ActionTrue.SetPropertyValue(sAction, "MP_ACT_SWITCHOFF");

            }
            // Set on the second rule's action in both branches.
            rule2ActionTrue.SetPropertyValue(_mEnv.GetResource(20092), "OOT_OFF");

            // Triggers are added to the events first, so each event's sub-node 0 is its
            // TRIGGER_COUNTER, which DelinkFBFCityTie reads.
            eventRule1.AddNode(rule1ActionTrue);
            eventRule2.AddNode(rule2ActionTrue);


            // Both calls from CreatCountersForMtsLogicalNode insert at positions 0 and 1. The
            // bypass rules are added first and the switch-on rules after them, which is the layout
            // GetSumCounters reads: sub-node 2 for the first sum counter and sub-node 0 for the
            // second.
            CExtendedHelperClass.AddNode(logicalCityTie, eventRule1, 0);
            CExtendedHelperClass.AddNode(logicalCityTie, eventRule2, 1);
            CExtendedHelperClass.AddToTree(logicalCityTie.LinkedTreeNode, eventRule1, 0);
            CExtendedHelperClass.AddToTree(logicalCityTie.LinkedTreeNode, eventRule2, 1);
            CExtendedHelperClass.AddToTree(eventRule1.LinkedTreeNode, triggerRule1AnswerTrue, 0);
            CExtendedHelperClass.AddToTree(eventRule2.LinkedTreeNode, triggerRule2AnswerTrue, 0);
            CExtendedHelperClass.AddToTree(eventRule1.LinkedTreeNode, rule1ActionTrue, 1);
            CExtendedHelperClass.AddToTree(eventRule2.LinkedTreeNode, rule2ActionTrue, 1);

            // Display names are refreshed last, once every node is attached to its parent and the
            // tree.
            m_oDependencyManager.UpdateDisplayNameOfNode(rule1ActionTrue, rule1ActionTrue.LinkedTreeNode);
            m_oDependencyManager.UpdateDisplayNameOfNode(rule2ActionTrue, rule2ActionTrue.LinkedTreeNode);
            m_oDependencyManager.UpdateDisplayNameOfNode(triggerRule1AnswerTrue, triggerRule1AnswerTrue.LinkedTreeNode);
            m_oDependencyManager.UpdateDisplayNameOfNode(triggerRule2AnswerTrue, triggerRule2AnswerTrue.LinkedTreeNode);
        }
        /// <summary>
        /// Returns the given counter when it exists. Otherwise it creates a COUNTER in the
        /// network's counter admin for the button. It returns null when no counter admin is found
        /// and no counter was passed.
        /// </summary>
        private IConfigurationNode CounterHandling(IConfigurationNode importedButton, CTreeNodeNetwork importedNetwork,
            IConfigurationNode counterToAdd, string condition, string conditionState)
        {
            if (counterToAdd != null)
                return counterToAdd as CTreeNodeCounter;

            IConfigurationNode counterAdmin = CExtendedHelperClass.SetSelectedTreeNode(importedNetwork, "COUNTER_ADMIN", false);
            if (counterAdmin != null)
            {
                IDefaultConfigurationNode defaultCounter = _mEnv.m_oDefaultNodesTable["COUNTER"];
                // The button's SI number becomes the counter's subject number and decides IsRemote
                // below.
                string SiNumber = importedButton.GetPropertyValue(m_oCommonResources.SiNumber);
                List<IConfigurationNode> arrCounters = new List<IConfigurationNode>();
                CBasicHelperClass.GetAllOfSpecificType(arrCounters, counterAdmin, "COUNTERS", false, true);

                ArrayList arrCounterToAdd = new ArrayList();
                m_oAddition.AddNodes(counterAdmin, counterAdmin.LinkedTreeNode,
                                    defaultCounter, 1, true, counterAdmin.m_iNoOfSubNodes, false, arrCounterToAdd);
                counterToAdd = arrCounterToAdd[0] as CTreeNodeCounter;
                // The existing counters were collected before the add, so the new counter gets a
                // number not in use among them.
                m_oHelper.FillUpWithFirstAvailable(counterToAdd, arrCounters, m_oCommonResources.SiNumber,
                                                                                    int.MaxValue, 60001);
                ArrayList arrOldPropertyValues = new ArrayList();
                // Snapshot of the property values before the changes below, passed to
                // OnUpdateOfProperties so dependents see old and new values.
                counterToAdd.CopyAllProperties(arrOldPropertyValues, null);

                // Only FAT and FBF buttons set the subject. GetCounters matches counters by this
                // subject against the button's SI type, so other types keep the template's
                // subject.
                if (importedButton.GetPropertyValue(m_oCommonResources.SiType) == "MP_SI_FAT")
                {
                    counterToAdd.SetPropertyValue(m_oCommonResources.Subject, "MP_SI_FAT");
                }
                else if (importedButton.GetPropertyValue(m_oCommonResources.SiType) == "MP_SI_FBF")
                {
                    counterToAdd.SetPropertyValue(m_oCommonResources.Subject, "MP_SI_FBF");
                }

                counterToAdd.SetPropertyValue(m_oCommonResources.SubjectNumber, SiNumber);
                counterToAdd.SetPropertyValue(m_oCommonResources.SubjectSubNumber,
                                                   importedButton.GetPropertyValue(m_oCommonResources.SubNumber));
                counterToAdd.SetPropertyValue(m_oCommonResources.Condition, condition);
                counterToAdd.SetPropertyValue(m_oCommonResources.CounterCompoundState, conditionState);

                // Worked example: SI number 55000 gives ST_YES, 54999 gives ST_NO.
                counterToAdd.SetPropertyValue(m_oCommonResources.IsRemote, CBasicHelperClass.ConvertToInt(SiNumber) >= 55000 ? "ST_YES" : "ST_NO");

                CDependencyManager oDependencyManager = (CDependencyManager)_mEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
                oDependencyManager.OnUpdateOfProperties(counterToAdd, counterToAdd.LinkedTreeNode, arrOldPropertyValues);
                oDependencyManager.UpdateDisplayNameOfNode(counterToAdd, counterToAdd.LinkedTreeNode);

            }

            return counterToAdd as CTreeNodeCounter;
        }
        /// <summary>
        /// Adds or removes one counter's node ID in the sum counter's derived-from list. Returns
        /// true only when the list ends empty, in which case the sum counter itself is
        /// force-deleted. A null counter returns false and changes nothing.
        /// </summary>
        private bool AddRemoveCounterToSumCounter(IConfigurationNode sumCounter, IConfigurationNode counter, bool toBeDeleted)
        {
            if (counter == null)
                return false;

            bool bDelete = false;
            string CounterInternalID = ((CDerivedCounters)m_oDependencyManager.GetDependencyObject("DEVCOUNTER")).ConvertToNodeID(counter);

            ArrayList arrcounters = new ArrayList();
            // The list is read and then cleared, and is written back at the end unless it ended
            // empty.
            sumCounter.GetMultiplePropertyValues(_mEnv.GetResource(67803), arrcounters);
            sumCounter.ClearMultipleProperties(_mEnv.GetResource(67803));

            // On removal, null and blank entries are purged as well. The index only moves forward
            // when nothing was removed. Example: [A, null, " ", B] with B removed becomes [A].
            if (toBeDeleted)
            {
                if (arrcounters.Contains(CounterInternalID))
                {
                    arrcounters.Remove(CounterInternalID);
                }
                int nCount = 0;
                Object oValue = null;
                while (nCount < arrcounters.Count)
                {
                    oValue = arrcounters[nCount];
                    if (oValue == null)
                    {
                        arrcounters.RemoveAt(nCount);
                    }
                    else if (CBasicHelperClass.SafeTrim(oValue.ToString()) == string.Empty)
                    {
                        arrcounters.RemoveAt(nCount);
                    }
                    else
                    {
                        nCount = nCount + 1;
                    }
                }
            }
            else
            {
                // The Contains check keeps an ID from being listed twice when a counter is added
                // again.
                if (!arrcounters.Contains(CounterInternalID))
                {
                    arrcounters.Add(CounterInternalID);
                }
            }

            // Only reachable through removal, since an add always leaves at least one entry;
            // example: removing A from [A] deletes the sum counter.
            if (arrcounters.Count == 0)
            {
                m_oDeletion.ForcedDeleteNode(sumCounter, sumCounter.LinkedTreeNode);
                bDelete = true;
            }
            else
                sumCounter.SetMultiplePropertyValues(_mEnv.GetResource(67803), arrcounters);

            return bDelete;
        }

        /// <summary>
        /// Looks up existing counters for two buttons among counters numbered above 60000 whose
        /// subject equals button 1's SI type. Button 2 is matched against the same subject. A ref
        /// stays as passed when nothing matches, and CounterHandling then creates the missing
        /// counter.
        /// </summary>
        private void GetCounters(ref IConfigurationNode counter1, ref IConfigurationNode counter2,
                    IConfigurationNode importedButton1, IConfigurationNode importedButton2, IConfigurationNode counterAdminNode)
        {
            List<IConfigurationNode> arrCounter = new List<IConfigurationNode>();
            m_oHelper.GetAllOfSpecificName(arrCounter, counterAdminNode, "COUNTER", false, true);
            string buttonSubject = m_oHelper.GetSaveValue(m_oCommonResources.SiType, importedButton1);

            foreach (CTreeNodeCounter classCounter in arrCounter)
            {
                if (CBasicHelperClass.ConvertToInt(classCounter.GetPropertyValue(m_oCommonResources.SiNumber)) > 60000
                            && m_oHelper.GetSaveValue(m_oCommonResources.Subject, classCounter) == buttonSubject)
                {
                    // A counter matches a button when both its subject number and subject
                    // sub-number equal the button's SI number and sub-number.
                    if (classCounter.IsEqualTo(m_oCommonResources.SubjectNumber,
                        importedButton1.GetPropertyValue(m_oCommonResources.SiNumber), true) &&
                        classCounter.IsEqualTo(m_oCommonResources.SubjectSubNumber,
                        importedButton1.GetPropertyValue(m_oCommonResources.SubNumber), true))
                    {
                        counter1 = classCounter;
                    }
                    if (classCounter.IsEqualTo(m_oCommonResources.SubjectNumber,
                        importedButton2.GetPropertyValue(m_oCommonResources.SiNumber), true) &&
                        classCounter.IsEqualTo(m_oCommonResources.SubjectSubNumber,
                        importedButton2.GetPropertyValue(m_oCommonResources.SubNumber), true))
                    {
                        counter2 = classCounter;
                    }
                }
                // Stops scanning once both counters are found; a later match cannot replace an
                // earlier one after that.
                if (counter1 != null && counter2 != null)
                    break;
            }
        }

        /// <summary>
        /// Reads the sum counters back from the logical city tie's rules: the trigger under
        /// sub-node 2 gives the first and the trigger under sub-node 0 gives the second. Each is
        /// matched to a DEVCOUNTER numbered above 60000 with the same SI number.
        /// </summary>
        private void GetSumCounters(IConfigurationNode oLogicalCityTie, ref IConfigurationNode oSumCounter1,
                    ref IConfigurationNode oSumcounter2, IConfigurationNode oCounterAdminNode)
        {
            List<IConfigurationNode> arrCounterAdmin = new List<IConfigurationNode>();
            m_oHelper.GetAllOfSpecificName(arrCounterAdmin, oCounterAdminNode, "DEVCOUNTER", false, true);
            // When the city tie has fewer than three sub-nodes or the rules have no children, the
            // indexing throws and the empty catch leaves both refs as passed. The caller then
            // creates new sum counters and rules.
            try
            {
                IConfigurationNode firstCounter = oLogicalCityTie.m_oSubNodes[2].m_oSubNodes[0];
                IConfigurationNode secondcounter = oLogicalCityTie.m_oSubNodes[0].m_oSubNodes[0];

                foreach (CTreeNodeCounter classCounter in arrCounterAdmin)
                {
                    if (CBasicHelperClass.ConvertToInt(classCounter.GetPropertyValue(m_oCommonResources.SiNumber)) > 60000)
                    {
                        // Compares the trigger's SI number property, the same one
                        // CreateRulesForButton sets from the sum counter's SI number.
                        if (firstCounter.IsEqualTo(_mEnv.GetResource(64556), classCounter.GetPropertyValue(m_oCommonResources.SiNumber), true))
                        {
                            oSumCounter1 = classCounter;
                        }
                        if (secondcounter.IsEqualTo(_mEnv.GetResource(64556), classCounter.GetPropertyValue(m_oCommonResources.SiNumber), true))
                        {
                            oSumcounter2 = classCounter;
                        }
                    }
                    if (oSumCounter1 != null && oSumcounter2 != null)
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Creates a counter for the city tie only when the ref is still null, so counters found by
        /// GetExistingCounterUsingCityTie are kept as they are. The counter type picks the
        /// template, COUNTER or ADMINSTATE_COUNTER, and the state property name says whether the
        /// compound or the admin state holds the value.
        /// </summary>
        private void CreateCounterForCityTie(IConfigurationNode actualCityTieInQuestion, IConfigurationNode counterAdmin, ref IConfigurationNode counterToAdd,
                        string counterCondition, string counterStatePropertyName, string counterStateValue, string counterType)
        {
            if (counterToAdd == null)
            {
                IDefaultConfigurationNode defaultCounter = _mEnv.m_oDefaultNodesTable[counterType];
                ArrayList oldPropertyValue = new ArrayList();
                ArrayList arrCounters = new ArrayList();
                List<IConfigurationNode> enabledcounters = new List<IConfigurationNode>();
                // The city tie's SI number becomes the subject number and decides IsRemote, with
                // 55000 and above giving ST_YES.
                string nSINumber = actualCityTieInQuestion.GetPropertyValue(m_oCommonResources.SiNumber);
                CBasicHelperClass.GetAllOfSpecificType(enabledcounters, counterAdmin, "COUNTERS", false, true);
                m_oAddition.AddNodes(counterAdmin, counterAdmin.LinkedTreeNode,
                                        defaultCounter, 1, true, counterAdmin.m_iNoOfSubNodes, false, arrCounters);
                counterToAdd = arrCounters[0] as CTreeNodeCounter;
                // The snapshot is taken before the number is filled in, so OnUpdateOfProperties
                // sees the number change along with the others.
                counterToAdd.CopyAllProperties(oldPropertyValue, null);
                m_oHelper.FillUpWithFirstAvailable(counterToAdd, enabledcounters, m_oCommonResources.SiNumber, int.MaxValue, 60001);
                counterToAdd.SetPropertyValue(m_oCommonResources.Subject, "MP_SI_CITYTIE");
                counterToAdd.SetPropertyValue(m_oCommonResources.SubjectNumber, nSINumber);
                // Sub-number is always "0" for city tie counters.
                counterToAdd.SetPropertyValue(m_oCommonResources.SubjectSubNumber, "0");
                counterToAdd.SetPropertyValue(m_oCommonResources.Condition, counterCondition);
                counterToAdd.SetPropertyValue(counterStatePropertyName, counterStateValue);
                counterToAdd.SetPropertyValue(m_oCommonResources.IsRemote, CBasicHelperClass.ConvertToInt(nSINumber) >= 55000 ? "ST_YES" : "ST_NO");
                m_oDependencyManager.OnUpdateOfProperties(counterToAdd, counterToAdd.LinkedTreeNode, oldPropertyValue);
                m_oDependencyManager.UpdateDisplayNameOfNode(counterToAdd, counterToAdd.LinkedTreeNode);
            }
            counterToAdd = counterToAdd as CTreeNodeCounter;
        }
        /// <summary>
        /// Finds the sum counter an LED already uses. It reads the condition SI number of the first
        /// CONDITION_COUNTER under the LED and looks up the DEVCOUNTER with that SI number in the
        /// counter admin. Returns null if the LED has no condition counter or no such DEVCOUNTER
        /// exists.
        /// </summary>
        private IConfigurationNode GetExistingSumCounterForLED(IConfigurationNode oCounterAdmin, IConfigurationNode oLEDInQuestion)
        {
            string sIntNo = string.Empty;
            IConfigurationNode Tempcounter = null;

            List<IConfigurationNode> arrCounterAdminInQuestion = new List<IConfigurationNode>();
            m_oHelper.GetAllOfSpecificName(arrCounterAdminInQuestion, oLEDInQuestion, 
                "CONDITION_COUNTER", true, true);
            if (arrCounterAdminInQuestion.Count > 0)
            {
                // Only the first condition counter is read; the loop breaks after one pass.
                foreach (IConfigurationNode oCounter in arrCounterAdminInQuestion)
                {
                    sIntNo = oCounter.GetPropertyValue(m_oCommonResources.ConditionSiNumber);
                    break;
                }
            }
            if (sIntNo != string.Empty)
            {
                Tempcounter = oCounterAdmin.GetNode("DEVCOUNTER",
                                                m_oCommonResources.SiNumber, sIntNo);
            }
            return Tempcounter;
        }
        /// <summary>
        /// Fills seven slots with existing counters for a city tie, choosing from counters numbered
        /// above 60000 whose subject number equals the city tie's SI number. The subject itself is
        /// not compared. Each counter's state decides its slot.
        /// </summary>
        private void GetExistingCounterUsingCityTie(IConfigurationNode oCityTie, ref IConfigurationNode oCounter1,
                                ref IConfigurationNode oCounter2, ref IConfigurationNode oCounter3,
                                ref IConfigurationNode oCounter4, ref IConfigurationNode oCounter5, 
                                ref IConfigurationNode oCounter6, ref IConfigurationNode oCounter7,
                                IConfigurationNode oCounterAdmin)
        {
            List<IConfigurationNode> arrCounter = new List<IConfigurationNode>();
            m_oHelper.GetAllOfSpecificName(arrCounter, oCounterAdmin, "COUNTER", false, true);
            foreach (IConfigurationNode nodeCounter in arrCounter)
            {
                if (CBasicHelperClass.ConvertToInt(nodeCounter.GetPropertyValue(m_oCommonResources.SiNumber)) > 60000
                        && nodeCounter.IsEqualTo(m_oCommonResources.SubjectNumber,
                        oCityTie.GetPropertyValue(m_oCommonResources.SiNumber), true))
                {
                    // ADMINSTATE_COUNTER nodes keep their state in the admin state property; all
                    // other counters use the compound state.
                    string sPropertyName = ((nodeCounter.GetNodeName() == "ADMINSTATE_COUNTER")
                            ? m_oCommonResources.CounterAdminState
                            : m_oCommonResources.CounterCompoundState);
                    string state = m_oHelper.GetSaveValue(sPropertyName, nodeCounter);
                    if (state == "MP_ET_ACTIVATION")
                    {
                        oCounter1 = nodeCounter;
                    }
                    // The first activation-bypass counter goes to slot 2 and any later one to slot
                    // 6, so a third would replace the second in slot 6.
                    if (state == "MP_ET_ACTIVATION_BYPASS")
                    {
                        if (oCounter2 == null)
                            oCounter2 = nodeCounter;
                        else
                            oCounter6 = nodeCounter;
                    }
                    if (state == "MP_ET_NORMAL_BLOCKED")
                    {
                        oCounter3 = nodeCounter;
                    }
                    if (state == "MP_ET_NORMAL_BYPASS")
                    {
                        oCounter4 = nodeCounter;
                    }
                    // Likewise, activation-blocked fills slot 5 first and then slot 7.
                    if (state == "MP_ET_ACTIVATION_BLOCKED")
                    {
                        if (oCounter5 == null)
                            oCounter5 = nodeCounter;
                        else
                            oCounter7 = nodeCounter;
                    }
                    // c_BYPASS and c_BLOCKED overwrite slots 3 and 4 even if those slots are
                    // already filled.
                    if (state == "c_BYPASS")
                    {
                        oCounter3 = nodeCounter;
                    }
                    if (state == "c_BLOCKED")
                    {
                        oCounter4 = nodeCounter;
                    }
                }
                // The scan ends early only when all seven slots are filled.
                if (oCounter1 != null && oCounter2 != null && oCounter3 != null && oCounter4 != null
                    && oCounter5 != null && oCounter6 != null && oCounter7 != null)
                    break;
            }
        }
        /// <summary>
        /// Adds a RULE_STATE_BLOCK to the LED and gives it a CONDITION_COUNTER that fires on the
        /// sum counter's number. The condition state node from the template is deleted after the
        /// counter condition is added.
        /// </summary>
        private void CreateTriggerRules(IConfigurationNode oLED, IConfigurationNode oSumCounter)
        {
            ArrayList arrList = new ArrayList();
            IDefaultConfigurationNode defaultRule = _mEnv.m_oDefaultNodesTable["RULE_STATE_BLOCK"];
            IDefaultConfigurationNode defaultTriggerCounter = _mEnv.m_oDefaultNodesTable["CONDITION_COUNTER"];
            IConfigurationNode triggerContainer = null;
            IConfigurationNode triggerRuleCounter = null;
            IConfigurationNode counterState = null;
            oLED.CreateSubNodeLists();
            m_oAddition.AddNodes(oLED, oLED.LinkedTreeNode, defaultRule, 1, true, oLED.m_iNoOfSubNodes, true, arrList, true);
            // The rule's first sub-node is the trigger container that holds the condition and the
            // activation types.
            triggerContainer = ((IConfigurationNode)arrList[0]).m_oSubNodes[0];
            counterState = triggerContainer.GetNode("CONDITION_STATE");
            arrList.Clear();
            // Inserted at position 0 of the trigger container.
            m_oAddition.AddNodes(triggerContainer, triggerContainer.LinkedTreeNode, defaultTriggerCounter, 1, true, 0, true, arrList, true);
            triggerRuleCounter = (IConfigurationNode)arrList[0];
            m_oNodeControl.DeleteNode(counterState);
            // GetExistingSumCounterForLED later reads this condition SI number to find the sum
            // counter again.
            triggerRuleCounter.SetPropertyValue(m_oCommonResources.ConditionSiNumber, oSumCounter.GetPropertyValue(m_oCommonResources.SiNumber));
            triggerRuleCounter.SetPropertyValue(_mEnv.GetResource(64612), oSumCounter.GetPropertyValue(m_oCommonResources.SiNumber));
            // The activation type directly under the trigger container switches on, and every
            // other activation type under the rule switches off.
            IConfigurationNode actionType = triggerContainer.GetNodeByType("ACTIVATION_TYPE");
            List<IConfigurationNode> actionTypes = new List<IConfigurationNode>();
            CBasicHelperClass.GetAllOfSpecificType(actionTypes, triggerContainer.m_oParent, "ACTIVATION_TYPE", true, true);
            foreach (IConfigurationNode actionNode in actionTypes)
            {
                if (actionNode.Equals(actionType))
                {
                    actionNode.SetPropertyValue(m_oCommonResources.Action, "MP_ACT_SWITCHON");
                }
                else
                {
                    actionNode.SetPropertyValue(m_oCommonResources.Action, "MP_ACT_SWITCHOFF");
                }
            }
            m_oDependencyManager.UpdateDisplayNameOfNode(triggerRuleCounter, triggerRuleCounter.LinkedTreeNode);
        }
        /// <summary>
        /// Creates a new DEVCOUNTER sum counter with a free number in the counter admin. Trigger
        /// rules are only added when the LED has no sub-nodes yet; an LED that already has children
        /// gets the counter without a rule.
        /// </summary>
        private IConfigurationNode CreateSumCounterAndTriggerRules(IConfigurationNode oLED, IConfigurationNode oCounterAdmin)
        {
            ArrayList arrderivedSumCounter = new ArrayList();
            IDefaultConfigurationNode defaultCounter = _mEnv.m_oDefaultNodesTable["DEVCOUNTER"];
            IConfigurationNode oSumCounter = null;
            List<IConfigurationNode> arrCounterAdmin = new List<IConfigurationNode>();
            ArrayList newNode = new ArrayList();
            m_oAddition.AddNodes(oCounterAdmin, oCounterAdmin.LinkedTreeNode,
                                    defaultCounter, 1, true, oCounterAdmin.m_iNoOfSubNodes, false, newNode);
            oSumCounter = newNode[0] as IConfigurationNode;
            oSumCounter.CopyAllProperties(arrderivedSumCounter, null);

            CBasicHelperClass.GetAllOfSpecificType(arrCounterAdmin, oCounterAdmin, "COUNTERS", false, true);
            m_oHelper.FillUpWithFirstAvailable(oSumCounter, arrCounterAdmin, m_oCommonResources.SiNumber,int.MaxValue, 60001);
            m_oDependencyManager.UpdateDisplayNameOfNode(oSumCounter, oSumCounter.LinkedTreeNode);

            if (oLED.m_oSubNodes == null || oLED.m_oSubNodes.Count < 1)
            {
                CreateTriggerRules(oLED, oSumCounter);
            }
            return oSumCounter;
        }
        /// <summary>
        /// Handles the logical city tie side first, then the counters on the connected city tie's
        /// panel.
        /// </summary>
        private void AddRulesAndCountersForButtons(CFBFData fbfData, CTreeNodeNetwork networkToWorkOn,
            IConfigurationNode logicalCityTieNode, IConfigurationNode connectedCityTie)
        {
            CreatCountersForMtsLogicalNode(fbfData, networkToWorkOn, logicalCityTieNode, connectedCityTie);
            CreateCountersForAssignedTransmissionDevice(fbfData, connectedCityTie);
        }

        /// <summary>
        /// Finds or creates a counter per button, finds or creates two sum counters with their
        /// rules, then adds each button counter to its sum counter. Button 1 feeds the bypass sum
        /// counter and button 2 the switch-on sum counter.
        /// </summary>
        private void CreatCountersForMtsLogicalNode(CFBFData fbfData, CTreeNodeNetwork networkNode, IConfigurationNode logicalTransmissionNode
            , IConfigurationNode connectedTransmissionNode)
        {
            IConfigurationNode LEDNode1 = null;
            IConfigurationNode counter1 = null;
            IConfigurationNode sumcounter1 = null;
            IConfigurationNode LEDNode2 = null;
            IConfigurationNode counter2 = null;
            IConfigurationNode sumcounter2 = null;

            fbfData.GetButtons(ref LEDNode1, ref LEDNode2, connectedTransmissionNode);
            GetCounters(ref counter1, ref counter2, LEDNode1, LEDNode2, networkNode.PanelNode.CounterAdminNode);
            // A missing counter is created with condition EQ and state MP_ET_ON; a null result,
            // when no counter admin exists, is skipped by AddRemoveCounterToSumCounter.
            counter1 = CounterHandling(LEDNode1, networkNode, counter1, "EQ", "MP_ET_ON");
            counter2 = CounterHandling(LEDNode2, networkNode, counter2, "EQ", "MP_ET_ON");
            GetSumCounters(logicalTransmissionNode, ref sumcounter1, ref sumcounter2,
                                                                    networkNode.PanelNode.CounterAdminNode);
            sumcounter1 = CreateSumCounterAndRulesForButtons(networkNode.PanelNode.CounterAdminNode,
                                                logicalTransmissionNode, counter1, sumcounter1,"MP_CMD_BYPASS_BY_FBF");
            sumcounter2 = CreateSumCounterAndRulesForButtons(networkNode.PanelNode.CounterAdminNode,
                                                logicalTransmissionNode, counter2, sumcounter2, "MP_ACT_SWITCHON");
            AddRemoveCounterToSumCounter(sumcounter1, counter1, false);
            AddRemoveCounterToSumCounter(sumcounter2, counter2, false);

        }

        /// <summary>
        /// Makes sure the city tie has its state counters in the FBF panel's counter admin, then
        /// adds them to the sum counters that drive the two FBF LEDs. Counters found by
        /// GetExistingCounterUsingCityTie are reused, so only missing ones are created.
        /// </summary>
        private void CreateCountersForAssignedTransmissionDevice(CFBFData fbfData, IConfigurationNode connectedTransmissionDevice)
        {
            IConfigurationNode Counter1,Counter2,Counter3,Counter4,Counter5,Counter6,Counter7;
            Counter1=Counter2=Counter3=Counter4=Counter5 = Counter6 = Counter7 = null;
            IConfigurationNode counterOwner1 = fbfData.LEDNode1;
            IConfigurationNode counterOwner2 = fbfData.LEDNode2;
            IConfigurationNode counterOwner3 = connectedTransmissionDevice;

            GetExistingCounterUsingCityTie(counterOwner3, ref Counter1, ref Counter2,
                                        ref Counter3, ref Counter4, ref Counter5, ref Counter6, ref Counter7,
                                        fbfData.NetworkNode.PanelNode.CounterAdminNode);

            CreateCounterForCityTie(counterOwner3 , fbfData.NetworkNode.PanelNode.CounterAdminNode,
                                    ref Counter1, "EQ", m_oCommonResources.CounterCompoundState,"MP_ET_ACTIVATION", "COUNTER");
            
            CreateCounterForCityTie(counterOwner3 , fbfData.NetworkNode.PanelNode.CounterAdminNode, ref Counter2,"EQ",
                                        m_oCommonResources.CounterCompoundState , "MP_ET_ACTIVATION_BYPASS","COUNTER");

            // Panels at 2.18 and above get admin-state counters for bypass and blocked in slots 3
            // and 4; older panels get compound-state normal bypass and normal blocked counters
            // there.
            if (_mEnv.IsPanel_2_18_And_Above)
            {

                CreateCounterForCityTie(counterOwner3 , fbfData.NetworkNode.PanelNode.CounterAdminNode, ref Counter3, "EQ",
                                   m_oCommonResources.CounterAdminState, "c_BYPASS", "ADMINSTATE_COUNTER");
                CreateCounterForCityTie(counterOwner3 , fbfData.NetworkNode.PanelNode.CounterAdminNode, ref Counter4, "EQ",
                                       m_oCommonResources.CounterAdminState, "c_BLOCKED", "ADMINSTATE_COUNTER");

            }
            else
            {

                CreateCounterForCityTie(counterOwner3 , fbfData.NetworkNode.PanelNode.CounterAdminNode, ref Counter3, "EQ",
                                   m_oCommonResources.CounterCompoundState, "MP_ET_NORMAL_BYPASS", "COUNTER");
                CreateCounterForCityTie(counterOwner3 , fbfData.NetworkNode.PanelNode.CounterAdminNode, ref Counter4, "EQ",
                                       m_oCommonResources.CounterCompoundState, "MP_ET_NORMAL_BLOCKED", "COUNTER");


            }

            // Below 2.5, slots 5 to 7 stay null unless existing counters were found, and
            // AddCounterToSumCounter skips the nulls.
            if (_mEnv.IsPanel_2_5_And_Above)
            {
                CreateCounterForCityTie(counterOwner3 , fbfData.NetworkNode.PanelNode.CounterAdminNode, ref Counter6, "EQ",
                                       m_oCommonResources.CounterCompoundState, "MP_ET_ACTIVATION_BYPASS", "COUNTER");
                CreateCounterForCityTie(counterOwner3 , fbfData.NetworkNode.PanelNode.CounterAdminNode, ref Counter5, "EQ",
                                      m_oCommonResources.CounterCompoundState, "MP_ET_ACTIVATION_BLOCKED", "COUNTER");
                CreateCounterForCityTie(counterOwner3 , fbfData.NetworkNode.PanelNode.CounterAdminNode, ref Counter7, "EQ",
                                      m_oCommonResources.CounterCompoundState, "MP_ET_ACTIVATION_BLOCKED", "COUNTER");
            }
            // Each LED reuses the sum counter its condition already points to, or gets a new one
            // with trigger rules.
            IConfigurationNode sumCounterForLED1 = GetSumCounterForLED(fbfData, counterOwner1);
            IConfigurationNode sumCounterForLED2 = GetSumCounterForLED(fbfData, counterOwner2);
            // Example: LED 1 sums activation, activation-bypass and the first activation-blocked
            // counter; LED 2 sums slots 3, 4, 6 and 7.
            AddCounterToSumCounter(sumCounterForLED1, Counter1, Counter2, Counter5);
            AddCounterToSumCounter(sumCounterForLED2, Counter3, Counter4, Counter6, Counter7);
        }
        private IConfigurationNode GetSumCounterForLED(CFBFData fbfData, IConfigurationNode mtsLEDNode)
        {
            return GetExistingSumCounterForLED(fbfData.NetworkNode.PanelNode.CounterAdminNode, mtsLEDNode)
                                 ?? CreateSumCounterAndTriggerRules(mtsLEDNode, fbfData.NetworkNode.PanelNode.CounterAdminNode);
        }

        /// <summary>
        /// Adds each counter in turn; null entries return early inside AddRemoveCounterToSumCounter
        /// and are skipped.
        /// </summary>
        private void AddCounterToSumCounter(IConfigurationNode sumCounter, params IConfigurationNode[] counters)
        {
            foreach (IConfigurationNode counter in counters)
            {
                AddRemoveCounterToSumCounter(sumCounter, counter, false);
            }
        }
        #endregion
        #region methods - public delink part
        /// <summary>
        /// Removes what linking added to one panel: counters numbered above 60000, city-tie event
        /// rules whose trigger is numbered above 60000, and the sub-nodes of the FBF LEDs and
        /// buttons. The casts throw if the node is not a panel under a network.
        /// </summary>
        public void DelinkFBFCityTie(IConfigurationNode panelNode)
        {
            CTreeNodePanel oPanel = (CTreeNodePanel)panelNode;
            CTreeNodeNetwork _mInitialNetwork = (CTreeNodeNetwork)panelNode.m_oParent;
            IConfigurationNode counterAdmin = oPanel.CounterAdminNode;
            // Runs from the last index down because each deletion shifts the later sub-nodes.
            for (int i = counterAdmin.m_iNoOfSubNodes - 1; i >= 0; i--)
            {
                IConfigurationNode CounterNode = counterAdmin.m_oSubNodes[i];
                if (CBasicHelperClass.ConvertToInt(CounterNode.GetPropertyValue(m_oCommonResources.SiNumber)) > 60000)
                {
                    m_oDeletion.ForcedDeleteNode(CounterNode, CounterNode.LinkedTreeNode);
                }
            }
            List<IConfigurationNode> arrRuleEvent = new List<IConfigurationNode>();
            IConfigurationNode CityTieAdmin = oPanel.LogicalGroupingNode.GetNode("CITYTIE_ADMIN");
            m_oHelper.GetAllOfSpecificName(arrRuleEvent, CityTieAdmin, "RULE_EVENT", true, true);
            // Also runs backwards so the list stays valid while rules are deleted.
            for (int i = arrRuleEvent.Count - 1; i >= 0; i--)
            {
                IConfigurationNode RuleNode = arrRuleEvent[i];
                // Only events directly under a LOGICAL_CITYTIE whose first child is a
                // TRIGGER_COUNTER are deleted, matching the layout CreateRulesForButton builds.
                if (RuleNode.GetNodeName() == "RULE_EVENT" && RuleNode.m_oParent.GetNodeName() == "LOGICAL_CITYTIE")
                {
                    IConfigurationNode TriggerCounterNode = RuleNode.m_oSubNodes[0];
                    if (TriggerCounterNode.GetNodeName() == "TRIGGER_COUNTER" && CBasicHelperClass.ConvertToInt(TriggerCounterNode.GetPropertyValue(_mEnv.GetResource(64556))) > 60000)
                    {
                        m_oDeletion.ForcedDeleteNode(RuleNode, RuleNode.LinkedTreeNode);
                    }
                }
            }
            List<IConfigurationNode> arrButtons = new List<IConfigurationNode>();
            m_oHelper.GetAllOfSpecificName(arrButtons, oPanel.FBFAdmin, "FBF_LEDORBUTTON", true, true);
            foreach(IConfigurationNode button in arrButtons)
            {
                if(button.m_iNoOfSubNodes>0)
                {
                    // Clears the model sub-node list directly instead of deleting each child
                    // through the deletion object.
                    button.m_oSubNodes.Clear();
                }
            }
        }

        /// <summary>
        /// Sorts the counter admin's own sub-node list in place, since the variable refers to that
        /// same list object.
        /// </summary>
        private void SortHiddenCounters(IConfigurationNode oCounterAdmin)
        {
            List<IConfigurationNode> arrSubNodesForHide = oCounterAdmin.m_oSubNodes;
            CTreeNodeComparator oComparer = new CTreeNodeComparator(_mEnv);
            arrSubNodesForHide.Sort(oComparer);
        }

        #region dependent counters on Rules
        /// <summary>
        /// Deletes the un-assigned counters dependent Rules.
        /// </summary>
        public void DeleteCounterDependentRules()
        {
            // Uses the first panel under the network and that panel's first logical grouping; if
            // either is missing, nothing is deleted.
            var phyGroupNode = _mNetwork?.FirstChildOf(DeviceNodeName.Panel)?.FirstChildOf(DeviceNodeName.LogicalGrouping);
            if (
                phyGroupNode is null
                )
            {
                return;
            }
            // All condition counters at any depth are gathered first, so deletions in the loop do
            // not change the sequence being walked.
            var conditionCounters = phyGroupNode.DescendantsOf(DeviceNodeName.ConditionCounter).ToList();
            var counterAdmin = phyGroupNode.FirstChildOf(DeviceNodeName.CounterAdmin);
            if (counterAdmin is null)
            {
                return;
            }
            // Numbers of every counter currently in the counter admin, used to tell assigned
            // condition numbers from unassigned ones.
            var counterNumbers = counterAdmin
                .Children()
                .Select(e => e.GetPropertyValueAsInteger(DevicePropertyName.SiNumber))
                .ToList();
            foreach (var conditionCounter in conditionCounters)
            {
                var conditionNumber = conditionCounter.GetPropertyValueAsInteger(DevicePropertyName.ConditionNumber);
                // Numbers below 60000 are left alone. Example: condition 60005 with no counter
                // 60005 has its rule state block deleted, 60005 with an existing counter is kept,
                // and 500 is skipped.
                if (conditionNumber < 60000 || counterNumbers.Contains(conditionNumber))
                {
                    continue;
                }
                // The whole enclosing rule state block is deleted, not just the condition counter;
                // a condition outside any rule state block is left as is.
                var node = conditionCounter.FirstParentOf(DeviceNodeName.RuleStateBlock);
                if (node != null)
                {
                    m_oDeletion.DeleteNode(node, node.LinkedTreeNode);
                }
            }
        }
        #endregion
        #endregion
    }
}
