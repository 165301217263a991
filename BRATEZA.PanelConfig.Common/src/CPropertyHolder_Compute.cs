namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// One computation rule (a value computed from other properties) of a node definition, as IDefaultConfigurationNode hands it out.
	/// </summary>
	public class CPropertyHolder_Compute
	{
		public string PropertyName { get; set; }
	}
}
