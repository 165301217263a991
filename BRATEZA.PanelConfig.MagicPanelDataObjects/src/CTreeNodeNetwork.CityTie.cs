namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	public partial class CTreeNodeNetwork
	{
		/// <summary>
		/// The key of the network in the lists the city tie linking (019) keeps per network: unique
		/// for each network node.
		/// </summary>
		public string NodeNameForKey => InstanceIdKey;
	}
}
