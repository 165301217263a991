namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// One auto-increment rule (the value a new node gets from its siblings) of a node definition, as IDefaultConfigurationNode hands it out.
	/// </summary>
	public partial class CPropertyHolder_AutoIncr
	{
		public string PropertyName { get; set; }
	}
}
