namespace BRATEZA.PanelConfig.Common
{
	public partial class CBasicHelperClass
	{
		/// <summary>
		/// The node named sNodeName at or above oNode; with no property filter it is found by name alone.
		/// </summary>
		public IConfigurationNode SetSelectedTreeNode(IConfigurationNode oNode, string sNodeName, CPropertyRelated oPropertyRelated)
		{
			return CExtendedHelperClass.SetSelectedTreeNode(oNode, sNodeName, true);
		}
	}
}
