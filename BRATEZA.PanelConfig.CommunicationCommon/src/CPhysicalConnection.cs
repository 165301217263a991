using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// The TCP side of one link: connects to the given address and port, writes the serialised
	/// messages and cuts the received byte stream into messages (4-byte header, then as many body
	/// bytes as the header's length) that go to the connection type processor registered under
	/// the same type name. After connecting it has that processor send its init message.
	/// </summary>
	public class CPhysicalConnection
	{
		protected CCommunicationHandler m_oCommunicationHandler;
		protected string m_sTypeName;
		protected IEnvironment m_oEnv;

		/// <summary>Set when the link could not be set up; no connection is tried then</summary>
		protected bool m_bConnectionFailed;

		/// <summary>The program at the other end has been started (or needs no start)</summary>
		protected bool m_bToolStart;

		/// <summary>Start data and process of a program that serves the other end</summary>
		protected ProcessStartInfo m_oProcessInfor;
		protected Process m_oNewProcess;

		protected TcpClient m_oClient;
		protected NetworkStream m_oStream;
		protected Thread m_oReceiveThread;
		protected PhysicalConnectionErrorCodes m_ePhysicalConnectionStatus;
		protected bool m_bErrorDisplayed;
		protected int m_iMaxThreadsPossible;

		/// <summary>Milliseconds to keep trying to connect (the program at the other end may still be starting)</summary>
		protected int m_iConnectTimeOut;

		public bool ConnectionFailed{get{return m_bConnectionFailed;} set{m_bConnectionFailed = value;}}
		public PhysicalConnectionErrorCodes PhysicalConnectionStatus{get{return m_ePhysicalConnectionStatus;} set{m_ePhysicalConnectionStatus = value;}}
		public bool ErrorDisplayed{get{return m_bErrorDisplayed;} set{m_bErrorDisplayed = value;}}
		public int MaxThreadsPossible{get{return m_iMaxThreadsPossible;} set{m_iMaxThreadsPossible = value;}}
		public string TypeName{get{return m_sTypeName;}}
		public bool IsConnected{get{return m_oClient != null && m_oClient.Connected;}}

		public CPhysicalConnection(CCommunicationHandler oCommunicationHandler, string sTypeName, IEnvironment oEnv)
		{
			m_oCommunicationHandler = oCommunicationHandler;
			m_sTypeName = sTypeName;
			m_oEnv = oEnv;
			m_bConnectionFailed = false;
			m_bToolStart = false;
			m_ePhysicalConnectionStatus = PhysicalConnectionErrorCodes.NotInAWorkingStatus;
			m_iMaxThreadsPossible = 1;
			m_iConnectTimeOut = 10000;
		}

		/// <summary>
		/// Connects to address:port and starts reading. On success the connection type
		/// processor sends its init message; on failure the status says why.
		/// </summary>
		public virtual void InitPhysicalConnection(int iPortNumber, IPAddress address)
		{
			if(m_bConnectionFailed || address == null)
			{
				m_bConnectionFailed = true;
				m_ePhysicalConnectionStatus = PhysicalConnectionErrorCodes.CONNECTION_NOT_ESTABLISHED;
				return;
			}
			DateTime oGiveUp = DateTime.Now.AddMilliseconds(m_iConnectTimeOut);
			while(m_oClient == null)
			{
				TcpClient oClient = new TcpClient(address.AddressFamily);
				try
				{
					oClient.Connect(address, iPortNumber);
					m_oClient = oClient;
				}
				catch(SocketException)
				{
					oClient.Close();
					if(DateTime.Now >= oGiveUp)
					{
						m_bConnectionFailed = true;
						m_ePhysicalConnectionStatus = PhysicalConnectionErrorCodes.SocketError;
						return;
					}
					Thread.Sleep(200);
				}
			}
			m_oStream = m_oClient.GetStream();
			m_ePhysicalConnectionStatus = PhysicalConnectionErrorCodes.SocketConnected;
			m_oReceiveThread = new Thread(ReceiveMessages) { IsBackground = true, Name = m_sTypeName };
			m_oReceiveThread.Start();
			m_ePhysicalConnectionStatus = PhysicalConnectionErrorCodes.PHYSICALCONNECTIONDONE;

			CConnectionTypeProcessor oProcessor = m_oCommunicationHandler.GetConnectionTypeProcessor(m_sTypeName);
			if(oProcessor != null)
			{
				oProcessor.SendInitMessage();
			}
		}

		/// <summary>
		/// Writes the message. False when there is no connection or the write fails.
		/// </summary>
		public virtual bool SendMessage(CMessageObject oMessage)
		{
			NetworkStream oStream = m_oStream;
			if(oStream == null)
			{
				return false;
			}
			byte[] oBuffer = new byte[oMessage.TotalBufferLength];
			oMessage.Serialize(oBuffer);
			try
			{
				lock(oStream)
				{
					oStream.Write(oBuffer, 0, oBuffer.Length);
				}
				return true;
			}
			catch(Exception)
			{
				m_ePhysicalConnectionStatus = PhysicalConnectionErrorCodes.SocketError;
				return false;
			}
		}

		/// <summary>
		/// Reads until the connection closes; each complete message goes to the connection type
		/// processor.
		/// </summary>
		protected virtual void ReceiveMessages()
		{
			byte[] oBuffer = new byte[4096];
			CMessageObject oMessage = new CMessageObject();
			// The stream read here: ClosePhysicalConnection clears m_oStream while a read waits.
			System.IO.Stream oStream = m_oStream;
			try
			{
				int iRead;
				while(oStream != null && (iRead = oStream.Read(oBuffer, 0, oBuffer.Length)) > 0)
				{
					for(int i = 0; i < iRead; i++)
					{
						oMessage.AddByte(oBuffer[i], null);
						if(oMessage.MessageHeader.HeaderComplete && oMessage.m_oMessage.Count >= oMessage.MessageHeader.Length)
						{
							MessageReceived(oMessage);
							oMessage = new CMessageObject();
						}
					}
				}
			}
			catch(Exception oException) when (oException is System.IO.IOException || oException is ObjectDisposedException || oException is SocketException)
			{
			}
			if(m_oStream != null)
			{
				m_ePhysicalConnectionStatus = PhysicalConnectionErrorCodes.NotInAWorkingStatus;
				m_oCommunicationHandler.ConnectionLost(this);
			}
		}

		/// <summary>
		/// Hands a received message on. A processor that fails on it is logged; the connection
		/// keeps reading.
		/// </summary>
		protected virtual void MessageReceived(CMessageObject oMessage)
		{
			CConnectionTypeProcessor oProcessor = m_oCommunicationHandler.GetConnectionTypeProcessor(m_sTypeName);
			if(oProcessor != null)
			{
				try
				{
					oProcessor.ProcessReceivedMessage(oMessage);
				}
				catch(Exception oException)
				{
					CExceptionLogger.WriteException(ToString(), oException, false);
				}
			}
		}

		/// <summary>
		/// Closes the connection; the program started for the other end is left to end itself.
		/// </summary>
		public virtual void ClosePhysicalConnection()
		{
			NetworkStream oStream = m_oStream;
			m_oStream = null;
			if(oStream != null)
			{
				oStream.Close();
			}
			if(m_oClient != null)
			{
				m_oClient.Close();
				m_oClient = null;
			}
			if(m_oReceiveThread != null && m_oReceiveThread != Thread.CurrentThread)
			{
				m_oReceiveThread.Join(2000);
			}
			m_oReceiveThread = null;
			m_ePhysicalConnectionStatus = PhysicalConnectionErrorCodes.NotInAWorkingStatus;
		}
	}
}
