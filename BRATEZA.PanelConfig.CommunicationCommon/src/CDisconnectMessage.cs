using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Ends a panel session: sends the disconnect request and, when the panel has answered,
	/// stops the communication. A forced disconnection does not wait for the answer; the caller
	/// stops the communication itself.
	/// </summary>
	public class CDisconnectMessage : CMessageProcessor
	{
		private bool m_bForcedDisconnection;
		private bool m_bUserDisconnect;

		public bool ForcedDisconnection{get{return m_bForcedDisconnection;} set{m_bForcedDisconnection = value;}}

		/// <summary>True when the user asked for the disconnection</summary>
		public bool IsUserDisconnect{get{return m_bUserDisconnect;}}

		public CDisconnectMessage(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
			: base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
			m_bForcedDisconnection = false;
			m_bUserDisconnect = false;
		}

		public bool UserDisconnect(bool bUserDisconnect)
		{
			m_bUserDisconnect = bUserDisconnect;
			if(WaitMessageToUse != null && !m_bForcedDisconnection)
			{
				WaitMessageToUse.Show();
			}
			return SendMessage(null, false);
		}

		protected override bool ProcessREPLY(CMessageRules oMessageRules)
		{
			bool bRet = base.ProcessREPLY(oMessageRules);
			if(bRet && !oMessageRules.MessageObject.IsContinueFlagSet && !m_bForcedDisconnection)
			{
				DisposeWaitMessage();
				m_oConnectionTypeProcessor.CommunicationHandler.LoggedIn = false;
				if(OnSuccessDelegate != null)
				{
					OnSuccessDelegate(this, m_bUserDisconnect);
				}
				m_oConnectionTypeProcessor.CommunicationHandler.StopCommunication();
			}
			return bRet;
		}
	}
}
