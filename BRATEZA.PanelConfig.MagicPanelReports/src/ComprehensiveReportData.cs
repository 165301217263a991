/*
 * Builds the typed dataset that the node-information subreport reads. The constructor creates the
 * NodeInfo and NodeProperty tables, adds them to Tables and exposes them through get-only
 * properties. Callers then fill rows through AddNodeInfoRow and AddNodePropertyRow.
 */
using System.Data;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Data of the node information subreport: the node (NodeInfo) and its properties
	/// (NodeProperty, two name/value pairs a row), joined by the node id.
	/// </summary>
	public class ComprehensiveReportData : DataSet
	{
		public ComprehensiveReportData()
		{
			DataSetName = "ComprehensiveReportData";
			// The properties are get-only, so this constructor is the one place the two tables are
			// created and registered.
			NodeInfo = new NodeInfoDataTable();
			NodeProperty = new NodePropertyDataTable();
			Tables.Add(NodeInfo);
			Tables.Add(NodeProperty);
		}

		public NodeInfoDataTable NodeInfo { get; }

		public NodePropertyDataTable NodeProperty { get; }

		public class NodeInfoDataTable : DataTable
		{
			public NodeInfoDataTable() : base("NodeInfo")
			{
				Columns.Add("NodeName", typeof(string));
				Columns.Add("NodeId", typeof(int));
				Columns.Add("ParentId", typeof(int));
				Columns.Add("NodeIndex", typeof(string));
			}

			public DataRow AddNodeInfoRow(string sNodeName, int iNodeId, int iParentId, string sNodeIndex)
			{
				// Rows.Add takes values in column order, so the arguments must follow the column
				// order above.
				return Rows.Add(sNodeName, iNodeId, iParentId, sNodeIndex);
			}
		}

		public class NodePropertyDataTable : DataTable
		{
			public NodePropertyDataTable() : base("NodeProperty")
			{
				Columns.Add("PropertyName", typeof(string));
				Columns.Add("PropertyValue", typeof(string));
				Columns.Add("PropertyName1", typeof(string));
				Columns.Add("PropertyValue1", typeof(string));
				// NodeId is the only link to NodeInfo, and no relation or constraint is declared,
				// so a property row with an unknown id is still accepted.
				Columns.Add("NodeId", typeof(int));
			}

			public DataRow AddNodePropertyRow(string sPropertyName, string sPropertyValue, string sPropertyName1, string sPropertyValue1, int iNodeId)
			{
				return Rows.Add(sPropertyName, sPropertyValue, sPropertyName1, sPropertyValue1, iNodeId);
			}
		}
	}
}
