namespace BRATEZA.PanelConfig.Common.ConfigurationTemplates
{
	/// <summary>
	/// Indicates the type of node eligible for template.
	/// </summary>
	public enum ApplicableFor
	{
		/// <summary>
		/// Indicates not applicable.
		/// </summary>
		NotSpecific	= 0,
		/// <summary>
		/// Indicates only node name is eligible,
		/// </summary>
		NodeNameOnly = 1,
		/// <summary>
		/// Indicates only node type is eligible.
		/// </summary>
		NodeTypeOnly = 2
	}
}
