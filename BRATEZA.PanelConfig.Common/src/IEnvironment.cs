using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The environment of the configuration that is open: a key/object store shared by the parts
	/// (keys in CEnvironmentClassKeys), the resources (texts by number), the default node table
	/// read from the node definitions, the root nodes and the tree view, the installation paths
	/// and the panel-type switches. CEnvironmentClass implements it.
	/// </summary>
	public interface IEnvironment
	{
		#region key/object store

		/// <summary>
		/// The object stored under the key, null when there is none.
		/// </summary>
		object GetObject(object oKey);

		/// <summary>
		/// Stores the object under the key, replacing an object stored before.
		/// </summary>
		bool AttachObject(object oKey, object oValue);

		bool RemoveObject(object oKey);

		#endregion

		#region resources

		/// <summary>
		/// The text of the resource with this number in the current language.
		/// </summary>
		string GetResource(int iResourceId);

		/// <summary>
		/// The text with this id from the given resource file of the resource folder.
		/// </summary>
		string GetResource(string sResourceId, string sResourceFile);

		string Language { get; }

		#endregion

		#region configuration tree

		/// <summary>
		/// The node definitions by node name (the XML tag of the node).
		/// </summary>
		Dictionary<string, IDefaultConfigurationNode> m_oDefaultNodesTable { get; }

		/// <summary>
		/// The root nodes of the configuration (the NETWORK node first).
		/// </summary>
		List<IConfigurationNode> m_oSubNodes { get; }

		CNodeCreator NodeCreator { get; }

		/// <summary>
		/// The helper that turns display texts into save values and files nodes in the tree.
		/// </summary>
		CExtendedHelperClass HelperClass { get; }

		CDependencyManager DependencyManager { get; }

		/// <summary>
		/// The node being edited.
		/// </summary>
		IConfigurationNode m_oCurrentTreeNode { get; set; }

		TreeNode m_oCurrentSelectedNode { get; set; }

		/// <summary>
		/// Number of nodes created so far (a running count used to size progress displays).
		/// </summary>
		int m_iNoOfNodes { get; set; }

		/// <summary>
		/// The property values of the node being edited, as they were before the edit.
		/// </summary>
		ArrayList OldPropertiesNode { get; set; }

		void PopulateEnvironmentOldProperties(IConfigurationNode oNode);

		bool CallBeginUpdate { get; set; }

		bool CallEndUpdate { get; set; }

		bool DeferredLoading { get; }

		bool BareMinimumDepencencyExecution { get; }

		void CallGarbageCollector();

		#endregion

		#region state of the configuration

		bool m_bConfigFileChanged { get; set; }

		bool IsDataUpdated { get; set; }

		bool IsProprttiesUpdated { get; }

		bool m_bSecurityMode { get; set; }

		bool m_bOverrideInput { get; set; }

		bool m_bAddressOverrideYes { get; }

		IConfigurationNode NodeToOverrideAddress { get; set; }

		bool IsSystemIDSelected { get; set; }

		bool IsRebootPanelReq { get; set; }

		bool IsInactivityMonitored { get; set; }

		int iLastInputTimeTick { get; set; }

		/// <summary>
		/// Outputs (keys) and the sensors they are assigned to (values).
		/// </summary>
		Dictionary<IConfigurationNode, IConfigurationNode> AssignedOutputAddress { get; set; }

		AccountVersion GetCurrentAccountVersion { get; }

		bool GetReadWritePermission(int iLevel, bool bShowMessage);

		#endregion

		#region modes

		bool NetworkedMode { get; }

		bool SinglePanelMode { get; }

		bool IsInTemplateMode { get; }

		bool IsInCMSMode { get; }

		bool NewUIMode { get; }

		bool IPConnectionMode { get; }

		bool IsP2PConnection { get; }

		bool NewNetworkedModeCommunicationProtocol { get; }

		bool IsUXTypeDialog { get; }

		bool IsChildDialog { get; }

		bool IsBaseDialog { get; }

		bool FNMVoiceMappings { get; }

		#endregion

		#region panel type and firmware version

		string PanelVersion { get; }

		bool IsPanel_2_0 { get; }
		bool IsPanel_2_1 { get; }
		bool IsPanel_2_0_And_Above { get; }
		bool IsPanel_2_1_And_Above { get; }
		bool IsPanel_2_5_And_Above { get; }
		bool IsPanel_2_6_And_Above { get; }
		bool IsPanel_2_7_And_Above { get; }
		bool IsPanel_2_8_And_Above { get; }
		bool IsPanel_2_9_And_Above { get; }
		bool IsPanel_2_10_And_Above { get; }
		bool IsPanel_2_12_And_Above { get; }
		bool IsPanel_2_13_And_Above { get; }
		bool IsPanel_2_15_And_Above { get; }
		bool IsPanel_2_16_And_Above { get; }
		bool IsPanel_2_17_And_Above { get; }
		bool IsPanel_2_18_And_Above { get; }
		bool IsPanel_2_19_And_Above { get; }
		bool IsPanel_2_21_And_Above { get; }
		bool IsPanel_3_1_And_Above { get; }

		bool IsCompactFirePanel_2_5_And_Above { get; }
		bool IsCompactFirePanel_2_6_And_Above { get; }
		bool IsCompactFirePanel_2_7_And_Above { get; }
		bool IsCompactFirePanel_2_8_And_Above { get; }
		bool IsCompactFirePanel_2_9_And_Above { get; }
		bool IsCompactFirePanel_2_10_And_Above { get; }
		bool IsCompactFirePanel_2_12_And_Above { get; }
		bool IsCompactFirePanel_2_16_And_Above { get; }
		bool IsCompactFirePanel_3_1_And_Above { get; }

		bool IsElectricianPanel_2_14_And_Above { get; }
		bool IsElectricianPanel_2_19_And_Above { get; }

		int MaxPointsForOnePanelNode { get; }

		int NoOfFPANodes { get; }

		int NoOfFPAandRKNodes { get; }

		#endregion

		#region device tables

		Dictionary<int, CConvDevice> ConvDeviceTable { get; }

		/// <summary>
		/// External devices by physical address.
		/// </summary>
		Dictionary<string, CLSNDevice> ExternalDeviceTable { get; }

		/// <summary>
		/// Enumeration definitions of the voice-alarm (FNM420V) actions, by node type.
		/// </summary>
		Dictionary<string, string> FNM420V_EnumList { get; }

		#endregion

		#region network diagram

		List<CDrawingElement> PanelList { get; }

		List<CDrawingElement> ServerList { get; }

		List<CDrawingElement> SwitchList { get; }

		#endregion

		#region user interface

		string m_sGeneralCaption { get; }

		/// <summary>
		/// The panel-view form that shows the configuration.
		/// </summary>
		CGenericFrmPanelView PanelView { get; }

		TabControl MainTabControl { get; }

		Button ApplyButton { get; }

		Button DiscardButton { get; }

		#endregion

		#region files and folders

		string m_sInstallationPath { get; }

		string m_sResourceManagerPath { get; }

		string m_sDatabaseDirectory { get; }

		string m_sXMLSaveDirectory { get; }

		/// <summary>
		/// The help file.
		/// </summary>
		string m_sFileName { get; }

		string m_sAccountName { get; }

		string AccountNameWithoutExtension { get; }

		string m_sConfigurationXMLFileName { get; }

		FileInfo m_oSavedXMLFileInfo { get; }

		/// <summary>
		/// Folder of the default (definition) XML files, ending with a separator.
		/// </summary>
		string m_sDefaultXMLFile { get; }

		string m_sDefaultConfigXMLFileName { get; }

		string m_sDefaultXMLFileVersionNumber { get; }

		string TemplatesFullPath { get; }

		string DocumentationPath { get; }

		bool IsDocumentationInstalled { get; }

		string RPSTempFolderPath { get; }

		#endregion

		#region transfer security

		byte[] MasterKey { get; }

		byte[] Salt { get; }

		#endregion
	}
}
