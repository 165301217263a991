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

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Reply status values the message processors compare with.
	/// </summary>
	public static class CMessage
	{
		/// <summary>The panel is still working on the request; a final reply follows</summary>
		public const byte PROCESSING = (byte)EMessageStatus.MESSAGE_INPROCESS;
	}
}
