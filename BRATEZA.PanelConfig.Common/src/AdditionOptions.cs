namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Where nodes are added. The insert dialog puts them after the node it was opened at, or before it
	/// (CGenericNodeControl.InsertDialogAdditionPositionControl; Before/After are the names the tree
	/// controller uses). A drop (CGenericNodeControl.DragAndDropAdditionPositionControl) adds the node
	/// below the node it is dropped over (AddAsSubNode), or, where that node cannot hold it, beside it
	/// below the nearest node up the tree that can (AddAsSubNodeAdjacent); AdditionPositionOver: the
	/// position is the node dropped over.
	/// </summary>
	[System.Flags]
	public enum AdditionOptions
	{
		AfterCurrent = 0,
		BeforeCurrent = 1,
		After = AfterCurrent,
		Before = BeforeCurrent,
		AddAsSubNode = 2,
		AddAsSubNodeAdjacent = 4,
		AdditionPositionOver = 8
	}
}
