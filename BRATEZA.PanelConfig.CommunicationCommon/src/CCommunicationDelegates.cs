using System;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Callbacks a message processor raises. They run on the thread that received the message,
	/// so a form marshals them to its own thread.
	/// </summary>
	public class CCommunicationDelegates
	{
		/// <summary>Final reply (or command) handled; oData is what the processor read from it</summary>
		public delegate void OnSuccess(CMessageProcessor oMessageProcessor, Object oData);

		/// <summary>Error reply or no reply in time; iErrorCode is the status of the reply</summary>
		public delegate void OnError(CMessageProcessor oMessageProcessor, byte iErrorCode, Object oData);

		/// <summary>Intermediate reply: the other side is still working</summary>
		public delegate void OnProcess(CMessageProcessor oMessageProcessor, Object oData);
	}
}
