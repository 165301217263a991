using System.Collections;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The mapping of voice sounders: a panel with voice sounders (FULLEON_STANDALONE_V) holds one
	/// node of their speech-text mappings (VOICE_SOUNDER_SPEECHTEXT_MAPPINGS), made with the first
	/// voice sounder and dropped with the last.
	/// </summary>
	public class CVoiceSounderMappingRelated
	{
		private const string VoiceSounder = "FULLEON_STANDALONE_V";

		private readonly IEnvironment m_oEnv;

		public CVoiceSounderMappingRelated(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>
		/// Adds the mappings node to the panel of the voice sounder when the panel has none.
		/// </summary>
		public void CreateVoiceSounderMapping(IConfigurationNode oVoiceSounder)
		{
			var oPanel = CExtendedHelperClass.SetSelectedTreeNode(oVoiceSounder, "PANEL", true);
			if (oPanel == null || FindMappings(oPanel) != null
				|| !m_oEnv.m_oDefaultNodesTable.TryGetValue(CMagicPanelNodeNames.VoiceSounderMapping, out var oDefaultNode))
			{
				return;
			}
			var oParent = FindParentFor(oPanel, oDefaultNode);
			if (oParent != null)
			{
				(m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition)?.AddNodes(oParent, oParent.LinkedTreeNode, oDefaultNode, 1);
			}
		}

		/// <summary>
		/// Drops the mappings node of the panel when the voice sounder going is its last one.
		/// </summary>
		public void CheckAndDeleteVoiceSounderMapping(IConfigurationNode oVoiceSounder)
		{
			var oPanel = CExtendedHelperClass.SetSelectedTreeNode(oVoiceSounder, "PANEL", true);
			var oMappings = oPanel == null ? null : FindMappings(oPanel);
			if (oMappings == null)
			{
				return;
			}
			var oSounders = new ArrayList();
			CBasicHelperClass.Instance.GetAllOfSpecificName(oSounders, oPanel, VoiceSounder, true);
			if (oSounders.Cast<IConfigurationNode>().All(oSounder => oSounder == oVoiceSounder))
			{
				(m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion)?.ForcedDeleteNode(oMappings, oMappings.LinkedTreeNode);
			}
		}

		private static IConfigurationNode FindMappings(IConfigurationNode oPanel)
		{
			return CExtendedHelperClass.SetSelectedTreeNode(oPanel, CMagicPanelNodeNames.VoiceSounderMapping, false);
		}

		private static IConfigurationNode FindParentFor(IConfigurationNode oPanel, IDefaultConfigurationNode oDefaultNode)
		{
			var oQueue = new System.Collections.Generic.Queue<IConfigurationNode>();
			oQueue.Enqueue(oPanel);
			while (oQueue.Count > 0)
			{
				var oNode = oQueue.Dequeue();
				if (oDefaultNode.CanBeParent(oNode.GetNodeName()))
				{
					return oNode;
				}
				oNode.m_oSubNodes.ForEach(oQueue.Enqueue);
			}
			return null;
		}
	}
}
