using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using Ixdalin.ST.RPS.CrossCutting.DI;
using DeviceType = BRATEZA.PanelConfig.Common.Domain.Data.DeviceType;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the network and panel nodes (registered under NETWORK and PANEL): the slots the
	/// panel offers its modules, the city tie links of its fire brigade panels and the checksums
	/// stored with a networked configuration.
	/// </summary>
	public class CNetworkPanelDependency : CGenericSIDependency
	{
		public CNetworkPanelDependency(IEnvironment Env) : base(Env)
		{
		}

		/// <summary>
		/// The connectable panels (CONNECTABLE_PANEL) of the other networks that name this network
		/// by its group and node (properties 70066/70067).
		/// </summary>
		public void GetConnectable_PanelNodes(IConfigurationNode oNetwork, System.Collections.ArrayList oConnectablePanels)
		{
			if (oNetwork?.m_oParent == null)
			{
				return;
			}
			var sGroup = m_oEnv.GetResource(70066);
			var sNode = m_oEnv.GetResource(70067);
			var iGroup = (oNetwork as MagicPanelDataObjects.CTreeNodeNetwork)?.NetGroup ?? 0;
			var iNode = (oNetwork as MagicPanelDataObjects.CTreeNodeNetwork)?.NetNode ?? 0;
			foreach (var oOther in oNetwork.m_oParent.m_oSubNodes)
			{
				if (oOther == oNetwork)
				{
					continue;
				}
				var oFound = new List<IConfigurationNode>();
				m_oHelperClass.GetAllOfSpecificName(oFound, oOther, "CONNECTABLE_PANEL", true);
				foreach (var oConnectable in oFound)
				{
					if (CBasicHelperClass.ConvertToInt(oConnectable.GetPropertyValue(sGroup)) == iGroup && CBasicHelperClass.ConvertToInt(oConnectable.GetPropertyValue(sNode)) == iNode)
					{
						oConnectablePanels.Add(oConnectable);
					}
				}
			}
		}

		/// <summary>
		/// The number of module slots of a panel: the limit the account sets for the panel modules
		/// of this panel.
		/// </summary>
		public virtual int GetMaxNoOfModules(IConfigurationNode oPanel)
		{
			return ServiceLocator.GetService<IConfigurationLimitsApi>().NetworkLimitOf(DeviceType.PanelModules, oPanel);
		}

		/// <summary>
		/// Shares the city ties of the network again with the fire brigade panels set to "all
		/// outside lines", and their buttons.
		/// </summary>
		public virtual void UpdateFBFCityTieLinking(IConfigurationNode oNetwork)
		{
			var oCityTies = new List<IConfigurationNode>();
			m_oHelperClass.GetAllOfSpecificName(oCityTies, oNetwork, "CITYTIE", true);
			var oHelper = new CFBFCityTieHelper(m_oEnv);
			foreach (var oCityTie in oCityTies)
			{
				oHelper.CheckAndUpdateCityTie(oCityTie);
			}
		}

		/// <summary>
		/// Stores the checksum of the network's own panel (its sub-tree) in its netLocalCRC property.
		/// </summary>
		public virtual void SetnetLocalCRC(IConfigurationNode oNetwork)
		{
			var oPanel = oNetwork.GetNode("PANEL") ?? oNetwork;
			oNetwork.SetPropertyValue("netLocalCRC", oPanel.CalculateMetaCheckSum().ToString());
		}

		/// <summary>
		/// Stores the checksum of the whole network node in its CRC32 property.
		/// </summary>
		public virtual void SetCRC32(IConfigurationNode oNetwork)
		{
			oNetwork.SetPropertyValue("CRC32", oNetwork.CalculateMetaCheckSum().ToString());
		}
	}

	/// <summary>
	/// The network and panel rules of the panels below 2.1 (and of every version without its own).
	/// </summary>
	public class CNetworkPanelDependency_Panel_2_0 : CNetworkPanelDependency
	{
		public CNetworkPanelDependency_Panel_2_0(IEnvironment Env) : base(Env)
		{
		}
	}

	/// <summary>
	/// The network and panel rules of the panels 2.1.
	/// </summary>
	public class CNetworkPanelDependency_Panel_2_1 : CNetworkPanelDependency_Panel_2_0
	{
		public CNetworkPanelDependency_Panel_2_1(IEnvironment Env) : base(Env)
		{
		}
	}

	/// <summary>
	/// The network and panel rules of the panels from 2.5.
	/// </summary>
	public class CNetworkPanelDependency_Panel_2_5 : CNetworkPanelDependency_Panel_2_1
	{
		public CNetworkPanelDependency_Panel_2_5(IEnvironment Env) : base(Env)
		{
		}
	}
}
