namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Status byte of a panel reply: done, or still working (a final reply follows).
	/// </summary>
	public enum EMessageStatus : byte
	{
		MESSAGE_OK = 0,
		MESSAGE_INPROCESS = 5
	}

	/// <summary>
	/// Status byte of a reply that acknowledges a request: accepted and done, or accepted and
	/// further replies follow.
	/// </summary>
	public enum EResponseType : byte
	{
		MSG_POSITIVE_ACK = 0,
		MSG_ACK_WAIT = 5
	}
}
