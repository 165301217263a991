using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Queries on a configuration file without reading it into the editor (used by
	/// CCFPNodeControl.LoadFromFile).
	/// </summary>
	public class CXMLQuery
	{
		private readonly IEnvironment m_oEnv;

		public CXMLQuery(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>
		/// An element of the name holds the value (as its text) somewhere in the file.
		/// </summary>
		public bool IsValuePresentInXML(string sFileName, string sElementName, string sValue)
		{
			return Load(sFileName)?.GetElementsByTagName(sElementName).Cast<XmlNode>().Any(oNode => oNode.InnerText.Trim() == sValue) == true;
		}

		/// <summary>
		/// The language the configuration was written in: the first value of the panel's language
		/// property (StringEnum.LanguageInUse); empty when the file holds none.
		/// </summary>
		public string GetLanguageID(string sFileName)
		{
			var oNode = Load(sFileName)?.GetElementsByTagName(m_oEnv.GetResource(StringEnum.LanguageInUse)).Cast<XmlNode>().FirstOrDefault();
			return oNode?.InnerText.Trim() ?? string.Empty;
		}

		private static XmlDocument Load(string sFileName)
		{
			if (!File.Exists(sFileName))
			{
				return null;
			}
			var oDocument = new XmlDocument();
			try
			{
				oDocument.Load(sFileName);
			}
			catch (XmlException)
			{
				return null;
			}
			return oDocument;
		}
	}

	/// <summary>
	/// Loads the configuration of a panel from another file into a network node of the open
	/// configuration (used by CCFPNodeControl.LoadFromFile): the network node's
	/// branch is replaced by the branch of the network node read from the file, its tree is built
	/// and the load rules run.
	/// </summary>
	public class CLoadExternalFile
	{
		private readonly IEnvironment m_oEnv;
		private readonly string m_sFileName;
		private readonly CNodeControl m_oNodeControl;

		public CLoadExternalFile(IEnvironment oEnv, string sFileName, CNodeControl oNodeControl)
		{
			m_oEnv = oEnv;
			m_sFileName = sFileName;
			m_oNodeControl = oNodeControl;
		}

		/// <summary>
		/// The file is the default configuration (not one the user picked).
		/// </summary>
		public bool DefaultFileLoaded { get; set; }

		public void UserTriggeredLoad(CTreeNodeNetwork oNetwork, List<IConfigurationNode> oReadNodes)
		{
			var oSource = oReadNodes.FirstOrDefault(oNode => oNode.GetNodeName() == "NETWORK")
				?? oReadNodes.Select(oNode => CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", false)).FirstOrDefault(oNode => oNode != null);
			if (oNetwork == null || oSource == null)
			{
				return;
			}
			m_oNodeControl.DeleteSubNodes(oNetwork);
			foreach (var oSubNode in oSource.m_oSubNodes.ToList())
			{
				oSource.m_oSubNodes.Remove(oSubNode);
				oNetwork.AddNode(oSubNode);
			}
			oNetwork.LoadTreeBranch();
			foreach (var oSubNode in oNetwork.m_oSubNodes)
			{
				RunLoadRules(oSubNode);
			}
			m_oEnv.m_bConfigFileChanged = true;
		}

		private void RunLoadRules(IConfigurationNode oNode)
		{
			foreach (var oSubNode in oNode.m_oSubNodes.ToList())
			{
				RunLoadRules(oSubNode);
			}
			m_oEnv.DependencyManager?.OnLoadFromSavedFile(oNode);
		}
	}

	/// <summary>
	/// After a panel's configuration was loaded: the nodes of the other networks that stand for
	/// this panel (CONNECTABLE_PANEL naming its network by group and node) show its new name.
	/// </summary>
	public class CCrossNetworkConfigurations
	{
		private readonly IEnvironment m_oEnv;

		public CCrossNetworkConfigurations(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		public void CheckAndUpdatePanelNodes(CTreeNodePanel oPanel)
		{
			var oNetwork = oPanel?.NetworkNode as CTreeNodeNetwork;
			if (oNetwork == null)
			{
				return;
			}
			var oConnectables = new System.Collections.ArrayList();
			(m_oEnv.DependencyManager?.GetDependencyObject(oNetwork) as MagicPanelDependency.CNetworkPanelDependency)?.GetConnectable_PanelNodes(oNetwork, oConnectables);
			foreach (IConfigurationNode oConnectable in oConnectables)
			{
				m_oEnv.DependencyManager.UpdateDisplayNameOfNode(oConnectable, oConnectable.LinkedTreeNode);
			}
		}
	}

	/// <summary>
	/// The checks before a configuration goes to the panel (used by the
	/// configuration overview command): the panel's configuration is saved and consistent.
	/// </summary>
	public class CSendRecv
	{
		private readonly IEnvironment m_oEnv;
		private readonly CTreeNodePanel m_oPanel;

		public CSendRecv(IEnvironment oEnv, CTreeNodePanel oPanel)
		{
			m_oEnv = oEnv;
			m_oPanel = oPanel;
		}

		/// <summary>
		/// The configuration may go to the panel: there is a panel and nothing is left unsaved.
		/// </summary>
		public bool IsDownloadPossible()
		{
			return m_oPanel != null && !m_oEnv.m_bConfigFileChanged;
		}

		/// <summary>
		/// The evacuation settings pass the consistency check (the dependency manager's check of the
		/// configuration finds no error).
		/// </summary>
		public bool IsEvacuationSettingValid()
		{
			return m_oEnv.DependencyManager == null || m_oEnv.DependencyManager.PerformConsistencyCheck();
		}
	}
}
