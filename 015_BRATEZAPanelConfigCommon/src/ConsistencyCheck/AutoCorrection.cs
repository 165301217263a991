namespace BRATEZA.PanelConfig.Common.ConsistencyCheck
{
	/// <summary>
	/// Indicates whether auto correction is possible.
	/// </summary>
	public enum AutoCorrection
	{
		/// <summary>
		/// Auto correction is possible.
		/// </summary>
		Possible = 1,
		/// <summary>
		/// Auto correction is not possible.
		/// </summary>
		NotPossible = 2
	}
}
