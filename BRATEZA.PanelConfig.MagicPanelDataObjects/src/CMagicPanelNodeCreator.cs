using System;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// Creates the nodes of a panel configuration: the node kinds the rules treat as networks,
	/// panels, LSN modules, printers, counters and exported/imported SIs get their data-object
	/// class, the other SIs (nodes with an SI type) a CExportableSi, every other kind a CTreeNode.
	/// </summary>
	public class CMagicPanelNodeCreator : CNodeCreator
	{
		private static readonly Dictionary<string, Func<IDefaultConfigurationNode, IConfigurationNode>> m_oNodeClasses =
			new Dictionary<string, Func<IDefaultConfigurationNode, IConfigurationNode>>
			{
				{ "NETWORK", oDefault => new CTreeNodeNetwork(oDefault) },
				{ "PANEL", oDefault => new CTreeNodePanel(oDefault) },
				{ "NODES", oDefault => new CTreeNodesNode(oDefault) },
				{ "LSN300_MODULE", oDefault => new CTreeNodeLSNModule(oDefault) },
				{ "LSN1500_MODULE", oDefault => new CTreeNodeLSNModule(oDefault) },
				{ "PRINTER", oDefault => new CTreeNodePrinter(oDefault) },
				{ "COUNTER", oDefault => new CTreeNodeCounter(oDefault) },
				{ "ADMINSTATE_COUNTER", oDefault => new CTreeNodeCounter(oDefault) },
				{ "DEVCOUNTER", oDefault => new CTreeNodeCounter(oDefault) },
				{ "TRIGGER_COUNTER", oDefault => new CTreeNodeCounter(oDefault) },
				{ "CONDITION_COUNTER", oDefault => new CTreeNodeCounter(oDefault) },
				{ "REPLICATED_COUNTER", oDefault => new CTreeNodeExportedCounter(oDefault) },
				{ "USED_COUNTER", oDefault => new CTreeNodeImportedCounter(oDefault) },
				{ "REMOTE_COUNTER", oDefault => new CTreeNodeImportedCounter(oDefault) },
				{ "REPLICATED_SI", oDefault => new CExportedSi(oDefault) },
				{ "USED_SI", oDefault => new CImportedSi(oDefault) },
			};

		public CMagicPanelNodeCreator(IEnvironment oEnv) : base(oEnv)
		{
		}

		public override IConfigurationNode CreateNode(IDefaultConfigurationNode oDefaultNode)
		{
			if (oDefaultNode != null && m_oNodeClasses.TryGetValue(oDefaultNode.m_sNodeName ?? string.Empty, out var oCreate))
			{
				m_oEnv.m_iNoOfNodes++;
				return oCreate(oDefaultNode);
			}
			// Any other node that carries an SI type is an SI, which can be exported to the other
			// panels (CReplicationOfMiscSis links it with its REPLICATED_SI).
			if (oDefaultNode != null && oDefaultNode.m_oPropertyNames.Contains(DevicePropertyName.SiType.Name))
			{
				m_oEnv.m_iNoOfNodes++;
				return new CExportableSi(oDefaultNode);
			}
			return base.CreateNode(oDefaultNode);
		}
	}
}
