namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The kind of addition going on (CAddition.TypeOfAdditionOperationGoingOn).
	/// </summary>
	public enum AdditionType
	{
		Normal,
		COPYALL,
		DNDMove,
		DragAndDropWithinProject
	}
}
