using System.Collections;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The fields the rules of the parts share: the node helpers, the translator of the SI types,
	/// the dependency manager, the addition and deletion objects (each taken from the environment
	/// until a rule sets its own), and the flags a rule sets while it runs one of its operations.
	/// </summary>
	public partial class CNodeDependency
	{
		private CExtendedHelperClass m_oHelper;
		private ISiTypeTranslator m_oSiTypes;
		private CDependencyManager m_oManager;
		private CAddition m_oAdditionObject;
		private CDeletion m_oDeletionObject;

		protected CExtendedHelperClass m_oHelperClass
		{
			get => m_oHelper ??= m_oExtdHelperClass;
			set => m_oHelper = value;
		}

		protected ISiTypeTranslator m_oEnumList
		{
			get => m_oSiTypes ?? m_oEnv?.GetObject(CEnvironmentClassKeys.SiTypes) as ISiTypeTranslator;
			set => m_oSiTypes = value;
		}

		protected CDependencyManager m_oDependencyManager
		{
			get => m_oManager ?? DependencyManager;
			set => m_oManager = value;
		}

		protected CAddition m_oAddition
		{
			get => m_oAdditionObject ?? Addition;
			set => m_oAdditionObject = value;
		}

		protected CDeletion m_oDeletion
		{
			get => m_oDeletionObject ?? Deletion;
			set => m_oDeletionObject = value;
		}

		/// <summary>
		/// The display names of the properties of the node dialog, by property name.
		/// </summary>
		protected Hashtable m_oDisplayNamePropertyNameMapping = new Hashtable();

		/// <summary>
		/// Set while a rule changes nodes itself, so that the rules it sets off do not run again.
		/// </summary>
		protected bool m_bNoNeedToCheckDependency;

		protected bool m_bNoNeedToUpdateDisplayNameOfNode;

		protected bool m_bIncludeNonVisibleNodesInChecks
		{
			get => IncludeNonVisibleNodesInChecks;
			set => IncludeNonVisibleNodesInChecks = value;
		}

		/// <summary>
		/// Set while many nodes change at once, so that the rules leave the tree view's
		/// BeginUpdate/EndUpdate to the caller.
		/// </summary>
		public static bool SurpressBeginEndUpdateCalls { get; set; }

		protected IBaseFrmPanelView PanelView => m_oEnv?.GetObject(CEnvironmentClassKeys.PanelViewKey) as IBaseFrmPanelView;

		/// <summary>
		/// The number of sub-nodes of the node, with bIncludeNonVisible its hidden ones too.
		/// </summary>
		protected int GetChildNodeCount(IConfigurationNode oNode, bool bIncludeNonVisible)
		{
			return oNode.m_iNoOfSubNodes + (bIncludeNonVisible ? oNode.NoOfNonVisibleSubNodes : 0);
		}
	}
}
