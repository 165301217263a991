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
		NotPossible = 2,
		/// <summary>
		/// The finding can not be corrected automatically.
		/// </summary>
		AutoCorrectionImpossible = NotPossible,
		/// <summary>
		/// The finding is left as it is.
		/// </summary>
		eNotCorrected,
		/// <summary>
		/// The finding is corrected.
		/// </summary>
		Correct,
		/// <summary>
		/// The node in question is deleted.
		/// </summary>
		Delete,
		/// <summary>
		/// The cloud data of the remote service is removed.
		/// </summary>
		RemoveCloudData,
		/// <summary>
		/// A text of the node is replaced.
		/// </summary>
		STRING_REPLACEMENT,
		/// <summary>
		/// The line of a Cforce device is set consistent.
		/// </summary>
		CforceLineConsistencyIncorrect,
		/// <summary>
		/// The configuration can not be saved until the finding is corrected by hand.
		/// </summary>
		SavingPreventedManualCorrectionNeeded
	}
}
