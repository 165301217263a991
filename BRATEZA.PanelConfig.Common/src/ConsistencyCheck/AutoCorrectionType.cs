namespace BRATEZA.PanelConfig.Common.ConsistencyCheck
{
	/// <summary>
	/// How a finding of the consistency check can be corrected.
	/// </summary>
	public enum AutoCorrectionType
	{
		None,
		NONE = None,
		eNoAutocorrection = None,
		AutoCorrection_NoSlavesNeeded,
		AutomaticCorrection,
		Class_Correctable,
		CompletelyAutomatic,
		DirectWithoutConfirmation
	}
}
