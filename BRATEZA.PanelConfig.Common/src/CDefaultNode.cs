/*
 * Describes one kind of configuration node and decides where nodes of that kind may go. The
 * constructor starts the save and display names from the node name, and Init replaces them with
 * any values in the definition keys. Properties live in three lists kept in step by position:
 * names, default values and CPropertyModifiers. AddProperty is the only path that keeps them
 * aligned, and Init's initial-state pass relies on that. Placement combines this kind's own
 * sub-node definitions, each child's allowed-parent list, its Max count and the sub-nodes the
 * dependency manager adds. Clone makes a copy that shares some collections with its source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The definition of one kind of configuration node, as the node definitions file gives it:
	/// the definition keys (m_oDefaultProperties, keys in DefaultProperties: Type, SaveName,
	/// DisplayName, SubNodesPossible, Max, ...), the properties a node of this kind holds with
	/// their modifiers, and the kinds of nodes that may be placed below it.
	/// </summary>
	public class CDefaultNode : IDefaultConfigurationNode
	{
		/// <summary>
		/// The sub-node kinds declared in the definitions, in declaration order; GetSubNode
		/// positions count from this order.
		/// </summary>
		private readonly List<IDefaultConfigurationNode> m_oSubNodeDefinitions = new List<IDefaultConfigurationNode>();
		private readonly List<string> m_oSurpressedProperties = new List<string>();
		/// <summary>
		/// Maps a property position to whether that property starts disabled; a position with no
		/// entry reads as enabled.
		/// </summary>
		private readonly SortedList m_oInitialStates = new SortedList();
		private readonly List<CPropertyHolder_Compute> m_oComputeProperties = new List<CPropertyHolder_Compute>();
		private readonly List<CPropertyHolder_AutoIncr> m_oAutoIncrProperties = new List<CPropertyHolder_AutoIncr>();
		private readonly List<CPropertyHolder_UpAddDel> m_oUpAddDelProperties = new List<CPropertyHolder_UpAddDel>();
		private IDefaultConfigurationNode m_oParent;
		private ITranslation m_oTranslation;

		/// <summary>
		/// The node name stands in for the save and display names until Init finds non-empty
		/// SaveName or DisplayName keys.
		/// </summary>
		public CDefaultNode(IEnvironment oEnv, string sNodeName)
		{
			m_oEnv = oEnv;
			m_sNodeName = sNodeName;
			m_sDefaultSaveName = sNodeName;
			m_sDefaultDisplayName = sNodeName;
			m_oSpecialProperties = new SortedList();
			m_oPropertyNames = new List<string>();
			m_oCopies = new ArrayList();
			m_oDefaultProperties = new Dictionary<string, string>();
			m_oProperties = new ArrayList();
			m_oModifiers = new ArrayList();
			m_oSecuritySetting = new ArrayList();
			m_oDisabledProperties = new SortedList();
			m_bEnabled = true;
			m_bToSave = true;
			// A kind is visible and can be added by the user unless Init reads a negative Visible
			// or UserAdd key.
			Visible = true;
			IsUserAddPossible = true;
			LSNDevices = new Dictionary<string, CLSNDevice>();
		}

		/// <summary>
		/// Position of the property in the list of property names, -1 when it is not there.
		/// </summary>
		public static int GetPropertyPosition(List<string> oPropertyNames, string sPropertyName)
		{
			// A null list or null name gives -1 rather than throwing, so callers can pass the
			// result straight to GetDefaultPropertyModifier, which returns null for -1.
			return oPropertyNames == null || sPropertyName == null ? -1 : oPropertyNames.IndexOf(sPropertyName);
		}

		#region properties

		public IEnvironment m_oEnv { get; set; }

		public IDefaultConfigurationNode CopiedFrom { get; private set; }

		/// <summary>
		/// Counts the modifiers flagged Multiple, so it reflects the properties added so far.
		/// </summary>
		public int NoOfMultipleLevelProperties => m_oModifiers.OfType<CPropertyModifiers>().Count(p => p.Multiple);

		public int NoOfCompProperties => m_oComputeProperties.Count;

		public int NoOfAutoIncrProperties => m_oAutoIncrProperties.Count;

		public int NoOfUpDelAddProperties => m_oUpAddDelProperties.Count;

		public int NoOfSubNodes => m_oSubNodeDefinitions.Count;

		public bool DoNotProcessConditionalAdd { get; set; }

		public bool Visible { get; set; }

		public string NodeText { get; set; }

		public CPropertyModifiers NodeTextModifier { get; set; }

		public CDependencyManager DependencyManagerObject => m_oEnv?.DependencyManager;

		public bool IsUserAddPossible { get; set; }

		/// <summary>
		/// True only when the key holds exactly DefaultPropertyValues.YES; a missing key reads as
		/// empty and gives false.
		/// </summary>
		public bool HideAllChildNodes => GetProperty(DefaultProperties.HideChildrenFromValidation) == DefaultPropertyValues.YES;

		/// <summary>
		/// A missing HideFromValidation key reads as empty, which is not YES, so the node is
		/// included by default.
		/// </summary>
		public bool IncludeNodeInAllValidationChecks => GetProperty(DefaultProperties.HideFromValidation) != DefaultPropertyValues.YES;

		public Dictionary<string, CLSNDevice> LSNDevices { get; set; }

		/// <summary>
		/// Resolved from the service locator on first use and cached in m_oTranslation after that.
		/// </summary>
		public ITranslation Translation => m_oTranslation ??= ServiceLocator.GetService<ITranslation>();

		public string m_sNodeName { get; set; }
		public SortedList m_oSpecialProperties { get; set; }
		public List<string> m_oPropertyNames { get; set; }
		public string m_sIconFile { get; set; }
		public ArrayList m_oCopies { get; set; }
		public string m_sDefaultDisplayName { get; set; }
		public int m_iInsertMode { get; set; }
		public Dictionary<string, string> m_oDefaultProperties { get; set; }
		/// <summary>
		/// The default values of the properties (as the callers read them), in the order of m_oPropertyNames.
		/// </summary>
		public ArrayList m_oProperties { get; set; }

		/// <summary>
		/// The CPropertyModifiers of the properties, in the order of m_oPropertyNames.
		/// </summary>
		private ArrayList m_oModifiers;
		public string m_sDefaultSaveName { get; set; }
		public string m_sDefaultDialogCaption { get; set; }
		public ArrayList m_oSecuritySetting { get; set; }
		public string m_sParentNode { get; set; }
		public bool m_bEnabled { get; set; }
		public bool m_bToSave { get; set; }
		public string m_sCopyDisabledPropertiesTo { get; set; }
		public SortedList m_oDisabledProperties { get; set; }
		public string m_sActualParent { get; set; }

		public IEnumerable<IDefaultConfigurationNode> PossibleChildren => m_oSubNodeDefinitions;

		/// <summary>
		/// A new DeviceMeta is built on each read, so it always reflects the current definition
		/// keys.
		/// </summary>
		public DeviceMeta Meta => GetDeviceMeta();

		#endregion

		#region meta data

		public DeviceMeta GetDeviceMeta()
		{
			// A missing or non-numeric SlotSize leaves iSlotSize at 0.
			int.TryParse(GetProperty("SlotSize"), out var iSlotSize);
			return new DeviceMeta(DeviceNodeName.FromString(m_sNodeName), GetProperty("Ctn"), m_sDefaultDisplayName, iSlotSize);
		}

		public string GetDisplayNameFromMeta(string fallbackDisplayName)
		{
			var sCtn = GetProperty("Ctn");
			// A non-empty Ctn key wins over the fallback. For example, Ctn "X-1" returns "X-1",
			// and no Ctn returns the fallback.
			return string.IsNullOrEmpty(sCtn) ? fallbackDisplayName : sCtn;
		}

		public string GetCtnOrDeviceName()
		{
			return GetDisplayNameFromMeta(m_sDefaultDisplayName);
		}

		#endregion

		#region parents and children

		public void SetParent(IDefaultConfigurationNode oParent)
		{
			m_oParent = oParent;
			// Keeps only the parent's node name, or null when the parent is null.
			m_sActualParent = oParent?.m_sNodeName;
		}

		public bool CanBeParent(IDefaultConfigurationNode oParent)
		{
			return oParent != null && CanBeParent(oParent.m_sNodeName);
		}

		/// <summary>
		/// m_sParentNode lists the allowed parents separated by ';' ("*" or empty: any parent).
		/// </summary>
		public bool CanBeParent(string sParent)
		{
			if (string.IsNullOrEmpty(m_sParentNode) || m_sParentNode == DefaultProperties.AllWildCard)
			{
				return true;
			}
			// Each entry is trimmed before matching, so m_sParentNode "A; B" accepts "B". The
			// match is exact and case-sensitive.
			return m_sParentNode.Split(';').Select(s => s.Trim()).Contains(sParent);
		}

		public void AddSubNode(IDefaultConfigurationNode oNewSubNode)
		{
			AddSubNode(oNewSubNode, m_oSubNodeDefinitions.Count);
		}

		public void AddSubNode(IDefaultConfigurationNode oNewSubNode, int iPosition)
		{
			// A null definition or one already listed is ignored, so a kind appears at most once
			// among the sub-node definitions.
			if (oNewSubNode == null || m_oSubNodeDefinitions.Contains(oNewSubNode))
			{
				return;
			}
			// The position is clamped into range. With three definitions, -3 inserts at the front
			// and 99 appends at the end.
			m_oSubNodeDefinitions.Insert(Math.Max(0, Math.Min(iPosition, m_oSubNodeDefinitions.Count)), oNewSubNode);
		}

		public void RemoveSubNode(IDefaultConfigurationNode oNewSubNode)
		{
			m_oSubNodeDefinitions.Remove(oNewSubNode);
		}

		public void RemoveSubNode(int iPosition)
		{
			// An out-of-range position is ignored instead of throwing.
			if (iPosition >= 0 && iPosition < m_oSubNodeDefinitions.Count)
			{
				m_oSubNodeDefinitions.RemoveAt(iPosition);
			}
		}

		public int NumberOfPossibleSubNodes(IConfigurationNode oCurrentParent)
		{
			var oSubNodes = new List<IDefaultConfigurationNode>();
			// Counts the same combined list GetSubNode indexes, so a count and a position taken
			// for the same parent agree.
			GetAllPossibleSubNodes(oCurrentParent, oSubNodes);
			return oSubNodes.Count;
		}

		/// <summary>
		/// The sub-node kinds that the dependency rules add for this parent.
		/// </summary>
		public void GetConditionalSubNodes(IConfigurationNode oCurrentParent, List<IDefaultConfigurationNode> oSubNodes)
		{
			// Without a parent node, or with DoNotProcessConditionalAdd set, no conditional kinds
			// are added.
			if (DoNotProcessConditionalAdd || oCurrentParent == null)
			{
				return;
			}
			DependencyManagerObject?.GetConditionalSubNodes(oCurrentParent, oSubNodes);
		}

		public void GetAllPossibleSubNodes(IConfigurationNode oCurrentParent, List<IDefaultConfigurationNode> oSubNodes)
		{
			foreach (var oSubNode in m_oSubNodeDefinitions)
			{
				// Static definitions are filtered by CanBeSubNode against the current parent, and
				// kinds already in oSubNodes are skipped.
				if (CanBeSubNode(oCurrentParent, oSubNode) && !oSubNodes.Contains(oSubNode))
				{
					oSubNodes.Add(oSubNode);
				}
			}
			// Conditional kinds come after the static ones, so they get the higher positions. This
			// method does not pass them through CanBeSubNode.
			GetConditionalSubNodes(oCurrentParent, oSubNodes);
		}

		/// <summary>
		/// A kind can be placed below the parent when it is one of the possible children, its
		/// own parent list allows it and the maximum count (definition key Max) is not reached.
		/// </summary>
		public bool CanBeSubNode(IConfigurationNode oCurrentParent, IDefaultConfigurationNode oDefaultNode)
		{
			// Both sides must agree: the kind is declared here, and its own parent list names this
			// kind.
			if (oDefaultNode == null || !m_oSubNodeDefinitions.Contains(oDefaultNode) || !oDefaultNode.CanBeParent(m_sNodeName))
			{
				return false;
			}
			// With no concrete parent, the Max count cannot be checked, so declaration and parent
			// list alone decide.
			if (oCurrentParent == null)
			{
				return true;
			}
			var iMax = CBasicHelperClass.ConvertToInt(oDefaultNode.GetProperty(DefaultProperties.ppMax));
			// A missing, non-numeric or zero Max converts to 0 and means no limit.
			if (iMax <= 0)
			{
				return true;
			}
			// Counts visible and non-visible sub-nodes whose definition has the same node name.
			// For example, with Max "4", three existing nodes give 3 < 4 and allow one more; a
			// fourth reaches the limit.
			var iExisting = oCurrentParent.m_oSubNodes.Concat(oCurrentParent.m_oNonVisibleSubNodes)
				.Count(oNode => oNode.m_oDefaultNode != null && oNode.m_oDefaultNode.m_sNodeName == oDefaultNode.m_sNodeName);
			return iExisting < iMax;
		}

		public IDefaultConfigurationNode GetSubNode(IConfigurationNode oCurrentParent, int iPosition)
		{
			var oSubNodes = new List<IDefaultConfigurationNode>();
			GetAllPossibleSubNodes(oCurrentParent, oSubNodes);
			// An out-of-range position gives null.
			return iPosition >= 0 && iPosition < oSubNodes.Count ? oSubNodes[iPosition] : null;
		}

		public IDefaultConfigurationNode GetDefaultNode(string sKey)
		{
			// The environment's table of all definitions is searched first; only without an
			// environment, a key or a hit are this kind's own sub-node definitions searched by
			// node name.
			if (m_oEnv != null && sKey != null && m_oEnv.m_oDefaultNodesTable.TryGetValue(sKey, out var oDefaultNode))
			{
				return oDefaultNode;
			}
			return m_oSubNodeDefinitions.FirstOrDefault(o => o.m_sNodeName == sKey);
		}

		public bool IsEnabledForParent(IConfigurationNode parentTreeNode)
		{
			return IsEnabledForParent(parentTreeNode, out _);
		}

		public bool IsEnabledForParent(IConfigurationNode parentTreeNode, out string reason)
		{
			reason = string.Empty;
			// A disabled kind is refused for every parent. The reason is the kind's display name,
			// the same text as when the parent refuses it.
			if (!m_bEnabled)
			{
				reason = m_sDefaultDisplayName;
				return false;
			}
			// A null parent, or a parent without a definition, skips the placement check, so only
			// m_bEnabled decides.
			if (parentTreeNode?.m_oDefaultNode != null && !parentTreeNode.m_oDefaultNode.CanBeSubNode(parentTreeNode, this))
			{
				reason = m_sDefaultDisplayName;
				return false;
			}
			return true;
		}

		/// <summary>
		/// An improved device (the LSN "improved" variant of the device types of this kind).
		/// </summary>
		public bool IsImproved()
		{
			// True when at least one LSN device of this kind is marked Improved.
			return LSNDevices != null && LSNDevices.Values.Any(oDevice => oDevice.Improved);
		}

		public bool HasLsnDevices()
		{
			return LSNDevices != null && LSNDevices.Count > 0;
		}

		#endregion

		#region definition keys and properties

		public void Init(bool bCallSetInitialState)
		{
			// Suppressions from earlier processing are dropped each time the definition is
			// initialised.
			m_oSurpressedProperties.Clear();
			// SaveName and DisplayName are applied only when non-empty, but DialogCaption and the
			// icon key below are taken even when empty.
			if (m_oDefaultProperties.TryGetValue(DefaultProperties.ppSaveName, out var sSaveName) && !string.IsNullOrEmpty(sSaveName))
			{
				m_sDefaultSaveName = sSaveName;
			}
			if (m_oDefaultProperties.TryGetValue(DefaultProperties.ppDisplayName, out var sDisplayName) && !string.IsNullOrEmpty(sDisplayName))
			{
				m_sDefaultDisplayName = sDisplayName;
			}
			if (m_oDefaultProperties.TryGetValue(DefaultProperties.ppDialogCaption, out var sCaption))
			{
				m_sDefaultDialogCaption = sCaption;
			}
			if (m_oDefaultProperties.TryGetValue(DefaultProperties.ppIcoName, out var sIcon))
			{
				m_sIconFile = sIcon;
			}
			if (m_oDefaultProperties.TryGetValue(DefaultProperties.Visible, out var sVisible))
			{
				// Only DefaultPropertyValues.NO or the false key (any case) hide the kind; any
				// other value, including empty, makes it visible.
				Visible = sVisible != DefaultPropertyValues.NO && !string.Equals(sVisible, CXMLReadWriteKeys.falseKey, StringComparison.OrdinalIgnoreCase);
			}
			if (m_oDefaultProperties.TryGetValue(DefaultProperties.UserAdd, out var sUserAdd))
			{
				IsUserAddPossible = sUserAdd != DefaultPropertyValues.NO && !string.Equals(sUserAdd, CXMLReadWriteKeys.falseKey, StringComparison.OrdinalIgnoreCase);
			}
			if (bCallSetInitialState)
			{
				// Runs over m_oProperties but reads m_oModifiers by the same index, which relies
				// on AddProperty keeping the two lists the same length.
				for (int i = 0; i < m_oProperties.Count; i++)
				{
					SetInitialState(i, ((CPropertyModifiers)m_oModifiers[i]).Disabled);
				}
			}
		}

		public bool GetInitialState(int iPropertyNumber)
		{
			// A position never set reads as false, that is, not initially disabled.
			return m_oInitialStates.ContainsKey(iPropertyNumber) && (bool)m_oInitialStates[iPropertyNumber];
		}

		public void SetInitialState(int iPropertyNumber, bool bDisabled)
		{
			m_oInitialStates[iPropertyNumber] = bDisabled;
		}

		public void SetInitialState(string sPropertyName, bool bDisabled)
		{
			var iPosition = GetPropertyPosition(m_oPropertyNames, sPropertyName);
			// An unknown property name is ignored.
			if (iPosition >= 0)
			{
				SetInitialState(iPosition, bDisabled);
			}
		}

		/// <summary>
		/// Orders two definitions by their display names.
		/// </summary>
		public int Compare(object x, object y)
		{
			// Arguments that are not definitions compare as null names, which string.Compare
			// orders before any text.
			return string.Compare((x as IDefaultConfigurationNode)?.m_sDefaultDisplayName, (y as IDefaultConfigurationNode)?.m_sDefaultDisplayName, StringComparison.CurrentCultureIgnoreCase);
		}

		public int GetNumberOfProperties()
		{
			return m_oPropertyNames.Count;
		}

		public bool HasProperty(DevicePropertyName propertyName)
		{
			return propertyName != null && m_oPropertyNames.Contains(propertyName.Name);
		}

		public bool SetDefaultPropertyValue(DevicePropertyName propertyName, string value)
		{
			var oModifier = GetDefaultPropertyModifier(propertyName?.Name);
			if (oModifier == null)
			{
				return false;
			}
			// Both the default value and its raw form are set, so GetAllProperties, which prefers
			// the raw value, returns the new value.
			oModifier.DefaultValue = value;
			oModifier.DefaultRawValue = value;
			return true;
		}

		/// <summary>
		/// The definition key (DefaultProperties) value, empty when the definition has none.
		/// </summary>
		public string GetProperty(string sKey)
		{
			// A null key or an absent key both give an empty string, never null.
			return sKey != null && m_oDefaultProperties.TryGetValue(sKey, out var sValue) ? sValue : string.Empty;
		}

		public void AddDefaultNodeProperty(string sKey, string sValue)
		{
			// Adds the key or overwrites an existing value; Init must run again for the key to
			// affect names, caption, icon, visibility or user-add.
			m_oDefaultProperties[sKey] = sValue;
		}

		public CPropertyHolder_Compute GetComputationProperty(int iPosition)
		{
			return iPosition >= 0 && iPosition < m_oComputeProperties.Count ? m_oComputeProperties[iPosition] : null;
		}

		public CPropertyHolder_AutoIncr GetAutoIncrProperty(int iPosition)
		{
			return iPosition >= 0 && iPosition < m_oAutoIncrProperties.Count ? m_oAutoIncrProperties[iPosition] : null;
		}

		public CPropertyHolder_AutoIncr GetAutoIncrProperty(string sKey)
		{
			return m_oAutoIncrProperties.FirstOrDefault(o => o.Key == sKey);
		}

		public CPropertyHolder_UpAddDel GetUpAddDelProperty(int iPosition)
		{
			return iPosition >= 0 && iPosition < m_oUpAddDelProperties.Count ? m_oUpAddDelProperties[iPosition] : null;
		}

		public CPropertyHolder_AutoIncr SetAutoIncrProperty(string sKey)
		{
			var oHolder = GetAutoIncrProperty(sKey);
			// Get-or-create: a second call with the same key returns the holder from the first
			// call.
			if (oHolder == null)
			{
				oHolder = new CPropertyHolder_AutoIncr { Key = sKey };
				m_oAutoIncrProperties.Add(oHolder);
			}
			return oHolder;
		}

		/// <summary>
		/// The types of this kind (definition key Type, separated by ';').
		/// </summary>
		public string[] GetAllTypes()
		{
			// Splits on ',' as well as ';', drops empty entries and trims. For example, "Detector,
			// Input;" gives ["Detector", "Input"].
			return GetProperty(DefaultProperties.ppType).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
		}

		public DeviceType[] GetTypes()
		{
			var aTypes = GetAllTypes();
			// Keeps only the type names that match a DeviceType; unknown names are dropped.
			return Ixdalin.ST.RPS.CrossCutting.EnumerationString.GetAll<DeviceType>().Where(oType => aTypes.Contains(oType.Name)).ToArray();
		}

		/// <summary>
		/// The value of a type variable: the definition key of that name.
		/// </summary>
		public string GetType(string sTypeVariable)
		{
			return GetProperty(sTypeVariable);
		}

		public bool IsType(string sTypeValue)
		{
			// Exact, case-sensitive match against the split type list.
			return GetAllTypes().Contains(sTypeValue);
		}

		public bool IsType(DeviceType deviceType)
		{
			return deviceType != null && IsType(deviceType.Name);
		}

		public void SupressExecution(string sProperty)
		{
			// Each property is listed at most once, so one ClearSurpressedProperties or Init call
			// re-permits it.
			if (!m_oSurpressedProperties.Contains(sProperty))
			{
				m_oSurpressedProperties.Add(sProperty);
			}
		}

		public void ClearSurpressedProperties()
		{
			m_oSurpressedProperties.Clear();
		}

		public bool IsExecutionPermitted(string sProperty)
		{
			return !m_oSurpressedProperties.Contains(sProperty);
		}

		public void GetAllProperties(ArrayList oDefaultValues, ArrayList oAttributeList)
		{
			foreach (CPropertyModifiers oModifier in m_oModifiers)
			{
				// Each default falls back from the raw value to the display value to empty, the
				// same order AddProperty stores in m_oProperties.
				oDefaultValues?.Add(oModifier.DefaultRawValue ?? oModifier.DefaultValue ?? string.Empty);
				oAttributeList?.Add(oModifier);
			}
		}

		public void AddProperty(CPropertyModifiers oPropertyModifiers)
		{
			var iPosition = GetPropertyPosition(m_oPropertyNames, oPropertyModifiers.PropertyName);
			// A property already known by name is replaced at its old position, which keeps the
			// three lists aligned and avoids duplicates.
			if (iPosition >= 0)
			{
				m_oModifiers[iPosition] = oPropertyModifiers;
				m_oProperties[iPosition] = oPropertyModifiers.DefaultRawValue ?? oPropertyModifiers.DefaultValue ?? string.Empty;
				return;
			}
			m_oPropertyNames.Add(oPropertyModifiers.PropertyName);
			m_oModifiers.Add(oPropertyModifiers);
			// A new property is appended to all three lists together, so a name's index is also
			// its modifier's and default value's index.
			m_oProperties.Add(oPropertyModifiers.DefaultRawValue ?? oPropertyModifiers.DefaultValue ?? string.Empty);
		}

		public void AddProperties(ArrayList oModifiers, bool bClearOldValues)
		{
			if (bClearOldValues)
			{
				// Only the three property lists are cleared; the initial states keyed by position
				// are left as they are.
				m_oPropertyNames.Clear();
				m_oProperties.Clear();
				m_oModifiers.Clear();
			}
			foreach (CPropertyModifiers oModifier in oModifiers)
			{
				AddProperty(oModifier);
			}
		}

		public CPropertyModifiers GetDefaultPropertyModifier(string sPropertyName)
		{
			return GetDefaultPropertyModifier(GetPropertyPosition(m_oPropertyNames, sPropertyName));
		}

		public CPropertyModifiers GetDefaultPropertyModifier(int iPropertyIndex)
		{
			return iPropertyIndex >= 0 && iPropertyIndex < m_oModifiers.Count ? (CPropertyModifiers)m_oModifiers[iPropertyIndex] : null;
		}

		#endregion

		#region comparisons of a node's properties

		public int CompareProperties(IConfigurationNode oNodeInQuestion, string sName, string sCompareWith, bool bIgnoreCase)
		{
			// The name is turned into a position here, and the node's current value is then read
			// at that position.
			return CompareProperties(oNodeInQuestion, GetPropertyPosition(m_oPropertyNames, sName), sCompareWith, bIgnoreCase);
		}

		public int CompareProperties(IConfigurationNode oNodeInQuestion, int iPropertyPosition, string sCurrentValue, string sCompareWith, bool bIgnoreCase)
		{
			// The node and position are not used; only the two strings are compared, with or
			// without case, under the current culture.
			return string.Compare(sCurrentValue, sCompareWith, bIgnoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture);
		}

		public int CompareProperties(IConfigurationNode oNodeInQuestion, int iPropertyPosition, string sCompareWith, bool bIgnoreCase)
		{
			return CompareProperties(oNodeInQuestion, iPropertyPosition, oNodeInQuestion?.GetPropertyValue(iPropertyPosition), sCompareWith, bIgnoreCase);
		}

		public bool IsEqualTo(IConfigurationNode oNodeInQuestion, int iPropertyPosition, string sCurrentValue, string sCompareWith, bool bIgnoreCase)
		{
			return CompareProperties(oNodeInQuestion, iPropertyPosition, sCurrentValue, sCompareWith, bIgnoreCase) == 0;
		}

		public bool IsEqualTo(IConfigurationNode oNodeInQuestion, int iPropertyPosition, string sCompareWith, bool bIgnoreCase)
		{
			return CompareProperties(oNodeInQuestion, iPropertyPosition, sCompareWith, bIgnoreCase) == 0;
		}

		public bool IsEqualTo(IConfigurationNode oNodeInQuestion, string sPropertyName, string sCompareWith, bool bIgnoreCase)
		{
			return CompareProperties(oNodeInQuestion, sPropertyName, sCompareWith, bIgnoreCase) == 0;
		}

		#endregion

		public object Clone()
		{
			// MemberwiseClone leaves the sub-node definitions, suppressed properties, initial
			// states, property holder lists and m_oCopies shared with the source. Only the
			// collections replaced below are independent.
			var oClone = (CDefaultNode)MemberwiseClone();
			oClone.m_oDefaultProperties = new Dictionary<string, string>(m_oDefaultProperties);
			oClone.m_oPropertyNames = new List<string>(m_oPropertyNames);
			oClone.m_oProperties = new ArrayList(m_oProperties);
			oClone.m_oModifiers = new ArrayList(m_oModifiers);
			oClone.m_oSpecialProperties = new SortedList(m_oSpecialProperties);
			// The clone points back to its source, and the source records the clone in m_oCopies,
			// which the clone shares.
			oClone.CopiedFrom = this;
			m_oCopies.Add(oClone);
			return oClone;
		}

		public override string ToString()
		{
			return m_sDefaultDisplayName;
		}

		public void Dispose()
		{
			// Clears only the sub-node definitions and the copies list; a clone made with Clone
			// shares both lists and sees them cleared too.
			m_oSubNodeDefinitions.Clear();
			m_oCopies.Clear();
		}
	}
}
