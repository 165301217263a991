/*
 * Answers whether a NAC group has sounders or strobes of a given family in the configuration. It
 * can start from a group number, searched over every root of the environment, or from a group
 * node, searched within its own top-level tree. Each public check only picks one of the static
 * name arrays and hands it to one of two private entry points. Both entry points end in
 * HasSounderOfGroup, a search by property value through the shared Instance, which is created on
 * first use and then reused.
 */
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The helpers of the panel rules on top of the general node helpers.
	/// </summary>
	public partial class CMagicPanelSpecificHelperClass : CExtendedHelperClass
	{
		private static CMagicPanelSpecificHelperClass m_oInstance;

		/// <summary>
		/// The static searches also go through this property, so whichever check runs first creates
		/// the one shared helper.
		/// </summary>
		public static new CMagicPanelSpecificHelperClass Instance => m_oInstance ??= new CMagicPanelSpecificHelperClass();

		/// <summary>
		/// These are the node kinds handed to the search; a Fulleon check succeeds when a sounder
		/// of any of these five kinds matches.
		/// </summary>
		private static readonly string[] FulleonSounders =
		{
			DeviceNodeName.FulleonBase.ToString(), DeviceNodeName.FulleonBaseU.ToString(), DeviceNodeName.FulleonStandalone.ToString(),
			DeviceNodeName.FulleonStandaloneU.ToString(), DeviceNodeName.FulleonStandaloneV.ToString()
		};

		private static readonly string[] FulleonStandaloneVSounders = { DeviceNodeName.FulleonStandaloneV.ToString() };

		private static readonly string[] Mss40xSounders = { DeviceNodeName.Mss400.ToString(), DeviceNodeName.Mss401.ToString() };

		private static readonly string[] Fnx425USounders = { DeviceNodeName.Fnx425USounder.ToString() };

		private static readonly string[] Fnx425UStrobes = { DeviceNodeName.Fnx425UStrobe.ToString() };

		#region NAC groups and the sounders in them

		// A sounder belongs to the NAC group whose number it carries as its SI number (its SI
		// type is the NAC's). A group is "related with" a kind of sounder when one of the
		// sounders of that kind in the configuration belongs to it.

		public bool IsGroupRelatedWithFulleonSounder(int iGroup, IEnvironment oEnv) => IsGroupRelatedWith(iGroup, oEnv, FulleonSounders);

		public bool IsGroupRelatedWithFulleonStandaloneVSounder(int iGroup, IEnvironment oEnv) => IsGroupRelatedWith(iGroup, oEnv, FulleonStandaloneVSounders);

		public bool IsGroupRelatedWithMSS40xSounder(int iGroup, IEnvironment oEnv) => IsGroupRelatedWith(iGroup, oEnv, Mss40xSounders);

		public static bool IsNodeNacGroupRelatedWithFulleonSounder(IConfigurationNode oNacGroup) => IsNodeNacGroupRelatedWith(oNacGroup, FulleonSounders);

		public static bool IsNodeNacGroupRelatedWithFulleonStandaloneVSounder(IConfigurationNode oNacGroup) => IsNodeNacGroupRelatedWith(oNacGroup, FulleonStandaloneVSounders);

		public bool IsNodeNacGroupRelatedWithMSS40xSounder(IConfigurationNode oNacGroup) => IsNodeNacGroupRelatedWith(oNacGroup, Mss40xSounders);

		public static bool IsNodeNacGroupRelatedWithFnx425USounder(IConfigurationNode oNacGroup) => IsNodeNacGroupRelatedWith(oNacGroup, Fnx425USounders);

		public static bool IsNodeNacGroupRelatedWithFnx425UStrobe(IConfigurationNode oNacGroup) => IsNodeNacGroupRelatedWith(oNacGroup, Fnx425UStrobes);

		private static bool IsGroupRelatedWith(int iGroup, IEnvironment oEnv, string[] sSounders)
		{
			// A null environment gives false. The group number becomes its decimal text so it can
			// be matched against the stored SiNumber value: group 3 is searched as "3". Each root
			// is searched in turn until one has a match.
			return oEnv != null && oEnv.m_oSubNodes.Any(oRoot => HasSounderOfGroup(oRoot, iGroup.ToString(), sSounders));
		}

		private static bool IsNodeNacGroupRelatedWith(IConfigurationNode oNacGroup, string[] sSounders)
		{
			if (oNacGroup == null)
			{
				return false;
			}
			// Climbs to the top of the group's tree so the search covers the whole configuration
			// holding the group, not just the group's own sub-nodes.
			var oRoot = oNacGroup;
			while (oRoot.m_oParent != null)
			{
				oRoot = oRoot.m_oParent;
			}
			// Unlike the number-based path, the group's SiNumber is passed on as the stored text,
			// without parsing.
			return HasSounderOfGroup(oRoot, oNacGroup.GetPropertyValue(DevicePropertyName.SiNumber), sSounders);
		}

		private static bool HasSounderOfGroup(IConfigurationNode oRoot, string sGroup, string[] sSounders)
		{
			var oFound = new System.Collections.ArrayList();
			// The matches are collected only to be counted. The property-name and value arrays
			// pair up by index, so this search has the single SiNumber condition.
			Instance.SearchForNode(true, true, false, sSounders, oFound, oRoot,
				new string[] { DevicePropertyName.SiNumber }, new[] { sGroup });
			return oFound.Count > 0;
		}

		#endregion
	}
}
