namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// One update/add/delete rule of a node definition, as IDefaultConfigurationNode hands it out.
	/// </summary>
	public class CPropertyHolder_UpAddDel
	{
		public string PropertyName { get; set; }
	}
}
