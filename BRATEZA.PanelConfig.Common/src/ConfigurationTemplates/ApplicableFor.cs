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
		NodeTypeOnly = 2,
		/// <summary>
		/// The names the template dialogs use: a template for one kind of node (the node name) or
		/// one that goes wherever its nodes may go.
		/// </summary>
		SPECIFIC_NODE = NodeNameOnly,
		WHEREEVER_POSSIBLE = NotSpecific
	}
}
