/*
 * Keeps one element of the configuration as a tree node. Its property values sit in a positional
 * list matched index by index to the property names of its definition (m_oDefaultNode), and
 * per-name sets and dictionaries add read-only, disabled, always-save and multiple-value state on
 * top of the definition's modifiers. A node is built either from a definition, which fills every
 * value with its default, or as a copy of another node, optionally with its whole branch.
 * Sub-nodes live in a visible list and a non-visible list; AddNode sets the child's m_oParent and
 * DeleteNode clears it, and the index, the display name and default lookups all read that link.
 * The visible branch is mirrored into WinForms TreeNode objects through LinkedTreeNode, and
 * checksums and hashes are computed recursively from text built over the branch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// A node of the configuration tree: the properties of one element of the configuration (the
	/// attributes of its XML element, in the order of the property names of its definition), its
	/// visible and non-visible sub-nodes, and the tree-view node that shows it.
	/// </summary>
	public class CTreeNode : IConfigurationNode
	{
		/// <summary>
		/// Keys of TransientBag entries used by more than one part.
		/// </summary>
		public static class TransientKey
		{
			/// <summary>
			/// The key text equals the constant's own name, and TransientBag lookups match only on
			/// that exact text, so every part sharing the entry should use this constant.
			/// </summary>
			public const string FunctionKeyObject = "FunctionKeyObject";
		}

		/// <summary>
		/// When set, display names are prefixed with the display name of the parent.
		/// </summary>
		public static bool ShowParentInfoInDisplayName { get; set; }

		/// <summary>
		/// When set, display names carry the label of the node.
		/// </summary>
		public static bool ShowNodeInfoInDisplayName { get; set; }

		/// <summary>
		/// Set while a copy (paste) of nodes is going on, so that rules can tell a copy from a new node.
		/// </summary>
		public static bool m_bCopyOperationGoingOn { get; set; }

		/// <summary>
		/// Entry i belongs to PropertyNames[i]. The list may be shorter than the names: GetRawAt
		/// falls back to the default for positions past its end, and SetPropertyValue pads it.
		/// PropertiesSetDefaults and the copy constructor replace the list rather than clear it.
		/// </summary>
		private ArrayList m_oPropertyValues = new ArrayList();
		/// <summary>
		/// Per-node read-only marks; IsReadOnly also reads the modifier's ReadOnly, so removing a
		/// name here cannot lift read-only that comes from the modifier.
		/// </summary>
		private readonly HashSet<string> m_oReadOnly = new HashSet<string>();
		/// <summary>
		/// Per-node disabled marks, filled from the definition's disabled properties by
		/// PropertiesSetDefaults and changed by SetDisableStatus; IsDisabled reads only this set.
		/// </summary>
		private readonly HashSet<string> m_oDisabled = new HashSet<string>();
		/// <summary>
		/// Per-node always-save marks set by TogglePropertyState; AlwaysSave also accepts the
		/// modifier's AlwaysSave flag.
		/// </summary>
		private readonly HashSet<string> m_oAlwaysSave = new HashSet<string>();
		/// <summary>
		/// Lists of a multiple property's values, keyed by name; a key present here makes
		/// IsMultipleProperty true whatever the modifier says.
		/// </summary>
		private readonly Dictionary<string, ArrayList> m_oMultipleValues = new Dictionary<string, ArrayList>();
		/// <summary>
		/// Per-node modifiers, looked up by GetCustomPropertyModifier before the definition's
		/// modifier for the same name.
		/// </summary>
		private readonly Dictionary<string, CPropertyModifiers> m_oCustomModifiers = new Dictionary<string, CPropertyModifiers>();
		/// <summary>
		/// Free key/value store of the node; AddNewKeyValue refuses a key already present, and
		/// Dispose empties it.
		/// </summary>
		private readonly Hashtable m_oKeyValues = new Hashtable();
		/// <summary>
		/// Special properties sorted by name; GetSpecialProperties hands out this very list, so
		/// callers that change it change the node.
		/// </summary>
		private SortedList m_oSpecialProperties = new SortedList();
		/// <summary>
		/// Starts true; the setter also raises IsVisibleForInteractionsSet.
		/// </summary>
		private bool m_bVisibleForInteractions = true;
		/// <summary>
		/// Raised by LoadTreeBranch and lowered by ClearUIReference; IsUILoaded is also true
		/// whenever LinkedTreeNode is set.
		/// </summary>
		private bool m_bUiLoaded;

		#region constructors

		/// <summary>
		/// OverriddenDefaultProperties is still empty and m_oParent null here, so
		/// PropertiesSetDefaults takes each value from the definition's modifier: the raw default,
		/// else the shown default, else empty.
		/// </summary>
		public CTreeNode(IDefaultConfigurationNode oDefaultNode)
		{
			// Must come first: InitObject and PropertiesSetDefaults read the names, visibility and
			// property names from the definition.
			m_oDefaultNode = oDefaultNode;
			InitObject();
			PropertiesSetDefaults();
		}

		/// <summary>
		/// A copy without sub-nodes that keeps the default display name.
		/// </summary>
		public CTreeNode(IConfigurationNode oTreeNodeToUse) : this(oTreeNodeToUse, false, false)
		{
		}

		/// <summary>
		/// A copy, with or without sub-nodes, that keeps the default display name.
		/// </summary>
		public CTreeNode(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : this(oTreeNodeToUse, bCopySubNodes, false)
		{
		}

		/// <summary>
		/// A copy of the node: its definition and property values, and with bCopySubNodes a copy
		/// of every sub-node below it; bCopyNamesAlso keeps the display name of the original.
		/// </summary>
		public CTreeNode(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso)
		{
			// The definition is shared with the source node, not copied.
			m_oDefaultNode = oTreeNodeToUse.m_oDefaultNode;
			// Gives the copy a new InstanceId and fresh empty TransientBag, default overrides and
			// edit-exception lists, so none of these are taken over from the source.
			InitObject();
			m_sSaveName = oTreeNodeToUse.m_sSaveName;
			// A new list holding the source's entries, so later SetPropertyValue calls on either
			// node do not reach the other.
			m_oPropertyValues = new ArrayList(oTreeNodeToUse.PropertyList);
			// Copies multiple values, disabled and read-only state name by name. Because
			// IsReadOnly also counts the modifier's flag, such names land in the copy's own
			// read-only set; always-save marks and custom modifiers are not copied.
			foreach (var sName in oTreeNodeToUse.GetPropertyNames())
			{
				var oValues = new ArrayList();
				// GetMultiplePropertyValues returns false when no list is stored, so a property
				// that is multiple only through its modifier gets no entry.
				if (oTreeNodeToUse.IsMultipleProperty(sName) && oTreeNodeToUse.GetMultiplePropertyValues(sName, oValues))
				{
					m_oMultipleValues[sName] = oValues;
				}
				if (oTreeNodeToUse.IsDisabled(sName))
				{
					// PropertiesSetDefaults is not run for a copy, so the disabled set holds
					// exactly what the source reports as disabled.
					m_oDisabled.Add(sName);
				}
				if (oTreeNodeToUse.IsReadOnly(sName))
				{
					m_oReadOnly.Add(sName);
				}
			}
			// Copied into a new SortedList so the two nodes' special properties stay apart.
			m_oSpecialProperties = new SortedList(oTreeNodeToUse.GetSpecialProperties());
			// Overrides the definition's visibility set in InitObject with the source's current
			// one.
			Visible = oTreeNodeToUse.Visible;
			// Without this the copy keeps the default display name from InitObject and has no
			// override.
			if (bCopyNamesAlso)
			{
				m_sDisplayName = oTreeNodeToUse.m_sDisplayName;
				DisplayNameOverride = oTreeNodeToUse.DisplayNameOverride;
			}
			// Each sub-copy is made with bCopySubNodes true, so the whole branch below is copied.
			// A visible sub-copy goes through AddNode, which appends it at the end, keeping the
			// source order and setting its parent.
			if (bCopySubNodes)
			{
				foreach (var oSubNode in oTreeNodeToUse.m_oSubNodes)
				{
					AddNode(new CTreeNode(oSubNode, true, bCopyNamesAlso));
				}
				foreach (var oSubNode in oTreeNodeToUse.m_oNonVisibleSubNodes)
				{
					// Non-visible sub-copies are appended to the non-visible list directly, with
					// the parent set by hand, so they stay in that list whatever their Visible
					// flag is.
					var oCopy = new CTreeNode(oSubNode, true, bCopyNamesAlso);
					oCopy.m_oParent = this;
					m_oNonVisibleSubNodes.Add(oCopy);
				}
			}
		}

		/// <summary>
		/// Sets up the lists and the names taken from the definition.
		/// </summary>
		protected virtual void InitObject()
		{
			m_oSubNodes = new List<IConfigurationNode>();
			m_oNonVisibleSubNodes = new List<IConfigurationNode>();
			TransientBag = new Dictionary<string, object>();
			OverriddenDefaultProperties = new Dictionary<string, string>();
			ChildOverriddenDefaultProperties = new Dictionary<DeviceNodeName, Dictionary<string, string>>();
			PreventEditExceptionProperties = new List<DevicePropertyName>();
			// A new identity per instance, used by GetHashCode and InstanceIdKey; copies get their
			// own.
			InstanceId = Guid.NewGuid();
			// Without a definition the node is visible and its names, caption and texts stay null.
			Visible = m_oDefaultNode?.Visible ?? true;
			m_sSaveName = m_oDefaultNode?.m_sDefaultSaveName;
			DefaultDisplayName = m_oDefaultNode?.m_sDefaultDisplayName;
			// Starts as the default name; UpdateDisplayName rebuilds it later.
			m_sDisplayName = DefaultDisplayName;
			m_sDialogCaption = m_oDefaultNode?.m_sDefaultDialogCaption;
			IncludeNodeInAllValidationChecks = m_oDefaultNode?.IncludeNodeInAllValidationChecks ?? true;
			HideAllChildNodes = m_oDefaultNode?.HideAllChildNodes ?? false;
			DoubleClickAllowed = true;
			NodeText = m_oDefaultNode?.NodeText;
			NodeTextModifier = m_oDefaultNode?.NodeTextModifier;
		}

		#endregion

		#region properties

		private IConfigurationNodeTraitList m_oTraits;

		/// <summary>
		/// Created on first read and kept for the node's life.
		/// </summary>
		public IConfigurationNodeTraitList Traits => m_oTraits ??= new ConfigurationNodeTraitList(this);

		public Dictionary<string, object> TransientBag { get; private set; }

		public bool PropagateDisplayUpdateToParent { get; set; }

		public bool VisibleForInteractions
		{
			get => m_bVisibleForInteractions;
			set
			{
				// Any assignment, even of the current value, marks the flag as set, so callers can
				// tell an explicit true from the starting one.
				m_bVisibleForInteractions = value;
				IsVisibleForInteractionsSet = true;
			}
		}

		public bool IsVisibleForInteractionsSet { get; private set; }

		public string DefaultDisplayName { get; set; }

		public bool DisplayNameComputed { get; set; }

		public TreeNode LinkedTreeNode { get; set; }

		/// <summary>
		/// Asked of the definition on every read.
		/// </summary>
		public int NoOfPossibleSubNodes => NumberOfPossibleSubNodes();

		public IDefaultConfigurationNode m_oDefaultNode { get; set; }

		public IConfigurationNode m_oParent { get; set; }

		public string m_sSaveName { get; set; }

		/// <summary>
		/// ASCII encoding turns characters outside ASCII into '?' bytes; a null save name gives an
		/// empty array.
		/// </summary>
		public byte[] SaveNameBytes => Encoding.ASCII.GetBytes(m_sSaveName ?? string.Empty);

		/// <summary>
		/// Counts the definition's property names, not the stored values, which may be fewer.
		/// </summary>
		public int m_iNoOfProperties => PropertyNames.Count;

		public bool HasIndex => m_iIndex >= 0;

		/// <summary>
		/// Position of the node among the sub-nodes of its parent (visible or non-visible), -1 without a parent.
		/// </summary>
		public int m_iIndex
		{
			get
			{
				// Without a parent there is no position.
				if (m_oParent == null)
				{
					return -1;
				}
				// The visible list is searched first, then the non-visible one; both count from 0,
				// so the same number can mean either list. With three visible siblings and this
				// node second in the non-visible list, the result is 1; a node in neither list
				// gives -1.
				var iIndex = m_oParent.m_oSubNodes.IndexOf(this);
				return iIndex >= 0 ? iIndex : m_oParent.m_oNonVisibleSubNodes.IndexOf(this);
			}
		}

		public int m_iNoOfSubNodes => m_oSubNodes.Count;

		public int NoOfNonVisibleSubNodes => m_oNonVisibleSubNodes.Count;

		/// <summary>
		/// True either after LoadTreeBranch or while a tree-view node is linked.
		/// </summary>
		public bool IsUILoaded => m_bUiLoaded || LinkedTreeNode != null;

		public ArrayList PropertyList => m_oPropertyValues;

		public List<IConfigurationNode> m_oSubNodes { get; set; }

		public List<IConfigurationNode> m_oNonVisibleSubNodes { get; set; }

		public string UsedRESXfile { get; set; }

		public string NodeText { get; set; }

		public CPropertyModifiers NodeTextModifier { get; set; }

		public bool IncludeNodeInAllValidationChecks { get; set; }

		public bool HideAllChildNodes { get; set; }

		public IConfigurationNode AssignedLine { get; set; }

		public bool Default { get; set; }

		public bool Visible { get; set; }

		public bool DoubleClickAllowed { get; set; }

		public string m_sDialogCaption { get; set; }

		public bool Disposed { get; private set; }

		/// <summary>
		/// Counts each visible sub-node plus its own visible descendants; non-visible lists are
		/// left out. Two children with three visible grandchildren between them give 5.
		/// </summary>
		public int iTotalNoOfVisibleSubNodes => m_oSubNodes.Sum(oNode => 1 + oNode.iTotalNoOfVisibleSubNodes);

		/// <summary>
		/// The account (schema) version the configuration is kept in, from the environment.
		/// </summary>
		public Version AccountVersion => m_oDefaultNode?.m_oEnv?.GetCurrentAccountVersion?.VersionNumber;

		public bool PreventEdit { get; set; }

		public IList<DevicePropertyName> PreventEditExceptionProperties { get; private set; }

		public bool PreventDelete { get; set; }

		public string DisplayNameOverride { get; set; }

		public string DisplayIconKeyOverride { get; set; }

		public string m_sDisplayName { get; set; }

		public Guid InstanceId { get; private set; }

		public string InstanceIdKey => InstanceId.ToString("N");

		public Dictionary<string, string> OverriddenDefaultProperties { get; set; }

		public Dictionary<DeviceNodeName, Dictionary<string, string>> ChildOverriddenDefaultProperties { get; set; }

		public string m_sToolTip { get; set; }

		public bool IsOverCurrentConsumption { get; set; }

		public int UiImageIndex { get; set; }

		public int UiImageOverlayIndex { get; set; }

		/// <summary>
		/// The definition's own list, not a copy; without a definition a new empty list, so every
		/// position is out of range.
		/// </summary>
		private List<string> PropertyNames => m_oDefaultNode?.m_oPropertyNames ?? new List<string>();

		#endregion

		#region property values

		public void ClearSpecialProperties()
		{
			m_oSpecialProperties.Clear();
		}

		/// <summary>
		/// Creates only the lists that are missing, leaving filled ones as they are.
		/// </summary>
		public void CreateSubNodeLists()
		{
			m_oSubNodes ??= new List<IConfigurationNode>();
			m_oNonVisibleSubNodes ??= new List<IConfigurationNode>();
		}

		public List<string> GetPropertyNames()
		{
			// A copy, so callers cannot change the definition's list.
			return new List<string>(PropertyNames);
		}

		public int GetPropertyPosition(string propertyName)
		{
			// Callers in this file treat a negative result as no such property.
			return CDefaultNode.GetPropertyPosition(PropertyNames, propertyName);
		}

		public void SetReadOnly(string sPropertyName, bool bReadOnly)
		{
			// Clearing removes only the node's own mark; a read-only modifier still applies.
			if (bReadOnly)
			{
				m_oReadOnly.Add(sPropertyName);
			}
			else
			{
				m_oReadOnly.Remove(sPropertyName);
			}
		}

		public void ClearAllReadOnlyTags()
		{
			m_oReadOnly.Clear();
		}

		public bool IsReadOnly(string sPropertyName)
		{
			return m_oReadOnly.Contains(sPropertyName) || (GetCustomPropertyModifier(sPropertyName)?.ReadOnly ?? false);
		}

		public bool IsReadOnly(int iPropertyPosition)
		{
			return IsReadOnly(NameAt(iPropertyPosition));
		}

		public bool IsMultipleProperty(string sPropertyName)
		{
			return m_oMultipleValues.ContainsKey(sPropertyName) || (GetCustomPropertyModifier(sPropertyName)?.Multiple ?? false);
		}

		public void ClearMultipleProperties(string sPropertyName)
		{
			m_oMultipleValues.Remove(sPropertyName);
		}

		/// <summary>
		/// Refuses names the definition does not have; the stored list is a copy of the one passed.
		/// </summary>
		public bool SetMultiplePropertyValues(string sPropertyName, ArrayList oMultiplePropertyValues)
		{
			if (GetPropertyPosition(sPropertyName) < 0)
			{
				return false;
			}
			m_oMultipleValues[sPropertyName] = new ArrayList(oMultiplePropertyValues);
			return true;
		}

		public bool SetMultiplePropertyValues(DevicePropertyName property, string[] values)
		{
			return SetMultiplePropertyValues(property.Name, new ArrayList(values));
		}

		/// <summary>
		/// Appends to the caller's list instead of replacing it; when nothing is stored it returns
		/// false and leaves the list untouched.
		/// </summary>
		public bool GetMultiplePropertyValues(string sPropertyName, ArrayList oMultiplePropertyValues)
		{
			if (!m_oMultipleValues.TryGetValue(sPropertyName, out var oValues))
			{
				return false;
			}
			oMultiplePropertyValues.AddRange(oValues);
			return true;
		}

		public string[] GetMultiplePropertyValues(string propertyName)
		{
			// Elements are turned into text, null elements stay null, and a property with no
			// stored list gives an empty array.
			return m_oMultipleValues.TryGetValue(propertyName, out var oValues) ? oValues.Cast<object>().Select(o => o?.ToString()).ToArray() : new string[0];
		}

		public string[] GetMultiplePropertyValues(DevicePropertyName property)
		{
			return GetMultiplePropertyValues(property.Name);
		}

		public bool SetPropertyValue(string PropertyName, string PropertyValue)
		{
			return SetPropertyValue(GetPropertyPosition(PropertyName), PropertyValue);
		}

		public bool SetPropertyValue(int Position, string PropertyValue)
		{
			// Out of range means no such property; nothing is stored.
			if (Position < 0 || Position >= PropertyNames.Count)
			{
				return false;
			}
			// Pads with empty strings. With five names and two stored values, setting position 3
			// adds "" at 2 and 3, then stores the value at 3; position 2 now reads "" instead of
			// falling back to its default.
			while (m_oPropertyValues.Count <= Position)
			{
				m_oPropertyValues.Add(string.Empty);
			}
			// Null is stored as an empty string.
			m_oPropertyValues[Position] = PropertyValue ?? string.Empty;
			return true;
		}

		public void SetPropertyValue(DeviceProperty property)
		{
			SetPropertyValue(property.Name, property.Value);
		}

		public void SetPropertyValue(DevicePropertyName propertyName, string value)
		{
			SetPropertyValue(propertyName.Name, value);
		}

		public bool SetPropertySaveValue(string propertyName, string value)
		{
			// Save values and shown values share one store.
			return SetPropertyValue(propertyName, value);
		}

		public void SetPropertySaveValue(DevicePropertyName propertyName, string value)
		{
			SetPropertyValue(propertyName.Name, value);
		}

		/// <summary>
		/// A value fits the property when the property has no enumeration or the value is one of
		/// its enumeration entries (the stored form, or with bTranslatedValue the shown form).
		/// </summary>
		public bool CanBePropertyValue(int iPropertyIndex, string sPropertyValue, bool bTranslatedValue)
		{
			// Without a modifier (unknown position or none from the definition) the answer is
			// false, even though a property without enumeration would otherwise take any value.
			var oModifier = GetCustomPropertyModifier(iPropertyIndex);
			if (oModifier == null)
			{
				return false;
			}
			if (!oModifier.EnumSpecified)
			{
				return true;
			}
			// Item1 is the stored form and Item2 the shown form of an enumeration entry; the match
			// is exact and case-sensitive.
			return CEnumsTranslater.EnumerateEnumDefinition(oModifier.Enum)
				.Any(oEntry => (bTranslatedValue ? oEntry.Item2 : oEntry.Item1) == sPropertyValue);
		}

		public bool CanBePropertyValue(string sPropertyName, string sPropertyValue, bool bTranslatedValue)
		{
			return CanBePropertyValue(GetPropertyPosition(sPropertyName), sPropertyValue, bTranslatedValue);
		}

		public string GetPropertyDefaultValue(string propertyName)
		{
			// Order of lookup: the node's own overrides, then the parent's overrides for children
			// with this save name, then the definition's raw default, then its shown default, then
			// empty.
			if (OverriddenDefaultProperties != null && OverriddenDefaultProperties.TryGetValue(propertyName, out var sOverridden))
			{
				return sOverridden;
			}
			// The per-child overrides need both a parent and a save name; a detached node skips
			// them.
			if (m_oParent != null && m_sSaveName != null
				&& m_oParent.ChildOverriddenDefaultProperties != null
				&& m_oParent.ChildOverriddenDefaultProperties.TryGetValue(DeviceNodeName.FromString(m_sSaveName), out var oChildDefaults)
				&& oChildDefaults.TryGetValue(propertyName, out var sChildDefault))
			{
				return sChildDefault;
			}
			var oModifier = m_oDefaultNode?.GetDefaultPropertyModifier(propertyName);
			return oModifier?.DefaultRawValue ?? oModifier?.DefaultValue ?? string.Empty;
		}

		public bool SetDefaultProperty(int iPropertyIndex, string sPropertyValueFromXML, bool bIsNetworkPanel)
		{
			// A null value means the attribute was absent and the default applies; an empty string
			// is kept as it is.
			var sValue = sPropertyValueFromXML;
			if (sValue == null)
			{
				sValue = GetPropertyDefaultValue(NameAt(iPropertyIndex));
			}
			return SetPropertyValue(iPropertyIndex, sValue);
		}

		public void PropertiesSetDefaults()
		{
			// Rebuilds the whole value list, dropping any earlier values, with one default per
			// property name.
			m_oPropertyValues = new ArrayList();
			foreach (var sName in PropertyNames)
			{
				m_oPropertyValues.Add(GetPropertyDefaultValue(sName));
			}
			// Only adds disabled names; names already disabled stay so.
			if (m_oDefaultNode?.m_oDisabledProperties != null)
			{
				foreach (var oKey in m_oDefaultNode.m_oDisabledProperties.Keys)
				{
					m_oDisabled.Add(oKey.ToString());
				}
			}
		}

		public string GetPropertyValue(string PropertyName)
		{
			return GetPropertyValue(GetPropertyPosition(PropertyName));
		}

		/// <summary>
		/// The value of the property; "NOT_FOUND" (General.PropertyNotFound) when the node has no such property.
		/// </summary>
		public string GetPropertyValue(int propertyIndex)
		{
			// An unknown name or position gives "NOT_FOUND", never an empty string.
			return NameAt(propertyIndex) == null ? General.PropertyNotFound : ValueAt(propertyIndex);
		}

		private string ValueAt(int propertyIndex)
		{
			// The raw getters hand back "null" unchanged; only this path and the getters built on
			// it turn it into an empty value.
			var sRaw = GetRawAt(propertyIndex);
			// "null" stands for an empty value (see CPropertyModifiers.DefaultRawValue).
			return sRaw == "null" ? string.Empty : sRaw;
		}

		public string GetPropertyValue(DevicePropertyName propertyName)
		{
			return GetPropertyValue(propertyName.Name);
		}

		public string GetPropertyValue(DevicePropertyName propertyName, string fallbackValue)
		{
			// The fallback is used only when the node lacks the property; an existing empty
			// property gives empty.
			return HasProperty(propertyName) ? GetPropertyValue(propertyName) : fallbackValue;
		}

		public string GetPropertyRaw(DevicePropertyName propertyName)
		{
			return GetPropertyRaw(propertyName.Name);
		}

		public string GetPropertyRaw(DevicePropertyName propertyName, string fallbackValue)
		{
			// The raw value, or the fallback when the node lacks the property.
			return HasProperty(propertyName) ? GetPropertyRaw(propertyName.Name) : fallbackValue;
		}

		public string GetPropertyRaw(string propertyName)
		{
			// Gives an empty string, not "NOT_FOUND", for an unknown name.
			return GetRawAt(GetPropertyPosition(propertyName));
		}

		public ArrayList GetProperties()
		{
			// A copy of the stored list; positions past its end are not filled with defaults.
			return new ArrayList(m_oPropertyValues);
		}

		public SortedList GetSpecialProperties()
		{
			// The live list, not a copy.
			return m_oSpecialProperties;
		}

		public int SearchForSpecialProperty(string PropertyName)
		{
			// -1 when the name is absent.
			return m_oSpecialProperties.IndexOfKey(PropertyName);
		}

		public bool SetSpecialProperty(string sPropertyName, string sPropertyValue)
		{
			// Adds or overwrites; the result is true in every case.
			m_oSpecialProperties[sPropertyName] = sPropertyValue;
			return true;
		}

		public void TogglePropertyState(int iPropertyIndex, bool bDisabled, bool bAlwaysSave)
		{
			TogglePropertyState(NameAt(iPropertyIndex), bDisabled, bAlwaysSave);
		}

		/// <summary>
		/// Sets the disabled and always-save marks together; a null name, as an unknown position
		/// gives, changes nothing.
		/// </summary>
		public void TogglePropertyState(string sPropertyName, bool bDisabled, bool bAlwaysSave)
		{
			if (sPropertyName == null)
			{
				return;
			}
			SetDisableStatus(sPropertyName, bDisabled);
			if (bAlwaysSave)
			{
				m_oAlwaysSave.Add(sPropertyName);
			}
			else
			{
				m_oAlwaysSave.Remove(sPropertyName);
			}
		}

		public bool IsDisabled(int iPropertyNumber)
		{
			return IsDisabled(NameAt(iPropertyNumber));
		}

		public bool IsDisabled(string sPropertyName)
		{
			// Reads only the node's set, not the modifier's Disabled flag.
			return sPropertyName != null && m_oDisabled.Contains(sPropertyName);
		}

		public bool IsNeverSaveSet(int iPropertyNumber)
		{
			// Comes from the modifier alone; the node keeps no never-save marks of its own.
			return GetCustomPropertyModifier(iPropertyNumber)?.NeverSave ?? false;
		}

		public bool AlwaysSave(string sPropertyName)
		{
			// True from either the node's mark or the modifier's flag.
			return sPropertyName != null && (m_oAlwaysSave.Contains(sPropertyName) || (GetCustomPropertyModifier(sPropertyName)?.AlwaysSave ?? false));
		}

		public bool AlwaysSave(int iPropertyPosition)
		{
			return AlwaysSave(NameAt(iPropertyPosition));
		}

		public void SetDisableStatus(int iPropertyNumber, bool bDisable)
		{
			SetDisableStatus(NameAt(iPropertyNumber), bDisable);
		}

		public void SetDisableStatus(string sPropertyName, bool bDisable)
		{
			if (sPropertyName == null)
			{
				return;
			}
			if (bDisable)
			{
				m_oDisabled.Add(sPropertyName);
			}
			else
			{
				m_oDisabled.Remove(sPropertyName);
			}
		}

		/// <summary>
		/// Copies the values (and the modifiers of the properties) into the lists.
		/// </summary>
		public void CopyAllProperties(ArrayList oValues, ArrayList oAttributes)
		{
			// One entry per definition name: the raw value with defaults filled in, and a modifier
			// that may be null; a null list is skipped.
			for (int i = 0; i < PropertyNames.Count; i++)
			{
				oValues?.Add(GetRawAt(i));
				oAttributes?.Add(GetCustomPropertyModifier(i));
			}
		}

		public int CompareProperties(string sName, string sCompareWith, bool bIgnoreCase)
		{
			return CompareProperties(GetPropertyPosition(sName), sCompareWith, bIgnoreCase);
		}

		public int CompareProperties(int iPropertyPosition, string sCompareWith, bool bIgnoreCase)
		{
			// Compares the shown value ("null" read as empty) under the current culture; an
			// unknown position compares an empty string.
			return string.Compare(ValueAt(iPropertyPosition), sCompareWith, bIgnoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture);
		}

		public bool IsEqualTo(int iPropertyPosition, string sCurrentValue, string sCompareWith, bool bIgnoreCase)
		{
			// The position is not used; only the two strings are compared.
			return string.Compare(sCurrentValue, sCompareWith, bIgnoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture) == 0;
		}

		public bool IsEqualTo(int iPropertyPosition, string sCompareWith, bool bIgnoreCase)
		{
			return CompareProperties(iPropertyPosition, sCompareWith, bIgnoreCase) == 0;
		}

		public bool IsEqualTo(string sPropertyName, string sCompareWith, bool bIgnoreCase)
		{
			return CompareProperties(sPropertyName, sCompareWith, bIgnoreCase) == 0;
		}

		/// <summary>
		/// Same kind of node with the same property values, leaving out the properties named in oSkip.
		/// </summary>
		public bool IsEqualTo(IConfigurationNode oTargetNode, ArrayList oSkip)
		{
			// Nodes with a different save name are never equal.
			if (oTargetNode == null || oTargetNode.m_sSaveName != m_sSaveName)
			{
				return false;
			}
			// Only this node's property names are walked, comparing raw values; skipping ["Label"]
			// lets two nodes differing only in their label count as equal.
			foreach (var sName in PropertyNames)
			{
				if (oSkip != null && oSkip.Contains(sName))
				{
					continue;
				}
				if (GetPropertyRaw(sName) != oTargetNode.GetPropertyRaw(sName))
				{
					return false;
				}
			}
			return true;
		}

		public CPropertyModifiers GetCustomPropertyModifier(string sPropertyName)
		{
			if (sPropertyName == null)
			{
				return null;
			}
			// The node's own modifier wins over the definition's.
			return m_oCustomModifiers.TryGetValue(sPropertyName, out var oModifier) ? oModifier : m_oDefaultNode?.GetDefaultPropertyModifier(sPropertyName);
		}

		public CPropertyModifiers GetCustomPropertyModifier(int iPosition)
		{
			return GetCustomPropertyModifier(NameAt(iPosition));
		}

		public bool HasProperty(DevicePropertyName propertyName)
		{
			// A null name counts as absent.
			return propertyName != null && GetPropertyPosition(propertyName.Name) >= 0;
		}

		public bool IsPropertyEmpty(DevicePropertyName propertyName)
		{
			// A missing property also counts as empty.
			return string.IsNullOrEmpty(GetPropertyValue(propertyName, string.Empty));
		}

		public bool IsPropertyEmptyOrNonExistent(DevicePropertyName propertyName)
		{
			return !HasProperty(propertyName) || IsPropertyEmpty(propertyName);
		}

		public DeviceProperty GetProperty(DevicePropertyName propertyName)
		{
			// Null when the node lacks the property; otherwise the raw value.
			return HasProperty(propertyName) ? new DeviceProperty(propertyName.Name, GetPropertyRaw(propertyName.Name)) : null;
		}

		public DeviceProperty GetProperty(CPropertyModifiers propertyModifier)
		{
			return new DeviceProperty(propertyModifier.PropertyName, GetPropertyRaw(propertyModifier.PropertyName));
		}

		/// <summary>
		/// The property with its value as it is shown (translated through the enumeration).
		/// </summary>
		public DeviceProperty GetProperty(CPropertyModifiers propertyModifier, CEnumsTranslater enumerationTranslator)
		{
			// Starts from the shown value and, when the property has an enumeration and a
			// translator is given, translates it through TranslateEnums with that enumeration.
			var sValue = ValueAt(GetPropertyPosition(propertyModifier.PropertyName));
			if (propertyModifier.EnumSpecified && enumerationTranslator != null)
			{
				sValue = enumerationTranslator.TranslateEnums(sValue, propertyModifier.Enum, true);
			}
			return new DeviceProperty(propertyModifier.PropertyName, sValue);
		}

		public DeviceProperty[] EnumerateProperties()
		{
			// One entry per definition name, in order, with raw values.
			return PropertyNames.Select((sName, i) => new DeviceProperty(sName, GetRawAt(i))).ToArray();
		}

		public IDictionary<string, DeviceProperty> EnumeratePropertiesAsDictionary()
		{
			// Grouping by name keeps the first entry for a repeated name, which a plain
			// ToDictionary would reject.
			return EnumerateProperties().GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First());
		}

		public IDictionary<string, string> EnumerateDefaultProperties()
		{
			// A copy, so callers cannot change the definition's defaults.
			return m_oDefaultNode?.m_oDefaultProperties != null
				? new Dictionary<string, string>(m_oDefaultNode.m_oDefaultProperties)
				: new Dictionary<string, string>();
		}

		public StandardType? GetPropertyValueAsStandardType(DevicePropertyName propertyName)
		{
			var sValue = GetPropertyValue(propertyName, string.Empty);
			// Empty or missing values give null instead of a StandardType.
			return string.IsNullOrEmpty(sValue) ? (StandardType?)null : new StandardType(sValue);
		}

		public int GetPropertyValueAsInteger(DevicePropertyName propertyName)
		{
			// A missing property passes "NOT_FOUND" to ConvertToInt.
			return CBasicHelperClass.ConvertToInt(GetPropertyValue(propertyName));
		}

		public int GetPropertyValueAsInteger(DevicePropertyName propertyName, int fallbackValue)
		{
			// Parsed under the current culture: "12" gives 12, while "abc" or a missing property
			// ("NOT_FOUND") gives the fallback.
			return int.TryParse(GetPropertyValue(propertyName), out var iValue) ? iValue : fallbackValue;
		}

		public double GetPropertyValueAsDouble(DevicePropertyName propertyName)
		{
			return GetPropertyValueAsDouble(propertyName, 0d);
		}

		public double GetPropertyValueAsDouble(DevicePropertyName propertyName, double fallbackValue)
		{
			// Invariant culture: "1.5" gives 1.5 whatever the user's culture; NumberStyles.Float
			// allows no group separators, so "1,5" gives the fallback.
			return double.TryParse(GetPropertyValue(propertyName), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var dValue) ? dValue : fallbackValue;
		}

		public decimal GetPropertyValueAsDecimal(DevicePropertyName propertyName)
		{
			return GetPropertyValueAsDecimal(propertyName, 0m);
		}

		public decimal GetPropertyValueAsDecimal(DevicePropertyName propertyName, decimal fallbackValue)
		{
			// NumberStyles.Number allows group separators: "1,500.25" gives 1500.25.
			return decimal.TryParse(GetPropertyValue(propertyName), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var dValue) ? dValue : fallbackValue;
		}

		public string GetPropertyValueAsString(DevicePropertyName propertyName)
		{
			return GetPropertyValue(propertyName, string.Empty);
		}

		public string GetPropertyValueAsString(DevicePropertyName propertyName, string fallbackValue)
		{
			return GetPropertyValue(propertyName, fallbackValue);
		}

		public IConfigurationNode WithProperties(IDictionary<DevicePropertyName, string> properties)
		{
			// Names the node lacks are skipped without notice; the node is returned so that calls
			// can be chained.
			foreach (var oPair in properties)
			{
				SetPropertyValue(oPair.Key, oPair.Value);
			}
			return this;
		}

		public IConfigurationNode WithProperty(DevicePropertyName property, string value)
		{
			SetPropertyValue(property, value);
			return this;
		}

		public IConfigurationNode WithPropertiesMultiple(IDictionary<DevicePropertyName, string[]> properties)
		{
			// Names the node lacks are skipped without notice, as SetMultiplePropertyValues
			// refuses them.
			foreach (var oPair in properties)
			{
				SetMultiplePropertyValues(oPair.Key, oPair.Value);
			}
			return this;
		}

		public IConfigurationNode WithPropertyMultiple(DevicePropertyName property, string[] value)
		{
			SetMultiplePropertyValues(property, value);
			return this;
		}

		private string NameAt(int iPosition)
		{
			// Null for a position outside the names; the callers read null as no such property.
			return iPosition >= 0 && iPosition < PropertyNames.Count ? PropertyNames[iPosition] : null;
		}

		private string GetRawAt(int iPosition)
		{
			if (iPosition < 0 || iPosition >= PropertyNames.Count)
			{
				return string.Empty;
			}
			// Past the stored values the default is returned: with four names and two stored
			// values, position 3 gives the default of the fourth name. A null entry reads as
			// empty.
			return iPosition < m_oPropertyValues.Count ? m_oPropertyValues[iPosition]?.ToString() ?? string.Empty : GetPropertyDefaultValue(PropertyNames[iPosition]);
		}

		#endregion

		#region sub-nodes

		public IConfigurationNode GetNonVisibleNode(int iPosition)
		{
			// Null for a position outside the non-visible list.
			return iPosition >= 0 && iPosition < m_oNonVisibleSubNodes.Count ? m_oNonVisibleSubNodes[iPosition] : null;
		}

		public IConfigurationNode GetNonVisibleNode(string sNodeName)
		{
			// The first non-visible child whose definition name matches.
			return m_oNonVisibleSubNodes.FirstOrDefault(oNode => oNode.GetNodeName() == sNodeName);
		}

		public IConfigurationNode GetNonVisibleNode(string sNodeName, string sPropertyNameToCheck, string sEqualTo)
		{
			return m_oNonVisibleSubNodes.FirstOrDefault(oNode => oNode.GetNodeName() == sNodeName && oNode.GetPropertyValue(sPropertyNameToCheck) == sEqualTo);
		}

		public IConfigurationNode GetNonVisibleNodeByType(string sNodeType)
		{
			return m_oNonVisibleSubNodes.FirstOrDefault(oNode => oNode.IsType(sNodeType));
		}

		public IConfigurationNode GetNode(int Position)
		{
			return Position >= 0 && Position < m_oSubNodes.Count ? m_oSubNodes[Position] : null;
		}

		public IConfigurationNode GetNode(string sNodeName, string sPropertyNameToCheck, string sEqualTo)
		{
			return m_oSubNodes.FirstOrDefault(oNode => oNode.GetNodeName() == sNodeName && oNode.GetPropertyValue(sPropertyNameToCheck) == sEqualTo);
		}

		public IConfigurationNode GetNode(string sNodeName)
		{
			return m_oSubNodes.FirstOrDefault(oNode => oNode.GetNodeName() == sNodeName);
		}

		public Tuple<IConfigurationNode, bool>[] GetSubNodesWithVisibility()
		{
			// Visible children first, marked true, then non-visible ones, marked false.
			return m_oSubNodes.Select(oNode => Tuple.Create(oNode, true))
				.Concat(m_oNonVisibleSubNodes.Select(oNode => Tuple.Create(oNode, false))).ToArray();
		}

		public IConfigurationNode GetNodeByType(string sNodeType)
		{
			return m_oSubNodes.FirstOrDefault(oNode => oNode.IsType(sNodeType));
		}

		/// <summary>
		/// The name of the node's definition (the node name of the definitions file).
		/// </summary>
		public string GetNodeName()
		{
			// Falls back to the save name when there is no definition.
			return m_oDefaultNode?.m_sNodeName ?? m_sSaveName;
		}

		public string GetCtnOrDeviceName()
		{
			return m_oDefaultNode?.GetCtnOrDeviceName() ?? m_sDisplayName;
		}

		public bool ContainsNode(string nodeName)
		{
			// Checks direct children in both lists, not deeper descendants.
			return m_oSubNodes.Concat(m_oNonVisibleSubNodes).Any(oNode => oNode.GetNodeName() == nodeName);
		}

		public bool AddNode(IConfigurationNode ObjectToInsert)
		{
			// Visible nodes are appended at the end; -1 for a non-visible node is never used,
			// since the next overload sends it to the non-visible list.
			return AddNode(ObjectToInsert, ObjectToInsert.Visible ? m_oSubNodes.Count : -1);
		}

		public bool AddNode(IConfigurationNode ObjectToInsert, ChildTypeFilter childTypeFilter)
		{
			// With only the SubNode flag, a non-visible node still ends up in the non-visible
			// list, because the position overload sorts by Visible.
			if (childTypeFilter.HasFlag(ChildTypeFilter.Hidden) && !ObjectToInsert.Visible)
			{
				ObjectToInsert.m_oParent = this;
				m_oNonVisibleSubNodes.Add(ObjectToInsert);
				return true;
			}
			return childTypeFilter.HasFlag(ChildTypeFilter.SubNode) && AddNode(ObjectToInsert, m_oSubNodes.Count);
		}

		/// <summary>
		/// Places the node below this one: visible nodes at the position (the end when it is out
		/// of range), non-visible nodes in the non-visible list.
		/// </summary>
		public bool AddNode(IConfigurationNode ObjectToInsert, int PositionToInsertAt)
		{
			if (ObjectToInsert == null)
			{
				return false;
			}
			// The parent is set before sorting, so both lists get it; the node is not taken out of
			// a former parent's lists here.
			ObjectToInsert.m_oParent = this;
			if (!ObjectToInsert.Visible)
			{
				m_oNonVisibleSubNodes.Add(ObjectToInsert);
				return true;
			}
			// Out of range goes to the end: with three sub-nodes, position 7 becomes 3.
			if (PositionToInsertAt < 0 || PositionToInsertAt > m_oSubNodes.Count)
			{
				PositionToInsertAt = m_oSubNodes.Count;
			}
			m_oSubNodes.Insert(PositionToInsertAt, ObjectToInsert);
			return true;
		}

		/// <summary>
		/// Removes the node from the sub-nodes; the result is its former position, -1 when it was not there.
		/// </summary>
		public int DeleteNode(IConfigurationNode oNodeToDelete)
		{
			// The visible list is searched first, then the non-visible one; the result is the
			// position in whichever list held the node.
			var iIndex = m_oSubNodes.IndexOf(oNodeToDelete);
			if (iIndex >= 0)
			{
				m_oSubNodes.RemoveAt(iIndex);
			}
			else
			{
				iIndex = m_oNonVisibleSubNodes.IndexOf(oNodeToDelete);
				if (iIndex >= 0)
				{
					m_oNonVisibleSubNodes.RemoveAt(iIndex);
				}
			}
			if (iIndex >= 0)
			{
				// The parent link is cleared only when the node was found.
				oNodeToDelete.m_oParent = null;
			}
			return iIndex;
		}

		public int DeleteNode(int PositionToDelete)
		{
			// The position counts only visible sub-nodes.
			var oNode = GetNode(PositionToDelete);
			return oNode == null ? -1 : DeleteNode(oNode);
		}

		public int DeleteAllSubNodes_Safe()
		{
			var iCount = 0;
			// Walks a copy because DeleteNode shrinks the list; each node's tree-view node is
			// removed first. Non-visible sub-nodes stay.
			foreach (var oNode in m_oSubNodes.ToArray())
			{
				oNode.ClearUIReference(true);
				DeleteNode(oNode);
				iCount++;
			}
			return iCount;
		}

		public int DeleteAllSubNodes()
		{
			// Clears the parent links and the list but leaves the tree-view nodes and the
			// non-visible list as they are.
			var iCount = m_oSubNodes.Count;
			foreach (var oNode in m_oSubNodes)
			{
				oNode.m_oParent = null;
			}
			m_oSubNodes.Clear();
			return iCount;
		}

		public void GetAllPossibleSubNodes(List<IDefaultConfigurationNode> oSubNodes)
		{
			// The definition fills the caller's list; without one it stays unchanged.
			m_oDefaultNode?.GetAllPossibleSubNodes(this, oSubNodes);
		}

		public bool CanBeSubNode(IDefaultConfigurationNode oDefaultNode)
		{
			return m_oDefaultNode != null && m_oDefaultNode.CanBeSubNode(this, oDefaultNode);
		}

		public int NumberOfPossibleSubNodes()
		{
			return m_oDefaultNode?.NumberOfPossibleSubNodes(this) ?? 0;
		}

		public int GetTotalNoOfSubNodes()
		{
			// Counts both lists, recursively, each sub-node plus its whole branch.
			return m_oSubNodes.Concat(m_oNonVisibleSubNodes).Sum(oNode => 1 + oNode.GetTotalNoOfSubNodes());
		}

		public int CalculateMaxAvailableDescendantDevices()
		{
			// This node's free places plus, recursively, those of its visible sub-nodes.
			return NumberOfPossibleSubNodes() + m_oSubNodes.Sum(oNode => oNode.CalculateMaxAvailableDescendantDevices());
		}

		public bool IsType(DeviceType deviceType)
		{
			return m_oDefaultNode != null && m_oDefaultNode.IsType(deviceType);
		}

		public bool IsType(string sTypeValue)
		{
			return m_oDefaultNode != null && m_oDefaultNode.IsType(sTypeValue);
		}

		/// <summary>
		/// The exported node this node stands for; a plain node stands for itself.
		/// </summary>
		public virtual IConfigurationNode GetLinkedExportedNode()
		{
			// A plain node stands for itself; derived nodes may answer otherwise.
			return this;
		}

		public DeviceMeta GetDeviceMeta()
		{
			return m_oDefaultNode?.GetDeviceMeta();
		}

		#endregion

		#region key/value store of the node

		public bool AddNewKeyValue(object oKey, object oValue)
		{
			// Null keys and keys already present are refused, so a value is never overwritten
			// here.
			if (oKey == null || m_oKeyValues.ContainsKey(oKey))
			{
				return false;
			}
			m_oKeyValues.Add(oKey, oValue);
			return true;
		}

		public bool EditValueOfKey(object oKey, object oNewValue)
		{
			// Only keys already present can be edited.
			if (oKey == null || !m_oKeyValues.ContainsKey(oKey))
			{
				return false;
			}
			m_oKeyValues[oKey] = oNewValue;
			return true;
		}

		public bool RemoveKeyValue(object oKey)
		{
			if (oKey == null || !m_oKeyValues.ContainsKey(oKey))
			{
				return false;
			}
			m_oKeyValues.Remove(oKey);
			return true;
		}

		public bool IsKeyExists(object oKey)
		{
			return oKey != null && m_oKeyValues.ContainsKey(oKey);
		}

		public object GetValueOfKey(object oKey)
		{
			// The Hashtable indexer gives null for an absent key.
			return oKey == null ? null : m_oKeyValues[oKey];
		}

		#endregion

		#region checksums

		/// <summary>
		/// Checksum over the kind of node and the number of its properties and sub-nodes (the
		/// shape of the branch), with ignoreProperties over the kinds only.
		/// </summary>
		public uint CalculateMetaCheckSum(bool ignoreProperties = false)
		{
			// The text is the save name, ":" and the property count, then "/" and each child's
			// checksum, visible children first. A node "Loop" with five properties and children
			// with checksums 11 and 22 gives "Loop:5/11/22"; property values never enter it, but
			// the order of the children does.
			var oText = new StringBuilder(m_sSaveName);
			if (!ignoreProperties)
			{
				oText.Append(':').Append(m_iNoOfProperties);
			}
			foreach (var oNode in m_oSubNodes.Concat(m_oNonVisibleSubNodes))
			{
				oText.Append('/').Append(oNode.CalculateMetaCheckSum(ignoreProperties));
			}
			// Hashed with HashCompute's Crc32 algorithm and read as an unsigned integer.
			return new HashCompute().ComputeHash(Algorithm.Crc32, oText.ToString()).GetUnsignedInteger();
		}

		/// <summary>
		/// Checksum over the kinds and the property names of the branch, with ignoreProperties over the kinds only.
		/// </summary>
		public uint CalculateStructureCheckSum(bool ignoreProperties = false)
		{
			// Like the meta checksum but with the property names: a node "Loop" with names Address
			// and Label gives "Loop[Address,Label]" followed by the children's checksums.
			var oText = new StringBuilder(m_sSaveName);
			if (!ignoreProperties)
			{
				oText.Append('[').Append(string.Join(",", PropertyNames)).Append(']');
			}
			foreach (var oNode in m_oSubNodes.Concat(m_oNonVisibleSubNodes))
			{
				oText.Append('/').Append(oNode.CalculateStructureCheckSum(ignoreProperties));
			}
			return new HashCompute().ComputeHash(Algorithm.Crc32, oText.ToString()).GetUnsignedInteger();
		}

		public ulong CalculateChecksum(Algorithm algorithm, ulong chainChecksum)
		{
			// The chain value's decimal text comes before the content text, so passing one node's
			// result into the next links the checksums.
			var oDigest = new HashCompute().ComputeHash(algorithm, chainChecksum.ToString() + ContentText()).AsBinary();
			var aBytes = new byte[8];
			// Takes at most the first 8 digest bytes; a shorter digest leaves the rest zero.
			// BitConverter reads them in the machine's byte order.
			Array.Copy(oDigest, aBytes, Math.Min(8, oDigest.Length));
			return BitConverter.ToUInt64(aBytes, 0);
		}

		public ulong CalculateChecksum(ulong chainChecksum)
		{
			return CalculateChecksum(Algorithm.Crc32, chainChecksum);
		}

		public ulong CalculateChecksum()
		{
			// Starts a chain at 0.
			return CalculateChecksum(0UL);
		}

		public ComputedHash CalculateContentHash(IHashCompute hashCompute)
		{
			// SHA-256 unless an algorithm is given.
			return CalculateContentHash(hashCompute, Algorithm.Sha256);
		}

		public ComputedHash CalculateContentHash(IHashCompute hashCompute, Algorithm algorithm)
		{
			return hashCompute.ComputeHash(algorithm, ContentText());
		}

		/// <summary>
		/// The kind, the property values and (recursively) the sub-nodes of the branch as text.
		/// </summary>
		private string ContentText()
		{
			var oText = new StringBuilder(m_sSaveName);
			for (int i = 0; i < PropertyNames.Count; i++)
			{
				// Each property adds " name=raw value", with defaults filled in past the stored
				// values, and a multiple property also adds "{a,b}". A node "Loop" with Address 1
				// gives "Loop Address=1".
				oText.Append(' ').Append(PropertyNames[i]).Append('=').Append(GetRawAt(i));
				if (m_oMultipleValues.TryGetValue(PropertyNames[i], out var oValues))
				{
					oText.Append('{').Append(string.Join(",", oValues.Cast<object>())).Append('}');
				}
			}
			// Only sub-nodes that are CTreeNode objects add their text, in parentheses; other
			// IConfigurationNode kinds are left out.
			foreach (var oNode in m_oSubNodes.Concat(m_oNonVisibleSubNodes).OfType<CTreeNode>())
			{
				oText.Append('(').Append(oNode.ContentText()).Append(')');
			}
			return oText.ToString();
		}

		#endregion

		#region user interface

		public void ClearUIReference(bool bRemoveNodes)
		{
			if (LinkedTreeNode != null)
			{
				// Removing the tree-view node also takes its tree-view children along.
				if (bRemoveNodes)
				{
					LinkedTreeNode.Remove();
				}
				// Clearing the Tag drops the tree-view node's reference back to this node.
				LinkedTreeNode.Tag = null;
				LinkedTreeNode = null;
			}
			// Visible sub-nodes are only unlinked, not removed, since their tree-view nodes hang
			// below this one; non-visible nodes are left alone.
			foreach (var oNode in m_oSubNodes)
			{
				oNode.ClearUIReference(false);
			}
			m_bUiLoaded = false;
		}

		public void DumpUI()
		{
			// Same as ClearUIReference with removal.
			ClearUIReference(true);
		}

		/// <summary>
		/// Builds the tree-view nodes of the visible branch below the linked tree-view node.
		/// </summary>
		public bool LoadTreeBranch()
		{
			// Nothing can be built without a tree-view node of this node to hang the branch on.
			if (LinkedTreeNode == null)
			{
				return false;
			}
			foreach (var oNode in m_oSubNodes)
			{
				// Only sub-nodes without a tree-view node get one, with the display name as text
				// and the node in Tag.
				if (oNode.LinkedTreeNode == null)
				{
					var oTreeNode = new TreeNode(oNode.UpdateDisplayName()) { Tag = oNode };
					LinkedTreeNode.Nodes.Add(oTreeNode);
					oNode.LinkedTreeNode = oTreeNode;
				}
				// Runs for linked sub-nodes too, so branches deeper down that lack tree-view nodes
				// are still filled.
				oNode.LoadTreeBranch();
			}
			m_bUiLoaded = true;
			return true;
		}

		public void UpdateDisplay()
		{
			UpdateDisplayName();
			UpdateDisplayIcon();
			// The parent's own flag decides whether the update climbs further.
			if (PropagateDisplayUpdateToParent)
			{
				m_oParent?.UpdateDisplay();
			}
		}

		/// <summary>
		/// The display name: the override, else the default display name, with the parent's name
		/// before it and the label after it where the static switches ask for that.
		/// </summary>
		public string UpdateDisplayName()
		{
			// An empty override falls back to the default name, then to the save name.
			var sName = !string.IsNullOrEmpty(DisplayNameOverride) ? DisplayNameOverride : (DefaultDisplayName ?? m_sSaveName);
			if (ShowNodeInfoInDisplayName && HasProperty(DevicePropertyName.Label) && !IsPropertyEmpty(DevicePropertyName.Label))
			{
				// With default name "Detector" and label "Hall", the name becomes "Detector -
				// Hall".
				sName += " - " + GetPropertyValue(DevicePropertyName.Label);
			}
			if (ShowParentInfoInDisplayName && m_oParent != null)
			{
				// Uses the parent's stored name, so the parent should be updated first; with
				// parent "Loop 1" the name becomes "Loop 1 / Detector - Hall".
				sName = m_oParent.m_sDisplayName + " / " + sName;
			}
			m_sDisplayName = sName;
			if (LinkedTreeNode != null)
			{
				LinkedTreeNode.Text = sName;
			}
			return sName;
		}

		public void UpdateDisplayIcon()
		{
			if (LinkedTreeNode == null)
			{
				return;
			}
			// The override key wins over the definition's icon; with neither, the tree-view node
			// keeps its keys.
			var sKey = DisplayIconKeyOverride ?? m_oDefaultNode?.m_sIconFile;
			if (!string.IsNullOrEmpty(sKey))
			{
				LinkedTreeNode.ImageKey = sKey;
				LinkedTreeNode.SelectedImageKey = sKey;
			}
		}

		public bool RedrawUi()
		{
			if (LinkedTreeNode == null)
			{
				// Without a tree-view node nothing is redrawn and the result is false.
				return false;
			}
			UpdateDisplay();
			UpdateUiImage();
			return true;
		}

		public int UpdateUiImage()
		{
			// A negative index leaves the images unchanged but is still returned.
			if (LinkedTreeNode != null && UiImageIndex >= 0)
			{
				LinkedTreeNode.ImageIndex = UiImageIndex;
				LinkedTreeNode.SelectedImageIndex = UiImageIndex;
			}
			return UiImageIndex;
		}

		#endregion

		#region removal

		/// <summary>
		/// Takes the node and its branch out of the tree.
		/// </summary>
		public void Delete()
		{
			// Children are deleted first, depth-first, from a copy, since each child's
			// DeleteShallow removes it from this node's lists.
			foreach (var oNode in m_oSubNodes.Concat(m_oNonVisibleSubNodes).ToArray())
			{
				oNode.Delete();
			}
			DeleteShallow();
		}

		/// <summary>
		/// Takes the node out of its parent, leaving its branch as it is.
		/// </summary>
		public void DeleteShallow()
		{
			// The tree-view node is removed before the node leaves its parent; sub-nodes keep this
			// node as their parent.
			ClearUIReference(true);
			m_oParent?.DeleteNode(this);
		}

		public virtual void Dispose()
		{
			// A second call does nothing.
			if (Disposed)
			{
				return;
			}
			// Disposes the children first, from a copy of both lists.
			foreach (var oNode in m_oSubNodes.Concat(m_oNonVisibleSubNodes).ToArray())
			{
				oNode.Dispose();
			}
			// Unlinks without removing the tree-view node; the node is not taken out of its
			// parent.
			ClearUIReference(false);
			m_oSubNodes.Clear();
			m_oNonVisibleSubNodes.Clear();
			m_oKeyValues.Clear();
			TransientBag.Clear();
			Disposed = true;
		}

		#endregion

		public bool Equals(IConfigurationNode other)
		{
			// Reference equality: two nodes with the same values are not equal.
			return ReferenceEquals(this, other);
		}

		public override bool Equals(object obj)
		{
			return ReferenceEquals(this, obj);
		}

		public override int GetHashCode()
		{
			// Based on InstanceId, which never changes for an instance, so it stays consistent
			// with the reference equality.
			return InstanceId.GetHashCode();
		}

		public override string ToString()
		{
			// The display name, else the save name, else empty.
			return m_sDisplayName ?? m_sSaveName ?? string.Empty;
		}
	}
}
