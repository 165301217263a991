namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Final statuses of a panel reply.
	/// </summary>
	public enum CPanelMessageResults : byte
	{
		/// <summary>The request is done</summary>
		MSGSUCCESS = StatusTypeEnums.CMR_OK
	}
}
