namespace BRATEZA.PanelConfig.Common.ConsistencyCheck
{
	/// <summary>
	/// The kind of a finding of the consistency check (warnings let a save go on, errors do not).
	/// </summary>
	public enum Result
	{
		Warning,
		GeneralWarning,
		Error,
		eError = Error,
		END_IN_ERRORS,
		CforceLineConsistencyNotOk,
		FatMissing,
		InvalidLoopEOLInLSNBUS,
		UnknownElementInLSN
	}
}
