/*
 * Handles the tree events of LSN module nodes in the panel configuration: addition, deletion,
 * copying, loading, saving, property updates, tooltip and display-name refresh, value checks and
 * consistency checks. A module can be paired with a redundant module among its siblings. The
 * master is the one with the lower module address, and the pair is kept linked through their
 * module-address and redundant-LSN properties. GetRedundantModule and GetMasterModule find each
 * side of the pair, and most handlers use them to mirror properties, current values and display
 * names onto the redundant module or to skip work for it. Current draw and short-circuit values
 * come from ICurrentCalculator through UpdateCurrentConsumption. OnBeforeCopy sets two suppression
 * flags that OnCopyOfMainNode later clears, so those calls belong together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Calculator;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Ixdalin.BT.RPS.Domain;
using CDeletion = BRATEZA.PanelConfig.Common.CDeletion;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// This dependency class is for handling LSN module.
	/// </summary>
	public class CLSNDependency : CGenericPanelModulesDependency
	{
		#region Protected Members

        /// <summary>
        /// The deletion
        /// </summary>
        protected CDeletion m_oDeletion;

		/// <summary>
		/// Its used in deletin of the node
		/// </summary>
		private List<IConfigurationNode> m_oAllNodes;

        /// <summary>
        /// The bare min instance
        /// </summary>
        private CComAdrRelated m_oComAdrRelated;

        /// <summary>
        /// Topology type property name
        /// </summary>
        private string m_sTopologyPropertyName;

        /// <summary>
        /// Loop toplogy value
        /// </summary>
        private string m_sLoopPropertyName;

        /// <summary>
        /// NoOfElements
        /// </summary>
        private string m_sNoOfElementsPropertyName;

        /// <summary>
        /// ERT - ReadOnly
        /// </summary>
        private string m_sERT;

        /// <summary>
        /// Display value for ST_YES type
        /// </summary>
        protected string m_sYes;

        /// <summary>
        /// The ground fault dependency
        /// </summary>
        private CGroundFaultDependency m_oGroundFaultDependency;

        /// <summary>
        /// Mentions the property name for short circuit increment
        /// </summary>
        private string m_sShortcircuit;

        /// <summary>
        /// Default value for shortcircuit for LSN300 module which will be read from EnumMapping file
        /// </summary>
        private int m_iShortCircuitForLSN300;

        /// <summary>
        /// Mentions the overall short circuit current in mA used by LSN300 and LSN300 bus module
        /// </summary>
        public const int CurrentConsumptionForTest = 260;

        /// <summary>
        /// Default value for shortcircuit for LSN1500 module which will be read from EnumMapping file
        /// </summary>
        private int m_iShortCircuitForLSN1500;

        /// <summary>
        /// Classic Mode value
        /// </summary>
        protected string m_sClassicMode;

        /// <summary>
        /// Holds error for consistency check
        /// </summary>
        private bool m_bConsistencyCheckError;

        /// <summary>
        ///  EOL Termination type for both GB/LSN
        /// </summary>
        private CEOLElements m_oEOLElements;

        /// <summary>
        /// These three services are resolved once from ServiceLocator in the constructor, so they
        /// must already be registered when a CLSNDependency is built. UpdateCurrentConsumption and
        /// UpdateTreeNodeStyle read them without a null check.
        /// </summary>
        private readonly ICurrentCalculator _currentCalculator;
        private readonly ISettings _settings;
        private readonly IEnvironmentProvider _environmentProvider;

        #endregion

        /// <summary>
		/// The display value of the loop topology
		/// </summary>
		protected string Loop
        {
            get
            {
                // Takes the second ';'-separated segment of resource 91006 and then the first
                // ','-separated item of that segment. For a resource shaped like "a,b;c,d" the
                // result is "c". A resource without a ';' makes the index throw. The text is read
                // again on every access.
                return m_oEnv.GetResource(91006).Split(new char[] { ';' })[1].Split(new char[] { ',' })[0];
            }
        }

        /// <summary>
		/// The display value of the T-Tap application
		/// </summary>
		protected string T_Tap
        {
            get
            {
                // Uses the same splitting as Loop but on resource 91085 and takes the third
                // ','-separated item of the second segment. For "a;x,y,z" the result is "z". The
                // segment needs at least three items, or indexing throws.
                return m_oEnv.GetResource(91085).Split(new char[] { ';' })[1].Split(new char[] { ',' })[2];
            }
        }

        /// <summary>
        /// The deletion
        /// </summary>
        public CDeletion Deletion
        {
            get
            {
                // Fetches the deletion object from the environment on first use and caches it in
                // m_oDeletion. Later calls return the same instance.
                if (m_oDeletion == null)
                {
                    m_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                }
                return m_oDeletion;
            }
        }

        /// <summary>
        /// Get the maximum no of manual detectors for GB on  LSN bus
        /// </summary>
        public int MaxManualDetectorsForGB
        {
            get
            {
                // A fixed limit of 20 that ExecuteConsistencyCheck compares against the number of
                // MANUALDETECTOR sensors on GB panels.
                return 20;
            }
        }

        /// <summary>
        /// The ground fault dependency
        /// </summary>
        public CGroundFaultDependency GroundFaultDependency
        {
            get
            {
                // The lookup by the key "GROUNDFAULT" happens on first access and is cached, so
                // the dependency manager must be able to supply that object by the time
                // OnLoadFromSavedFile needs it.
                if (m_oGroundFaultDependency == null)
                {
                    m_oGroundFaultDependency = (CGroundFaultDependency)(DependencyManager.GetDependencyObject("GROUNDFAULT"));
                }
                return m_oGroundFaultDependency;
            }
        }

        /// <summary>
        /// Gets or sets Default value for shortcircuit for LSN300 module which will be read from EnumMapping file
        /// </summary>
        public int ShortCircuitForLSN300
        {
            get
            {
                // The constructor sets the field to -1 as a "not loaded yet" marker, so the lookup
                // runs only while the cached value is negative. A default that parses to a
                // negative number leaves the marker condition true, and the lookup repeats on
                // every access.
                if (m_iShortCircuitForLSN300 < 0)
                {
                    try
                    {
                        CPropertyModifiers oModifier = null;
                        // Any failure here falls to the catch: a missing LSN300_MODULE entry, a
                        // null modifier, or a default value that is not an integer.
                        oModifier = m_oEnv.m_oDefaultNodesTable["LSN300_MODULE"].GetDefaultPropertyModifier(m_sShortcircuit);
                        m_iShortCircuitForLSN300 = int.Parse(oModifier.DefaultValue);
                    }
                    catch (Exception)
                    {
                        // The fallback of 20 becomes the cached value, so the default table is not
                        // consulted again after a failure.
                        m_iShortCircuitForLSN300 = 20;
                    }
                }              
                return m_iShortCircuitForLSN300;
            }
        }

        /// <summary>
        /// Gets or sets Default value for shortcircuit for LSN1500 module which will be read from EnumMapping file
        /// </summary>
        public int ShortCircuitForLSN1500
        {
            get
            {
                // Follows the same lazy pattern as ShortCircuitForLSN300 but reads the
                // LSN1500_MODULE default. ResetCurrentProperties picks between the two properties
                // by module type.
                if (m_iShortCircuitForLSN1500 < 0)
                {
                    try
                    {
                        CPropertyModifiers oModifier = null;
                        oModifier = m_oEnv.m_oDefaultNodesTable["LSN1500_MODULE"].GetDefaultPropertyModifier(m_sShortcircuit);
                        m_iShortCircuitForLSN1500 = int.Parse(oModifier.DefaultValue);
                    }
                    catch (Exception)
                    {
                        // The LSN1500 fallback is 30 when the default table lookup or the parse
                        // fails.
                        m_iShortCircuitForLSN1500 = 30;
                    }
                }               
                return m_iShortCircuitForLSN1500;
            }
        }

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="CLSNDependency"/> class.
        /// </summary>
        /// <param name="Env">The env.</param>
        public CLSNDependency(IEnvironment Env)
            : base(Env)
		{
            // The SI type translator is needed only here, to turn the ST_YES and LSN_CLASSIC keys
            // into display strings for later comparisons.
            ISiTypeTranslator SiTypeService = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			// m_oAllNodes is a scratch list shared by GetAvailable and OnAfterDeletion. Each of
			// them clears it after use, and Dispose sets it to null.
			m_oAllNodes = new List<IConfigurationNode>(1);
            m_oComAdrRelated = null;
            m_sTopologyPropertyName = m_oEnv.GetResource(20045);
            m_sLoopPropertyName = m_oEnv.GetResource(20016);
            m_sERT = m_oEnv.GetResource(20083);
            m_sYes = SiTypeService.GetDisplayValue("ST_YES");
            m_sNoOfElementsPropertyName = m_oEnv.GetResource(20026);
            m_oGroundFaultDependency = null;
            m_sShortcircuit = m_oEnv.GetResource(20084);
            // The -1 values are the markers that make ShortCircuitForLSN300 and
            // ShortCircuitForLSN1500 load their defaults lazily on first access.
            m_iShortCircuitForLSN300 = -1;
            m_iShortCircuitForLSN1500 = -1;
            m_sClassicMode = SiTypeService.GetDisplayValue("LSN_CLASSIC");
            m_bConsistencyCheckError = false;
            // One CEOLElements instance is kept for the object's lifetime and serves the EOL
            // 2-wire and 4-wire consistency checks.
            m_oEOLElements = new CEOLElements(m_oEnv);
            _currentCalculator = ServiceLocator.GetService<ICurrentCalculator>();
            _settings = ServiceLocator.GetService<ISettings>();
            _environmentProvider = ServiceLocator.GetService<IEnvironmentProvider>();
        }

		#endregion

        /// <summary>
        /// Checks and update on save existing no of elements.
        /// </summary>
        /// <param name="oNodeInQuestion">The node in question.</param>
        public void CheckAndUpdateNoOfElements(IConfigurationNode oNodeInQuestion)
        {
            // Every exception is swallowed. A failure leaves the stored element count as it was,
            // and OnSave still continues with its own steps.
            try
            {
                IConfigurationNode oLSNModule = oNodeInQuestion;
                // The redundant partner is looked up before the sub-node check. Its count is
                // overwritten only when the master has sub nodes.
                IConfigurationNode oRedundantModule = GetRedundantModule(oLSNModule);

                // A module without sub nodes keeps whatever element count it already stores; the
                // count is not reset to zero.
                if (oLSNModule != null && oLSNModule.m_iNoOfSubNodes > 0)
                {
                    List<IConfigurationNode> oNodes = new List<IConfigurationNode>(1);
                    oNodes.Clear();

                    // Collects the sensors below the module into oNodes, and CountLsnDevices turns
                    // that list into the number written as the element count.
                    LsniRasLogic.GetAllSensors(oLSNModule, oNodes, false, true);

                    oLSNModule.SetPropertyValue(m_sNoOfElementsPropertyName, DeviceLsnLogic.CountLsnDevices(oNodes).ToString());

                    if (oRedundantModule != null)
                    {
                        // The redundant module receives the master's stored string rather than a
                        // recount, so the two modules always show the same value.
                        oRedundantModule.SetPropertyValue(m_sNoOfElementsPropertyName, oLSNModule.GetPropertyValue(m_sNoOfElementsPropertyName));
                    }

                    oNodes.Clear();
                }
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// On save is called when panel is active followed by save
		/// <param name="oCurrentNode">The o current node.</param>
		/// <param name="oCurrentTreeNode">The o current tree node.</param>
		/// <returns></returns>
		/// </summary>
		public override bool OnSave(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{			
            // The element count is refreshed before anything else, on every save of the active
            // node.
            CheckAndUpdateNoOfElements(oCurrentNode);

            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                foreach (IConfigurationNode node in oCurrentNode.ChildrenOf(DeviceNodeName.Auxpower))
                {
                    // On 2.7 and newer panels, an AUXPOWER child on port 1 copies its
                    // creeping-short value into Aux1CreepIMax; any other port value goes to
                    // Aux2CreepIMax. With two children on port 1, the later one in the list wins.
                    oCurrentNode.SetPropertyValue(node.GetPropertyValueAsInteger(DevicePropertyName.Port) == 1 ? DevicePropertyName.Aux1CreepIMax : DevicePropertyName.Aux2CreepIMax, node.GetPropertyValue(DevicePropertyName.CreepingShort));
                }
            }

            // Save is never blocked by this dependency.
            return true;
		}

		/// <summary>
		/// Gets the redundant lsn module of the given master module
		/// </summary>
		/// <param name="oMasterModule"></param>
		public IConfigurationNode GetRedundantModule(IConfigurationNode oMasterModule)
		{
            // Reads the module's own redundant-LSN property (resource 20081) and converts it to an
            // integer. That number is the module address its partner must have, and the overload
            // below does the search.
            string sRedundantModule = m_oEnv.GetResource(20081);
            int iRedundantModule = CBasicHelperClass.ConvertToInt(oMasterModule.GetPropertyValue(sRedundantModule));

			return GetRedundantModule(oMasterModule, iRedundantModule);
		}

        /// <summary>
        /// Searches only the siblings after the master's own index. For example, a master at
        /// address 3 whose redundant-LSN value is 4 is matched with the first later sibling whose
        /// module address is "4". Nothing is returned when either number is 0 or when the redundant
        /// number is not greater than the master's address, so a redundant module, whose value
        /// points back to a lower address, never finds a partner of its own.
        /// </summary>
        public IConfigurationNode GetRedundantModule(IConfigurationNode oMasterModule, int iRedundantModule)
        {
			int i=0;
			IConfigurationNode oParent = oMasterModule.m_oParent;
			IConfigurationNode oRedundantModule = null;

            string sModuleAddress = m_oEnv.GetResource(20008);
            
           int iModuleAddress = CBasicHelperClass.ConvertToInt(oMasterModule.GetPropertyValue(sModuleAddress));

			// The "greater than" rule is what keeps the relation one-way. UpdateDisplayNameOfNode
			// and UpdateCurrentConsumption rely on it to stop after one hop.
			if(iRedundantModule != 0 && iModuleAddress != 0 && iRedundantModule>iModuleAddress)
			{
                i = oMasterModule.m_iIndex + 1;
                for (; i < oParent.m_iNoOfSubNodes; i++)
                {
                    IConfigurationNode oInQuestion = oParent.GetNode(i);

                    // Unlike GetMasterModule, this match checks only the address and not the node
                    // name or the back-pointing redundant property.
                    if (oInQuestion.IsEqualTo(sModuleAddress, iRedundantModule.ToString(), true))
                    {
                        oRedundantModule = oInQuestion; break;
                    }
                }
			}

			return oRedundantModule;
		}

		/// <summary>
		/// Get the master lsn module for given redundant module
		/// </summary>
		/// <param name="oRedundantModule"></param>
        public IConfigurationNode GetMasterModule(IConfigurationNode oRedundantModule)
		{
			// Mirrors GetRedundantModule from the other side: a node counts as a redundant module
			// only if an earlier sibling claims it. For a node at address 4 with redundant-LSN 3,
			// the search looks for a sibling before it whose module address is "3", whose
			// redundant-LSN is "4" and whose node name matches.
			int i=0;
			IConfigurationNode oParent = oRedundantModule.m_oParent;
			IConfigurationNode oMasterModule = null;

            string sRedundantModule = m_oEnv.GetResource(20081);

            string sModuleAddress = m_oEnv.GetResource(20008);


            int iRedundantModule = CBasicHelperClass.ConvertToInt(oRedundantModule.GetPropertyValue(sRedundantModule));
            int iModuleAddress = CBasicHelperClass.ConvertToInt(oRedundantModule.GetPropertyValue(sModuleAddress));


			// A node whose redundant-LSN value is higher than its own address is treated as a
			// master, so the search is skipped and null is returned.
			if(iRedundantModule != 0 && iModuleAddress != 0 && iRedundantModule  < iModuleAddress)
			{
				i=0;
				// Only siblings with a lower index are scanned, so a master placed after its
				// redundant partner in the parent's list is not found.
				while(i<oRedundantModule.m_iIndex)
				{
					IConfigurationNode oInQuestion = oParent.GetNode(i);

                    // All three conditions must hold. A sibling that has the right address but
                    // points to a different redundant address, or is a different module type, is
                    // not accepted as master.
                    if (oInQuestion.IsEqualTo(sModuleAddress, iRedundantModule.ToString(), true) &&
                        oInQuestion.IsEqualTo(sRedundantModule, iModuleAddress.ToString(), true) &&
                        string.Compare(oInQuestion.GetNodeName(), oRedundantModule.GetNodeName()) == 0)
					{
						oMasterModule = oInQuestion;break;
					}
					i++;
				}
			}

			return oMasterModule;
		}

		/// <summary>
		/// Determines whether the given module is a redundant module
		/// </summary>
        public bool IsRedundantModule(IConfigurationNode oTreeNodeObject)
		{
			// IsRedundantModule is true exactly when GetMasterModule finds a matching earlier
			// sibling.
			IConfigurationNode oMasterModule = GetMasterModule(oTreeNodeObject);			
			return oMasterModule != null;
		}

		/// <summary>
		/// Returns the no. of LSN modules which can be added below this node
		/// </summary>
		public override int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode>
													 oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			// A node marked READONLY never accepts new children of any type.
			if (oBelow.GetValueOfKey("READONLY") != null)
				return 0;

			// iMaxNodes caps LSN_BUS children at 2. The initial int.MinValue of iCountableElements
			// is always replaced on both branches below.
			int i = 0;
			int iMaxNodes = 2;
			int iCountableElements = int.MinValue;
			int iNodesInRelevantParent = 0;

			//If redundant LSN module then return 0
			if (GetMasterModule(oBelow) != null)
				return 0;

			// Only LSN_BUS additions are counted here. A redundant module (one with a master) has
			// already returned 0 for every node type above this check.
			if (oNodeToAdd.m_sNodeName == "LSN_BUS")
			{
				//Loop through all LSN_BUS nodes and count the no. of LSN_BUS node available
				m_oAllNodes.Clear();
				// m_oAllNodes is cleared just before the fill, so counts left over from another
				// call do not leak into this one.
				m_oHelperClass.GetAllOfSpecificName(m_oAllNodes, oBelow, "LSN_BUS", false);
				iNodesInRelevantParent = m_oAllNodes.Count;
				// Example: one existing LSN_BUS gives 2 - 1 = 1 more bus allowed.
				iCountableElements = iMaxNodes - iNodesInRelevantParent;

                if (oAlreadyAddedNodes != null)
                {
                    // Entries already queued in this same add operation also use up capacity.
                    // Their ToString() is compared with the node name, so queued buses are counted
                    // too. The result can drop below zero when more than two are queued.
                    for (i = 0; i < oAlreadyAddedNodes.Count; i++)
                    {
                        if (oAlreadyAddedNodes[i].ToString() == oNodeToAdd.m_sNodeName)
                        {
                            iCountableElements--;
                        }
                    }
                }

				// A loop topology uses one more bus slot. With no buses present the count goes
				// from 2 to 1. With one bus present it goes from 1 to 0, so a looped module offers
				// at most one LSN_BUS.
				if(iCountableElements > 0 && 
						m_oHelperClass.GetSaveValue(m_sTopologyPropertyName,oBelow)=="TOPOT_LOOP")
						iCountableElements--;

				m_oAllNodes.Clear();
			}
			else
			{
				// Every node type other than LSN_BUS is counted by the generic module rules of the
				// base class.
				iCountableElements = base.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
			}

			return iCountableElements;
		}

		/// <summary>
		/// If given node is master and if there is a redundant module then it gets deleted automatically
		/// </summary>
		/// <param name="oNodeToBeDeleted"></param>
		/// <param name="oTreeNodeToBeDeleted"></param>
		public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
            // Resource 20081 is the redundant-LSN property name. It is reset on the surviving
            // master when its redundant partner is the node being deleted.
            string sRedundantModule = m_oEnv.GetResource(20081);

            IConfigurationNode oConnectedModule = null;

            //Call all deletion dependencies
            bool bDepenedenciesExecutionRetVar = base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);

            //Attach a value for the ComAdr dependency so that its NOT executed in Panel dependency
            // as the entire repaired structure will be lost and LSN bus algo will break
            m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency, GeneralEnums.DoNotExecuteComAdrDependency);

            // First checks whether the deleted node is itself a redundant module. If it is not,
            // the next lookup treats it as a master.
            oConnectedModule = GetMasterModule(oNodeToBeDeleted);

            if (oConnectedModule == null)
            {
                // Deleting a master also force-deletes its redundant partner, so no redundant
                // module is left without a master.
                oConnectedModule = GetRedundantModule(oNodeToBeDeleted);

                if (oConnectedModule != null)
                {
                    // ForcedDeleteNode is used on the partner because the user selected only the
                    // master, while the partner must go with it.
                    Deletion.ForcedDeleteNode(oConnectedModule, oConnectedModule.LinkedTreeNode);
                    
                    return bDepenedenciesExecutionRetVar;
                }
            }
            else
            {
                // When a redundant module is deleted, its master's redundant-LSN is set to "0", so
                // GetRedundantModule on the master returns null afterwards and the master no
                // longer mirrors values.
                oConnectedModule.SetPropertyValue(sRedundantModule, "0");
                oConnectedModule = null;               
                return bDepenedenciesExecutionRetVar;
            }
            
            return bDepenedenciesExecutionRetVar;
        }

		/// <summary>
		/// This method is called after the deletion of a node on the parent node from where the node was copied 
		/// </summary>
		/// <param name="oParentCTreeNode"></param>
        public override bool OnAfterDeletion(IConfigurationNode oParentCTreeNode)
		{             
            // The base handler runs first. The block below also depends on the environment's
            // BareMinimumDepencencyExecution flag.
            base.OnAfterDeletion(oParentCTreeNode);
            ///////////////////////////////////////////////////////////////////
            /// If called as part of other operations then no need to do anything

            if (!m_oEnv.BareMinimumDepencencyExecution)
            {
                // Resolves the LSN300 module relative to the parent of the deleted node and falls
                // back to an LSN1500 module. That module is the root from which communication
                // addresses are renumbered.
                IConfigurationNode oLSN300LSN1500Module = oParentCTreeNode.SetSelectedTreeNode("LSN300_MODULE", true);
                if (oLSN300LSN1500Module == null)
                {
                    oLSN300LSN1500Module = oParentCTreeNode.SetSelectedTreeNode("LSN1500_MODULE", true);
                }

                // The CComAdrRelated instance is fetched lazily and kept in m_oComAdrRelated for
                // later calls. Dispose releases it.
                if (m_oComAdrRelated == null)
                    m_oComAdrRelated = CComAdrRelated.GetInstance();

                // Recomputes communication addresses under the module after a removal, so the
                // remaining devices get consecutive addresses again.
                m_oComAdrRelated.UpdateCommunicationAddress(oLSN300LSN1500Module, null, m_oEnv);

                m_oAllNodes.Clear();
            }
            ///////////////////////////////////////////////////////////////////
            return true;
		}

		/// <summary>
		/// Adjusts the value of redundant property and updates the redundnt lsn module accordingly
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <param name="oCurrentTreeNode"></param>
		/// <param name="oOldProperties"></param>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			int i=0;
			bool bRetVar = false;
			string sOldRedundantAddress = null;
            
            // oOldProperties is indexed by property position, so every old value below is read
            // through GetPropertyPosition of the same property name. The resource 20080 property
            // is the one compared against the T-Tap display value.
            int iRedundantAddressPosition = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20080));
            // This is the position of the redundant-LSN property (resource 20081), whose old and
            // new values decide how the redundant partner is rebuilt.
            int iRedundantLSN = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20081));
			IConfigurationNode oRedundantModule = null;
			IConfigurationNode oNewRedundantModule = null;

			string sModuleAddress = m_oEnv.GetResource(20008);

            int iModuleAddress = oCurrentNode.GetPropertyPosition(sModuleAddress);

			bool bCurrentpropertyChanged = false;

            // Base handling runs before the LSN-specific logic, and its result is the return value
            // unless the T-Tap branch below sets it to true.
            bRetVar = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

            // The old value of the resource 20080 property is captured once and compared several
            // times later: for the current update, the communication-address reset and the
            // back-pointer choice.
            sOldRedundantAddress = oOldProperties[iRedundantAddressPosition].ToString();

			// If status of 8"ST_SWITCH_5V" on GLT Ring is changed from ON to OFF or vice versa 
			//needs to update default current value
            string sSwitch5V = m_oEnv.GetResource(60552);

            int iSwitch5VPosition = oCurrentNode.GetPropertyPosition(sSwitch5V);

			// A change of the 5 V switch (resource 60552) in either direction also triggers the
			// current recalculation below.
			if(oCurrentNode.GetPropertyValue(iSwitch5VPosition) != oOldProperties[iSwitch5VPosition].ToString())
			{
				bCurrentpropertyChanged = true;
			}		

            // Current consumption and the display name depend on the 20080 value and on the 5 V
            // switch, so both are refreshed when either changed.
            if ((sOldRedundantAddress != oCurrentNode.GetPropertyValue(iRedundantAddressPosition)) || bCurrentpropertyChanged)
			{
                UpdateCurrentConsumption(oCurrentNode);
                DependencyManager.UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);
			}

            // Only leaving T-Tap triggers a full communication-address recalculation. Entering
            // T-Tap is handled by the back-pointer code further down.
            if (sOldRedundantAddress == T_Tap && sOldRedundantAddress != oCurrentNode.GetPropertyValue(iRedundantAddressPosition))
			{
				// A fresh CComAdrRelated instance is fetched and disposed here; the cached
				// m_oComAdrRelated is not used for this step.
				CComAdrRelated oComAdrRelated = CComAdrRelated.GetInstance();
				oComAdrRelated.UpdateCommunicationAddress(oCurrentNode, null ,m_oEnv);
				oComAdrRelated.Dispose();
				bRetVar = true;
			}

            // The redundant partner is rebuilt only when the redundant-LSN value itself changed.
            // Otherwise the else branch just re-syncs the existing partner.
            if (oOldProperties[iRedundantLSN].ToString() != oCurrentNode.GetPropertyValue(iRedundantLSN))
			{
				//Delete the existing redundant module
				oRedundantModule = GetRedundantModule(oCurrentNode, CBasicHelperClass.ConvertToInt(oOldProperties[iRedundantLSN].ToString()));
                // oRedundantModule is the partner at the old redundant address, while
                // oNewRedundantModule is whatever sibling now sits at the new address.
                oNewRedundantModule = GetRedundantModule(oCurrentNode);

				//If the 'RedundantLSN' has changed to 0 or is empty set the old 'redundant module'
				//to null;
                if (oCurrentNode.GetPropertyValue(iRedundantLSN) == "0" ||
                       oCurrentNode.GetPropertyValue(iRedundantLSN) == "")
                {
                    // Clearing redundant-LSN to "0" or empty removes the old partner, so no
                    // orphaned redundant module stays behind.
                    if (oRedundantModule != null)
                    {
                        Deletion.ForcedDeleteNode(oRedundantModule, oRedundantModule.LinkedTreeNode);
                    }
                }
                else
                {
                    /// If no radundant module is found then create new else
                    /// Update the new redundant module and
                    /// eliminate the older one since redundancy address has changed
                    ///----------------------------------------------------------------
                    if (oRedundantModule != null)
                    {
                        // No module exists at the new address yet, so the old partner is moved
                        // there by changing its module address instead of creating a new node.
                        if (oNewRedundantModule == null)
                        {
                            // Example: the master at 3 changes redundant-LSN from 4 to 6. The
                            // partner at 4 gets address 6 and keeps its children and properties.
                            oRedundantModule.SetPropertyValue(sModuleAddress, oCurrentNode.GetPropertyValue(iRedundantLSN));
                            oNewRedundantModule = oRedundantModule;

                        }
                        else
                        {
                            // An existing module at the new address takes over, so the old partner
                            // is force-deleted.
                            Deletion.ForcedDeleteNode(oRedundantModule, oRedundantModule.LinkedTreeNode);

                            if (oNewRedundantModule.GetPropertyValue(iRedundantLSN) != "0"
                                || oNewRedundantModule.GetPropertyValue(iRedundantLSN) != string.Empty)
                            {
                                // If the module that becomes the partner was itself a master with
                                // its own redundant module, that third module is force-deleted.
                                // This keeps chains of redundancy from forming.
                                IConfigurationNode oNewRedundantOfRedundant = GetRedundantModule(oNewRedundantModule);

                                if (oNewRedundantOfRedundant != null)
                                {
                                    Deletion.ForcedDeleteNode(oNewRedundantOfRedundant, oNewRedundantOfRedundant.LinkedTreeNode);
                                }
                            }
                        }
                    
                    }
                    else
                    {
                        // There was no old partner and none exists at the new address, so a new
                        // module of the same node name as the master is created.
                        if (oNewRedundantModule == null)
                        {
                            int iInsertPosition = 0;
                            IDefaultConfigurationNode oLSNDefaultNode = m_oEnv.m_oDefaultNodesTable[oCurrentNode.GetNodeName()];
                            // The new node is built from the master's default definition, so it
                            // has the same property layout and the positional copy below lines up.
                            IConfigurationNode oNewLSN = m_oEnv.NodeCreator.CreateNode(oLSNDefaultNode);

                            // The parent is set before AdjustInsertPosition runs, because that
                            // calculation works on the new node placed under this parent.
                            oNewLSN.m_oParent = oCurrentNode.m_oParent;

                            oNewLSN.SetPropertyValue(sModuleAddress, oCurrentNode.GetPropertyValue(iRedundantLSN));

                            // The insert position starts at 0 and is adjusted by the addition
                            // helper for this parent and node.
                            iInsertPosition = Addition.AdjustInsertPosition(iInsertPosition, true,
                                oCurrentNode.m_oParent, oNewLSN, true,
                                DragDropEffects.None);

                            // The new module is inserted into the data tree and into the UI tree
                            // at the same position, so the two trees stay aligned.
                            CExtendedHelperClass.AddNode(oCurrentNode.m_oParent, oNewLSN, iInsertPosition);
                            CExtendedHelperClass.AddToTree(oCurrentNode.m_oParent.LinkedTreeNode,
                                                  oNewLSN,
                                                  iInsertPosition);
                            
                            oNewRedundantModule = oNewLSN;
                        }
                        else
                        {
                            if (oNewRedundantModule.GetPropertyValue(iRedundantLSN) != "0"
                                    || oNewRedundantModule.GetPropertyValue(iRedundantLSN) != string.Empty)
                            {
                                IConfigurationNode oNewRedundantOfRedundant = GetRedundantModule(oNewRedundantModule);

                                if (oNewRedundantOfRedundant != null)
                                {
                                    Deletion.ForcedDeleteNode(oNewRedundantOfRedundant, oNewRedundantOfRedundant.LinkedTreeNode);
                                }
                            }

                        }
                    }

                    // Every property except the module address and the redundant-LSN is copied by
                    // position from master to partner. The partner keeps its own address and gets
                    // a back pointer set on the next step.
                    for (i = 0; i < oCurrentNode.m_oDefaultNode.m_oPropertyNames.Count; i++)
                    {
                        if (oCurrentNode.m_oDefaultNode.m_oPropertyNames[i].ToString() != sModuleAddress &&
                            i != iRedundantLSN)
                        {
                            oNewRedundantModule.SetPropertyValue(i, oCurrentNode.GetPropertyValue(i));
                        }
                    }

                    // The partner's redundant-LSN is set to the master's address. This back link
                    // is what lets GetMasterModule recognise the pair. Example: master 3 → partner
                    // 6 gets redundant-LSN 3.
                    oNewRedundantModule.SetPropertyValue(iRedundantLSN, oCurrentNode.GetPropertyValue(sModuleAddress));
                    // The font of the partner's tree entry is changed through
                    // DependencyManager.SetFont with false before its display name is refreshed.
                    DependencyManager.SetFont(oNewRedundantModule, false);
                    DependencyManager.UpdateDisplayNameOfNode(oNewRedundantModule, oNewRedundantModule.LinkedTreeNode);
                }

                ////////////////////////////////////////////////////////////////////////////
				//We need not worry about the communication address updation here because 
                //they are taken care due to the generic communication address
                //dependency implementation
			}
			else
			{
                // The redundant number is unchanged, so any other property edit is mirrored to the
                // existing partner with the same positional copy, leaving address and
                // redundant-LSN alone.
                if (oCurrentNode.GetPropertyValue(iRedundantLSN) != "0" &&
                    oCurrentNode.GetPropertyValue(iRedundantLSN) != "")
                {
                    oNewRedundantModule = GetRedundantModule(oCurrentNode);
                    
                   if(oNewRedundantModule != null)
                   {
                   for (i = 0; i < oCurrentNode.m_oDefaultNode.m_oPropertyNames.Count; i++)
                   {
                        if (oCurrentNode.m_oDefaultNode.m_oPropertyNames[i].ToString() != sModuleAddress &&
                            i != iRedundantLSN)
                        {
                            oNewRedundantModule.SetPropertyValue(i, oCurrentNode.GetPropertyValue(i));
                        }
                   }
                        DependencyManager.UpdateDisplayNameOfNode(oNewRedundantModule, oNewRedundantModule.LinkedTreeNode);
                   }
                }
			}


			// Current values and the node style are recalculated only on masters or standalone
			// modules. Redundant modules receive theirs from the master in
			// UpdateCurrentConsumption.
			if(GetMasterModule(oCurrentNode) == null)
			{
                UpdateCurrentConsumption(oCurrentNode);
                UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);
			}
				

			// The LSN_BUS child is read before the topology test, so a module without that child
			// simply skips the loop handling.
			string sTopology = oCurrentNode.GetPropertyValue(m_sTopologyPropertyName);

			IConfigurationNode oLSNBusNode = oCurrentNode.GetNode("LSN_BUS");
			// In loop topology the bus's loop property is set to "1", but only when a bus
			// dependency object exists to refresh its display name afterwards.
			if ( sTopology == Loop )
			{
                string sDisplayVal = "1";

				if ( oLSNBusNode != null ) 
				{
					CLSNBusDependency oBusDep	 = (CLSNBusDependency) DependencyManager.GetDependencyObject(oLSNBusNode);

					if (oBusDep != null )
                    {
                        oLSNBusNode.SetPropertyValue(m_sLoopPropertyName, sDisplayVal);
                        oBusDep.UpdateDisplayNameOfNode(oLSNBusNode, oLSNBusNode.LinkedTreeNode);
                    }
				}
			}


            // The rest of the 2.7-and-above block works on every LSN_BUS found below the module,
            // and reuses the cached CComAdrRelated instance.
            if(m_oEnv.IsPanel_2_7_And_Above)
            {
                if (m_oComAdrRelated == null)
                    m_oComAdrRelated = CComAdrRelated.GetInstance();

                List < IConfigurationNode > oList = new List < IConfigurationNode >();
                m_oHelperClass.GetAllOfSpecificName(oList, oCurrentNode, "LSN_BUS", false);

                // When T-Tap is switched on or off, back pointers are rebuilt recursively for each
                // bus. For any other edit only the first sub node of each non-empty bus is
                // re-pointed.
                if(sOldRedundantAddress == T_Tap && oCurrentNode.GetPropertyValue(iRedundantAddressPosition) != T_Tap ||
                   sOldRedundantAddress != T_Tap && oCurrentNode.GetPropertyValue(iRedundantAddressPosition) == T_Tap)
                {
                    foreach(IConfigurationNode node in oList)
                    {
                       m_oComAdrRelated.SetRecursiveBackPointer(node);
                    }
                }
                else
                {
                    foreach(IConfigurationNode node in oList)
                    {
                        if(node.m_iNoOfSubNodes > 0)
                        {
                            // A bus with no sub nodes is skipped, so m_oSubNodes[0] is never read
                            // on an empty bus.
                            IConfigurationNode linestation = node.m_oSubNodes[0];
                            m_oComAdrRelated.SetBackPointer(linestation);
                        }
                    }
                }

                // Line-supervision names are rebuilt for every child of every bus. T-Tap updates
                // them recursively, other modes update only the child itself.
                if(oCurrentNode.GetPropertyValue(iRedundantAddressPosition) == T_Tap)
                {
                    foreach(IConfigurationNode Bus in oList)
                    {
                        string sDName12 = "";
                        string sDName13 = "";
                        string sDName14 = "";
                        string sDName15 = "";
                        string sDName16 = "";
                        foreach(IConfigurationNode node in Bus.m_oSubNodes)
                        {
                            // GetDisplayName fills five strings through ref. Only the last one,
                            // sDName12, is used: it is a dotted name whose first segment is
                            // replaced.
                            m_oHelperClass.GetDisplayName(node,ref sDName13,ref sDName14,ref sDName15,ref sDName16,ref sDName12);
                            // The name is expected to have at least four '.'-separated segments.
                            // Fewer segments make arr[1] to arr[3] throw, and any segments beyond
                            // the fourth are dropped.
                            string[] arr = sDName12.Split('.');
                            arr[0] = oOldProperties[iModuleAddress].ToString();
                            StringBuilder oNewDisplayName = new StringBuilder();
                            oNewDisplayName.Append(arr[0]);
                            oNewDisplayName.Append(".");
                            oNewDisplayName.Append(arr[1]);
                            oNewDisplayName.Append(".");
                            oNewDisplayName.Append(arr[2]);
                            oNewDisplayName.Append(".");
                            oNewDisplayName.Append(arr[3]);

                            string sName = oNewDisplayName.ToString();
                            m_oHelperClass.UpdateRecursiveLineSupervision(node, sName);
                        }
                    }
                }
                else
                {

                    foreach(IConfigurationNode Bus in oList)
                    {
                        string sDisplay12 = "";
                        string sDisplay13 = "";
                        string sDisplay14 = "";
                        string sDisplay15 = "";
                        string sDisplay16 = "";
                        foreach(IConfigurationNode node in Bus.m_oSubNodes)
                        {
                            // This mirrors the T-Tap branch exactly, except that
                            // UpdateLineSupervision is called instead of the recursive version.
                            m_oHelperClass.GetDisplayName(node,ref sDisplay13,ref sDisplay14,ref sDisplay15,ref sDisplay16,ref sDisplay12);
                            string[] arr = sDisplay12.Split('.');
                            arr[0] = oOldProperties[iModuleAddress].ToString();
                            StringBuilder oNewDisplayName = new StringBuilder();
                            oNewDisplayName.Append(arr[0]);
                            oNewDisplayName.Append(".");
                            oNewDisplayName.Append(arr[1]);
                            oNewDisplayName.Append(".");
                            oNewDisplayName.Append(arr[2]);
                            oNewDisplayName.Append(".");
                            oNewDisplayName.Append(arr[3]);

                            string sName = oNewDisplayName.ToString();
                            m_oHelperClass.UpdateLineSupervision(node,sName);
                        }
                    }
                }
                
            }

			if(m_oEnv.IsPanel_2_6_And_Above)
			{
                // Resource 90919 is the property compared against ST_YES and ST_NO in
                // SetDefaultValueForLsniConv4Zone and in the EOL consistency check. Only a change
                // of its value triggers the work below.
                int iEOL2Wire = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(90919));
                string oldValue = oOldProperties[iEOL2Wire].ToString();
                String newValue = oCurrentNode.GetPropertyValue(iEOL2Wire);

                // The LSNI_CONV4 defaults are reapplied whenever this value changes, on 2.6 and
                // newer panels, no matter which direction it changed in.
                if (oldValue != newValue)
                {
					// Here if EOL try to change OLD or NEW we need to set the value of 4 Wire properties
					SetDefaultValueForLsniConv4Zone(oCurrentNode);

                    // When the value is now ST_NO on 2.7 and newer panels, every child of each
                    // LSN_BUS loses its line-supervision assignment through the recursive helper.
                    if (m_oEnv.IsPanel_2_7_And_Above &&
                        m_oHelperClass.GetSaveValue(m_oEnv.GetResource(90919), oCurrentNode) == "ST_NO")
                    {
                        List<IConfigurationNode> loopNodes = new List<IConfigurationNode>();

                        m_oHelperClass.GetAllOfSpecificName(loopNodes, oCurrentNode, "LSN_BUS", false);

                        foreach (IConfigurationNode LsnBusNode in loopNodes)
                        {
                            foreach (IConfigurationNode Ln in LsnBusNode.m_oSubNodes)
                            {
                                UpdateLineSupervisionAssignement(Ln);
                            }
                        }
                    }
                }
			}

			// The result is the base result, or true when the module left T-Tap and addresses were
			// recomputed.
			return bRetVar;
		}

		/// <summary>
		/// This function calculates the current consumption of the module, updates currentconsumption
		/// and short circuit parameter.
		/// </summary>
		/// <param name="lsnModuleNode">The lsn module to be considered</param>
		public CalculatedCurrent UpdateCurrentConsumption(IConfigurationNode lsnModuleNode)
		{
			// The old values are read first so the configuration is marked changed only when the
			// recalculation actually moves a number.
			decimal oldCurrentDraw = lsnModuleNode.GetPropertyValueAsDecimal(DevicePropertyName.CurrentConsumption);
			decimal oldShortCircuit = lsnModuleNode.GetPropertyValueAsDecimal(DevicePropertyName.ShortCircuit);

			// The calculator produces draw, short-circuit, maximum draw, the over-current flag and
			// the set of devices it counted. The pull-station count below is taken from those
			// counted devices.
			var currentValues = _currentCalculator.CalculateForLsn(lsnModuleNode);
			// Decimals are written with the default panel culture, so the stored text does not
			// depend on the user's locale.
			lsnModuleNode.SetPropertyValue(DevicePropertyName.CurrentConsumption, currentValues.CurrentDraw.ToString(PanelViewCultures.DefaultCulture));
			lsnModuleNode.SetPropertyValue(DevicePropertyName.ShortCircuit, currentValues.CurrentShortCircuit.ToString(PanelViewCultures.DefaultCulture));
			((CTreeNodeLSNModule) lsnModuleNode).NoOfPullStations = currentValues.CalculatedDevices.Keys.Count(node => node.IsDevice(DeviceNodeName.Pullstation));
			// The over-current flag set here is what UpdateTreeNodeStyle and
			// ExecuteConsistencyCheck read later.
			lsnModuleNode.IsOverCurrentConsumption = currentValues.IsOverCurrent;

			// The redundant partner gets the same draw, short-circuit and over-current values
			// instead of its own calculation. Its pull-station count is not set.
			IConfigurationNode oRedundantModule = GetRedundantModule(lsnModuleNode);
			if (oRedundantModule != null)
			{
			    oRedundantModule.SetPropertyValue(DevicePropertyName.CurrentConsumption, currentValues.CurrentDraw.ToString(PanelViewCultures.DefaultCulture));
				oRedundantModule.SetPropertyValue(DevicePropertyName.ShortCircuit, currentValues.CurrentShortCircuit.ToString(PanelViewCultures.DefaultCulture));
				oRedundantModule.IsOverCurrentConsumption = currentValues.IsOverCurrent;
			}

			// Example: a draw of 120 before and 120 after with an unchanged short-circuit leaves
			// the configuration unmarked. A draw of 125 marks it changed.
			if (oldCurrentDraw != currentValues.CurrentDraw || oldShortCircuit != currentValues.CurrentShortCircuit)
			{
				_environmentProvider.MarkConfigurationChangedAs(true);
			}

            return currentValues;
		}

		public void UpdateTreeNodeStyle(IConfigurationNode lsnModuleNode)
		{
            // Over-current modules are drawn in the colour stored under
            // LsnMaxCurrentLimitExceededColor (an ARGB integer); all others are drawn in black.
            Color color = lsnModuleNode.IsOverCurrentConsumption ? Color.FromArgb((int)_settings.Get(SettingName.LsnMaxCurrentLimitExceededColor).ToInteger()) : Color.Black;
            if (lsnModuleNode.LinkedTreeNode != null)
                lsnModuleNode.LinkedTreeNode.ForeColor = color;
        }

		/// <summary>
		/// On after update of display name
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <param name="oCurrentTreeNode"></param>
		public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
		    // The base display-name update runs first, then the colour is applied, so a rebuilt
		    // tree label gets the right colour.
		    bool retVal = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
			UpdateTreeNodeStyle(oCurrentNode);
			//For safety reasons we need to call this also for the redundant module
		    IConfigurationNode oRedundant = GetRedundantModule(oCurrentNode);
		    // The recursion stops after one step: the partner's redundant-LSN points to a lower
		    // address, so GetRedundantModule on the partner returns null.
		    if (oRedundant != null)
				UpdateDisplayNameOfNode(oRedundant, oRedundant.LinkedTreeNode);
			return retVal;
		}

        /// <summary>
        /// Update the Assigned Line for the Lsn bus, master node and its all children.
        /// Cleanup connected lines in Inter-Panel connection
        /// </summary>
        /// <param name="oLsnBus">The o LSN bus.</param>
        private void UpdateLineSupervisionAssignement(IConfigurationNode oLsnBus)
    {
                // Remove the Assigned Line from LsnBus
        if (oLsnBus.AssignedLine != null)
        {
            // The port referenced by AssignedLine keeps the buses it serves in an "Assigned_4W"
            // list. The node is taken out of that list before the port's supplied-device data is
            // rebuilt.
            IConfigurationNode oLinePort = oLsnBus.AssignedLine;
            ArrayList oAssignedLs = oLinePort.GetValueOfKey("Assigned_4W") as ArrayList;
            if (oAssignedLs != null && oAssignedLs.Contains(oLsnBus))
            {
                oAssignedLs.Remove(oLsnBus);
            }

            string sDName11 = "";
            string sDName1 = "";
            string sDName2 = "";
            string sDName3 = "";
            string sDName4 = "";

        // Only the last ref string, sDName11, is used. It is the address that gets removed from
        // the supplied-devices list.
        m_oHelperClass.GetDisplayName(oLsnBus,
                        ref sDName1,
                        ref sDName2,
                        ref sDName3,
                        ref sDName4, ref sDName11);
            // Remove device from Parent what we assigned.

                IConfigurationNode oSuppliedDevices = oLinePort.GetNonVisibleNode("SUPPLIED_DEVICES");
                // The rest of the cleanup, including clearing AssignedLine, runs only when the
                // port has a SUPPLIED_DEVICES node.
                if (oSuppliedDevices != null)
                {
                    ArrayList oSuppliedDevicesAddress = new ArrayList();
            // Addresses are held as a multi-value property (resource 91254). The list is read,
            // this node's address is removed, and the list is written back in full.
            oSuppliedDevices.GetMultiplePropertyValues(m_oEnv.GetResource(91254), oSuppliedDevicesAddress);

                    if (oSuppliedDevicesAddress.Contains(sDName11))
                    {
                        oSuppliedDevicesAddress.Remove(sDName11);

                    }

                    oSuppliedDevices.ClearMultipleProperties(m_oEnv.GetResource(91254));
                    oSuppliedDevices.SetMultiplePropertyValues(m_oEnv.GetResource(91254), oSuppliedDevicesAddress);

            // When the last supplied address is gone, all non-visible sub nodes of the port are
            // cleared, SUPPLIED_DEVICES included.
            if (oSuppliedDevicesAddress.Count <= 0)
            {
                oLinePort.m_oNonVisibleSubNodes.Clear();
            }

                    // R, V and P are recalculated for the panel found through the port's physical
                    // address (resource 91251), using the reduced address list.
                    CRVPCalculator oCRVPCalculator = new CRVPCalculator(m_oEnv);
                    IConfigurationNode oSelectedPanel = oCRVPCalculator.GetNodeFromPhysicalAddress(oLinePort.GetPropertyValue(m_oEnv.GetResource(91251)), oLsnBus.SetSelectedTreeNode("PANEL", true));
                    oCRVPCalculator.CalculateValues(oSuppliedDevicesAddress, oSelectedPanel, true);
                    oSelectedPanel.SetPropertyValue(m_oEnv.GetResource(91256), oCRVPCalculator.R.ToString(PanelViewCultures.DefaultCulture));
                    oSelectedPanel.SetPropertyValue(m_oEnv.GetResource(91257), oCRVPCalculator.V.ToString(PanelViewCultures.DefaultCulture));
                    oSelectedPanel.SetPropertyValue(m_oEnv.GetResource(91258), oCRVPCalculator.P.ToString(PanelViewCultures.DefaultCulture));

                    // The new creep value is stored on the port under "creep", and rounded up on
                    // the port's parent. Example: 12.3 becomes "13".
                    float newCreep = oCRVPCalculator.CreepIMax;
                    oLinePort.AddNewKeyValue("creep", newCreep);
                    oLinePort.m_oParent.SetPropertyValue(m_oEnv.GetResource(90917), Math.Ceiling(newCreep).ToString(PanelViewCultures.DefaultCulture));


            // AssignedLine is cleared last, after every value that was derived from the old
            // assignment has been recomputed.
            oLsnBus.AssignedLine = null;
                }
            }
            // Clean up connected lines in Inter-Panel connection
            if (oLsnBus.GetValueOfKey("LINE_SUPERVISION") is IConfigurationNode)
            {
                // A LINE_SUPERVISION link is undone separately from AssignedLine: the
                // CONNECTED_LINE sibling is removed and the port is reset.
                IConfigurationNode oLinePort = oLsnBus.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;

                IConfigurationNode oConnLine = oLinePort.m_oParent.GetNode("CONNECTED_LINE");
                if (oConnLine != null)
                {
                    /// Get instance of CDeletion to forcedelete nodes which would bypass SensorDependency.OnDeletion() call
                    /// which would return false in case of the Masterdevice being of NorthAmerica PanelType
                    CDeletion DeletionObj = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);

                    // Deletion dependencies of the connected line are run first, and any exception
                    // they throw is ignored, so the forced delete that follows always happens.
                    try
                    {
                        NodeControl.CallAllDeletionDependencies(oConnLine, oConnLine.LinkedTreeNode);
                    }
                    catch (Exception)
                    { }

                    DeletionObj.ForcedDeleteNode(oConnLine, oConnLine.LinkedTreeNode);
                }

                // The port is returned to its unused state: empty port address, resource 91252 set
                // to ST_NO, creep 0 and a parent creep property of "0". The key is then removed
                // from the node.
                oLinePort.SetPropertyValue(m_oEnv.GetResource(91251), FixedPhysicalAddresses.EmptyPortAddress);
                oLinePort.SetPropertyValue(m_oEnv.GetResource(91252), "ST_NO");
                oLinePort.AddNewKeyValue("creep", 0f);
                oLinePort.m_oParent.SetPropertyValue(m_oEnv.GetResource(90917), "0");
                oLsnBus.RemoveKeyValue("LINE_SUPERVISION");
            }

            // Update sub node in case Loop topologies.
            if (oLsnBus.m_iNoOfSubNodes > 0)
            {
                // The method recurses into every sub node, so a whole subtree is detached in one
                // call.
                foreach(IConfigurationNode oSubSens in oLsnBus.m_oSubNodes)
                {
                    UpdateLineSupervisionAssignement(oSubSens);
                }
            }
        }


        /// <summary>
        /// Returns true if per node consistency check is required else false
        /// </summary>
        /// <param name="oNodeInQuestion">The node in question.</param>
        /// <param name="sGroupNodesOn">The s group nodes on.</param>
        /// <param name="sGroupType">Type of the s group.</param>
        /// <param name="sScope">The s scope.</param>
        /// <returns></returns>
        public override bool IsPerNodeConsistencyCheckRequired(IConfigurationNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
        {
            // Every LSN module is checked on its own; the group arguments are left untouched.
            return true;
        }

        /// <summary>
        /// This function performs check and returns its result in the form of
        /// CConsistencyCheckResult object
        /// </summary>
        public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, IConfigurationNode oCTreeNodeObject,
                                                                        List<IConfigurationNode> oGroupedNodes, string sNodesGroupedOn,
                                                                        string sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
        {
            string sLEDControlPropertyName = m_oEnv.GetResource(20080);
            string sTopologyPropertyName = m_oEnv.GetResource(20045);

            // One result object collects every error of this module. It is added to
            // oConsistencyCheckResults only if at least one error was recorded.
            CConsistencyCheckResult oConsistencyCheckResult = new CConsistencyCheckResult(oCTreeNodeObject, this);

            List<IConfigurationNode> oSensorNodes = new List<IConfigurationNode>();
            List<IConfigurationNode> oParentNonSensorNode = new List<IConfigurationNode>();
            List<IConfigurationNode> oLsnBusNodes = new List<IConfigurationNode>();
            ///////////////////////////////////////////////////////////////////////
            /// check if LSN deviceNode is null no consistency check is needed
            if (oCTreeNodeObject != null)
            {
                // The panel node supplies the panel type (resource 20004) that the GB check below
                // relies on.
                IConfigurationNode oPanelNode = oCTreeNodeObject.SetSelectedTreeNode("PANEL", true);
                IConfigurationNode oAUXPower = oCTreeNodeObject.GetNode("AUXPOWER");

                string sPanelType = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20004), oPanelNode);

                oParentNonSensorNode.Clear();
                oSensorNodes.Clear();
                oLsnBusNodes.Clear();

                // Three lists are gathered: all SENSORS-type nodes below the module, all
                // UNKNOWN_ELEMENT nodes, and all LSN_BUS nodes. The last list feeds the EOL and
                // stub checks.
                CBasicHelperClass.GetAllOfSpecificType(oSensorNodes, oCTreeNodeObject, "SENSORS", true);
                m_oHelperClass.GetAllOfSpecificName(oParentNonSensorNode, oCTreeNodeObject, "UNKNOWN_ELEMENT", true);
                m_oHelperClass.GetAllOfSpecificName(oLsnBusNodes, oCTreeNodeObject, "LSN_BUS", false);
                
                ///1.: Check no of LSN detector number should be less than if North America(GB) mode is Scintilla 
                if (sPanelType == "GB")
                {
                    // Manual detectors are counted across every sensor under the module, including
                    // those on both buses.
                    int iManualDetector = 0;

                    foreach (IConfigurationNode deviceNode in oSensorNodes)
                    {
                        if (deviceNode.IsType("MANUALDETECTOR"))
                        {
                            iManualDetector++;
                        }

                        // Counting stops once the limit is passed, because only "more than 20"
                        // matters. Example: the 21st manual detector ends the loop.
                        if (iManualDetector > MaxManualDetectorsForGB)
                        {
                            break;
                        }
                    }

                    if (iManualDetector > MaxManualDetectorsForGB)
                    {
                        oConsistencyCheckResult.AddError(AutoCorrectionType.CompletelyAutomatic,
                            Result.GeneralWarning, AutoCorrection.AutoCorrectionImpossible, m_oEnv.GetResource(10455) + " ( " + MaxManualDetectorsForGB.ToString() + " )");
                    }
                }

                ///3.: Loop on LSN_BUS should has elements
                if (oCTreeNodeObject.IsEqualTo(sTopologyPropertyName, Loop, true))
                {
                    // A looped module with sensors must have a real last element. 0, 255 or an
                    // empty value counts as not set.
                    if (oSensorNodes.Count > 0)
                    {
                        if (oCTreeNodeObject.IsEqualTo(DevicePropertyName.LastElement, "0", true)
                            || oCTreeNodeObject.IsEqualTo(DevicePropertyName.LastElement, "255", true)
                            || oCTreeNodeObject.IsEqualTo(DevicePropertyName.LastElement, "", true))
                        {
                            oConsistencyCheckResult.AddError(AutoCorrectionType.CompletelyAutomatic,
                                                             Result.InvalidLoopEOLInLSNBUS, AutoCorrection.AutoCorrectionImpossible, m_oEnv.GetResource(90267));
                        }
                    }
                }

                ///2.: Should defined the (EOLTermination or EOL2Wire or 4Wire Based on Panel Application) for GLT-ZONE_LSNI_CONV4A or B or C or D
                // EOLTermination is mandatory.If yes then LastElement of Each LSNBUS1 and LSNBUS2 should have EOLO
                if (m_oEnv.IsPanel_2_5_And_Above)
                {
                    // The EOL 2-wire check runs only when resource 90919 is ST_YES, and only for
                    // non-loop topologies or for T-Tap. A plain loop skips it.
                    if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(90919), oCTreeNodeObject) == "ST_YES")
                    {
                        if (!oCTreeNodeObject.IsEqualTo(sTopologyPropertyName, Loop, true) ||
                            oCTreeNodeObject.IsEqualTo(sLEDControlPropertyName, T_Tap, true))
                        {
                            ArrayList list = new ArrayList();
                            // m_bConsistencyCheckError is a shared field used as a scratch flag.
                            // The EOL helper fills list with messages and returns whether there
                            // were problems.
                            m_bConsistencyCheckError = m_oEOLElements.ConsistencyCheckForEOL2Wire(oCTreeNodeObject, oLsnBusNodes, list);

                            if (m_bConsistencyCheckError)
                            {
                                foreach (string issue in list)
                                {
                                    // The same EOL issues are reported as general warnings on 2.7
                                    // and newer panels, and as loop EOL errors on older ones.
                                    if (m_oEnv.IsPanel_2_7_And_Above)
                                    {
                                        oConsistencyCheckResult.AddError(AutoCorrectionType.CompletelyAutomatic, Result.GeneralWarning,
                                                                 AutoCorrection.AutoCorrectionImpossible, issue);
                                    }
                                    else
                                    {
                                        oConsistencyCheckResult.AddError(AutoCorrectionType.CompletelyAutomatic, Result.InvalidLoopEOLInLSNBUS,
                                                                     AutoCorrection.AutoCorrectionImpossible, issue);
                                    }
                                }
                            }

                            // The flag is reset so the 4-wire check below starts from its own
                            // result.
                            m_bConsistencyCheckError = false;
                        }
                    }

                    if (m_oEnv.IsPanel_2_7_And_Above)
                    {
                        ArrayList list = new ArrayList();
                        // The 4-wire check runs on every 2.7-and-newer panel. Its messages share
                        // list with the stub-count check that follows.
                        m_bConsistencyCheckError = m_oEOLElements.ConsistencyCheckForEOL4Wire(oCTreeNodeObject, oLsnBusNodes, list);

                        if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(90919), oCTreeNodeObject) == "ST_YES"
                            && oCTreeNodeObject.IsEqualTo(sLEDControlPropertyName, T_Tap, true))
                        {
                            int sensorCountBusOne = 0;
                            // With two or more buses only the first two are compared, and the
                            // larger stub count is kept. Example: 7 and 12 stubs give 12.
                            if (oLsnBusNodes.Count > 1)
                            {
                                int sensorCountBus1 = m_oHelperClass.NumberOfStubs(oLsnBusNodes[0], m_oEnv);
                                int sensorCountBus2 = m_oHelperClass.NumberOfStubs(oLsnBusNodes[1], m_oEnv);

                                if (sensorCountBus1 > sensorCountBus2)
                                {
                                    sensorCountBusOne = sensorCountBus1;
                                }
                                else
                                {
                                    sensorCountBusOne = sensorCountBus2;
                                }
                            }
                            else if (oLsnBusNodes.Count > 0)
                            {
                                sensorCountBusOne = m_oHelperClass.NumberOfStubs(oLsnBusNodes[0], m_oEnv);
                            }

                            // More than 10 stubs on the busiest bus adds resource 94572 as an
                            // issue and forces the flag, even if the 4-wire check found nothing.
                            if (sensorCountBusOne > 10)
                            {
                                list.Add(m_oEnv.GetResource(94572));
                                m_bConsistencyCheckError = true;
                            }
                        }

                        if (m_bConsistencyCheckError)
                        {
                            foreach (string issue in list)
                            {
                                oConsistencyCheckResult.AddError(AutoCorrectionType.CompletelyAutomatic, Result.GeneralWarning,
                                                         AutoCorrection.AutoCorrectionImpossible, issue);
                            }
                        }
                    }
                }

                ///4.On LSN or GB panels UL General Non Sensors item "unknown element" is  mandatory not allow user to be removed by the user
                if (oParentNonSensorNode.Count > 0)
                {
                    // Any UNKNOWN_ELEMENT node below the module is reported.
                    oConsistencyCheckResult.AddError(AutoCorrectionType.CompletelyAutomatic,
                                                                Result.UnknownElementInLSN, AutoCorrection.AutoCorrectionImpossible, m_oEnv.GetResource(90348));
                }

                // Only masters and standalone modules are recalculated. A redundant module takes
                // its values from the master, which is checked on its own.
                if (GetMasterModule(oCTreeNodeObject) == null)
                {
                    var currentValues = UpdateCurrentConsumption(oCTreeNodeObject);
                    UpdateDisplayNameOfNode(oCTreeNodeObject, oCTreeNodeObject.LinkedTreeNode);
                    if (oCTreeNodeObject.IsOverCurrentConsumption)
                    {
                        // The message shows the calculator's maximum draw and the actual draw, so
                        // the user sees by how much the limit is exceeded.
                        oConsistencyCheckResult.AddError(AutoCorrectionType.CompletelyAutomatic, Result.InvalidLoopEOLInLSNBUS, AutoCorrection.AutoCorrectionImpossible,
                            $"{m_oEnv.GetResource(93618)}{Environment.NewLine} ({m_oEnv.GetResource(93704)} {currentValues.MaxCurrentDraw}. {m_oEnv.GetResource(82475)} {currentValues.CurrentDraw})");
                    }
                }

                // When resource m_sERT reads as the yes display value, an AUXPOWER child whose
                // resource 20005 property converts to 0 is reported.
                if (oAUXPower != null
                    && oCTreeNodeObject.GetPropertyValue(m_sERT) == m_sYes
                    && CBasicHelperClass.ConvertToInt(oAUXPower.GetPropertyValue(m_oEnv.GetResource(20005))) == 0)
                {
                    oConsistencyCheckResult.AddError(AutoCorrectionType.CompletelyAutomatic, Result.InvalidLoopEOLInLSNBUS, AutoCorrection.AutoCorrectionImpossible, m_oEnv.GetResource(10482));
                }

                oParentNonSensorNode.Clear();
                oSensorNodes.Clear();
                oSensorNodes = null;
                oParentNonSensorNode = null;
            }

            // The shared results list only receives results that contain errors; the result object
            // itself is returned in every case.
            if (oConsistencyCheckResults != null && oConsistencyCheckResult.ErrorsDefined)
            {
                oConsistencyCheckResults.Add(oConsistencyCheckResult);
                oConsistencyCheckResults.TrimToSize();
            }

            return oConsistencyCheckResult;
        }

        /// <summary>
		/// Cleanup's objects.
		/// </summary>
		public override void Dispose()
		{
			// After Dispose, m_oAllNodes is null, so a later GetAvailable or OnAfterDeletion call
			// on this object would throw.
			base.Dispose();

            // Releases only the instance cached in m_oComAdrRelated. The temporary instance in
            // OnUpdateOfProperties is disposed where it is used.
            if (m_oComAdrRelated != null)
            {
                m_oComAdrRelated.Dispose();
                m_oComAdrRelated = null;
            }
			m_oAllNodes.Clear();
			m_oAllNodes = null;
		}

		/// <summary>
		/// This method makes sure that the lsn has a valid module address
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <param name="oCurrentTreeNode"></param>
		/// <param name="oErrors"></param>
		public override bool CheckForCorrectValues(IConfigurationNode oCurrentNode , TreeNode oCurrentTreeNode , ArrayList oErrors , 
			SortedList oControlPropertyMapping , SortedList oControlList)
		{
			// The module address (resource 20008) is read once for the next-slot test of LSN1500
			// modules.
			int iModuleAddress = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20008)));
			string sRedundantPropertyName = m_oEnv.GetResource(20081);
			
			bool bRetVar = false;
			bool bErrorDefined = false;
			string sErrorMessage = "";

			// The value is true when errors were found. The checks below run only when the base
			// check reported none.
			bRetVar = base.CheckForCorrectValues(oCurrentNode , oCurrentTreeNode , oErrors  , oControlPropertyMapping , oControlList);
			
			if(!bRetVar)
			{
				bool bErrorNodeExists = true;
				string sDisplayName = m_oEnv.GetResource(20008);
				string sDisplayNameToCheck = string.Empty;
				// sDisplayNameToCheck is the label the error list uses for the module-address
				// field. It is empty when the mapping lacks the entry, and then every error string
				// matches.
				if(m_oDisplayNamePropertyNameMapping.ContainsKey(sDisplayName))
				{
					sDisplayNameToCheck = m_oDisplayNamePropertyNameMapping[sDisplayName].ToString();
				}

				// The value read here is the module address again, through resource 20008. It is
				// compared with the redundant-LSN value below.
				int iRedundantAddress = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(sDisplayName));

				// An LSN1500 module also occupies the slot after its own address. If that slot is
				// taken, an error is raised unless one already starts with the address label.
				if(oCurrentNode.GetNodeName() == "LSN1500_MODULE" && IsNextSlotOccupied(iModuleAddress , oCurrentNode))
				{
					foreach(string sError in oErrors)
					{
						if(sError.StartsWith(sDisplayNameToCheck))
						{
							bErrorNodeExists = false;break;
						}
					}

					if(bErrorNodeExists)
					{
						sErrorMessage = sDisplayNameToCheck + " -> " + m_oEnv.GetResource(10282);
					}
					// bRetVar is set to true even when the message was skipped as a duplicate, so
					// the header entries are still added.
					bRetVar = true;
				}
				else
				{
					int iRedundantLSN = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(sRedundantPropertyName));

					IConfigurationNode oRedundantModule = null;

					// The redundancy rules apply only when both the address and the redundant-LSN
					// are non-zero.
					if(iRedundantAddress != 0 && iRedundantLSN != 0)
					{
						// A module cannot be its own redundant partner. Example: address 5 with
						// redundant-LSN 5 gives error 10283.
						if(iRedundantLSN == iRedundantAddress)
						{
							sErrorMessage = m_oEnv.GetResource(10283);
							bErrorDefined = true;
						}
						else if(iRedundantLSN < iRedundantAddress)
						{
							// A redundant-LSN below the module's own address marks this node as a
							// redundant module, and it needs a matching master, or error 10283 is
							// raised.
							oRedundantModule = GetMasterModule(oCurrentNode);

							if(oRedundantModule == null)
							{
								sErrorMessage = m_oEnv.GetResource(10283);
								bErrorDefined = true;
							}
						}
						else
						{
							// A higher redundant-LSN marks this node as a master. The sibling at
							// that address is checked as a candidate partner.
							oRedundantModule = GetRedundantModule(oCurrentNode);
							List<IConfigurationNode> oOccupiedSensors = new List<IConfigurationNode>();

							oOccupiedSensors.Clear();


							if(oRedundantModule != null)
							{
								CBasicHelperClass.GetAllOfSpecificType(oOccupiedSensors , oRedundantModule , "SENSORS" , true);

								// The partner must be the same module type and have no sensors.
								// Otherwise existing devices would be lost or the pair would be
								// mixed.
								if(oRedundantModule.GetNodeName() != oCurrentNode.GetNodeName() || oOccupiedSensors.Count > 0)
								{
									sErrorMessage = m_oEnv.GetResource(10283);
									bErrorDefined = true;
									oRedundantModule = null;
								}
								else
								{
									IConfigurationNode oMasterModule = GetMasterModule(oRedundantModule);

									// If the partner is already claimed by a different master, the
									// error message names that master.
									if(oMasterModule != null && oMasterModule != oCurrentNode)
									{
										sErrorMessage = m_oEnv.GetResource(10293) + oMasterModule.m_sDisplayName;
										bErrorDefined = true;
										oRedundantModule = null;
									}
									else
									{
										IConfigurationNode oNode = null ;
										///Loop through all the sub nodes (sensors) under redundant module and delete them 
										while(oRedundantModule.m_iNoOfSubNodes>0)
										{
											// Each child is removed from index 0 until none
											// remain. Linked children go through their deletion
											// dependencies first, then the node is force-deleted.
											oNode = oRedundantModule.GetNode(0);
											
											if (oNode.LinkedTreeNode != null)
											{
												NodeControl.CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
											}

											Deletion.ForcedDeleteNode(oNode, oNode.LinkedTreeNode);
										}

										//Delete all non visible nodes under redundant module and delete them 
										while(oRedundantModule.NoOfNonVisibleSubNodes>0)
										{
											// Hidden sub nodes are removed the same way, so the
											// partner ends up empty apart from the properties
											// copied to it later.
											oNode = oRedundantModule.GetNonVisibleNode(0);
											Deletion.ForcedDeleteNode(oNode, oNode.LinkedTreeNode);
										}
									}
								}

							}
							else
							{
                                // There is no partner yet. For LSN1500 the target slot and the
                                // slot after it must both be free, because the module needs two
                                // slots.
                                if (oCurrentNode.GetNodeName() == "LSN1500_MODULE")
                                {
                                    // Example: redundant-LSN 5 checks slot 6 here, then looks for
                                    // any LSN1500 at slot 4, whose second slot would be 5.
                                    if (IsNextSlotOccupied(iRedundantLSN, oCurrentNode))
                                    {
                                        sErrorMessage = m_oEnv.GetResource(10481);
                                        bErrorDefined = true;
                                    }
                                    else
                                    {
                                        List<IConfigurationNode> oOccupyingLSN1500 = new List<IConfigurationNode>();
                                        IConfigurationNode oPanelNode = oCurrentNode.SetSelectedTreeNode("PANEL", true);

                                        //Check whether some other LSN1500 has occupied slot where as for redundant conept the slot used must be free
                                       m_oHelperClass.GetAllNoddeOfSpecificPropValue(oOccupyingLSN1500, oPanelNode, m_oEnv.GetResource(20008), (iRedundantLSN - 1).ToString(), false);      
                                        
                                        // Any LSN1500 at the slot before the redundant address
                                        // blocks it. Other module types found there are ignored.
                                        if (oOccupyingLSN1500.Count > 0)
                                        {
                                            foreach (IConfigurationNode OccupyingLSN1500 in oOccupyingLSN1500)
                                            {
                                                if (OccupyingLSN1500.GetNodeName() == "LSN1500_MODULE")
                                                {
                                                    sErrorMessage = m_oEnv.GetResource(10481);
                                                    bErrorDefined = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (oCurrentNode.GetNodeName() == "LSN300_MODULE")
                                {
                                    List<IConfigurationNode> oOccupyingLSN300 = new List<IConfigurationNode>();
                                    IConfigurationNode oPanelNode = oCurrentNode.SetSelectedTreeNode("PANEL", true);

                                    //Check whether some other LSN1500 has occupied slot where as for redundant conept the slot used must be free
                                    m_oHelperClass.GetAllNoddeOfSpecificPropValue(oOccupyingLSN300, oPanelNode, m_oEnv.GetResource(20008), (iRedundantLSN - 1).ToString(), false);

                                    // For LSN300 only an LSN1500 at the slot before the redundant
                                    // address is checked, since an LSN300 uses a single slot.
                                    if (oOccupyingLSN300.Count > 0)
                                    {
                                        foreach (IConfigurationNode OccupyingLSN1500 in oOccupyingLSN300)
                                        {
                                            if (OccupyingLSN1500.GetNodeName() == "LSN1500_MODULE")
                                            {
                                                // The LSN300 message combines three resources with a
                                                // " -> " separator, instead of the single message
                                                // used for LSN1500.
                                                sErrorMessage = m_oEnv.GetResource(80501)
                                                    + " " + m_oEnv.GetResource(40049) + " -> " + m_oEnv.GetResource(10282);

                                                bErrorDefined = true;
                                                break;
                                            }
                                        }
                                    }
                                }
							}
						}
					}
				}
			}

			// Both header lines (resources 90073 and 90074) are added once per list, whichever
			// check failed. The specific message is added only when one was built.
			if(bRetVar || bErrorDefined)
			{
				if(!oErrors.Contains(m_oEnv.GetResource(90073)))
				{
					oErrors.Add(m_oEnv.GetResource(90073));
				}
				if(!oErrors.Contains(m_oEnv.GetResource(90074)))
				{
					oErrors.Add(m_oEnv.GetResource(90074));
				}
				if(sErrorMessage != "")
				{
					oErrors.Add(sErrorMessage);
				}
			}

			// The result is true when any error, from the base check or from the rules above, was
			// found.
			return (bErrorDefined || bRetVar);
		}

		/// <summary>
		/// Returns true if the slot following the given slot number is occupied else false
		/// </summary>
		/// <param name="slotNum"></param>
		/// <param name="oCurrentNode"></param>
        private bool IsNextSlotOccupied(int slotNum, IConfigurationNode oCurrentNode)
		{
			// Slot numbers of 0 or below are never considered occupied.
			if(slotNum>0)
			{
				string sSlotNumberPropertyName = m_oEnv.GetResource(20008);

				List<IConfigurationNode> lsnModules = new List<IConfigurationNode>();
                IConfigurationNode oPanel = oCurrentNode.SetSelectedTreeNode("PANEL", true);
                // Any node below the panel whose module address (resource 20008) equals slotNum +
                // 1 counts as occupying the slot, whatever its type.
                m_oHelperClass.GetAllNoddeOfSpecificPropValue(lsnModules, oPanel, sSlotNumberPropertyName, (slotNum + 1).ToString(), false);

				
				if(lsnModules.Count > 0)
					return true;


                // In networked mode the slot can also be held by a used SI module whose resource
                // 20005 value equals slotNum + 1.
                if (m_oEnv.NetworkedMode)
                {
                    CTreeNodePanel oPanelILD = (CTreeNodePanel)oPanel;
                    bool bINET = false;
                    List<IConfigurationNode> oIDMSIs = new List<IConfigurationNode>();
                    oPanelILD.GetSiTypeList("MP_SI_MODULE", oIDMSIs);
                    foreach (IConfigurationNode oIDMSI in oIDMSIs)
                    {
                        // int.Parse throws on an empty or non-numeric value of a USED_SI entry,
                        // and that exception propagates to the caller.
                        if ((oIDMSI.GetNodeName() == "USED_SI")
                            && (int.Parse(oIDMSI.GetPropertyValue(m_oEnv.GetResource(20005))) == (slotNum + 1)))
                        {
                            bINET = true; break;
                        }
                    }
                    // In networked mode the SI result is final. Outside networked mode an
                    // unoccupied slot ends with false.
                    return bINET;
                }
			}
			return false;
		}

		/// <summary>
		/// Adds the auxiliary power nodes below the newly added module
		/// </summary>
        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
		{
			bool bRetVar = false;

			bRetVar = base.OnAddition(oNewAddedNode, oNewAddedTreeNode);

			// The addition object is fetched lazily from the environment and kept in m_oAddition.
			if (m_oAddition == null)
			{
				m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
			}

			IDefaultConfigurationNode m_oDefautltDeviceNode = m_oEnv.m_oDefaultNodesTable["AUXPOWER"];
			// The auto-increment suppression flag is saved and forced off, so the auxiliary power
			// nodes get increasing values. It is restored below.
			bool bPreviousDependencyState = DependencyManager.m_bLeaveOutAutoIncrDependency;
			DependencyManager.m_bLeaveOutAutoIncrDependency = false;

			// During a copy no AUXPOWER nodes are added, because the copied module already brings
			// its own.
			if (!CTreeNode.m_bCopyOperationGoingOn)
			{
				// Two AUXPOWER nodes are added below the new module, and their success replaces
				// the base result.
				bRetVar = m_oAddition.AddNodes(oNewAddedNode, oNewAddedTreeNode, m_oDefautltDeviceNode, 2, true, 0, true);
			}

			DependencyManager.m_bLeaveOutAutoIncrDependency = bPreviousDependencyState;

			return bRetVar;
		}

		/// <summary>
		/// Update the current consumption value
		/// </summary>
		/// <param name="oCurrentNode"></param>
		public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
		{			
			//Added for CR: 10313 To REload and Update the node if Ground fault is added to panel.
			IConfigurationNode oGroundFault = null;
			IConfigurationNode oGLTZONENODE = null;

			List<IConfigurationNode> oLinePorts = new List<IConfigurationNode>();

			// A hidden GROUNDFAULT node gets its SI number reset. Exceptions there are ignored so
			// that loading goes on.
			oGroundFault = oCurrentNode.GetNonVisibleNode("GROUNDFAULT");
			
			try
			{
				if (oGroundFault != null)
				{
					GroundFaultDependency.ReSetSiNumber(oGroundFault);
				}
			}
			catch (Exception)
			{ }

			//get the master sensor of the lsn module
			oGLTZONENODE = m_oHelperClass.GetSensor(oCurrentNode, m_oEnv.GetResource(20011), oCurrentNode.GetPropertyValue(DevicePropertyName.LastElement));

			// Display loop Icon for LSN.
			if ((oGLTZONENODE != null) && oCurrentNode.IsEqualTo(m_oEnv.GetResource(20080), T_Tap, true) 
				&& oCurrentNode.IsEqualTo(m_oEnv.GetResource(20045), Loop, true))
			{
				// A T-Tap module in loop topology gets image index 1 on its master sensor, the
				// sensor whose resource 20011 value equals the module's last element.
				oGLTZONENODE.UiImageIndex = 1;
			}

			// Masters and standalone modules are recalculated. A redundant module copies resources
			// 20082 and 20084 from its master instead.
			if(GetMasterModule(oCurrentNode) == null)
			{
				UpdateCurrentConsumption(oCurrentNode);
			}
			else
			{
				//update the current values from its master
				IConfigurationNode myMasters = GetMasterModule(oCurrentNode);
				oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20082), myMasters.GetPropertyValue(m_oEnv.GetResource(20082)));
				oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20084), myMasters.GetPropertyValue(m_oEnv.GetResource(20084)));
			}

			// The base load handler runs after the current values are settled, and the display
			// name is refreshed last, so it shows the loaded values.
			bool bRetVar = base.OnLoadFromSavedFile(oCurrentNode);

			DependencyManager.UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);

			return bRetVar;
		}

		
		/// <summary>
		/// SPR|20658|24-06-2011
		/// As we define Ethernet mode by default Check-in our consistency, EOL2Wire is block the xml to generate
		/// So here i add the method to handle EOL2Wire = ON & XL4PLUS mode via "Read xml" only, 
		/// if the panel is network mode then we did not do any changes (we restrict that change in edit GUI Swith)
		/// </summary>
		/// <param name="oLSNModule"></param>
		private void SetDefaultValueForLsniConv4Zone(IConfigurationNode oLSNModule)
		{
			// All LSNI_CONV4 nodes below the module are handled. A module without any leaves
			// everything unchanged.
			List<IConfigurationNode> lsni_conv4s = new List<IConfigurationNode>();
			m_oHelperClass.GetAllOfSpecificName(lsni_conv4s, oLSNModule, "LSNI_CONV4", true);

			// If there are LSN_CONV_4 this should handle that.
			if (lsni_conv4s.Count > 0)
			{
                string sECN = m_oEnv.GetResource(62465);
                string sPOWERLIMIT = m_oEnv.GetResource(62457);

				int iECN;
				
				// Both snapshot lists are reused for each converter and cleared at the start of
				// every pass.
				var oldProperties = new ArrayList();
				var oldNonVisibleProperties = new ArrayList();

				foreach (IConfigurationNode lsnConv4 in lsni_conv4s)
				{
                    oldProperties.Clear();
                    oldNonVisibleProperties.Clear();

					if (lsnConv4 != null)
					{
						string sClassAWiring = lsnConv4.GetPropertyRaw(DevicePropertyName.ClassAWiring);
						string sEnableCalibration = lsnConv4.GetPropertyRaw(DevicePropertyName.EnableCalibration);
						string sEolResistor = lsnConv4.GetPropertyRaw(DevicePropertyName.EolResistor);

						// A converter is reset when class A wiring or calibration is ST_YES, or
						// when its EOL resistor is anything other than RESISTANCE_1. The
						// comparisons ignore case.
						if (String.Compare(sClassAWiring, "ST_YES", StringComparison.OrdinalIgnoreCase) == 0
							|| String.Compare(sEnableCalibration, "ST_YES", StringComparison.OrdinalIgnoreCase) == 0
                            || String.Compare(sEolResistor, "RESISTANCE_1", StringComparison.OrdinalIgnoreCase) != 0)
						{
							// The properties are snapshotted before the change and passed as the
							// old values, so the converter's own update handlers can detect what
							// changed.
							lsnConv4.CopyAllProperties(oldProperties, oldNonVisibleProperties);

							//4 Wire Properties needs to be changed to Default Values
							lsnConv4.SetPropertyValue(DevicePropertyName.ClassAWiring, "ST_NO");
							lsnConv4.SetPropertyValue(DevicePropertyName.EnableCalibration, "ST_NO");
							// RESISTANCE_2 is chosen when any GLTZONE_LSNI_CONV4 child has the
							// Atex detector class; otherwise RESISTANCE_1 is set.
							lsnConv4.SetPropertyValue(DevicePropertyName.EolResistor, lsnConv4.ChildrenOf(DeviceNodeName.GltzoneLsniConv4).Any(zone => DetectorClass.Atex.Equals(zone.GetPropertyValueAsInteger(DevicePropertyName.DetectorClass))) // for atex loops
                                ? "RESISTANCE_2"
                                : "RESISTANCE_1");

							DependencyManager.OnUpdateOfProperties(lsnConv4, lsnConv4.LinkedTreeNode, oldProperties);
						}

						// With resource 90919 at ST_YES on 2.7 and newer panels, each converter
						// zone has its power limit set to ST_NO and may have its ECN rewritten.
						if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(90919), oLSNModule) == "ST_YES" && m_oEnv.IsPanel_2_7_And_Above)
						{
							foreach (IConfigurationNode zoneNode in lsnConv4.m_oSubNodes)
							{
								if (zoneNode.GetNodeName() == "GLTZONE_LSNI_CONV4")
								{
									if (zoneNode != null)
									{
										iECN = CBasicHelperClass.ConvertToInt(zoneNode.GetPropertyValue(sECN));
										// ECN is set to "22" unless the conversion device table
										// marks the current ECN as LSN_CONV_5413.
										if (!m_oEnv.ConvDeviceTable[iECN].LSN_CONV_5413)
											zoneNode.SetPropertyValue(sECN, "22");

										zoneNode.SetPropertyValue(sPOWERLIMIT, "ST_NO");
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Deletion checking is handled by this dependency
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <param name="oCurrentTreeNode"></param>
		public override bool IsDeletionCheckingOverridden(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			// Returning true makes DeletionPossible the only deletion check for LSN modules.
			return true;
		}

		/// <summary>
		/// Returns true if the given module may be deleted
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <param name="oCurrentTreeNode"></param>
		public override bool DeletionPossible(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			// READONLY nodes are never deletable. Other nodes follow the deletion object's rule
			// for their node name.
			if (oCurrentNode.GetValueOfKey("READONLY") != null)
				return false;

			return Deletion.IsDeletable(oCurrentNode.GetNodeName());
		}

		/// <summary>
		/// Suppresses the sensor copy handling and the communication address dependency before copying
		/// </summary>
		public override bool OnBeforeCopy(IConfigurationNode oOriginalNode, IConfigurationNode oCopyBelow, IConfigurationNode oCopiedNode, ref int iIndex)
		{
			// Sensor copy handling and the ComAdr dependency are turned off for the whole copy.
			// OnCopyOfMainNode turns both back on, so it must follow this call.
			CSensorDependency.DoNotProcessCopyMove = true;
			m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency, GeneralEnums.DoNotExecuteComAdrDependency);
			return base.OnBeforeCopy(oOriginalNode, oCopyBelow, oCopiedNode, ref iIndex);
		}

		/// <summary>
		/// On copying of a node the communication addresses, display names and current values are updated
		/// </summary>
		/// <param name="oCopiedNode"></param>
		/// <param name="oCopiedTreeNode"></param>
		public override bool OnCopyOfMainNode(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
		{
			IConfigurationNode oCopiedModule = oCopiedNode;
			// The sensor static flag is reset and the environment marker is removed first, so the
			// remaining steps and later operations run normally again.
			CSensorDependency.DoNotProcessCopyMove = false;
			IConfigurationNode oGroundFault = null;

			m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);

			base.OnCopyOfMainNode(oCopiedNode, oCopiedTreeNode);

			if (m_oComAdrRelated == null)
				m_oComAdrRelated = CComAdrRelated.GetInstance();

			// A copied LSN1500 carries a hidden GROUNDFAULT node that gets the pre-addition
			// handling a new ground fault would get.
			if (oCopiedModule.GetNodeName() == "LSN1500_MODULE")
			{
				oGroundFault = oCopiedModule.GetNonVisibleNode("GROUNDFAULT");
				if (oGroundFault != null)
				{
					DependencyManager.OnBeforeAddition(oGroundFault);
				}
			}

			// Without T-Tap, only display names are refreshed through the communication-address
			// logic. The static flag is restored right after.
			if (!oCopiedModule.IsEqualTo(m_oEnv.GetResource(20080), T_Tap, true))
			{
				CComAdrRelated.OnlyUpdateDisplayName = true;
				m_oComAdrRelated.UpdateCommunicationAddress(oCopiedModule, null, m_oEnv);
				CComAdrRelated.OnlyUpdateDisplayName = false;
			}
			else
			{
				List<IConfigurationNode> oSensors = new List<IConfigurationNode>();
				List<IConfigurationNode> oProcessedSensors = new List<IConfigurationNode>();
				IConfigurationNode oSensor = null;

				// For T-Tap, every LSN_SENSORS node below the copy gets a value for resource 20011
				// through FillUpWithFirstAvailable. Sensors already processed are passed in, so
				// each sensor gets a value the earlier ones did not take.
				CBasicHelperClass.GetAllOfSpecificType(oSensors, oCopiedNode, "LSN_SENSORS", true);

				while (oSensors.Count > 0)
				{
					oSensor = oSensors[0];
					// The limits 500 and 1 are passed as they are; the list shrinks by one sensor
					// per pass, so the loop ends.
					m_oHelperClass.FillUpWithFirstAvailable(oSensor, oProcessedSensors, m_oEnv.GetResource(20011), 500, 1);
					oProcessedSensors.Add(oSensor);
					oSensors.RemoveAt(0);

					// m_bNoNeedToCheckDependency is set only for RAS_SENSOR_TMS nodes and restored
					// after each display-name update.
					bool bPreviousState = m_bNoNeedToCheckDependency;
					if (oSensor.GetNodeName() == "RAS_SENSOR_TMS")
					{
						m_bNoNeedToCheckDependency = true;
					}
					UpdateDisplayNameOfNode(oSensor, oSensor.LinkedTreeNode);
					m_bNoNeedToCheckDependency = bPreviousState;
				}
			}

			// Current values and the node style are refreshed after addresses change, because the
			// copied devices set the load.
			UpdateCurrentConsumption(oCopiedNode);
			UpdateDisplayNameOfNode(oCopiedNode, oCopiedNode.LinkedTreeNode);

			return true;
		}

		/// <summary>
		/// This method updates the redundant module of the given main module
		/// </summary>
		/// <param name="oMainModule"></param>
		public bool UpdateRedundentModule(IConfigurationNode oMainModule )
		{		
			IConfigurationNode oRedundantModule = GetRedundantModule(oMainModule);

			if(oRedundantModule!=null)
			{
				int i=0;

				string sDisplayNameProperty = m_oEnv.GetResource(20008);
				string sRedundantLSN = m_oEnv.GetResource(20081);

				// The copy excludes the module address (resource 20008) and the redundant-LSN
				// position, which keeps the partner's own address and its back link.
				int iRedundantLSN = oMainModule.GetPropertyPosition(sRedundantLSN);

				for(i=0;i<oMainModule.m_oDefaultNode.m_oPropertyNames.Count; i++)
				{
					if(oMainModule.m_oDefaultNode.m_oPropertyNames[i].ToString() != sDisplayNameProperty &&
						i != iRedundantLSN)
					{
						oRedundantModule.SetPropertyValue(i , oMainModule.GetPropertyValue(i));
					}
				}

				UpdateDisplayNameOfNode(oRedundantModule, oRedundantModule.LinkedTreeNode);
				// true means a partner existed and was updated; false means the module has no
				// redundant partner.
				return true;
			}


			return false;

		}

		
		/// <summary>
		/// When "Solution" is added then it means other panels are added before to that panel, and Slot property 
		/// will have some some.
		/// 
		/// => below function does precalcualtion for cuurent consumption of System Modules.
		/// </summary>
		/// <param name="oNode"></param>
		/// <returns></returns>
		public bool IsSpecialCurrentHandlingDuringAdditionRequired(IConfigurationNode oNode)
		{
			// Always returns true, whatever node is passed.
			return true;

		}
		/// <summary>
		/// This function just updates the given property in the redundant module and shds rest of its logic
		/// to UpdateReudndantModule(CTreeNode oMainModule) function above
		/// </summary>
		/// <param name="oMainModule"></param>
		/// <param name="sPropertySaveName"></param>
		public bool UpdateRedundentModule(IConfigurationNode oMainModule , string sPropertySaveName)
		{
			IConfigurationNode oRedundantModule = GetRedundantModule(oMainModule);

			if(oRedundantModule!=null)
			{
				string sDisplayNameProperty = m_oEnv.GetResource(20008);
				string sRedundantLSN = m_oEnv.GetResource(20081);

				// Module address and redundant-LSN are never mirrored, so asking for either
				// returns false even when a partner exists.
				if(sPropertySaveName != sDisplayNameProperty && sPropertySaveName != sRedundantLSN)
				{
					oRedundantModule.SetPropertyValue(sPropertySaveName , oMainModule.GetPropertyValue(sPropertySaveName));
					UpdateDisplayNameOfNode(oRedundantModule, oRedundantModule.LinkedTreeNode);
					return true;
				}

			}

			return false;
		}

        /// <summary>
        /// Recursively updates current for LSN node
        /// </summary>
        /// <param name="oNode">The o node.</param>
        /// <returns></returns>
        public override bool IsLSNNodeThenUpdateCurrentProperty(IConfigurationNode oNode)
        {
            // Only nodes of the LSN module type are handled. Any other node returns false so the
            // caller can try something else.
            if (!oNode.IsType(DeviceType.LsnModules))
                return false;

            UpdateCurrentConsumption(oNode);
            UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);

            // It is sure that there is no redundant module at bus
            foreach(IConfigurationNode busNode in oNode.ChildrenOf(DeviceNodeName.LsnBus))
            {
                // Each LSN_BUS child refreshes its display name through its own dependency. A bus
                // without one is skipped by the null-conditional call.
                CLSNBusDependency oDependency = (CLSNBusDependency)DependencyManager.GetDependencyObject(busNode);
                oDependency?.UpdateDisplayNameOfNode(busNode, busNode.LinkedTreeNode);
            }

            return true;
        }
        /// <summary>
        /// Updates the ToolTip when PropertyChanges
        /// </summary>
        /// <param name="oCurrentNode">The o current node.</param>
        /// <returns></returns>

        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            bool bRetVal = false;
            // The base tooltip is built first. The lines below reshape it by splitting on '\n' and
            // need at least five lines.
            bRetVal = base.OnUpdateOfToolTip(oCurrentNode);
            string sTopologyTypePropPosition = m_oHelperClass.GetSaveValue(m_sTopologyPropertyName, oCurrentNode);
            string sTapTypePropPosition = m_oEnv.GetResource(20080);
            string sOldToolTip = oCurrentNode.m_sToolTip;
            string sNewToolTip = sOldToolTip;
            string sApplicationType = m_oHelperClass.GetSaveValue(sTapTypePropPosition, oCurrentNode);


            if (sTopologyTypePropPosition == "TOPOT_STUB")
            {
                sNewToolTip = sOldToolTip.Split('\n')[0] + sOldToolTip.Split('\n')[2] + sOldToolTip.Split('\n')[3] + sOldToolTip.Split('\n')[4];
            }

            if (sApplicationType == "LSN_TTAP")
            {
                if (oCurrentNode.GetPropertyValue(DevicePropertyName.LastElement) == "255" && sTopologyTypePropPosition == "TOPOT_LOOP")
                {
                    sNewToolTip = sOldToolTip.Split('\n')[0] + m_oEnv.GetResource(80552) + " : <<Not Set>>" + '\n' + sOldToolTip.Split('\n')[2] + sOldToolTip.Split('\n')[3] + sOldToolTip.Split('\n')[4];
                }
            }

            oCurrentNode.m_sToolTip = sNewToolTip;


            return bRetVal;
        }

        /// <summary>
        /// Resets green LED on/off in RECent
        /// </summary>
        /// <param name="bSet"></param>
        public void SetResetGreenLED(bool bSet)
        {
            // Works on the environment's current tree node, not on a node passed by the caller,
            // and does nothing when that node has no LSN_BUS child.
            IConfigurationNode oLSNBusNode = m_oEnv.m_oCurrentTreeNode.GetNode("LSN_BUS");
            string sGreen_LED = m_oEnv.GetResource(20090);

            if (oLSNBusNode != null)
            {
                SetRecursiveLEDProperty(oLSNBusNode, sGreen_LED, bSet);
            }
        }

        /// <summary>
        /// Sets the given LED property on the node and all its sub nodes
        /// </summary>
        /// <param name="oNode"></param>
        /// <param name="sProperty"></param>
        /// <param name="bSet"></param>
        private void SetRecursiveLEDProperty(IConfigurationNode oNode, string sProperty, bool bSet)
        {
            string sPropertyVal = "";

            if (bSet)
                sPropertyVal = "ST_YES";
            else
                sPropertyVal = "ST_NO";

            // The LED property is written only on nodes whose default definition includes it. The
            // recursion still continues into every child.
            if (oNode.m_oDefaultNode.m_oPropertyNames.Contains(sProperty))
            {
                oNode.SetPropertyValue(sProperty, sPropertyVal);
            }

            if (oNode.m_iNoOfSubNodes > 0)
            {
                foreach (IConfigurationNode oChildNode in oNode.m_oSubNodes)
                {
                    SetRecursiveLEDProperty(oChildNode, sProperty, bSet);
                }
            }
        }

        /// <summary>
        /// To make sure that current is calculated properly before/after save
        /// </summary>
        /// <param name="lsnModule">The lsn module.</param>
        public void ResetCurrentProperties(CTreeNodeLSNModule lsnModule)
        {
            // Clears the draw to "0" and restores the short-circuit default for the module type,
            // so the next calculation starts from known values.
            lsnModule.SetPropertyValue(DevicePropertyName.CurrentConsumption, "0");
            // Lsn1500AModule modules use the LSN1500 default (30 if the table lookup fails), and
            // every other module uses the LSN300 default (20 if it fails).
            lsnModule.SetPropertyValue(DevicePropertyName.ShortCircuit, (lsnModule.IsDevice(DeviceNodeName.Lsn1500AModule) ? ShortCircuitForLSN1500 : ShortCircuitForLSN300).ToString()); 
        }
    }
}
