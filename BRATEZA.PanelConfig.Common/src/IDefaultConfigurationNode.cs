/*
 * Describes a node definition: property defaults and modifiers, sub-node definitions, accepted
 * parents, type values and device metadata. Many queries take an IConfigurationNode as
 * oCurrentParent or oNodeInQuestion, so one definition answers for whichever concrete node is
 * passed. IConfigurationNode has matching overloads that leave out that argument. Definitions can
 * be cloned, and execution for individual properties can be suppressed and queried by name.
 */
using System.Collections;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common {
	public interface IDefaultConfigurationNode {
		/// <summary>
		/// Clone returns object, so callers must cast the copy back to IDefaultConfigurationNode.
		/// </summary>
		object Clone ();

		// Public Members

		IEnvironment m_oEnv { get; set; }

		IDefaultConfigurationNode CopiedFrom { get; }

		int NoOfMultipleLevelProperties { get; }

		int NoOfCompProperties { get; }

		int NoOfAutoIncrProperties { get; }

		int NoOfUpDelAddProperties { get; }

		int NoOfSubNodes { get; }

		bool DoNotProcessConditionalAdd { get; set; }

		bool Visible { get; set; }

		string NodeText { get; set; }

		CPropertyModifiers NodeTextModifier { get; set; }

		CDependencyManager DependencyManagerObject { get; }

		bool IsUserAddPossible { get; set; }

		bool HideAllChildNodes { get; }

		bool IncludeNodeInAllValidationChecks { get; }

		Dictionary<string, CLSNDevice> LSNDevices { get; set; }

		ITranslation Translation { get; }

		// Public Memeber variables

		string m_sNodeName { get; set; }
		/// <summary>
		/// A SortedList throws on Add for a null or duplicate key and keeps its entries ordered by
		/// key; the same holds for m_oDisabledProperties.
		/// </summary>
		SortedList m_oSpecialProperties { get; set; }
		List<string> m_oPropertyNames { get; set; }
		string m_sIconFile { get; set; }
		ArrayList m_oCopies { get; set; }
		string m_sDefaultDisplayName { get; set; }
		int m_iInsertMode { get; set; }
		/// <summary>
		/// Dictionary.Add throws on a duplicate key, while assigning through the indexer overwrites
		/// the existing value.
		/// </summary>
		Dictionary<string, string> m_oDefaultProperties { get; set; }
		ArrayList m_oProperties { get; set; }
		string m_sDefaultSaveName { get; set; }
		string m_sDefaultDialogCaption { get; set; }
		ArrayList m_oSecuritySetting { get; set; }
		string m_sParentNode { get; set; }
		bool m_bEnabled { get; set; }
		bool m_bToSave { get; set; }
		string m_sCopyDisabledPropertiesTo { get; set; }
		SortedList m_oDisabledProperties { get; set; }
		string m_sActualParent { get; set; }
		IEnumerable<IDefaultConfigurationNode> PossibleChildren { get; }

		DeviceMeta Meta { get; }


		// Member Methods

		DeviceMeta GetDeviceMeta ();

		string GetDisplayNameFromMeta (string fallbackDisplayName);

		string GetCtnOrDeviceName ();

		void SetParent (IDefaultConfigurationNode oParent);

		bool CanBeParent (IDefaultConfigurationNode oParent);

		bool CanBeParent (string sParent);

		void Init (
			bool bCallSetInitialState);

		bool GetInitialState (
			int iPropertyNumber);

		void SetInitialState (
			int iPropertyNumber,
			bool bDisabled);

		void SetInitialState (
			string sPropertyName,
			bool bDisabled);

		/// <summary>
		/// This has the IComparer.Compare shape, but the interface does not extend IComparer, so an
		/// instance cannot be passed where an IComparer is expected without a wrapper.
		/// </summary>
		int Compare (
			object x,
			object y);

		IDefaultConfigurationNode GetDefaultNode (
			string sKey);

		int GetNumberOfProperties ();

		bool HasProperty (DevicePropertyName propertyName);

		// For LSN and deviceType
		bool HasLsnDevices ();

		// Setting default properties

		bool SetDefaultPropertyValue (DevicePropertyName propertyName, string value);

		string GetProperty (
			string sKey);

		CPropertyHolder_Compute GetComputationProperty (int iPosition);

		CPropertyHolder_AutoIncr GetAutoIncrProperty (int iPosition);

		CPropertyHolder_AutoIncr GetAutoIncrProperty (string sKey);

		CPropertyHolder_UpAddDel GetUpAddDelProperty (int iPosition);

		CPropertyHolder_AutoIncr SetAutoIncrProperty (
			string sKey);

		void AddDefaultNodeProperty (
			string sKey,
			string sValue);

		string[] GetAllTypes ();

		DeviceType[] GetTypes ();

		string GetType (
			string sTypeVariable);

		bool IsType (string sTypeValue);

		bool IsType (DeviceType deviceType);

		void SupressExecution (
			string sProperty);

		void ClearSurpressedProperties ();

		bool IsExecutionPermitted (
			string sProperty);

		void AddSubNode (
			IDefaultConfigurationNode oNewSubNode);

		void AddSubNode (
			IDefaultConfigurationNode oNewSubNode,
			int iPosition);

		void RemoveSubNode (
			IDefaultConfigurationNode oNewSubNode);

		void RemoveSubNode (
			int iPosition);

		/// <summary>
		/// These sub-node queries take the current parent node, so their answers can depend on that
		/// node and not only on this definition.
		/// </summary>
		int NumberOfPossibleSubNodes (
			IConfigurationNode oCurrentParent);

		void GetConditionalSubNodes (
			IConfigurationNode oCurrentParent,
			List<IDefaultConfigurationNode> oSubNodes);

		void GetAllPossibleSubNodes (
			IConfigurationNode oCurrentParent,
			List<IDefaultConfigurationNode> oSubNodes);

		bool CanBeSubNode (
			IConfigurationNode oCurrentParent,
			IDefaultConfigurationNode oDefaultNode);

		IDefaultConfigurationNode GetSubNode (
			IConfigurationNode oCurrentParent,
			int iPosition);

		void GetAllProperties (
			ArrayList oDefaultValues,
			ArrayList oAttributeList);

		void AddProperty (
			CPropertyModifiers oPropertyModifiers);

		void AddProperties (
			ArrayList oModifiers,
			bool bClearOldValues);

		CPropertyModifiers GetDefaultPropertyModifier (
			string sPropertyName);

		CPropertyModifiers GetDefaultPropertyModifier (
			int iPropertyIndex);

		/// <summary>
		/// These comparison overloads mirror IConfigurationNode's but take the node in question as
		/// the first argument. CompareProperties returns int and IsEqualTo returns bool.
		/// </summary>
		int CompareProperties (
			IConfigurationNode oNodeInQuestion,
			string sName,
			string sCompareWith,
			bool bIgnoreCase);

		int CompareProperties (
			IConfigurationNode oNodeInQuestion,
			int iPropertyPosition,
			string sCurrentValue,
			string sCompareWith,
			bool bIgnoreCase);

		int CompareProperties (
			IConfigurationNode oNodeInQuestion,
			int iPropertyPosition,
			string sCompareWith,
			bool bIgnoreCase);

		bool IsEqualTo (
			IConfigurationNode oNodeInQuestion,
			int iPropertyPosition,
			string sCurrentValue,
			string sCompareWith,
			bool bIgnoreCase);

		bool IsEqualTo (
			IConfigurationNode oNodeInQuestion,
			int iPropertyPosition,
			string sCompareWith,
			bool bIgnoreCase);

		bool IsEqualTo (
			IConfigurationNode oNodeInQuestion,
			string sPropertyName,
			string sCompareWith,
			bool bIgnoreCase);

		// Overriden methods

		string ToString ();

		/// <summary>
		/// As with IConfigurationNode, Dispose is declared without IDisposable, so using statements
		/// cannot be applied to this type.
		/// </summary>
		void Dispose ();

		// UI ------------------------------

		bool IsEnabledForParent (IConfigurationNode parentTreeNode);

		/// <summary>
		/// This overload also returns a reason string through its out parameter, alongside the bool
		/// answer.
		/// </summary>
		bool IsEnabledForParent (IConfigurationNode parentTreeNode, out string reason);

		bool IsImproved ();
	}
}
