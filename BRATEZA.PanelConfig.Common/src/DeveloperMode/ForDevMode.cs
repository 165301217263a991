namespace BRATEZA.PanelConfig.Common.DeveloperMode
{
	/// <summary>
	/// Should it delete nodes created by third party.
	/// </summary>
	public enum ForDevMode
	{
		/// <summary>
		/// For non-dev operations
		/// </summary>
		NoDeveloperOperation	= 0,
		/// <summary>
		/// For dev operations
		/// </summary>
		DeveloperOperation
	}
}
