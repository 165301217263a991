namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Where the insert dialog puts the nodes it adds: after the node it was opened at, or before it
	/// (CGenericNodeControl.InsertDialogAdditionPositionControl).
	/// </summary>
	public enum AdditionOptions
	{
		AfterCurrent,
		BeforeCurrent
	}
}
