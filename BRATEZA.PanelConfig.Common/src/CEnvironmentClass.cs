using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.l10n;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The environment of the configuration that is open (see IEnvironment). The form that shows
	/// the configuration creates it, fills its paths and switches, loads the node definitions and
	/// attaches the shared objects (tree view, node control, dependency manager, ...) under the
	/// keys of CEnvironmentClassKeys.
	/// </summary>
	public class CEnvironmentClass : IEnvironment
	{
		public static string SetupRegistryKeyPath => @"SOFTWARE\Ixdalin\FSP_5000_RPS\Setup\";

		public static string CommunicationRegistryKeyPath => @"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\";

		private readonly Hashtable m_oObjects = new Hashtable();
		private readonly Dictionary<string, Dictionary<string, string>> m_oResourceFiles = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
		private readonly ITranslation m_oTranslation;
		private CNodeCreator m_oNodeCreator;
		private CExtendedHelperClass m_oHelperClass;

		/// <param name="oTranslation">The texts of the current language, by resource number.</param>
		public CEnvironmentClass(ITranslation oTranslation)
		{
			m_oTranslation = oTranslation;
			Language = CLanguageId.EN_US;
			CallBeginUpdate = true;
			CallEndUpdate = true;
			m_sGeneralCaption = string.Empty;
		}

		#region key/object store

		public object GetObject(object oKey)
		{
			return oKey == null ? null : m_oObjects[oKey];
		}

		public bool AttachObject(object oKey, object oValue)
		{
			if (oKey == null)
			{
				return false;
			}
			m_oObjects[oKey] = oValue;
			return true;
		}

		public bool RemoveObject(object oKey)
		{
			if (oKey == null || !m_oObjects.ContainsKey(oKey))
			{
				return false;
			}
			m_oObjects.Remove(oKey);
			return true;
		}

		#endregion

		#region resources

		public string GetResource(int iResourceId)
		{
			var sId = iResourceId.ToString(System.Globalization.CultureInfo.InvariantCulture);
			var sText = m_oTranslation != null ? m_oTranslation.GetString(sId) : sId;
			if (sText != sId)
			{
				return sText;
			}
			return EnumerationTexts.TryGetValue(iResourceId, out var sValues) ? sId + ";" + sValues
				: PropertyNameTexts.TryGetValue(iResourceId, out var sProperty) ? sProperty
				: EnumerationDefinitions.TryGetValue(iResourceId, out var sDefinition) ? sDefinition : sText;
		}

		/// <summary>
		/// The enumerations the condition dialog lists from the text of their resource ("value=text;..."),
		/// where no text table gives it: the kinds of condition and the subject types of a condition.
		/// </summary>
		private static readonly Dictionary<int, string> EnumerationDefinitions = new Dictionary<int, string>
		{
			{ 91179, "CONDITION_STATE=State;CONDITION_COUNTER=Counter;CONDITION_USER=User;CONDITION_REMOTE=Remote" },
			{ 91182, "MP_SI_POINT=Point;MP_SI_ZONE=Zone;MP_SI_CONTROL=Control" },
			{ 91223, "MP_SI_POINT=Point;MP_SI_ZONE=Zone;MP_SI_CONTROL=Control" },
			{ 91331, "MP_SI_POINT=Point;MP_SI_ZONE=Zone;MP_SI_CONTROL=Control" }
		};

		/// <summary>
		/// The properties the rules and reports address by resource id (SI number, type and
		/// sub-number, the LSN module's slot, mode, redundant module, 5 V switch, topology and current),
		/// where no text table gives their name:
		/// the device property names the node definitions use for them.
		/// </summary>
		private static readonly Dictionary<int, string> PropertyNameTexts = new Dictionary<int, string>
		{
			{ 20005, "siNumber" },
			{ 20010, "siType" },
			{ 20008, "slotNumber" },
			{ 20012, "subNumber" },
			{ 20045, "topology" },
			{ 20080, "mode" },
			{ 20081, "redundantModule" },
			{ 20082, "currentConsumption" },
			{ 60552, "switch5V" },
			{ 64604, "conditionSubjectType" },
			{ 64607, "conditionSiNumber" },
			{ 64608, "conditionSubNumber" },
			{ 64610, "compoundState" },
			{ 64611, "conditionComparator" }
		};

		/// <summary>
		/// The enumerations whose display values the LSN rules read from the text of their resource
		/// ("name;value,value,..."): where no text table gives the text, the values are the stored
		/// values of the enumeration (the legacy option sets: the topologies and the LSN modes).
		/// </summary>
		private static readonly Dictionary<int, string> EnumerationTexts = new Dictionary<int, string>
		{
			{ 91006, "TOPOT_LOOP,TOPOT_STUB" },
			{ 91085, "LSN_CLASSIC,LSN_EXTENDED,LSN_TTAP" }
		};

		/// <summary>
		/// Texts of a resource file of the resource folder: an XML file whose elements carry the
		/// text id in the attribute "id" (or "name") and the text in the attribute "value" or as
		/// content. An id the file does not hold (or a missing file) gives the id itself.
		/// </summary>
		public string GetResource(string sResourceId, string sResourceFile)
		{
			if (!m_oResourceFiles.TryGetValue(sResourceFile ?? string.Empty, out var oTexts))
			{
				oTexts = new Dictionary<string, string>();
				var sPath = Path.Combine(m_sResourceManagerPath ?? string.Empty, sResourceFile ?? string.Empty);
				if (File.Exists(sPath))
				{
					var oDocument = new XmlDocument();
					oDocument.Load(sPath);
					foreach (XmlElement oElement in oDocument.SelectNodes("//*[@id or @name]"))
					{
						var sId = oElement.HasAttribute("id") ? oElement.GetAttribute("id") : oElement.GetAttribute("name");
						oTexts[sId] = oElement.HasAttribute("value") ? oElement.GetAttribute("value") : oElement.InnerText;
					}
				}
				m_oResourceFiles[sResourceFile ?? string.Empty] = oTexts;
			}
			return sResourceId != null && oTexts.TryGetValue(sResourceId, out var sText) ? sText : sResourceId;
		}

		public string Language { get; set; }

		#endregion

		#region configuration tree

		public Dictionary<string, IDefaultConfigurationNode> m_oDefaultNodesTable { get; } = new Dictionary<string, IDefaultConfigurationNode>();

		public List<IConfigurationNode> m_oSubNodes { get; } = new List<IConfigurationNode>();

		public CNodeCreator NodeCreator
		{
			get => m_oNodeCreator ??= new CNodeCreator(this);
			set => m_oNodeCreator = value;
		}

		public CExtendedHelperClass HelperClass
		{
			get => m_oHelperClass ??= new CExtendedHelperClass();
			set => m_oHelperClass = value;
		}

		public CDependencyManager DependencyManager => GetObject(CEnvironmentClassKeys.DependencyManagerKey) as CDependencyManager;

		public IConfigurationNode m_oCurrentTreeNode { get; set; }

		public TreeNode m_oCurrentSelectedNode { get; set; }

		public int m_iNoOfNodes { get; set; }

		public ArrayList OldPropertiesNode { get; set; }

		/// <summary>
		/// Keeps the property values the node has now as the values before the edit.
		/// </summary>
		public void PopulateEnvironmentOldProperties(IConfigurationNode oNode)
		{
			OldPropertiesNode = oNode == null ? new ArrayList() : oNode.GetProperties();
		}

		public bool CallBeginUpdate { get; set; }

		public bool CallEndUpdate { get; set; }

		public bool DeferredLoading { get; set; }

		public bool BareMinimumDepencencyExecution { get; set; }

		public void CallGarbageCollector()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// Reads the node definitions file into the default node table. Each child element of the
		/// root is one definition (its tag is the node name) with the child elements
		/// DEFAULT_PROPERTIES (attributes: the definition keys of DefaultProperties, such as
		/// SaveName, DisplayName, Type, Max, SubNodesPossible: the node names allowed below,
		/// separated by ';'), PropertyNames (one child element per property: tag = property name,
		/// attributes default, enum, resourceNumber, readOnly, alwaysSave, neverSave, multiple,
		/// displayName) and DISABLED_PROPERTIES (one child element per property disabled at first).
		/// </summary>
		public void LoadDefaultNodes(string sDefinitionsFile)
		{
			var oDocument = new XmlDocument();
			oDocument.Load(sDefinitionsFile);
			foreach (XmlElement oNodeElement in oDocument.DocumentElement.ChildNodes.OfType<XmlElement>())
			{
				var oDefaultNode = new CDefaultNode(this, oNodeElement.Name);
				if (oNodeElement[CXMLReadWriteKeys.DEFAULT_PROPERTIES] is XmlElement oKeys)
				{
					foreach (XmlAttribute oAttribute in oKeys.Attributes)
					{
						oDefaultNode.AddDefaultNodeProperty(oAttribute.Name, oAttribute.Value);
					}
				}
				if (oNodeElement[DefaultProperties.PropertyNames] is XmlElement oProperties)
				{
					foreach (XmlElement oProperty in oProperties.ChildNodes.OfType<XmlElement>())
					{
						oDefaultNode.AddProperty(ReadModifiers(oProperty));
					}
				}
				if (oNodeElement[CXMLReadWriteKeys.DISABLED_PROPERTIES] is XmlElement oDisabled)
				{
					foreach (XmlElement oProperty in oDisabled.ChildNodes.OfType<XmlElement>())
					{
						oDefaultNode.m_oDisabledProperties[oProperty.Name] = true;
					}
				}
				foreach (XmlElement oRule in oNodeElement.ChildNodes.OfType<XmlElement>().Where(oChild => oChild.Name.StartsWith(DefaultProperties.ppAutoIncr + "_rr", StringComparison.Ordinal)))
				{
					ReadAutoIncr(oDefaultNode.SetAutoIncrProperty(oRule.Name), oRule);
				}
				oDefaultNode.Init(true);
				m_oDefaultNodesTable[oDefaultNode.m_sNodeName] = oDefaultNode;
			}
			foreach (var oDefaultNode in m_oDefaultNodesTable.Values)
			{
				foreach (var sChild in oDefaultNode.GetProperty(DefaultProperties.ppSubNodesPossible).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					if (m_oDefaultNodesTable.TryGetValue(sChild.Trim(), out var oChild))
					{
						oDefaultNode.AddSubNode(oChild);
					}
				}
			}
		}

		/// <summary>
		/// An auto-increment rule: its key Auto_INCR_rr&lt;number&gt; names the property by the resource
		/// number of its name; the attributes Start, End, UniqueFor (NN: the node name, NTM: the type
		/// the definition key NTM gives), ScopeOfUniqueness and FillUpWithFirstAvailable.
		/// </summary>
		private void ReadAutoIncr(CPropertyHolder_AutoIncr oHolder, XmlElement oRule)
		{
			oHolder.PropertyName = GetResource(CBasicHelperClass.ConvertToInt(oRule.Name.Substring(DefaultProperties.ppAutoIncr.Length + 3)));
			oHolder.StartsWith = CBasicHelperClass.ConvertToInt(oRule.GetAttribute(DefaultProperties.StartKeyword));
			oHolder.EndsWith = CBasicHelperClass.ConvertToInt(oRule.GetAttribute(DefaultProperties.EndKeyword));
			oHolder.UniqueFor = oRule.GetAttribute(DefaultProperties.UniqueForKeyword);
			oHolder.UniqueForNTM = oHolder.UniqueFor == DefaultProperties.NTM;
			oHolder.ScopeOfUniqueness = oRule.GetAttribute(DefaultProperties.ScopeOfUniquenessKeyword);
			oHolder.FillUpWithFirstAvailable = oRule.GetAttribute(DefaultProperties.FillUpWithFirstAvailable) == DefaultPropertyValues.YES;
		}

		private static CPropertyModifiers ReadModifiers(XmlElement oProperty)
		{
			bool Flag(string sAttribute) => string.Equals(oProperty.GetAttribute(sAttribute), CXMLReadWriteKeys.trueKey, StringComparison.OrdinalIgnoreCase)
				|| oProperty.GetAttribute(sAttribute) == DefaultPropertyValues.YES;
			var sDefault = oProperty.HasAttribute(DefaultProperties.ppDefault.ToLowerInvariant()) ? oProperty.GetAttribute(DefaultProperties.ppDefault.ToLowerInvariant()) : string.Empty;
			return new CPropertyModifiers
			{
				PropertyName = oProperty.Name,
				DefaultValue = sDefault,
				DefaultRawValue = sDefault,
				Enum = oProperty.GetAttribute(CXMLReadWriteKeys.EnumAttribute),
				EnumResourceNumber = CBasicHelperClass.ConvertToInt(oProperty.GetAttribute(CXMLReadWriteKeys.ResourceNumberAttribute)),
				PropertyResourceNumber = CBasicHelperClass.ConvertToInt(oProperty.GetAttribute(CXMLReadWriteKeys.ResourceNumberAttribute)),
				DisplayNameResource = CBasicHelperClass.ConvertToInt(oProperty.GetAttribute(CXMLReadWriteKeys.DisplayNameAttribute)),
				ReadOnly = Flag(CXMLReadWriteKeys.ReadOnlyAttribute),
				AlwaysSave = Flag(CXMLReadWriteKeys.AlwaysSaveAttribute),
				NeverSave = Flag(CXMLReadWriteKeys.neverSave),
				Multiple = Flag(CXMLReadWriteKeys.multiple),
				AlwaysEnabled = Flag(CXMLReadWriteKeys.AlwaysEnabled),
				SortedComboBox = Flag(CXMLReadWriteKeys.SortedComboBox),
				ResetToDefault = Flag(CXMLReadWriteKeys.ResetToDefault),
			};
		}

		#endregion

		#region state of the configuration

		public bool m_bConfigFileChanged { get; set; }

		public bool IsDataUpdated { get; set; }

		public bool IsProprttiesUpdated { get; set; }

		public bool m_bSecurityMode { get; set; }

		public bool m_bOverrideInput { get; set; }

		public bool m_bAddressOverrideYes { get; set; }

		public IConfigurationNode NodeToOverrideAddress { get; set; }

		public bool IsSystemIDSelected { get; set; }

		public bool IsRebootPanelReq { get; set; }

		public bool IsInactivityMonitored { get; set; }

		public int iLastInputTimeTick { get; set; }

		public Dictionary<IConfigurationNode, IConfigurationNode> AssignedOutputAddress { get; set; } = new Dictionary<IConfigurationNode, IConfigurationNode>();

		public AccountVersion GetCurrentAccountVersion { get; set; }

		/// <summary>
		/// The security level of the operator who is logged in.
		/// </summary>
		public int OperatorSecurityLevel { get; set; }

		/// <summary>
		/// Write access is given when the operator's security level reaches the level asked for.
		/// (No caller asks for the message.)
		/// </summary>
		public bool GetReadWritePermission(int iLevel, bool bShowMessage)
		{
			return OperatorSecurityLevel >= iLevel;
		}

		#endregion

		#region modes

		public bool NetworkedMode { get; set; }

		public bool SinglePanelMode { get; set; }

		public bool IsInTemplateMode { get; set; }

		public bool IsInCMSMode { get; set; }

		public bool NewUIMode { get; set; }

		public bool IPConnectionMode { get; set; }

		public bool IsP2PConnection { get; set; }

		public bool NewNetworkedModeCommunicationProtocol { get; set; }

		public bool IsUXTypeDialog { get; set; }

		public bool IsChildDialog { get; set; }

		public bool IsBaseDialog { get; set; }

		public bool FNMVoiceMappings { get; set; }

		#endregion

		#region panel type and firmware version

		/// <summary>
		/// The firmware version of the panel the configuration is for.
		/// </summary>
		public Version PanelFirmwareVersion { get; set; } = new Version(0, 0);

		/// <summary>
		/// The panel is of the compact family (the electrician panels belong to it).
		/// </summary>
		public bool IsCompactFirePanel { get; set; }

		public bool IsElectricianPanel { get; set; }

		public string PanelVersion => PanelFirmwareVersion.ToString(2);

		private bool AtLeast(int iMajor, int iMinor) => PanelFirmwareVersion >= new Version(iMajor, iMinor);

		private bool Exactly(int iMajor, int iMinor) => PanelFirmwareVersion.Major == iMajor && PanelFirmwareVersion.Minor == iMinor;

		public bool IsPanel_2_0 => Exactly(2, 0);
		public bool IsPanel_2_1 => Exactly(2, 1);
		public bool IsPanel_2_0_And_Above => AtLeast(2, 0);
		public bool IsPanel_2_1_And_Above => AtLeast(2, 1);
		public bool IsPanel_2_5_And_Above => AtLeast(2, 5);
		public bool IsPanel_2_6_And_Above => AtLeast(2, 6);
		public bool IsPanel_2_7_And_Above => AtLeast(2, 7);
		public bool IsPanel_2_8_And_Above => AtLeast(2, 8);
		public bool IsPanel_2_9_And_Above => AtLeast(2, 9);
		public bool IsPanel_2_10_And_Above => AtLeast(2, 10);
		public bool IsPanel_2_12_And_Above => AtLeast(2, 12);
		public bool IsPanel_2_13_And_Above => AtLeast(2, 13);
		public bool IsPanel_2_15_And_Above => AtLeast(2, 15);
		public bool IsPanel_2_16_And_Above => AtLeast(2, 16);
		public bool IsPanel_2_17_And_Above => AtLeast(2, 17);
		public bool IsPanel_2_18_And_Above => AtLeast(2, 18);
		public bool IsPanel_2_19_And_Above => AtLeast(2, 19);
		public bool IsPanel_2_21_And_Above => AtLeast(2, 21);
		public bool IsPanel_3_1_And_Above => AtLeast(3, 1);

		public bool IsCompactFirePanel_2_5_And_Above => IsCompactFirePanel && AtLeast(2, 5);
		public bool IsCompactFirePanel_2_6_And_Above => IsCompactFirePanel && AtLeast(2, 6);
		public bool IsCompactFirePanel_2_7_And_Above => IsCompactFirePanel && AtLeast(2, 7);
		public bool IsCompactFirePanel_2_8_And_Above => IsCompactFirePanel && AtLeast(2, 8);
		public bool IsCompactFirePanel_2_9_And_Above => IsCompactFirePanel && AtLeast(2, 9);
		public bool IsCompactFirePanel_2_10_And_Above => IsCompactFirePanel && AtLeast(2, 10);
		public bool IsCompactFirePanel_2_12_And_Above => IsCompactFirePanel && AtLeast(2, 12);
		public bool IsCompactFirePanel_2_16_And_Above => IsCompactFirePanel && AtLeast(2, 16);
		public bool IsCompactFirePanel_3_1_And_Above => IsCompactFirePanel && AtLeast(3, 1);

		public bool IsElectricianPanel_2_14_And_Above => IsElectricianPanel && AtLeast(2, 14);
		public bool IsElectricianPanel_2_19_And_Above => IsElectricianPanel && AtLeast(2, 19);

		public int MaxPointsForOnePanelNode { get; set; }

		public int NoOfFPANodes { get; set; }

		public int NoOfFPAandRKNodes { get; set; }

		#endregion

		#region device tables

		public Dictionary<int, CConvDevice> ConvDeviceTable { get; } = new Dictionary<int, CConvDevice>();

		public Dictionary<string, CLSNDevice> ExternalDeviceTable { get; } = new Dictionary<string, CLSNDevice>();

		public Dictionary<string, string> FNM420V_EnumList { get; } = new Dictionary<string, string>();

		#endregion

		#region network diagram

		public List<CDrawingElement> PanelList { get; } = new List<CDrawingElement>();

		public List<CDrawingElement> ServerList { get; } = new List<CDrawingElement>();

		public List<CDrawingElement> SwitchList { get; } = new List<CDrawingElement>();

		#endregion

		#region user interface

		public string m_sGeneralCaption { get; set; }

		public CGenericFrmPanelView PanelView => GetObject(CEnvironmentClassKeys.PanelViewKey) as CGenericFrmPanelView;

		public TabControl MainTabControl { get; set; }

		public Button ApplyButton { get; set; }

		public Button DiscardButton { get; set; }

		#endregion

		#region files and folders

		public string m_sInstallationPath { get; set; }

		public string m_sResourceManagerPath { get; set; }

		public string m_sDatabaseDirectory { get; set; }

		public string m_sXMLSaveDirectory { get; set; }

		public string m_sFileName { get; set; }

		public string m_sAccountName { get; set; }

		public string AccountNameWithoutExtension => Path.GetFileNameWithoutExtension(m_sAccountName ?? string.Empty);

		public string m_sConfigurationXMLFileName { get; set; }

		public FileInfo m_oSavedXMLFileInfo => string.IsNullOrEmpty(m_sConfigurationXMLFileName) ? null : new FileInfo(m_sConfigurationXMLFileName);

		public string m_sDefaultXMLFile { get; set; }

		public string m_sDefaultConfigXMLFileName { get; set; }

		public string m_sDefaultXMLFileVersionNumber { get; set; }

		public string TemplatesFullPath { get; set; }

		public string DocumentationPath { get; set; }

		public bool IsDocumentationInstalled => !string.IsNullOrEmpty(DocumentationPath) && Directory.Exists(DocumentationPath);

		public string RPSTempFolderPath { get; set; } = Path.GetTempPath();

		#endregion

		#region transfer security

		/// <summary>
		/// The key material of the transfer login; nothing is set unless the host hands it in.
		/// </summary>
		public byte[] MasterKey { get; set; }

		public byte[] Salt { get; set; }

		#endregion
	}
}
