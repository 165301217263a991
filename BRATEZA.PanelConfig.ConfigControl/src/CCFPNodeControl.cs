/*
 * Handles the panel-specific side of a configuration tree for networked panels, mainly the cleanup
 * when a network node's configuration is dumped. The constructor pulls shared helpers from the
 * environment and services from the service locator, and CreatePanelSpecificObjects installs this
 * panel's addition, deletion, XML, GUI, dependency and toolbar objects. ConfigurationBeingDump
 * clears several things in turn: exported and imported replicated counters, connectable panel
 * nodes, OPC/MCP/FSI server and MTS assignments held by sibling networks, remote keypad addresses,
 * and the remaining network's interfaces. Only after that does the base dump run. The sibling
 * lookups match entries by network group and node address compared as strings.
 */
using BRATEZA.PanelConfig.VersionConvert;
using System;
using System.Collections;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.DiagramReports;
using BRATEZA.PanelConfig.MagicPanelToolbar;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Calculator;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// This class implements all the functionality related to the Magic Panel.
	/// </summary>
	public partial class CCFPNodeControl : CNodeControl
	{
        #region Private Properties

        /// <summary>
        /// Upper limits kept as class constants; none of them is read in the code below.
        /// </summary>
        private const int MAX_NO_OF_REMOTE_KEYPADS = 3;
        private const int MAX_NO_OF_EPanel_REMOTE_KEYPADS = 1;
        private const int MAX_NO_OF_OPC_SERVERS = 1;
        private const int MAX_NO_OF_MPC_SERVERS = 1;
        private const int MAX_NO_OF_UGM_SERVERS = 1;

        /// <summary>
        /// This object aids in handling all the functionality related
        /// to Panels while working in LZ Mapping mode.
        /// </summary>
        private CLZMappingRelated m_oLZHelper;
        /// <summary>
        /// This object helps in differenciating between different applications like Disc Layout, Magic Panel, LZ Mapping and so on.
        /// </summary>
        protected CDetectApplication m_oDetectApplication;

        /// <summary>
        /// Set to null in the constructor and not assigned anywhere else in the code below.
        /// </summary>
        private CComAdrRelated m_oComAdrRelated;
        /// <summary>
        /// Supplies the network type tests (remote keypad, OPC, MCP and FSI server) and the node
        /// collection used by the cleanup methods.
        /// </summary>
        private CNetworkChecks m_oNetworkCheck;

        private CFrmDReport oFrmDiarpt;
		private CNetworkTopologView oNetTopology;
		
        #region Private Members

        /// <summary>
        /// Created through CSensorCounter.Init with the environment in the constructor.
        /// </summary>
        private CSensorCounter oSensorCounter;
        /// <summary>
        /// This object provides translation service between int values and
        /// their string equivalents used in different places in the code depending
        /// upon the requirements.
        /// </summary>
        private CEnumsTranslater m_oEnumsTranslator;
        /// <summary>
        /// This object provides access to the Magic Panel helper class functionality.
        /// </summary>
        private CMagicPanelSpecificHelperClass m_oHelper;
        /// <summary>
        /// Keeps track of a data table.
        /// </summary>
        private System.Data.DataTable m_oData;
        /// <summary>
        /// Keeps track of a data table.
        /// </summary>
        private System.Data.DataTable m_oImportsData;
        /// <summary>
        /// Keeps a list of Enums supported in the application.
        /// </summary>
        private ISiTypeTranslator m_oEnumList;
        /// <summary>
        /// This object provides convenient access to some commonly used resources.
        /// like 'Line-A'.
        /// </summary>
        private CCommonlyUsedResources m_oCommonlyUsedResources;

        // Members that were added for programming convinience.
        private string sDescription;
        /// <summary>
        /// Display strings fetched by resource id once in the constructor, so later code can reuse
        /// them without another lookup.
        /// </summary>
        private string sNumber;
        private string sPortNumber;
        /// <summary>
        /// Holds resource 70058, the same key that ResetNetInterfaces passes when it sets interface
        /// values to "0".
        /// </summary>
        private string sConnectedToNetlineNbr;
        private string slineType;

        /// <summary>
        /// Filled from the service locator at the end of the constructor and never reassigned,
        /// being readonly.
        /// </summary>
        private readonly ITranslation _translation;
        private readonly IPanelQuery _panelQuery;
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly ISensimSupportFeatureFlag _sensimSupportFeatureFlag;
        private string sSwitchProperties;

		#endregion

		#region Private Constants (cont.)

		/// <summary>
		/// String keys held as instance fields; most equal their own field name.
		/// </summary>
		private String LoadFrom = "LoadFrom";

		private String InsertAfter = "InsertAfter";
		private String InsertBefore = "InsertBefore";
		private String ReplaceWith = "ReplaceWith";
		private String AddNewTemplate = "AddNewTemplate";
		private String AddFromTemplate = "AddFromTemplate";
		private String AddActivatingCondition = "AddActivatingCondition";
		private String ShowDocumentation = "ShowDocumentation";
		private string ConfigOverview = "ConfigOverview";
		private string FirmwareOverview = "FirmwareOverview";

		private string ShowNodes = "ShowNodes";
		private string ImportReplicatedCounter = "ImportReplicatedCounter";
		private String LoadFromDefault = "LoadFromDefault";
		private string MultipleOperations_Deletion = "MultipleOperations_Deletion";
		private string MultipleConfiguration = "MultipleConfiguration";
		private string Nodes_Connect = "Nodes_Connect";
		private string Nodes_Disconnect = "Nodes_Disconnect";
		private string AutoLogin = "AutoLogin";
		private string ShiftPort = "ShiftPort";
		private string History = "History";
		// Multiple Trigger Configuration Menu
		private string MultipleTriggerConfiguration = "MultipleTriggerConfiguration";
		private string ExportVASTriggers = "ExportVASTriggers";
		private string ReadSerialNumber = "ReadSerialNumber";
		private string StopSerialNumberReading = "StopSerialNumberReading";
		private string UploadSerialNumber = "UploadSerialNumber";
		/// <summary>
		/// Unlike most of these keys, the value differs from the field name, so anything matching
		/// on the string must use "ActivateConditionMonitoring".
		/// </summary>
		private string AuthenticateCM = "ActivateConditionMonitoring";

		/// <summary>
		/// Both start empty; nothing in the code below assigns them.
		/// </summary>
		private string m_sInstalledPath = "";
		private string m_sFilePath = "";

		#region Local Replication Counters Summary Programming

		private string SummaryByType = "SummaryForLSNBUSByType";
		private string SummaryByName = "SummaryForLSNBUSByName";
		private string SummaryLSNElements = "SummaryLSNElements";
		private string GotoConnectedEOL = "GotoConnectedEOL";
		private string GotoConnectedAuxPower = "GotoConnectedAuxpower";
		private string SensimFile = "SensimFile";

		#endregion

		private string m_sImportsNodeName = "";
        /// <summary>
        /// Readonly services taken from the service locator in the constructor.
        /// </summary>
        private readonly BRATEZA.PanelConfig.Common.Domain.IConfigurationLimitsApi _configurationLimitsApi;
        private readonly BRATEZA.PanelConfig.Common.Calculator.ICurrentCalculator _currentCalculator;

        #endregion

        #endregion

        #region Public Constructors

        /// <summary>
        /// Constructs the instance of the class and initializes it.
        /// </summary>
        /// <param name="Env">An enviroment instance.</param>
        public CCFPNodeControl(IEnvironment Env) : base(Env)
		{
			// The SiTypes object is fetched again for m_oEnumList below; this local copy only
			// serves the checkbox display values.
			ISiTypeTranslator E = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

			m_oComAdrRelated = null;

			// Initialize the CNodeDialog to BRATEZA Scheme.
			CNodeDialog.CheckBoxNoValue = "ST_NO";
			CNodeDialog.CheckBoxYesValue = "ST_YES";
			CNodeDialog.CheckBoxNoDisplayValue = E.GetDisplayValue("ST_NO");
			CNodeDialog.CheckBoxYesDisplayValue = E.GetDisplayValue("ST_YES");
			#region Initialize Magic Panel Spcific Objects.

			// Magic Panel Specific Objects.
			m_oDetectApplication = new CDetectApplication(Env);
			// These helpers need the environment passed to the base constructor, so they are built
			// after base(Env) has run.
			m_oNetworkCheck = new CNetworkChecks(m_oEnv);
			m_oEnumsTranslator = new CEnumsTranslater(m_oEnv);
			m_oHelper = CMagicPanelSpecificHelperClass.Instance;
			m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
			m_oEnumList = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			m_oLZHelper = new CLZMappingRelated(m_oEnv);

			oSensorCounter = CSensorCounter.Init(m_oEnv);

			#endregion
			// The raw resource ids are kept as strings here; a missing resource yields whatever
			// GetResource returns for it.
			sDescription = m_oEnv.GetResource(70062);
			sNumber = m_oEnv.GetResource(67071);
			sPortNumber = m_oEnv.GetResource(91295);
			sConnectedToNetlineNbr = m_oEnv.GetResource(70058);
			slineType = m_oEnv.GetResource(91296);
            // The services are resolved last, once the environment-based helpers already exist.
            _panelQuery = ServiceLocator.GetService<IPanelQuery>();
            _translation = ServiceLocator.GetService<ITranslation>();
            _configurationLimitsApi = ServiceLocator.GetService<IConfigurationLimitsApi>();
            _domainContextProvider = ServiceLocator.GetService<IDomainContextProvider>();
            _sensimSupportFeatureFlag = ServiceLocator.GetService<ISensimSupportFeatureFlag>();
            _currentCalculator = ServiceLocator.GetService<ICurrentCalculator>();
        }
    
		#endregion

		#region Protected Method(s)

		/// <summary>
		/// Overrideable function that returns the MagicPanel specific instances of 
		/// the QAQuestionHandler, QuestionAdditions, Deletion, XMLReadWrite... objects.
		/// </summary>
		protected override void CreatePanelSpecificObjects()
		{
			// Create a Magic Panel specific instance of the CAddition class.
			m_oAddition = new CMagicPanelAddition(m_oEnv);
			// Create a Magic Panel specific instance of the CDeletion class.
			m_oDeletion = new CMagicPanelDeletion(m_oEnv);
			// Create a Magic Panel specific instance of the CXMLReadWrite class.
            m_oXMLReadWrite = new CMagicPanelXMLReadWrite_Panel_2_1(m_oEnv);
			// Create a Magic Panel specific instance of the CGUIManager class.
			m_oGUIManager = new CMagicPanelGUIManager(m_oEnv);
			// Create a Magic Panel specific instance of the CDependencyManager class.
			m_oDependencyManager = new CMagicPanelDependencyManager(m_oEnv);

			// Create a Magic Panel specific instance of the CToolBarOperationsManager class.
			m_oToolBarOperationsManager = new CMagicPanelToolBarOperationsManager(m_oEnv);
		}

		/// <summary>
		/// Magic Panel specific function to return Magic Panel specific InsertDialog.
		/// </summary>
		/// <returns>Insertion Handler.</returns>
		protected override CInsertDialog GetInsertDialog()
		{
			// A new dialog is created on every call; none is cached.
			return new CMagicPanelInsertDialog(m_oEnv);
		}

		/// <summary>
		/// Magic Panel specific function to return Magic Panel specific tabular info display.
		/// </summary>
		/// <returns>Tabular info display.</returns>
		public override CTabularInfoDisplay GetTabularInfoDisplay()
		{
			// Also built fresh per call, as a display that includes reporting.
			return new CTabularDisplayWithReport(m_oEnv);
		}
        #endregion

		/// <summary>
		/// Refreshes the parent only when it is a CTreeNodesNode and the environment is in
		/// networked mode; in any other case the call does nothing.
		/// </summary>
		public override void PostConfigurationDump(IConfigurationNode oParent)
		{
			if (oParent is CTreeNodesNode &&
				m_oEnv.NetworkedMode)
			{
				((CTreeNodesNode)oParent).Update(); 
			}  
		}

		/// <summary>
		/// The node is cast straight to CTreeNodeNetwork, so any other node type raises
		/// InvalidCastException before cleanup starts.
		/// </summary>
		public override void ConfigurationBeingDump(IConfigurationNode oNodeInQuestion)
		{
			CTreeNodeNetwork oNetwork = (CTreeNodeNetwork)oNodeInQuestion;
			// Remove all the Exported Replication mapping.
			try
			{
				// If either lookup returns null, the NullReferenceException lands in the empty
				// catch below, and the rest of this block, including the FAT cleanup, is skipped.
				IConfigurationNode ReplicatedCountersNode = oNetwork.GetNode("EXPORTS").GetNode("REPLICATED_COUNTERS");
				((CReplicationDependency)m_oDependencyManager.GetDependencyObject("REPLICATED_COUNTER")).DeleteAllExportedCounters(ReplicatedCountersNode, true, false);
				foreach (CExportedSi oNode in oNetwork.ReplicatedSisAdmin.m_oSubNodes)
				{
					// The loop walks from the last index down to 0, so indexes stay valid if
					// deleting an imported node removes it from this export list.
					for (int i = oNode.ExportedToCount - 1; i >= 0; i--)
					{
						CImportedSi oImportedSi = oNode.GetExportedTo(i);
						base.DeleteNode(oImportedSi);
					}
				}
				// Remove all mappings with respect to the DVGs in the new tab "Fat Administration"
				// on the right pane.
				IConfigurationNode FATAdminNode = oNetwork.PanelNode.LogicalGroupingNode.SetSelectedTreeNode("FAT_ADMIN", false);
				if (FATAdminNode != null)
				{
					if (FATAdminNode.m_iNoOfSubNodes > 0)
					{
						foreach (IConfigurationNode oFATNode in FATAdminNode.m_oSubNodes)
						{
							m_oLZHelper.CheckAndDeleteLZMapping(oFATNode);
						}
					}
				}
			}
			catch (Exception)
			{
			}
			// Remove all the Imported Replication mapping.
			try
			{
				IConfigurationNode UsedCountersNode = oNetwork.GetNode("IMPORTS").GetNode("USED_COUNTERS");
				((CUsedCounterDependency)m_oDependencyManager.GetDependencyObject("USED_COUNTER")).DeleteAllImportedCounters(UsedCountersNode, true);
				foreach (CImportedSi oNode in oNetwork.UsedSisAdmin.m_oSubNodes)
				{
					// Each imported node is unlinked from the node it was imported from, so the
					// exporting side no longer lists it.
					oNode.ImportedFrom.RemoveExport(oNode);
				}
			}
			catch (Exception)
			{
			}

			// The remaining steps run outside any try block, so an exception in them ends the dump
			// before the base handling runs.
			DeleteCorrespondingConnectable_PanelNodes(oNetwork);

			DeleteUsedOPCServerNode(oNetwork);
			// MCP and FSI server assignments are cleared only for panel version 2.8 and above; OPC
			// and MTS assignments are always cleared.
			if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
			{
				DeleteUsedMCPServerNode(oNetwork);
				DeleteUsedFSIServerNode(oNetwork);
			}
			DeleteAssignedMTSNode(oNetwork);

			UpdateRemoteKeyPadIfThisAssigned(oNetwork);
			ResetNetInterfaces(oNetwork);

			// Remove Dual Line mapping from SortedList
			if (oNetwork.ExportedCountersMapping != null)
			{
				oNetwork.ExportedCountersMapping.Clear();
			}
			if (oNetwork.ImportedCountersMapping != null)
			{
				oNetwork.ImportedCountersMapping.Clear();
			}
			// The mappings are emptied first and then set to null, so code still holding a
			// reference to them also sees them empty.
			oNetwork.ExportedCountersMapping = null;
			oNetwork.ImportedCountersMapping = null;
			// The base handling runs only after all of the cleanup above.
			base.ConfigurationBeingDump(oNodeInQuestion);
		}

		/// <summary>
		/// Runs only when the dumped network is not itself an OPC, MCP or FSI server node;
		/// otherwise it changes nothing.
		/// </summary>
		private void ResetNetInterfaces(CTreeNodeNetwork oNetwork)
		{
			if (!m_oNetworkCheck.IsOPCServerNode(oNetwork) && !m_oNetworkCheck.IsMCPServerNode(oNetwork) && !m_oNetworkCheck.IsFSIServerNode(oNetwork))
			{
				List<IConfigurationNode> oNetworks = new List<IConfigurationNode>();
				// w sums the list counts read after each fill of oNetworks, which is shared across
				// the three server-type queries.
				int w = 0;
				m_oNetworkCheck.GetNetworkNodesByNodeType(oNetworks, oNetwork, "OPC_SERVER");
				w += oNetworks.Count;

				m_oNetworkCheck.GetNetworkNodesByNodeType(oNetworks, oNetwork, "MCP_SERVER");
				w += oNetworks.Count;

				m_oNetworkCheck.GetNetworkNodesByNodeType(oNetworks, oNetwork, "FSI_SERVER");
				w += oNetworks.Count;

				List<IConfigurationNode> Nets = new List<IConfigurationNode>();
				m_oNetworkCheck.GetNetworkNodes(Nets, oNetwork);
				// The reset runs when the parent holds exactly two subnodes, or when the subnode
				// count minus two equals w; with five subnodes, for example, it runs only when w
				// is 3.
				if (oNetwork.m_oParent.m_iNoOfSubNodes == 2 || oNetwork.m_oParent.m_iNoOfSubNodes - 2 == w)
				{
					try
					{
						// Nets[0] is taken as the other network unless it is the one being dumped,
						// in which case Nets[1] is used; fewer than two entries throw into the
						// empty catch.
						CTreeNodeNetwork otherNetwork = Nets[0] as CTreeNodeNetwork;
						if (otherNetwork == oNetwork)
						{
							otherNetwork = Nets[1] as CTreeNodeNetwork;
						}

						if (otherNetwork.PanelNode != null)
						{
							// Setting resource 70058 to "0" on both interfaces detaches them from
							// any net line.
							otherNetwork.NetInterface1.SetPropertyValue(m_oEnv.GetResource(70058), "0");
							otherNetwork.NetInterface2.SetPropertyValue(m_oEnv.GetResource(70058), "0");

							foreach (IConfigurationNode interfaceNode in otherNetwork.NetInterfaces.m_oSubNodes)
							{
								// Only interfaces carrying a hidden CAN_PARAM node have resource
								// 91410 set to ST_NO.
								if (interfaceNode.GetNonVisibleNode("CAN_PARAM") != null)
								{
									interfaceNode.SetPropertyValue(m_oEnv.GetResource(91410), "ST_NO");
								}
							}

							// Display names are refreshed after the values change, so the tree
							// labels show the reset state.
							m_oDependencyManager.UpdateDisplayNameOfNode(otherNetwork.NetInterface1, otherNetwork.NetInterface1.LinkedTreeNode);
							m_oDependencyManager.UpdateDisplayNameOfNode(otherNetwork.NetInterface2, otherNetwork.NetInterface2.LinkedTreeNode);
							#region Reset CAN Termination

							IConfigurationNode oInfoNode = otherNetwork.PanelNode.GetNode("ONBOARD");
							// Onboard CANBUS nodes are looked up by the Port property with values
							// "2" and "3"; a missing node is skipped.
							IConfigurationNode oLine2Node = oInfoNode.GetNonVisibleNode("CANBUS", m_oCommonlyUsedResources.Port, "2");
							IConfigurationNode oLine3Node = oInfoNode.GetNonVisibleNode("CANBUS", m_oCommonlyUsedResources.Port, "3");

							if (oLine2Node != null)
							{
								oLine2Node.SetPropertyValue(m_oEnv.GetResource(70101), "ST_NO");
							}

							if (oLine3Node != null)
							{
								oLine3Node.SetPropertyValue(m_oEnv.GetResource(70101), "ST_NO");
							}
							#endregion
							if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
							{
								// One dependency object, obtained through NetInterface3, updates
								// the Ethernet state and display name of every extra interface
								// below.
								CNetInterfaceDependency dependancy = m_oDependencyManager.GetDependencyObject(otherNetwork.NetInterface3) as CNetInterfaceDependency;

								otherNetwork.NetInterface3.SetPropertyValue(m_oEnv.GetResource(70058), "0");
								dependancy.UpdateEthernet(otherNetwork.NetInterface3);
								dependancy.UpdateDisplayNameOfNode(otherNetwork.NetInterface3, otherNetwork.NetInterface3.LinkedTreeNode);

								// Interface 4 and Ethernet interfaces 3 and 4 may be absent, so
								// each is reset only when present.
								if (otherNetwork.NetInterface4 != null)
								{
									otherNetwork.NetInterface4.SetPropertyValue(m_oEnv.GetResource(70058), "0");
									dependancy.UpdateEthernet(otherNetwork.NetInterface4);
									dependancy.UpdateDisplayNameOfNode(otherNetwork.NetInterface4, otherNetwork.NetInterface4.LinkedTreeNode);
								}

								if (otherNetwork.EthernetInterface3 != null)
								{
									otherNetwork.EthernetInterface3.SetPropertyValue(DevicePropertyName.ConnectedToNetlineNbr, "0");
									dependancy.UpdateEthernet(otherNetwork.EthernetInterface3);
									dependancy.UpdateDisplayNameOfNode(otherNetwork.EthernetInterface3, otherNetwork.EthernetInterface3.LinkedTreeNode);
								}

								if (otherNetwork.EthernetInterface4 != null)
								{
									otherNetwork.EthernetInterface4.SetPropertyValue(DevicePropertyName.ConnectedToNetlineNbr, "0");
									dependancy.UpdateEthernet(otherNetwork.EthernetInterface4);
									dependancy.UpdateDisplayNameOfNode(otherNetwork.EthernetInterface4, otherNetwork.EthernetInterface4.LinkedTreeNode);
								}
							}

							if (m_oEnv.IsCompactFirePanel_2_8_And_Above)
							{
								// Refreshes the other network's own display name after its
								// interfaces change, again only for version 2.8 and above.
								m_oEnv.DependencyManager.UpdateDisplayNameOfNode(otherNetwork, otherNetwork.LinkedTreeNode);
							}
						}
					}
					catch
					{
					}
				}
			}
		}

		private void UpdateRemoteKeyPadIfThisAssigned(CTreeNodeNetwork oNetwork)
		{
			if (!m_oNetworkCheck.IsRemoteKeyPad(oNetwork) ||
				!m_oNetworkCheck.IsOPCServerNode(oNetwork) ||
				!m_oNetworkCheck.IsMCPServerNode(oNetwork) ||
				!m_oNetworkCheck.IsFSIServerNode(oNetwork)
				)
			{
				_ = oNetwork.GetPropertyValue(m_oEnv.GetResource(70051));
				_ = oNetwork.GetPropertyValue(m_oEnv.GetResource(7005));
				// Collects the sibling remote keypad networks that point at this network's group
				// and node address, passed in as strings.
				ArrayList rknetwork = GetRKNetworkNode(oNetwork.NetGroup.ToString(), oNetwork.NetNode.ToString(), oNetwork);
				foreach (CTreeNodeNetwork rkNode in rknetwork)
				{
					if (rkNode != null)
					{
						IConfigurationNode data = rkNode.GetRKDataNode();
						// Setting both address properties to "0" on the keypad node and on its RK
						// data node clears the keypad's link to the dumped network.
						rkNode.SetPropertyValue(m_oEnv.GetResource(70066), "0");
						rkNode.SetPropertyValue(m_oEnv.GetResource(70067), "0");
						data.SetPropertyValue(m_oEnv.GetResource(70066), "0");
						data.SetPropertyValue(m_oEnv.GetResource(70067), "0");
					}
				}
			}
		}
		/// <summary>
		/// Every sibling under the network's parent is cast to CTreeNodeNetwork, so a sibling of
		/// any other type raises InvalidCastException.
		/// </summary>
		private ArrayList GetRKNetworkNode(string sNetGrp, string sNetNode, CTreeNodeNetwork oNetworkNode)
		{
			ArrayList rkNetwork = new ArrayList();
			foreach (CTreeNodeNetwork network in oNetworkNode.m_oParent.m_oSubNodes)
			{
				if (m_oNetworkCheck.IsRemoteKeyPad(network))
				{
					// Matching uses string equality; a keypad whose stored group is "3" and node
					// is "7" matches NetGroup 3 and NetNode 7.
					if (network.GetPropertyValue(m_oEnv.GetResource(70066)) == sNetGrp && network.GetPropertyValue(m_oEnv.GetResource(70067)) == sNetNode)
					{
						rkNetwork.Add(network);
					}
				}
			}
			return rkNetwork;
		}
		/// <summary>
		/// Collects the connectable panel nodes through the network's dependency object, then
		/// force-deletes each one together with its linked tree node.
		/// </summary>
		private void DeleteCorrespondingConnectable_PanelNodes(CTreeNodeNetwork oNetwork)
		{
			CNetworkPanelDependency NetworkDependency = (CNetworkPanelDependency)m_oDependencyManager.GetDependencyObject(oNetwork);
			ArrayList oSubNodes = new ArrayList();
			NetworkDependency.GetConnectable_PanelNodes(oNetwork, oSubNodes);

			// The count is read once, so the loop runs over the nodes collected before any
			// deletion.
			int iNoOfSubNodes = oSubNodes.Count;
			for (int i = 0; i < iNoOfSubNodes; i++)
			{
				IConfigurationNode connectable_panelNode = (IConfigurationNode)oSubNodes[i];
				m_oDeletion.ForcedDeleteNode(connectable_panelNode, connectable_panelNode.LinkedTreeNode);
			}
		}

		/// <summary>
		/// This method deletes the corresponding OPC Server for this network if of the matching Group and Network Node Address.
		/// </summary>
		/// <param name="oOPCServerNode"></param>
		private void DeleteUsedOPCServerNode(CTreeNodeNetwork oOPCServerNode)
		{
			// Works only on nodes named "NETWORK"; for each sibling, itself included, at most the
			// first matching assigned entry is force-deleted on this call.
			if (oOPCServerNode.GetNodeName() == "NETWORK")
			{
				foreach (CTreeNodeNetwork _oNetworkNode in oOPCServerNode.m_oParent.m_oSubNodes)
				{
					CTreeNodeNetwork _oOPCServerNode = oOPCServerNode;
					IConfigurationNode _oUsedOPCServerNode = GetUsedOPCServerNode(_oNetworkNode, _oOPCServerNode);

					if (_oUsedOPCServerNode != null)
					{
						(m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion).ForcedDeleteNode(_oUsedOPCServerNode, _oUsedOPCServerNode.LinkedTreeNode);
					}
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as DeleteUsedOPCServerNode, using GetUsedMCPServerNode for the
		/// lookup.
		/// </summary>
		private void DeleteUsedMCPServerNode(CTreeNodeNetwork oMCPServerNode)
		{
			if (oMCPServerNode.GetNodeName() == "NETWORK")
			{
				foreach (CTreeNodeNetwork _oNetworkNode in oMCPServerNode.m_oParent.m_oSubNodes)
				{
					CTreeNodeNetwork _oMCPServerNode = oMCPServerNode;
					IConfigurationNode _oUsedMCPServerNode = GetUsedMCPServerNode(_oNetworkNode, _oMCPServerNode);

					if (_oUsedMCPServerNode != null)
					{
						(m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion).ForcedDeleteNode(_oUsedMCPServerNode, _oUsedMCPServerNode.LinkedTreeNode);
					}
				}
			}
		}
		/// <summary>
		/// Follows the same pattern again, with the lookup done by GetUsedFSIServerNode.
		/// </summary>
		private void DeleteUsedFSIServerNode(CTreeNodeNetwork oFSIServerNode)
		{
			if (oFSIServerNode.GetNodeName() == "NETWORK")
			{
				foreach (CTreeNodeNetwork _oNetworkNode in oFSIServerNode.m_oParent.m_oSubNodes)
				{
					CTreeNodeNetwork _oFSIServerNode = oFSIServerNode;
					IConfigurationNode _oUsedFSIServerNode = GetUsedFSIServerNode(_oNetworkNode, _oFSIServerNode);

					if (_oUsedFSIServerNode != null)
					{
						(m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion).ForcedDeleteNode(_oUsedFSIServerNode, _oUsedFSIServerNode.LinkedTreeNode);
					}
				}
			}
		}
		/// <summary>
		/// Public, unlike its siblings; removes, from each sibling network, the first assigned MTS
		/// entry whose address matches this network.
		/// </summary>
		public void DeleteAssignedMTSNode(CTreeNodeNetwork oMTSNode)
		{
			if (oMTSNode.GetNodeName() == "NETWORK")
			{
				foreach (CTreeNodeNetwork _oNetworkNode in oMTSNode.m_oParent.m_oSubNodes)
				{
					CTreeNodeNetwork _oMTSServerNode = oMTSNode;
					IConfigurationNode _oUsedMTSNode = GetUsedMTSNode(_oNetworkNode, _oMTSServerNode);

					if (_oUsedMTSNode != null)
					{
						(m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion).ForcedDeleteNode(_oUsedMTSNode, _oUsedMTSNode.LinkedTreeNode);
					}
				}
			}
		}
		/// <summary>
		/// This method returns the corresponding OPC Server of the network with same 
		/// Group and Network Node address.
		/// </summary>
		/// <param name="oNetworkNode">Network Node</param>
		/// <param name="oOPCNode">OPC Server Node</param>
		/// <returns>IConfigurationNode</returns>
		private IConfigurationNode GetUsedOPCServerNode(CTreeNodeNetwork oNetworkNode, CTreeNodeNetwork oOPCNode)
		{
			// A network with no ASSIGNED_OPCSVRS node yields null, and the caller then deletes
			// nothing for it.
			IConfigurationNode assigned_OPCServers = oNetworkNode.GetNode("ASSIGNED_OPCSVRS");

			if (assigned_OPCServers != null)
			{
				foreach (IConfigurationNode OPCServer in assigned_OPCServers.m_oSubNodes)
				{
					string netgrp = OPCServer.GetPropertyValue(m_oCommonlyUsedResources.NetGroup);
					string netnode = OPCServer.GetPropertyValue(m_oCommonlyUsedResources.NetNode);

					// Group and node are compared as strings against the integer values'
					// ToString(), so a stored "05" does not match NetNode 5.
					if (netgrp == oOPCNode.NetGroup.ToString())
					{
						if (netnode == oOPCNode.NetNode.ToString())
						{
							return OPCServer;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Searches the ASSIGNED_OPCSVRS children with the same group and node string match as
		/// GetUsedOPCServerNode.
		/// </summary>
		private IConfigurationNode GetUsedMCPServerNode(CTreeNodeNetwork oNetworkNode, CTreeNodeNetwork oMCPNode)
		{
			IConfigurationNode assigned_MCPServers = oNetworkNode.GetNode("ASSIGNED_OPCSVRS");

			if (assigned_MCPServers != null)
			{
				foreach (IConfigurationNode MCPServer in assigned_MCPServers.m_oSubNodes)
				{
					string netgrp = MCPServer.GetPropertyValue(m_oCommonlyUsedResources.NetGroup);
					string netnode = MCPServer.GetPropertyValue(m_oCommonlyUsedResources.NetNode);

					if (netgrp == oMCPNode.NetGroup.ToString())
					{
						if (netnode == oMCPNode.NetNode.ToString())
						{
							return MCPServer;
						}
					}
				}
			}

			return null;
		}
		/// <summary>
		/// Uses the same container and matching again, returning the first match or null.
		/// </summary>
		private IConfigurationNode GetUsedFSIServerNode(CTreeNodeNetwork oNetworkNode, CTreeNodeNetwork oFSINode)
		{
			IConfigurationNode assigned_FSIServers = oNetworkNode.GetNode("ASSIGNED_OPCSVRS");

			if (assigned_FSIServers != null)
			{
				foreach (IConfigurationNode FSIServer in assigned_FSIServers.m_oSubNodes)
				{
					string netgrp = FSIServer.GetPropertyValue(m_oCommonlyUsedResources.NetGroup);
					string netnode = FSIServer.GetPropertyValue(m_oCommonlyUsedResources.NetNode);

					if (netgrp == oFSINode.NetGroup.ToString())
					{
						if (netnode == oFSINode.NetNode.ToString())
						{
							return FSIServer;
						}
					}
				}
			}

			return null;
		}
		/// <summary>
		/// Looks under ASSIGNED_MTS_NODES instead; the first child whose group and node strings
		/// match the given network is returned, otherwise null.
		/// </summary>
		private IConfigurationNode GetUsedMTSNode(CTreeNodeNetwork oNetworkNode, CTreeNodeNetwork oMTSNode)
		{
			IConfigurationNode assigned_MTSNodes = oNetworkNode.GetNode("ASSIGNED_MTS_NODES");

			if (assigned_MTSNodes != null)
			{
				foreach (IConfigurationNode MTSNode in assigned_MTSNodes.m_oSubNodes)
				{
					string netgrp = MTSNode.GetPropertyValue(m_oCommonlyUsedResources.NetGroup);
					string netnode = MTSNode.GetPropertyValue(m_oCommonlyUsedResources.NetNode);

					if (netgrp == oMTSNode.NetGroup.ToString())
					{
						if (netnode == oMTSNode.NetNode.ToString())
						{
							return MTSNode;
						}
					}
				}
			}

			return null;
		}
	}
}
