using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Handles one message type of a link: builds and sends the request and processes what comes
	/// back. A reply whose status the link's enums object accepts goes to ProcessREPLY, any other
	/// reply to ProcessERROR, and a message the other side starts to ProcessCOMMAND.
	/// </summary>
	public class CMessageProcessor
	{
		/// <summary>The link this processor belongs to</summary>
		protected CConnectionTypeProcessor m_oConnectionTypeProcessor;

		/// <summary>The message type handled</summary>
		protected CMessageType m_oMessageType;

		protected IEnvironment m_oEnv;

		protected CCommunicationDelegates.OnSuccess m_oOnSuccessDelegate;
		protected CCommunicationDelegates.OnError m_oOnErrorDelegate;
		protected CCommunicationDelegates.OnProcess m_oOnProcessingDelegate;

		/// <summary>Wait message shown while the request runs; closed when the request ends</summary>
		protected Form m_oWaitMessageToUse;

		/// <summary>Close the wait message when an error reply comes in</summary>
		protected bool m_bDisposeWaitMessageOnError;

		/// <summary>Show the error dialog for an error reply</summary>
		protected bool m_bDisplayMessageOnError;

		protected bool m_bShowErrors;

		/// <summary>Dialogs this processor has open (closed when it is disposed)</summary>
		protected ArrayList m_oOpenDialogs;

		/// <summary>Owner of the dialogs this processor shows, null for none</summary>
		protected IWin32Window m_oPanelView;

		/// <summary>Controls (menu items, tool strip items, controls) to switch on a successful reply ...</summary>
		protected ArrayList m_oControlsOnSuccess;

		/// <summary>... and the Enabled value each one takes, at the same index</summary>
		protected ArrayList m_oControlsSuccessValues;

		public CMessageType MessageType{get{return m_oMessageType;}}
		public CConnectionTypeProcessor ConnectionTypeProcessor{get{return m_oConnectionTypeProcessor;}}

		public CCommunicationDelegates.OnSuccess OnSuccessDelegate{get{return m_oOnSuccessDelegate;} set{m_oOnSuccessDelegate = value;}}
		public CCommunicationDelegates.OnError OnErrorDelegate{get{return m_oOnErrorDelegate;} set{m_oOnErrorDelegate = value;}}
		public CCommunicationDelegates.OnProcess OnProcessDelegate{get{return m_oOnProcessingDelegate;} set{m_oOnProcessingDelegate = value;}}

		/// <summary>Raised when an error dialog of this processor has been closed</summary>
		public EventHandler OnErrorwindowClosedDelegate;

		public Form WaitMessageToUse{get{return m_oWaitMessageToUse;} set{m_oWaitMessageToUse = value;}}
		public bool DisplayMessageOnError{get{return m_bDisplayMessageOnError;} set{m_bDisplayMessageOnError = value;}}
		public bool DisposeWaitMessageOnError{get{return m_bDisposeWaitMessageOnError;} set{m_bDisposeWaitMessageOnError = value;}}
		public bool ShowErrors{get{return m_bShowErrors;} set{m_bShowErrors = value;}}
		public IWin32Window PanelView{get{return m_oPanelView;} set{m_oPanelView = value;}}

		public CMessageProcessor(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
		{
			m_oConnectionTypeProcessor = oConnectionTypeProcessor;
			m_oMessageType = new CMessageType(oMessageType);
			m_oEnv = oEnv;
			m_bDisposeWaitMessageOnError = true;
			m_bDisplayMessageOnError = true;
			m_bShowErrors = true;
			m_oOpenDialogs = new ArrayList();
			m_oControlsOnSuccess = new ArrayList();
			m_oControlsSuccessValues = new ArrayList();
		}

		/// <summary>
		/// Sends this message type with the next free sequence number.
		/// </summary>
		public bool SendMessage(ArrayList oParameters, bool bReply)
		{
			byte iSequenceNumber = 0;
			m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
			return SendMessage(oParameters, bReply, iSequenceNumber);
		}

		/// <summary>
		/// Sends this message type: the parameters become the body in their order (see
		/// CMessageRules.AddValue). A request waits for its reply under its sequence number.
		/// </summary>
		public bool SendMessage(ArrayList oParameters, bool bReply, byte iSequenceNumber)
		{
			CMessageObject oMessage = new CMessageObject();
			oMessage.NewMessage(m_oMessageType);
			if(oParameters != null)
			{
				foreach(object oParameter in oParameters)
				{
					if(!CMessageRules.AddValue(oMessage.m_oMessage, oParameter))
					{
						throw new ArgumentException("Parameter type not supported: " + oParameter);
					}
				}
			}
			oMessage.MessageHeader.IsReply = bReply;
			oMessage.MessageHeader.SequenceNumber = iSequenceNumber;
			oMessage.MessageHeader.Length = (ushort)oMessage.m_oMessage.Count;
			return m_oConnectionTypeProcessor.SendMessage(this, oMessage);
		}

		/// <summary>
		/// Entry point for a received message of this type.
		/// </summary>
		public virtual void ProcessMessage(CMessageRules oMessageRules)
		{
			if(oMessageRules.MessageObject.MessageHeader.IsReply)
			{
				byte iStatus = oMessageRules.MessageObject.StatusType;
				CEnums oEnums = m_oConnectionTypeProcessor.EnumsObject;
				if(oEnums == null || oEnums.IsAllOK(iStatus))
				{
					ProcessREPLY(oMessageRules);
				}
				else
				{
					ProcessERROR(oMessageRules);
				}
			}
			else
			{
				ProcessCOMMAND(oMessageRules);
			}
		}

		/// <summary>
		/// True when the reply status is accepted. A final accepted reply applies the success
		/// states of the controls and closes the wait message.
		/// </summary>
		protected virtual bool ProcessREPLY(CMessageRules oMessageRules)
		{
			byte iStatus = oMessageRules.MessageObject.StatusType;
			CEnums oEnums = m_oConnectionTypeProcessor.EnumsObject;
			bool bOK = oEnums == null || oEnums.IsAllOK(iStatus);
			if(bOK && !(oEnums != null && oEnums.IsContinue(iStatus)) && !oMessageRules.MessageObject.IsContinueFlagSet)
			{
				ProcessSuccessControls(true);
			}
			return bOK;
		}

		/// <summary>
		/// Error reply: closes the wait message and shows the error text when one is known.
		/// Returns the status of the reply.
		/// </summary>
		protected virtual byte ProcessERROR(CMessageRules oMessageRules)
		{
			byte iStatus = oMessageRules.MessageObject.StatusType;
			string sErrorString = "";
			bool bShowError = false;
			if(m_bDisposeWaitMessageOnError)
			{
				DisposeWaitMessage();
			}
			if(GetErrorString(ref sErrorString, ref bShowError, iStatus) && bShowError && m_bShowErrors && m_bDisplayMessageOnError)
			{
				MethodInvoker oShow = () =>
				{
					ErrorDialog oErrorDialog = new ErrorDialog(m_oEnv);
					oErrorDialog.SetErrorDetails(oMessageRules.MessageObject.MessageHeader.SequenceNumber, ToString(), iStatus, sErrorString);
					m_oOpenDialogs.Add(oErrorDialog);
					if(m_oPanelView != null)
					{
						oErrorDialog.ShowDialog(m_oPanelView);
					}
					else
					{
						oErrorDialog.ShowDialog();
					}
					m_oOpenDialogs.Remove(oErrorDialog);
					ProcessWindowClosed(oMessageRules);
				};
				// A reply comes on the link's thread: the error dialog shows on the editor window's.
				Control oView = m_oConnectionTypeProcessor.GenericFrmPanelView;
				if(oView != null && oView.InvokeRequired)
				{
					oView.BeginInvoke(oShow);
				}
				else
				{
					oShow();
				}
			}
			return iStatus;
		}

		/// <summary>
		/// Called when the error dialog of a reply has been closed; true when a processor acted
		/// on it. The base does nothing.
		/// </summary>
		protected virtual bool ProcessWindowClosed(CMessageRules oMessageRules)
		{
			return false;
		}

		/// <summary>
		/// A message the other side started. Not handled unless a processor overrides it.
		/// </summary>
		protected virtual bool ProcessCOMMAND(CMessageRules oMessageRules)
		{
			return false;
		}

		/// <summary>
		/// No reply came in time: the request is given up and reported as an error with the
		/// NOT_A_REPLY status.
		/// </summary>
		public virtual void ProcessTimeOut(CMessageObject oMessage)
		{
			DisposeWaitMessage();
			if(m_oOnErrorDelegate != null)
			{
				m_oOnErrorDelegate(this, (byte)StatusTypeEnums.NOT_A_REPLY, null);
			}
		}

		/// <summary>
		/// Text of an error status. The base knows none.
		/// </summary>
		public virtual bool GetErrorString(ref string sErrorString, ref bool bShowError, byte iStatus)
		{
			return false;
		}

		/// <summary>
		/// Offset of the data in a reply body: after the status byte.
		/// </summary>
		public int ReplyDataOffset()
		{
			return 1;
		}

		/// <summary>
		/// Sets the controls listed for success to their success states (or the opposite).
		/// </summary>
		protected void ProcessSuccessControls(bool bSuccess)
		{
			for(int i = 0; i < m_oControlsOnSuccess.Count && i < m_oControlsSuccessValues.Count; i++)
			{
				bool bEnabled = (bool)m_oControlsSuccessValues[i] == bSuccess;
				switch(m_oControlsOnSuccess[i])
				{
					case MenuItem oMenuItem: oMenuItem.Enabled = bEnabled; break;
					case ToolStripItem oItem: oItem.Enabled = bEnabled; break;
					case Control oControl: oControl.Enabled = bEnabled; break;
				}
			}
		}

		/// <summary>
		/// Closes the wait message, if one is shown.
		/// </summary>
		public void DisposeWaitMessage()
		{
			Form oWaitMessage = m_oWaitMessageToUse;
			m_oWaitMessageToUse = null;
			if(oWaitMessage != null)
			{
				try
				{
					oWaitMessage.Close();
					oWaitMessage.Dispose();
				}
				catch(Exception)
				{
				}
			}
		}

		public virtual void Dispose()
		{
			DisposeWaitMessage();
			foreach(Form oDialog in new ArrayList(m_oOpenDialogs))
			{
				oDialog.Close();
			}
			m_oOpenDialogs.Clear();
		}

		public override string ToString()
		{
			return m_oMessageType.ToString();
		}
	}
}
