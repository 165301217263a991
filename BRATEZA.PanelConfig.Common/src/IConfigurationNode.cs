/*
 * Defines the contract for one node in a configuration tree. A node holds a set of properties
 * addressed by name, by position or by DevicePropertyName. It also holds two sub-node lists, a
 * parent, a link to an IDefaultConfigurationNode and a Windows Forms TreeNode for display. Setters
 * that take a string name or a position report success as bool, while the DevicePropertyName and
 * DeviceProperty setters return void. Typed getters convert values either with or without a
 * fallback. The node can compute checksums and content hashes over itself, and a trait list
 * exposes further capabilities such as power and addressing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using Ixdalin.ST.RPS.CrossCutting.Units;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common {
	/// <summary>
	/// Because of IEquatable, EqualityComparer&lt;IConfigurationNode&gt;.Default uses this Equals.
	/// That means List.Contains, IndexOf and Remove on the sub-node lists, and Dictionary keys of
	/// this type, compare nodes through it, so a GetHashCode consistent with it is needed for
	/// hashed use.
	/// </summary>
	public interface IConfigurationNode : IEquatable<IConfigurationNode> {
		IConfigurationNodeTraitList Traits { get; }

		/// <summary>
		/// Keys are strings and values are untyped, so readers must cast each value back to the
		/// type it was stored as.
		/// </summary>
		Dictionary<string, object> TransientBag { get; }

		bool PropagateDisplayUpdateToParent { get; set; }

		bool VisibleForInteractions { get; set; }

		bool IsVisibleForInteractionsSet { get; }

		string DefaultDisplayName { get; set; }

		bool DisplayNameComputed { get; set; }

		/// <summary>
		/// This is a Windows Forms type inside the common contract; while the TreeNode belongs to a
		/// TreeView, changes to it follow that control's UI-thread rule.
		/// </summary>
		System.Windows.Forms.TreeNode LinkedTreeNode { get; set; }

		int NoOfPossibleSubNodes { get; }

		/// <summary>
		/// This is a settable link to the default node. Its methods take the node or parent as an
		/// explicit argument, which lets one default node answer for many nodes.
		/// </summary>
		IDefaultConfigurationNode m_oDefaultNode { get; set; }

		IConfigurationNode m_oParent { get; set; }

		string m_sSaveName { get; set; }

		byte[] SaveNameBytes { get; }

		int m_iNoOfProperties { get; }

		bool HasIndex { get; }

		int m_iIndex { get; }

		int m_iNoOfSubNodes { get; }

		int NoOfNonVisibleSubNodes { get; }

		bool IsUILoaded { get; }

		/// <summary>
		/// The list is an untyped ArrayList: elements come back as object and must be cast, because
		/// the interface does not fix their type.
		/// </summary>
		ArrayList PropertyList { get; }

		/// <summary>
		/// Both sub-node lists are exposed as mutable and replaceable, so callers can change
		/// membership without going through AddNode or DeleteNode.
		/// </summary>
		List<IConfigurationNode> m_oSubNodes { get; set; }

		List<IConfigurationNode> m_oNonVisibleSubNodes { get; set; }

		string UsedRESXfile { get; set; }

		string NodeText { get; set; }

		CPropertyModifiers NodeTextModifier { get; set; }

		bool IncludeNodeInAllValidationChecks { get; set; }

		bool HideAllChildNodes { get; set; }

		IConfigurationNode AssignedLine { get; set; }

		bool Default { get; set; }

		bool Visible { get; set; }

		bool DoubleClickAllowed { get; set; }

		string m_sDialogCaption { get; set; }

		bool Disposed { get; }

		int iTotalNoOfVisibleSubNodes { get; }

		Version AccountVersion { get; }

		bool PreventEdit { get; set; }

		IList<DevicePropertyName> PreventEditExceptionProperties { get; }

		bool PreventDelete { get; set; }

		string DisplayNameOverride { get; set; }

		string DisplayIconKeyOverride { get; set; }

		string m_sDisplayName { get; set; }

		Guid InstanceId { get; }

		string InstanceIdKey { get; }

		/// <summary>
		/// ignoreProperties defaults to false; C# compiles optional defaults into each call site,
		/// so changing this default requires rebuilding the callers.
		/// </summary>
		uint CalculateMetaCheckSum (bool ignoreProperties = false);

		// For referencing default (for table selection) properties by name
		Dictionary<string, string> OverriddenDefaultProperties { get; set; }

		// Details table selection dependent default properties
		Dictionary<DeviceNodeName, Dictionary<string, string>> ChildOverriddenDefaultProperties { get; set; }

		string m_sToolTip { get; set; }



		#region MEMBER METHODS

		void ClearSpecialProperties ();

		void CreateSubNodeLists ();

		void SetReadOnly (string sPropertyName, bool bReadOnly);

		void ClearAllReadOnlyTags ();

		bool IsReadOnly (string sPropertyName);

		bool IsReadOnly (int iPropertyPosition);

		bool IsMultipleProperty (string sPropertyName);

		List<string> GetPropertyNames ();

		void ClearMultipleProperties (string sPropertyName);

		bool SetMultiplePropertyValues (string sPropertyName, ArrayList oMultiplePropertyValues);

		bool SetMultiplePropertyValues (DevicePropertyName property, string[] values);

		/// <summary>
		/// This overload takes a caller-supplied ArrayList and returns bool, whereas the next two
		/// return a string array instead.
		/// </summary>
		bool GetMultiplePropertyValues (string sPropertyName, ArrayList oMultiplePropertyValues);

		string[] GetMultiplePropertyValues (string propertyName);

		string[] GetMultiplePropertyValues (DevicePropertyName property);

		/// <summary>
		/// The string-name and position setters return bool. The DeviceProperty and
		/// DevicePropertyName overloads below return void, so their callers cannot test success
		/// from the result.
		/// </summary>
		bool SetPropertyValue (
			string PropertyName,
			string PropertyValue);

		bool SetPropertyValue (
			int Position,
			string PropertyValue);

		void SetPropertyValue (
			DeviceProperty property);

		void SetPropertyValue (
			DevicePropertyName propertyName,
			string value);

		bool CanBePropertyValue (
			int iPropertyIndex,
			string sPropertyValue,
			bool bTranslatedValue);

		bool CanBePropertyValue (
			string sPropertyName,
			string sPropertyValue,
			bool bTranslatedValue);

		string GetPropertyDefaultValue (
			string propertyName);

		bool SetDefaultProperty (
			int iPropertyIndex,
			string sPropertyValueFromXML,
			bool bIsNetworkPanel);

		string GetPropertyValue (
			string PropertyName);

		string GetPropertyValue (
			int propertyIndex);

		string GetPropertyValue (
			DevicePropertyName propertyName);

		string GetPropertyValue (
			DevicePropertyName propertyName,
			string fallbackValue);

		int GetPropertyPosition (
			string propertyName);

		ArrayList GetProperties ();

		/// <summary>
		/// Special properties come back as a SortedList, so entries are ordered by key.
		/// </summary>
		SortedList GetSpecialProperties ();

		int SearchForSpecialProperty (
			string PropertyName);

		bool SetSpecialProperty (
			string sPropertyName,
			string sPropertyValue);

		void TogglePropertyState (
			int iPropertyIndex,
			bool bDisabled,
			bool bAlwaysSave);

		void TogglePropertyState (
			string sPropertyName,
			bool bDisabled,
			bool bAlwaysSave);

		IConfigurationNode GetNonVisibleNode (
			int iPosition);

		IConfigurationNode GetNonVisibleNode (
			string sNodeName);

		IConfigurationNode GetNonVisibleNode (
			string sNodeName,
			string sPropertyNameToCheck,
			string sEqualTo
		);

		IConfigurationNode GetNonVisibleNodeByType (
			string sNodeType);

		IConfigurationNode GetNode (
			int Position);

		IConfigurationNode GetNode (
			string sNodeName,
			string sPropertyNameToCheck,
			string sEqualTo
		);

		IConfigurationNode GetNode (
			string sNodeName);

		/// <summary>
		/// The result is an array of tuples, where Item1 is a sub-node and Item2 is a bool flag for
		/// that node.
		/// </summary>
		Tuple<IConfigurationNode, bool>[] GetSubNodesWithVisibility ();

		IConfigurationNode GetNodeByType (
			string sNodeType);

		string GetNodeName ();

		string GetCtnOrDeviceName ();

		/// <summary>
		/// All three AddNode overloads report their outcome as bool, whereas both DeleteNode
		/// overloads return an int.
		/// </summary>
		bool AddNode (
			IConfigurationNode ObjectToInsert);

		bool AddNode (
			IConfigurationNode ObjectToInsert,
			ChildTypeFilter childTypeFilter);

		bool AddNode (
			IConfigurationNode ObjectToInsert,
			int PositionToInsertAt);

		int DeleteNode (
			IConfigurationNode oNodeToDelete);

		int DeleteNode (
			int PositionToDelete);

		void ClearUIReference (
			bool bRemoveNodes);

		void DumpUI ();

		int DeleteAllSubNodes_Safe ();

		int DeleteAllSubNodes ();

		void GetAllPossibleSubNodes (
			List<IDefaultConfigurationNode> oSubNodes);

		bool CanBeSubNode (
			IDefaultConfigurationNode oDefaultNode);

		int NumberOfPossibleSubNodes ();

		bool IsDisabled (
			int iPropertyNumber);

		bool IsDisabled (
			string sPropertyName);

		bool IsNeverSaveSet (
			int iPropertyNumber);

		bool AlwaysSave (
			string sPropertyName);

		bool AlwaysSave (
			int iPropertyPosition);

		void SetDisableStatus (
			int iPropertyNumber,
			bool bDisable);

		void SetDisableStatus (
			string sPropertyName,
			bool bDisable);

		void CopyAllProperties (
			ArrayList oValues,
			ArrayList oAttributes);

		int CompareProperties (
			string sName,
			string sCompareWith,
			bool bIgnoreCase);

		int CompareProperties (
			int iPropertyPosition,
			string sCompareWith,
			bool bIgnoreCase);

		bool IsEqualTo (
			int iPropertyPosition,
			string sCurrentValue,
			string sCompareWith,
			bool bIgnoreCase);

		bool IsEqualTo (
			int iPropertyPosition,
			string sCompareWith,
			bool bIgnoreCase);

		bool IsEqualTo (
			string sPropertyName,
			string sCompareWith,
			bool bIgnoreCase);

		bool IsEqualTo (
			IConfigurationNode oTargetNode,
			ArrayList oSkip);

		/// <summary>
		/// Dispose is declared directly rather than through IDisposable, so a using statement
		/// cannot take an IConfigurationNode reference and callers must call Dispose themselves.
		/// </summary>
		void Dispose ();

		string ToString ();

		/// <summary>
		/// These are object-keyed store operations, and the add, edit and remove calls each return
		/// bool.
		/// </summary>
		bool AddNewKeyValue (
			object oKey,
			object oValue);

		bool EditValueOfKey (
			object oKey,
			object oNewValue);

		bool RemoveKeyValue (
			object oKey);

		bool IsKeyExists (
			object oKey);

		object GetValueOfKey (
			object oKey);

		CPropertyModifiers GetCustomPropertyModifier (
			string sPropertyName);

		CPropertyModifiers GetCustomPropertyModifier (
			int iPosition);

		int GetTotalNoOfSubNodes ();

		bool IsType (DeviceType deviceType);

		bool IsType (string sTypeValue);

		IConfigurationNode GetLinkedExportedNode ();

		string GetPropertyRaw (DevicePropertyName propertyName);

		string GetPropertyRaw (DevicePropertyName propertyName, string fallbackValue);

		string GetPropertyRaw (string propertyName);

		bool ContainsNode (string nodeName);

		DeviceMeta GetDeviceMeta ();

		/// <summary>
		/// There are three overloads: one with an Algorithm and a ulong chainChecksum, one with the
		/// ulong alone, and one with neither. All return ulong, unlike the uint meta and structure
		/// checksums.
		/// </summary>
		ulong CalculateChecksum (Algorithm algorithm, ulong chainChecksum);

		ulong CalculateChecksum (ulong chainChecksum);

		ulong CalculateChecksum ();

		int CalculateMaxAvailableDescendantDevices ();

		void UpdateDisplay ();

		string UpdateDisplayName ();

		void UpdateDisplayIcon ();

		bool LoadTreeBranch ();

		void Delete ();

		void DeleteShallow ();

		/// <summary>
		/// The same optional-parameter rule applies as for CalculateMetaCheckSum: the default false
		/// is compiled into each caller.
		/// </summary>
		uint CalculateStructureCheckSum (bool ignoreProperties = false);

		/// <summary>
		/// This takes an IHashCompute and returns a ComputedHash rather than a plain number; the
		/// second overload also takes an Algorithm.
		/// </summary>
		ComputedHash CalculateContentHash (IHashCompute hashCompute);

		ComputedHash CalculateContentHash (IHashCompute hashCompute, Algorithm algorithm);

		DeviceProperty GetProperty (DevicePropertyName propertyName);

		DeviceProperty GetProperty (CPropertyModifiers propertyModifier);

		DeviceProperty GetProperty (CPropertyModifiers propertyModifier, CEnumsTranslater enumerationTranslator);

		DeviceProperty[] EnumerateProperties ();

		IDictionary<string, DeviceProperty> EnumeratePropertiesAsDictionary ();

		/// <summary>
		/// The result is nullable, so callers must handle the case where no StandardType is
		/// returned.
		/// </summary>
		StandardType? GetPropertyValueAsStandardType (DevicePropertyName propertyName);

		/// <summary>
		/// The typed getters come in pairs, one with a fallback argument and one without, for int,
		/// double, decimal and string.
		/// </summary>
		int GetPropertyValueAsInteger (DevicePropertyName propertyName);

		int GetPropertyValueAsInteger (DevicePropertyName propertyName, int fallbackValue);

		double GetPropertyValueAsDouble (DevicePropertyName propertyName);

		double GetPropertyValueAsDouble (DevicePropertyName propertyName, double fallbackValue);

		decimal GetPropertyValueAsDecimal (DevicePropertyName propertyName);

		decimal GetPropertyValueAsDecimal (DevicePropertyName propertyName, decimal fallbackValue);

		string GetPropertyValueAsString (DevicePropertyName propertyName);

		string GetPropertyValueAsString (DevicePropertyName propertyName, string fallbackValue);

		bool HasProperty (DevicePropertyName propertyName);

		bool IsPropertyEmpty (DevicePropertyName propertyName);

		bool IsPropertyEmptyOrNonExistent (DevicePropertyName propertyName);

		IDictionary<string, string> EnumerateDefaultProperties ();

		/// <summary>
		/// The With methods return IConfigurationNode, so calls can be chained, e.g.
		/// node.WithProperty(a, "1").WithProperty(b, "2").
		/// </summary>
		IConfigurationNode WithProperties (IDictionary<DevicePropertyName, string> properties);

		IConfigurationNode WithProperty (DevicePropertyName property, string value);

		IConfigurationNode WithPropertiesMultiple (IDictionary<DevicePropertyName, string[]> properties);

		IConfigurationNode WithPropertyMultiple (DevicePropertyName property, string[] value);

		void PropertiesSetDefaults ();

		/// <summary>
		/// The string overload returns bool, while the DevicePropertyName overload returns void.
		/// </summary>
		bool SetPropertySaveValue (string propertyName, string value);

		void SetPropertySaveValue (DevicePropertyName propertyName, string value);

		#endregion

		#region UI RELATED

		bool RedrawUi ();

		#region STATUS OVERLAY - MONITORING DISPLAY

		bool IsOverCurrentConsumption { get; set; }

		int UiImageIndex { get; set; }

		int UiImageOverlayIndex { get; set; }

		int UpdateUiImage ();

		#endregion

		#endregion
	}
}
