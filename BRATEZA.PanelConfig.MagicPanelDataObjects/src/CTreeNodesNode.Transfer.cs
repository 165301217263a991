namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// Link state kept on the NODES node by the panel link's node state reports.
	/// </summary>
	public partial class CTreeNodesNode
	{
		/// <summary>No panel of the network answered the last node state report</summary>
		public bool Disconnect { get; set; }
	}
}
